/*
 * One sample tile: an image with a caption; clicking the tile, image or caption selects it and
 * closes the owning form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace TorroNia {
    public partial class UctrlVoorbeeld : UserControl {
        public UctrlVoorbeeld() {
            this.InitializeComponent();
        }

        #region Properties
        public Image Plaatje {
            set {
                this.pctbVoorbeeld.Image = value;
            }
        }

        public string Tekst {
            set {
                this.lblVoorbeeld.Text = value;
            }
        }

        private string gekozenRapport;
        public string GekozenRapport {
            get {
                return gekozenRapport;
            }
            set {
                gekozenRapport = value;
            }
        }

        #endregion

        private void Voorbeeld_Click(object sender, EventArgs e) {
            // Parent is the flow panel and its Parent the form; if that is not a Form, the click
            // does nothing.
            if (!(this.Parent.Parent is Form parentForm)) {
                return;
            }

            // Hands the caption, the file name without extension, to the form's closing handler
            // through Tag.
            parentForm.Tag = this.lblVoorbeeld.Text;
            parentForm.Close();
        }

        private void UctrlVoorbeeld_Load(object sender, EventArgs e) {

        }


    }
}
