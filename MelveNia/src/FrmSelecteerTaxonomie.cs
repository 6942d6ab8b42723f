// FrmSelecteerTaxonomie: a screen written in its plainest working form from its
// caller (FrmToevoegenWijzigenTaxonomie.pctbBijwerken_Click): it shows Tekst, offers the other working
// taxonomies and returns the chosen one's code in TaxonomieCode with DialogResult.OK.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using MelveVik;
using TorroNia;

namespace MelveNia
{
    /// <summary>
    /// Modal picker used in a fixed order: the caller sets Tekst and TaxonomieCode, calls
    /// InitialiseerScherm before showing the form, and reads TaxonomieCode back only when the
    /// result is DialogResult.OK.
    /// </summary>
    public class FrmSelecteerTaxonomie : Form
    {
        public string Tekst { get; set; }

        /// <summary>
        /// In: the code of the taxonomy being edited, which is not offered. Out: the chosen code.
        /// </summary>
        public string TaxonomieCode { get; set; }

        public FrmSelecteerTaxonomie()
        {
            InitializeComponent();
            var knoppen = new Dictionary<Label, PictureBox>();
            knoppen.Add(lblAkkoord, pctbAkkoord);
            knoppen.Add(lblAnnuleren, pctbAnnuleren);
            // Registers both label and picture pairs as the screen's buttons with the shared
            // layout helper, then gives both pictures the same button image.
            PCSchermLayout.SchermInitialisatie(this, knoppen, true);
            PCSchermLayout.ToonPlaatjeInPicturebox(GetType().Assembly, pctbAkkoord, Plaatjes.UniversalButton.ToString(), false, PCSchermLayout.GEEN_SCHALINGWAARDE);
            PCSchermLayout.ToonPlaatjeInPicturebox(GetType().Assembly, pctbAnnuleren, Plaatjes.UniversalButton.ToString(), false, PCSchermLayout.GEEN_SCHALINGWAARDE);
        }

        public void InitialiseerScherm()
        {
            PCSchermLayout.ZetTeksten(this, null, new Dictionary<Label, Control>());
            lblTekst.Text = Tekst;
            // Leaves out the taxonomy whose code is in TaxonomieCode at the moment of this call,
            // so that property must be set first; the rest is sorted by Naam.
            cmbTaxonomie.DataSource = SBR_Routines.Opvragen_WerkTaxonomies().Where(x => x.Code != TaxonomieCode).OrderBy(x => x.Naam).ToList();
            cmbTaxonomie.DisplayMember = "Naam";
        }

        private void pctbAkkoord_Click(object sender, EventArgs e)
        {
            // With nothing selected, for example when no other working taxonomy exists, Akkoord
            // does nothing and the form stays open.
            var taxonomie = cmbTaxonomie.SelectedItem as WerkTaxonomie;
            if (taxonomie == null)
            {
                return;
            }
            // TaxonomieCode is overwritten only here; on Annuleren it still holds the incoming
            // code.
            TaxonomieCode = taxonomie.Code;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void pctbAnnuleren_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        #region Designer
        private Label lblTekst;
        private ComboBox cmbTaxonomie;
        private Label lblAkkoord;
        private PictureBox pctbAkkoord;
        private Label lblAnnuleren;
        private PictureBox pctbAnnuleren;

        private void InitializeComponent()
        {
            lblTekst = new Label { Name = "lblTekst", Location = new Point(20, 15), Size = new Size(480, 16) };
            cmbTaxonomie = new ComboBox { Name = "cmbTaxonomie", DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(20, 40), Size = new Size(480, 22) };
            lblAkkoord = new Label { Name = "lblAkkoord", Text = "Akkoord", Location = new Point(280, 88), AutoSize = true, Font = new Font("Verdana", 9F, FontStyle.Bold) };
            pctbAkkoord = new PictureBox { Name = "pctbAkkoord", Location = new Point(260, 83), Size = new Size(115, 25) };
            lblAnnuleren = new Label { Name = "lblAnnuleren", Text = "Annuleren", Location = new Point(400, 88), AutoSize = true, Font = new Font("Verdana", 9F, FontStyle.Bold) };
            pctbAnnuleren = new PictureBox { Name = "pctbAnnuleren", Location = new Point(385, 83), Size = new Size(115, 25) };
            pctbAkkoord.Click += new EventHandler(pctbAkkoord_Click);
            pctbAnnuleren.Click += new EventHandler(pctbAnnuleren_Click);
            BackColor = Color.White;
            ClientSize = new Size(520, 120);
            Font = new Font("Verdana", 9F);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            Controls.AddRange(new Control[] { lblTekst, cmbTaxonomie, lblAkkoord, pctbAkkoord, lblAnnuleren, pctbAnnuleren });
            Name = "FrmSelecteerTaxonomie";
        }
        #endregion
    }
}
