using System.Collections.Generic;
using System.Windows.Forms;

namespace ObriZa.Forms
{
    public partial class FrmMS_Dyn_Nav_ZALTALIA_Kostenplaatsen : BaseFormDatabase
    {
        #region Fields

        private Label lblSQLServerVerplicht;
        private Label lblSQLServer;
        private Button btnBrowseSQLServer;
        private Label lblWachtwoord;
        private Label lblGebruikersnaam;
        private PictureBox pctbRefreshConnection;
        private TextBox txtWachtwoord;
        private TextBox txtGebruikersnaam;
        private ComboBox cmbSqlServerMSDynNav;
        private Label lblDimensieKostenplaats;
        private TextBox txtDimensieKostenplaats;
        private Label lblDimensieKostendrager;
        private TextBox txtDimensieKostendrager;
        #endregion

        #region Evenementen
        public string NaamFormulier
        {
            get { return this.GetType().Name; }
        }

        public string SQLServer
        {
            get { return cmbSqlServerMSDynNav.Text; }
        }

        public string Gebruikersnaam
        {
            get { return txtGebruikersnaam.Text; }
        }

        public string Wachtwoord
        {
            get { return txtWachtwoord.Text; }
        }

        public string DimensieKostenplaats
        {
            get { return txtDimensieKostenplaats.Text; }
        }

        public string DimensieKostendrager
        {
            get { return txtDimensieKostendrager.Text; }
        }
        #endregion

        #region Methodes

        /// <summary>
        /// Maak een Dictionary van Label naar Control binnen het formulier.
        /// </summary>
        /// <returns>Dictionary van Label naar Control binnen het formulier.</returns>
        Dictionary<Label, Control> KoppelLabelsAanControls() { return new Dictionary<Label, Control>() { { lblGebruikersnaam, txtGebruikersnaam }, { lblSQLServer, cmbSqlServerMSDynNav }, { lblWachtwoord, txtWachtwoord } }; }

        void VulVeldenVoor()
        {
            // SQLSever Full default waarde.
            cmbSqlServerMSDynNav.Text = SettingsDBKoppeling.MS_Dyn_Nav_Server;

            Setting(cmbSqlServerMSDynNav);
        }
        #endregion
    }
}
