/*
 * Form that asks for an import file and whether its amounts are single or cumulative, exposing
 * both through properties for the calling code. The browse handler builds an open-file filter from
 * ExtensiesImportbestand, so that property must be set before the user clicks browse. The chosen
 * path lands in the text box, which Importbestand reads and writes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Noogen.Validation;
using ValbeVel;
using MelveVik;

namespace ObriZa.Forms
{
    public partial class FrmImportExcelBudget : BaseFormDatabase
    {
        /// <summary>
        /// Pipe-separated list of "description,extension" pairs, for example "Excel,xlsx|Old
        /// Excel,xls"; each entry needs a comma, since the browse handler reads the part after it.
        /// </summary>
        private string extensiesimportbestand;

        public string NaamFormulier
        {
            get { return GetType().Name; }
        }

        public string Importbestand
        {
            get { return txtImportbestand.Text; }
            set { txtImportbestand.Text = value; }
        }

        public string ExtensiesImportbestand
        {
            get { return extensiesimportbestand; }
            set { extensiesimportbestand = value; }
        }

        /// <summary>
        /// The two radio buttons share a group, so the setter writes both of them explicitly to
        /// keep exactly one checked.
        /// </summary>
        public bool WaardesCumulatief
        {
            get { return rdbCumulatief.Checked; }
            set
            {
                rdbCumulatief.Checked = value;
                rdbEnkelvoudig.Checked = !value;
            }
        }

        private void VulVeldenVoor()
        {
        }

        /// <summary>
        /// Only the file label and text box are paired for ZetTeksten; the radio-button label is
        /// not passed in.
        /// </summary>
        private Dictionary<Label, Control> KoppelLabelsAanControls()
        {
            var r = new Dictionary<Label, Control> {
                {lblImportbestand, txtImportbestand}};
            return r;
        }

        public FrmImportExcelBudget()
        {
            InitializeComponent();
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.DoubleBuffer, true);
            SetStyle(ControlStyles.ResizeRedraw, true);
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            PCSchermLayout.ZetTeksten(this, null, KoppelLabelsAanControls());
            VulVeldenVoor();
        }

        private void btnBrowseImportbestand_Click(object sender, EventArgs e)
        {
            // Asks the language module for a translated title, keyed on the form's type name.
            string titel = Taalmodule.GetInstance().ControlTekst(NaamFormulier, "Dialog_Importbestand", "");
            if (string.IsNullOrEmpty(titel))
                titel = "Selecteer importbestand";

            var openFileDlg = new OpenFileDialog();
            openFileDlg.Title = titel;
            openFileDlg.InitialDirectory = Environment.SpecialFolder.MyComputer.ToString();
            var extension = "";
            // Builds the filter: "Excel,xlsx|Old Excel,xls" gives "Excel (*.xlsx)|*.xlsx|Old Excel
            // (*.xls)|*.xls|" before the all-files pair is appended.
            foreach (var extensie in extensiesimportbestand.Split('|'))
            {
                extension += string.Format("{0} (*.{1})|*.{1}", extensie.Split(',')[0], extensie.Split(',')[1]) + "|";
            }
            extension += "All files (*.*)|*.*";
            openFileDlg.Filter = extension;
            openFileDlg.RestoreDirectory = true;

            // On cancel the text box keeps its previous path.
            if (openFileDlg.ShowDialog() == DialogResult.OK)
                txtImportbestand.Text = openFileDlg.FileName;
        }
    }
}
