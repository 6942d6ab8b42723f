/*
 * Lets the user pick a PRO/Staal data source from the file names in the directory given by
 * SettingsDBKoppeling.ProStaalDSNDirectory. The constructor builds the designer controls, sets the
 * paint styles, loads the refresh image and applies texts through PCSchermLayout with the
 * label-to-control map. It then fills the list. Clicking the refresh picture calls SettingChanged
 * on the base form.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;


using MelveVik;
using Noogen.Validation;


namespace ObriZa.Forms
{
    public partial class FrmPROStaal : BaseFormDatabase
    {

        #region Properties
        public string NaamFormulier => this.GetType().Name;

        /// <summary>
        /// Because the box is a drop-down list, the setter selects an entry by its text rather than
        /// storing free text.
        /// </summary>
        public string PROStaalDSN
        {
            set { cbPROStaalDSN.Text = value; }
            get { return cbPROStaalDSN.Text; }
        }


        #endregion

        #region Code

        private Dictionary<Label, Control> KoppelLabelsAanControls()
        {
            return new Dictionary<Label, Control>
            {
                {lblPROStaalDSN, cbPROStaalDSN },
   
            };
        }

        /// <summary>
        /// Clears the list first, so calling this again does not add duplicates. If the directory
        /// is missing, the list stays empty. Only file names go in, without their folder: files
        /// dir\b.dsn and dir\a.dsn become "a.dsn" and "b.dsn" once Sorted is set.
        /// </summary>
        private void VulVeldenVoor()
        {
            cbPROStaalDSN.Items.Clear();
            if ( Directory.Exists ( SettingsDBKoppeling.ProStaalDSNDirectory) ){
                var files = Directory.GetFiles(SettingsDBKoppeling.ProStaalDSNDirectory);
                foreach( var f in files )
                    cbPROStaalDSN.Items.Add( Path.GetFileName(f) ); 
                cbPROStaalDSN.Sorted = true;
            }
        }

     




        private  System.ComponentModel.IContainer components = null;

       public FrmPROStaal() : base()
        {
            InitializeComponent();
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.DoubleBuffer, true);
            SetStyle(ControlStyles.ResizeRedraw, true);
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);


            PCSchermLayout.ToonPlaatjeInPicturebox(GetType().Assembly, pctbRefreshConnection, "Symbol_Refresh");

            PCSchermLayout.ZetTeksten(this, null, KoppelLabelsAanControls());
            VulVeldenVoor();
        }

        #endregion

        #region Events


  

        private void pctbRefreshConnection_Click(object sender, EventArgs e)
        {
            SettingChanged();
        }
        #endregion

        private void cbPROStaalDSN_SelectedIndexChanged(object sender, EventArgs e)
        {
            var autologin = string.IsNullOrEmpty(SettingsDBKoppeling.JDEdwarsGebruikersnaam(cbPROStaalDSN.Text));
        }
    }
}
