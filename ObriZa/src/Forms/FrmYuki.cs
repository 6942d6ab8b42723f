/*
 * Holds an access key in a masked text box and exposes it through AccessKey, alongside a SessionId
 * the form only stores. The constructor builds the controls, loads the refresh image, applies
 * label texts through the label-to-control map, and then prefills fields. Clicking the refresh
 * image calls the inherited SettingChanged.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Noogen.Validation;
using ValbeVel;
using MelveVik;
using BelvaRix;

namespace ObriZa.Forms {

    public partial class FrmYuki : BaseFormDatabase {

        #region Velden en properties

        /// <summary>
        /// Returns the runtime type name, so a form derived from this one reports its own name
        /// rather than FrmYuki.
        /// </summary>
        public string NaamFormulier { get { return this.GetType().Name; } }

        /// <summary>
        /// Reads and writes the text box directly, so the value is whatever is currently typed,
        /// with no trimming or check.
        /// </summary>
        public string AccessKey {
            get { return txtAccessKey.Text; }
            set { txtAccessKey.Text = value; }
        }

        public string SessionId { get; set; }

        #endregion

        public FrmYuki() {
            InitializeComponent();
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.DoubleBuffer, true);
            SetStyle(ControlStyles.ResizeRedraw, true);
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            PCSchermLayout.ToonPlaatjeInPicturebox(GetType().Assembly, pctbRefreshConnection, "Symbol_Refresh", true, -1d);
            PCSchermLayout.ZetTeksten(this, (ValidationProvider)null, KoppelLabelsAanControls());
            VulVeldenVoor();
        }

        #region Events voor scherm zelf

        private void pctbRefreshConnection_Click(object sender, EventArgs e) {
            SettingChanged();
        }

        private Dictionary<Label, Control> KoppelLabelsAanControls() {
            var dictionary = new Dictionary<Label, Control> {
                                                                { lblAcessKey, txtAccessKey }
                                                            };
            return dictionary;
        }

        private void VulVeldenVoor() {
        }

        #endregion
    }
}
