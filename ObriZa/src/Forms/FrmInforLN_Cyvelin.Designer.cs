using System.Collections.Generic;
using System.Windows.Forms;

namespace ObriZa.Forms
{
    public partial class FrmInforLN_Cyvelin : BaseFormDatabase
    {
        #region Fields
        private Label lblWachtwoord;
        private Label lblGebruikersnaam;
        private TextBox txtWachtwoord;
        private TextBox txtGebruikersnaam;
        private PictureBox pctbRefreshConnection;
        #endregion

        #region Evenementen
        public string NaamFormulier
        {
            get { return this.GetType().Name; }
        }

        public string Gebruikersnaam
        {
            get
            {
                return this.txtGebruikersnaam.Text;
            }
            set
            {
                this.txtGebruikersnaam.Text = value;
            }
        }

        public string Wachtwoord
        {
            get
            {
                return this.txtWachtwoord.Text;
            }
            set
            {
                this.txtWachtwoord.Text = value;
            }
        }
        #endregion
        #region Methodes

        /// <summary>
        /// Maak een Dictionary van Label naar Control binnen het formulier.
        /// </summary>
        /// <returns>Dictionary van Label naar Control binnen het formulier.</returns>
        Dictionary<Label, Control> KoppelLabelsAanControls() { return new Dictionary<Label, Control>() { { lblGebruikersnaam, txtGebruikersnaam }, { lblWachtwoord, txtWachtwoord } }; }

        void VulVeldenVoor()
        {
            
        }
        #endregion
    }
}
