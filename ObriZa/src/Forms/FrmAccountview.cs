/*
 * Settings panel for choosing the AccountView directory and storing it in SettingsDBKoppeling. The
 * constructor fills the text box from the stored setting, and the browse button only changes the
 * text box. The path is saved when the text box loses focus, and only if it holds
 * sys_vfp\adm_list.dbf; it is then flagged as a data directory and SettingChanged is raised.
 * DataDir resolves the data directory in one of three ways: empty when nothing is stored, the
 * stored path when it is flagged, and otherwise the system_tables_loc value from system.ini in
 * that directory.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;

using MelveVik;
using Noogen.Validation;
using ValbeVel;

namespace ObriZa.Forms
{
    public partial class FrmAccountview : BaseFormDatabase
    {
        public String NaamFormulier
        {
            // The runtime type name serves as the form key for Taalmodule text lookups.
            get { return this.GetType().Name; }
        }

        public String DataDir
        {
            get
            {
                if (string.IsNullOrEmpty(SettingsDBKoppeling.AccountviewInstallDir))
                {
                    return string.Empty;
                }
                else if (SettingsDBKoppeling.AccountViewInstallDirIsDataDir)
                {
                    return SettingsDBKoppeling.AccountviewInstallDir;
                }
                else
                {
                    // A stored "C:\AV" gives "C:\AV\system.ini".
                    string systemIniPath = SettingsDBKoppeling.AccountviewInstallDir + "\\system.ini";

                    return GetProgramDataDirPathFromFile(systemIniPath);
                }
            }
        }

        public FrmAccountview()
        {
            this.InitializeComponent();

            //Voorkomt flikkering
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.DoubleBuffer, true);
            SetStyle(ControlStyles.ResizeRedraw, true);
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);

            // The label-to-control pairs are passed to ZetTeksten together with the form.
            PCSchermLayout.ZetTeksten(this, null, KoppelLabelsAanControls());
            VulVeldenVoor();
        }

        private Dictionary<Label, Control> KoppelLabelsAanControls()
        {
            return new Dictionary<Label, Control>
            {
                {lblInstallDir, txtInstallDir}
            };
        }

        private void VulVeldenVoor()
        {
            txtInstallDir.Text = SettingsDBKoppeling.AccountviewInstallDir;

            Setting(txtInstallDir);
        }

        private void bntBrowseInstallDir_Click(object sender, EventArgs e)
        {
            using (FolderBrowserDialog fbd = new FolderBrowserDialog())
            {
                // Falls back to built-in Dutch text when no translation is returned.
                string dialogMessage = Taalmodule.GetInstance().ControlTekst(NaamFormulier, "Dialog_AccountviewFolder", "");
                if (string.IsNullOrEmpty(dialogMessage))
                    dialogMessage = "Selecteer de AccountView installatie- of datadirectory";
                fbd.Description = dialogMessage;
                fbd.ShowNewFolderButton = false;
                fbd.RootFolder = Environment.SpecialFolder.MyComputer;

                // Choosing a folder only fills the text box; the path is stored later in
                // txtInstallDir_Leave.
                if (fbd.ShowDialog() == DialogResult.OK)
                {
                    txtInstallDir.Text = fbd.SelectedPath;
                }
            }
        }

        private void txtInstallDir_TextChanged(object sender, EventArgs e)
        {

        }

        private void txtInstallDir_Leave(object sender, EventArgs e)
        {
            if (IsValidAccountviewDataDirectory(txtInstallDir.Text))
            {
                SettingsDBKoppeling.AccountviewInstallDir = txtInstallDir.Text;
                // Set to true because the check above looks for the data-directory file, so
                // DataDir then returns this path directly.
                SettingsDBKoppeling.AccountViewInstallDirIsDataDir = true;

                SettingChanged();
            }
            else
            {
                // An invalid path leaves the stored setting unchanged while the text box keeps the
                // typed text.
                MessageBox.Show(Taalmodule.GetInstance().Foutmelding(NaamFormulier, "InvalidPath"), string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private String GetProgramDataDirPathFromFile(String fileName)
        {
            String result = string.Empty;
            String line = string.Empty;

            try
            {
                using (StreamReader sr = new StreamReader(fileName))
                {
                    while (!sr.EndOfStream)
                    {
                        line = sr.ReadLine();
                        int indexOfEqualsSign = line.IndexOf("=");

                        // The first line containing system_tables_loc with text after its '='
                        // wins: "system_tables_loc = D:\Data" gives "D:\Data". A line ending in
                        // '=' is skipped, and when no line qualifies the result is empty.
                        if (line.Contains("system_tables_loc"))
                        {
                            if (line.IndexOf("=") >= 0 && line.IndexOf("=") < line.Length - 1)
                            {
                                // Pak vanaf de => tekst.
                                result = line.Substring(line.IndexOf("=") + 1).Trim();

                                return result;
                            }
                        }
                    }

                    sr.Close();
                }

            }
            catch (IOException ex)
            {
                Microsoft.Practices.EnterpriseLibrary.Logging.Logger.Write(ex);
                MessageBox.Show(Taalmodule.GetInstance().Foutmelding(NaamFormulier, "SystemIniException"), string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            return result;
        }

        private bool IsValidAccountviewDataDirectory(string path)
        {
            // "C:\AV" is checked as "C:\AV\sys_vfp\adm_list.dbf".
            return File.Exists(path + @"\sys_vfp\adm_list.dbf");
        }
    }
}
