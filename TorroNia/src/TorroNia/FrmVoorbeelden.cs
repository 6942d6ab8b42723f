/*
 * Shows sample report images as clickable tiles and reports which one the user picks. The
 * constructor sets up painting and layout, then copies every file beside the start-screen logo,
 * except logo and splash files, into a sample directory chosen from keywords in its lowercased
 * name. When the form is shown, InitialiseerScherm picks one sample directory from NaamFormulier
 * and adds a UctrlVoorbeeld tile per image to the panel. A tile click stores its caption in Tag
 * and closes the form, and FormClosing turns that into GekozenRapport and the dialog result.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

using Microsoft.Practices.EnterpriseLibrary.Logging;

using ValbeVel;

using MelveVik;

namespace TorroNia {
    public partial class FrmVoorbeelden : Form {
        /// <summary>
        /// Builds the form, then syncs sample files into the per-report directories before anything
        /// is displayed.
        /// </summary>
        public FrmVoorbeelden() {
            this.InitializeComponent();

            //Tell Windows you are going to handle all the painting.
            this.SetStyle(ControlStyles.UserPaint, true);

            // Paint to memory first, eliminating flicker
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);

            // This forces double buffering, which paints to an off-screen buffer first, then blts any drawings
            // or images to the screen. Also eliminates flicker.
            this.SetStyle(ControlStyles.DoubleBuffer, true);

            // Re-Paints form if size changes.
            this.SetStyle(ControlStyles.ResizeRedraw, true);

            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);


            // Pairs the cancel label with the picture that acts as its button, for the shared
            // layout helper.
            Dictionary<Label, PictureBox> labelsplusplaatje = new Dictionary<Label, PictureBox>();
            labelsplusplaatje.Add(this.lblANN, this.pctbANN);
            MelveVik.PCSchermLayout.SchermInitialisatie(this, labelsplusplaatje, true);
            MelveVik.PCSchermLayout.ToonPlaatjeInPicturebox(GetType().Assembly, pctbANN, Plaatjes.AnnuleerKnop.ToString(), false, -1d);
            this.CenterToScreen();
            string pathNaarStartscherm = Path.GetDirectoryName(DirectoryMgr.VolledigPadLogoStartscherm());
            var srcDir = new DirectoryInfo(pathNaarStartscherm);
            foreach (FileInfo file in srcDir.GetFiles()) {
                string sourceFile = file.FullName;
                string naamVanBestand = file.Name.ToLower();
                // Start-screen images are not samples, so they are never copied.
                if (naamVanBestand.Contains("logo") || naamVanBestand.Contains("splash")) {
                    continue;
                }
                // Later matches overwrite earlier ones, so a name containing both "consolid" and
                // "kostenplaats" lands in the kostenplaats directory.
                string pathNaarVoorbeeldX = DirectoryMgr.VolledigPadDirectoryMetRapportageVoorbeelden();
                if (naamVanBestand.Contains("consolid")) {
                    pathNaarVoorbeeldX = DirectoryMgr.VolledigPadDirectoryMetConsolidatieRapportageVoorbeelden();
                }
                if (naamVanBestand.Contains("kostenplaats")) {
                    pathNaarVoorbeeldX = DirectoryMgr.VolledigPadDirectoryMetKostenplaatsRapportageVoorbeelden();
                }
                if (naamVanBestand.StartsWith("mv_tussentijdsecijfers") || naamVanBestand.Contains("analyzer")) {
                    pathNaarVoorbeeldX = DirectoryMgr.VolledigPadDirectoryMetFinancieleAnalyseVoorbeelden();
                }

                string sourceNaarPathX = Path.Combine(pathNaarVoorbeeldX, file.Name);
                // Copies only when the target is missing or its byte length differs; an
                // equal-length file with other content is left alone.
                if (!File.Exists(sourceNaarPathX) || file.Length != new FileInfo(sourceNaarPathX).Length) {
                    File.Copy(sourceFile, sourceNaarPathX, true);
                }
            }
        }

        #region Properties
        /// <summary>
        /// Must be set by the caller before the form is shown, because InitialiseerScherm reads it
        /// to choose the sample directory.
        /// </summary>
        private string naamFormulier;
        public string NaamFormulier {
            get {
                return naamFormulier;
            }
            set {
                naamFormulier = value;
            }
        }

        /// <summary>
        /// Filled from Tag when the form closes after a tile click; stays unset otherwise.
        /// </summary>
        private string gekozenrapport;
        public string GekozenRapport {
            get {
                return gekozenrapport;
            }
            set {
                gekozenrapport = value;
            }
        }
        #endregion

        /// <summary>
        /// Returns an empty map, so ZetTeksten gets no label-to-control pairs for this form.
        /// </summary>
        private Dictionary<Label, Control> KoppelLabelsAanControls() {
            Dictionary<Label, Control> labelsControls = new Dictionary<Label, Control>();
            return labelsControls;
        }

        /// <summary>
        /// An unrecognised NaamFormulier leaves the path empty, so no tiles are added.
        /// </summary>
        protected void InitialiseerScherm() {
            PCSchermLayout.ZetTeksten(this, this.validationProvider, KoppelLabelsAanControls());

            string pathNaarVoorbeeld = "";
            if (naamFormulier == "FrmEnkelvoudigRapport") {
                pathNaarVoorbeeld = DirectoryMgr.VolledigPadDirectoryMetRapportageVoorbeelden();
            }
            if (naamFormulier == "FrmConsolidatieRapport") {
                pathNaarVoorbeeld = DirectoryMgr.VolledigPadDirectoryMetConsolidatieRapportageVoorbeelden();
            }
            if (naamFormulier == "FrmKostenplaatsRapport") {
                pathNaarVoorbeeld = DirectoryMgr.VolledigPadDirectoryMetKostenplaatsRapportageVoorbeelden();
            }
            if (naamFormulier == "FrmFinancieleAnalyse") {
                pathNaarVoorbeeld = DirectoryMgr.VolledigPadDirectoryMetFinancieleAnalyseVoorbeelden();
            }
            if (naamFormulier == "FrmProjectRapport") {
                pathNaarVoorbeeld = DirectoryMgr.VolledigPadDirectoryMetProjectenVoorbeelden();
            }
            if (!string.IsNullOrEmpty(pathNaarVoorbeeld)) {
                List<string> extensions = new List<string> { ".jpg", ".jpeg", ".png" };
                var dirInfo = new DirectoryInfo(pathNaarVoorbeeld);
                // Lowercases the name before matching, so "Balans.PNG" counts; the extension is
                // matched anywhere in the name, not just at the end.
                foreach (FileInfo file in dirInfo.GetFiles().Where(x => extensions.Any(y => x.Name.ToLower().Contains(y)))) {
                    UctrlVoorbeeld voorbeeld = new UctrlVoorbeeld();
                    voorbeeld.Plaatje = Bitmap.FromFile(file.FullName);
                    voorbeeld.Tekst = Path.GetFileNameWithoutExtension(file.Name);
                    // Setting Parent adds the tile to the flow panel, which places tiles in a row
                    // and scrolls when they overflow.
                    voorbeeld.Parent = this.pnlVoorbeelden;
                };
            };

        }

        private void pctbOK_Click(object sender, EventArgs e) {
            this.DialogResult = DialogResult.OK;
           this.Close();
        }

        /// <summary>
        /// Close raises FormClosing, which overwrites this Cancel with No because Tag is still
        /// null.
        /// </summary>
        private void pctbANN_Click(object sender, EventArgs e) {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Decides the final result: No without a chosen tile, else Yes with the tile's caption as
        /// GekozenRapport.
        /// </summary>
        private void FrmVoorbeelden_FormClosing(object sender, FormClosingEventArgs e) {
            if (this.Tag == null) {
                this.DialogResult = DialogResult.No;
                return;
            }

            this.GekozenRapport = this.Tag.ToString();
            this.DialogResult = DialogResult.Yes;
        }

        /// <summary>
        /// Loads the tiles only once the form is visible, after the caller has had the chance to
        /// set NaamFormulier.
        /// </summary>
        private void FrmVoorbeelden_Shown(object sender, EventArgs e) {
            this.InitialiseerScherm();
        }
    }
}
