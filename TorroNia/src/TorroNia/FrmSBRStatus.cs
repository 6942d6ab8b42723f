/*
 * Shows the status history of one message. The constructor builds the layout and the grid columns.
 * The Shown handler then fills one row per status from Berichtgegevens, so that property must be
 * set before the form is shown. Entering a cell copies that row's hidden error text into the
 * read-only box below the grid.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using MelveVik;

namespace TorroNia
{
  public partial class FrmSBRStatus : Form
  {
    // Lokale klasse-variabelen
    private Berichtgegevens berichtgegevens;

    public Berichtgegevens Berichtgegevens { get => berichtgegevens; set => berichtgegevens = value; }

    /// <summary>
    /// Returns an empty map, so ZetTeksten gets no label-to-control pairs for tooltips or layout.
    /// </summary>
    private Dictionary<Label, Control> KoppelLabelsAanControls()
    {
      // Van elk Label een relatie leggen met het bijbehorende object/control. Hierdoor kunnen de Tooltips worden gezet en de layout worden aangepast.
      Dictionary<Label, Control> pLabelsMetControls = new Dictionary<Label, Control>();
      return pLabelsMetControls;
    }

    protected void InitialiseerScherm()
    {
      // Runs before the columns are built, because each header copies a hidden label's Text at
      // that moment; later changes to those labels do not reach the headers.
      PCSchermLayout.ZetTeksten(this, validationProvider, KoppelLabelsAanControls());

      // Clearing first means the grid holds only the four columns defined below, in this order,
      // which the Rows.Add call in the Shown handler relies on.
      grdvwBerichtStatussen.Columns.Clear();
      DataGridViewTextBoxColumn bericht1Kolom = new DataGridViewTextBoxColumn();
      bericht1Kolom.Name = "Code";
      bericht1Kolom.HeaderText = lblTitelKolom1.Text;
      bericht1Kolom.ReadOnly = true;
      // The three visible columns have fill weights 20, 55 and 25, totalling 100, so each weight
      // acts as a percentage of the grid width.
      bericht1Kolom.FillWeight = 20;
      bericht1Kolom.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
      bericht1Kolom.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
      grdvwBerichtStatussen.Columns.Add(bericht1Kolom);

      DataGridViewTextBoxColumn bericht2Kolom = new DataGridViewTextBoxColumn();
      bericht2Kolom.Name = "Details";
      bericht2Kolom.HeaderText = lblTitelKolom2.Text;
      bericht2Kolom.ReadOnly = true;
      bericht2Kolom.FillWeight = 55;
      bericht1Kolom.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
      bericht2Kolom.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
      grdvwBerichtStatussen.Columns.Add(bericht2Kolom);

      DataGridViewTextBoxColumn bericht3Kolom = new DataGridViewTextBoxColumn();
      bericht3Kolom.Name = "Details";
      bericht3Kolom.HeaderText = lblTitelKolom3.Text;
      bericht3Kolom.ReadOnly = true;
      bericht3Kolom.FillWeight = 25;
      bericht3Kolom.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
      bericht3Kolom.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
      grdvwBerichtStatussen.Columns.Add(bericht3Kolom);  // <-- status datum en tijd

      // Hidden column that holds each row's error description, so the CellEnter handler can find
      // it by the name "Foutmelding".
      DataGridViewTextBoxColumn foutmeldingKolom= new DataGridViewTextBoxColumn();
      foutmeldingKolom.Name = "Foutmelding";
      foutmeldingKolom.ReadOnly = true;
      foutmeldingKolom.FillWeight = 25;
      foutmeldingKolom.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
      foutmeldingKolom.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
      foutmeldingKolom.Visible = false;
      grdvwBerichtStatussen.Columns.Add(foutmeldingKolom);  // <-- foutomschrijving
    }


    /// <summary>
    /// Creating the status form
    /// </summary>
    public FrmSBRStatus()
    {
      InitializeComponent();
      //To avoid flickering at the time of Resize, Set to True will redraw EntireForm at a time.            
      this.SetStyle(ControlStyles.UserPaint, true); // this form has its own ways of painting.
      this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
      this.SetStyle(ControlStyles.DoubleBuffer, true);
      this.SetStyle(ControlStyles.ResizeRedraw, true);      // Redraw when the control is resized.
      this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);  // This control does not fill its own background.

      Dictionary<Label, PictureBox> labelsMetPictureBoxes = new Dictionary<Label, PictureBox>();
      labelsMetPictureBoxes.Add(lblOK, pctbOK);
      PCSchermLayout.SchermInitialisatie(this, labelsMetPictureBoxes, true);
      // Loads the Checked image into the picture box, which is the clickable OK button.
      PCSchermLayout.ToonPlaatjeInPicturebox(GetType().Assembly, pctbOK, Plaatjes.Checked.ToString());
      InitialiseerScherm();


      CenterToScreen();
    }

    /// <summary>
    /// OK-button
    /// </summary>
    private void pctbOK_Click(object sender, EventArgs e)
    {
      // Close is the only action of the OK picture box.
      Close();
    }

    private void FrmSBRStatus_Shown(object sender, EventArgs e)
    {
      foreach (BerichtStatus status in berichtgegevens.BerichtStatussen)
      {
        // Values follow the column order: code, description, date in day-month-year with 24-hour
        // time, and the hidden error text.
        grdvwBerichtStatussen.Rows.Add(status.StatusCode, status.StatusOmschrijving, status.StatusDatum.ToString("dd-MM-yyyy HH:mm:ss"),status.FoutOmschrijving);
      }
    }

    private void grdvwBerichtStatussen_CellEnter(object sender, DataGridViewCellEventArgs e)
    {
      // Clearing first keeps the previous row's text from staying when the entered row has no
      // error text.
      txtFoutmelding.Text = "";
      // A null value, from a status without an error description, leaves the box empty.
      if (grdvwBerichtStatussen.Rows[e.RowIndex].Cells["Foutmelding"].Value!=null)
      {
        txtFoutmelding.Text = grdvwBerichtStatussen.Rows[e.RowIndex].Cells["Foutmelding"].Value.ToString();
      }
      
    }
  }
}
