/*
 * Shows one line of a journal grid as a header, a data row or a footer, chosen by uctrlType. Only
 * the matching panel is made visible, and the control takes that panel's height. In row mode, the
 * debit and credit boxes write their parsed values straight into the bound DataContainer, and the
 * after-posting box is recomputed on every change. The sort and note boxes write into the bound
 * Journaalpostgegeven. Deleting a row zeroes its amounts and removes its entries from the main
 * screen's collections, and once none remain it offers to save and then opens the selection
 * screen.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ValbeVel;

using MelveVik;
using BelvaRix;


namespace MelveNia
{
	public partial class UctrlJournalisering : UserControl
	{
		#region delegates

		/// <summary>
		/// Filled by EventHandlerResultatenOpslaan and invoked only from Verwijderen_Click, after
		/// the last journal entry has been removed and the user answers Yes.
		/// </summary>
		private EventHandler slaResultatenOp;

		#endregion

		#region declarations

		/// <summary>
		/// Each assignment adds the handler to both amount boxes. These handlers are subscribed
		/// after the ones from InitializeComponent, so they run after the data container has
		/// already been updated. Assigning the same handler twice makes it fire twice.
		/// </summary>
		public EventHandler EventHandlerWijzigingJournalisering
		{
			set
			{
				txtBedragDebet.TextChanged += value;
				txtBedragCredit.TextChanged += value;
			}
    }

    /// <summary>
    /// Each assignment adds another subscriber rather than replacing the earlier one.
    /// </summary>
    public EventHandler EventHandlerResultatenOpslaan
    {
      set
      {
        slaResultatenOp += value;
      }
    }
    
    private uctrlType uctrltype;
		private DataContainer dataContainer;
    private Journaalpostgegeven journaalpostgegeven;

    /// <summary>
    /// Only its parity is used: an odd value gives the row the alternating background colour in
    /// InitialiseerObject.
    /// </summary>
    private int RegelNr;

    private Lanlerix hoofdscherm;

    private Panel pnljournalisering;


    #endregion

    #region properties

    public uctrlType UctrlType 
    {
      get
      {
        return uctrltype;
      }
      set
      {
        uctrltype = value;
      }
    }

    public string NaamUserControl
    {
      get
      {
        return this.GetType().Name;
      }
    }


    public DataContainer DataContainer
    {
      get
      {
        return dataContainer;
      }
      set
      {
        dataContainer = value;
        txtBedragVoorJournalisering.Text = DataConverter.ConvertAmountToText(dataContainer.BedragVoorJournalisering);
        txtBedragDebet.Text = dataContainer.BedragJournaliseringDebet.ToString("N2");
        txtBedragCredit.Text = dataContainer.BedragJournaliseringCredit.ToString("N2");

				txtBedragNaJournalisering.Text = DataConverter.ConvertAmountToText(dataContainer.BedragVoorAutoCorrectie);
      }
    }

    public string NaamDatacontainer
    {
      get
      {
        return lblNaamDatacontainer.Text;
      }
      set
      {
        lblNaamDatacontainer.Text = value;
      }
    }

    public string TitelBedragVoorJournalisering 
    {
      get
      {
        return lblTitelBedragVoorJournalisering.Text;
      }
      set
      {
        lblTitelBedragVoorJournalisering.Text = value;
      }
    }

    public string TitelBedragJournalisering
    {
      get
      {
        return lblTitelBedragDebet.Text;
      }
      set
      {
        lblTitelBedragDebet.Text = value;
      }
    }

    public string TitelBedragNaJournalisering
    {
      get
      {
        return lblTitelBedragNaJournalisering.Text;
      }
      set
      {
        lblTitelBedragNaJournalisering.Text = value;
      }
    }

    /// <summary>
    /// An empty box counts as 0; any other text is parsed by DataConverter.
    /// </summary>
    public decimal TotaalbedragDebet
    {
      get
      {
        if (!String.IsNullOrEmpty(txtTotaalbedragDebet.Text))
        {
          return DataConverter.ConvertTextToAmount(txtTotaalbedragDebet.Text);
        }
        else
        {
          return 0;
        }
      }
      set
      {
        txtTotaalbedragDebet.Text = DataConverter.ConvertAmountToText(value);
      }
    }

		public decimal TotaalbedragCredit
		{
			get
			{
				if (!String.IsNullOrEmpty(txtTotaalbedragCredit.Text))
				{
					return DataConverter.ConvertTextToAmount(txtTotaalbedragCredit.Text);
				}
				else
				{
					return 0;
				}
			}
			set
			{
				txtTotaalbedragCredit.Text = DataConverter.ConvertAmountToText(value);
			}
		}

    /// <summary>
    /// The value must not be null. Setting the two boxes fires their TextChanged handlers, which
    /// write the same strings back into this object.
    /// </summary>
    public Journaalpostgegeven Journaalpostgegeven 
    {
      get
      {
        return journaalpostgegeven;
      }
      set
      {
        journaalpostgegeven = value;

        txtSortering.Text = journaalpostgegeven.Sortering;
        txtOpmerking.Text = journaalpostgegeven.Opmerking;
      }
    }

    public Lanlerix Hoofdscherm
    {
      get
      {
        return hoofdscherm;
      }
      set
      {
        hoofdscherm = value;
      }
    }

    #endregion

    #region helpers


    /// <summary>
    /// After-posting equals before plus debit minus credit. For example, 1.000,00 before, 250,00
    /// debit and 100,00 credit give 1.150,00.
    /// </summary>
    private void PasBedragNaJournaliseringAan()
    {
			txtBedragNaJournalisering.Text = DataConverter.ConvertAmountToText(dataContainer.BedragVoorJournalisering + (dataContainer.BedragJournaliseringDebet - dataContainer.BedragJournaliseringCredit));
    }

    private Dictionary<Label, Control> KoppelLabelsAanControls()
    {
      Dictionary<Label, Control> toDo = new Dictionary<Label, Control>();
      return toDo;
    }

    public Panel pnlJournalisering
    {
      get
      {
        return pnljournalisering;
      }
      set
      {
        pnljournalisering = value;
      }
    }

    #endregion

    #region eventhandling

    /// <summary>
    /// Draws the text of a Label stored in the PictureBox's Tag, centred in the box, and hides that
    /// label. For example, a 22-pixel-wide box with text 10 pixels wide puts the text at x = 6. On
    /// this control pctbVerwijderen.Tag holds the string "Vast", so the cast yields null and
    /// nothing extra is drawn.
    /// </summary>
    private void Knop_Paint(object sender, PaintEventArgs e)
    {
      if (sender == null)
      {
        throw new ArgumentException("sender");
      }


      PictureBox pctb = sender as PictureBox;
      if (pctb == null) return;

      Label lbl = pctb.Tag as Label;
      if (lbl != null)
      {
        lbl.Visible = false;
        SizeF s = e.Graphics.MeasureString(lbl.Text, lbl.Font);
        e.Graphics.DrawString(lbl.Text, lbl.Font, new SolidBrush(lbl.ForeColor), ((pctb.Width - s.Width) / 2), ((pctb.Height - s.Height) / 2));
      }
    }

    /// <summary>
    /// Runs on every keystroke and on every programmatic Text change. Empty text stores 0, and the
    /// after-posting box is refreshed each time.
    /// </summary>
    private void JournaliseringDebetbedrag_TextChanged(object sender, EventArgs e)
    {
      TextBox txt = sender as TextBox;
      if (txt == null) return;

      if (String.IsNullOrEmpty(txt.Text))
      {
        dataContainer.BedragJournaliseringDebet = 0;
      }
      else
      {
        dataContainer.BedragJournaliseringDebet = BelvaRix.DataConverter.ConvertTextToAmount(txt.Text);
      }

      PasBedragNaJournaliseringAan();
    }

		private void JournaliseringCreditbedrag_TextChanged(object sender, EventArgs e)
		{
			TextBox txt = sender as TextBox;
			if (txt == null) return;

			if (String.IsNullOrEmpty(txt.Text))
			{
				dataContainer.BedragJournaliseringCredit = 0;
			}
			else
			{
				dataContainer.BedragJournaliseringCredit = BelvaRix.DataConverter.ConvertTextToAmount(txt.Text);
			}

			PasBedragNaJournaliseringAan();
		}

		/// <summary>
		/// Laat alleen numerieke en basisaanduiding in textboxes zien
		/// </summary>
    private void Journalisering_KeyPress(object sender, KeyPressEventArgs e)
    {
      if (e.KeyChar == '.')
      {
        e.KeyChar = ',';
      }

      e.Handled = !Char.IsDigit(e.KeyChar) && e.KeyChar != 8 && e.KeyChar != ',';
    }

		private void Verwijderen_Click(object sender, EventArgs e)
		{
			// Without the main screen's collection there is nothing to remove, so the row stays
			// unchanged.
			if (Hoofdscherm.Journaalposten == null) return;

			//Resultaat journaaltotalen gelijk maken o.b.v. regel
			txtBedragCredit.Text = "0";
			// Setting these texts already fires the TextChanged handlers, which zero the container
			// amounts and refresh the after-posting box.
			txtBedragDebet.Text = "0";

			//Op de regel
			dataContainer.BedragJournaliseringDebet = 0;
			dataContainer.BedragJournaliseringCredit = 0;

      //ouders veranderen
      DataContainer dcParent = dataContainer.Parent;
      // Walks up the parent chain and zeroes each ancestor. It stops at the root or at the first
      // ancestor whose ChildrenMetJournaalposten is true, and that ancestor keeps its amounts.
      while (dcParent != null && !dcParent.ChildrenMetJournaalposten)
      {
        dcParent.BedragJournaliseringDebet = 0;
        dcParent.BedragJournaliseringCredit = 0;
        dcParent = dcParent.Parent;
      }

			//De container verwijderen
			if (Hoofdscherm.Journaalposten.ContainsKey(dataContainer.Id))
			{
				Hoofdscherm.Journaalposten.Remove(dataContainer.Id);
			}

			//Journaalpostgegeven verwijderen
			Journaalpostgegeven journaalpostgegeven = Hoofdscherm.Journaalpostgegevens.FirstOrDefault(x => x.Jaar == Hoofdscherm.Bronbestand.Jaar && x.Periode == Hoofdscherm.Bronbestand.Maand && x.Id == dataContainer.Id);
			if (journaalpostgegeven != null)
			{
				Hoofdscherm.Journaalpostgegevens.Remove(journaalpostgegeven);
			}

      // Reached only when this removal emptied the collection.
      if (Hoofdscherm.Journaalposten.Count == 0)
      {
        string strVraag = ValbeVel.Taalmodule.GetInstance().Melding(NaamUserControl, "Verwijderen_GeenJournaalposten");
        if (MessageBox.Show(strVraag, string.Empty, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
        {
          this.slaResultatenOp(sender, e);
        }

        Hoofdscherm.OpenSubscherm(Lanlerix.MdiSubSchermen.FrmKeuzeJournaalposten, true);
      }

			// The control is hidden, not removed from its parent.
			this.Visible = false;
		}

    #endregion

    #region constructor

    public UctrlJournalisering()
    {
      InitializeComponent();
    }

    /// <summary>
    /// Header, rows and footer are stacked to form one rounded block. The BorderRadius strings
    /// round the header's two top corners, no corners on a row, and the footer's two bottom
    /// corners.
    /// </summary>
    public UctrlJournalisering(uctrlType uctrlType, int regelNr)
		{
			InitializeComponent();

      pnlKop.BorderRadius = string.Format("{0};{1};{2};{3}", PCSchermLayout.CornerRadiusPanel, PCSchermLayout.CornerRadiusPanel, 0, 0);
      pnlRij.BorderRadius = string.Format("{0};{1};{2};{3}", 0, 0, 0, 0);
      pnlVoet.BorderRadius = string.Format("{0};{1};{2};{3}", 0, 0, PCSchermLayout.CornerRadiusPanel, PCSchermLayout.CornerRadiusPanel);
          

      PCSchermLayout.TekenVelden(pnlKop);
      PCSchermLayout.TekenVelden(pnlRij);
      PCSchermLayout.TekenVelden(pnlVoet);

      RegelNr = regelNr;
      UctrlType = uctrlType;

      pctbVerwijderen.Image = PCSchermLayout.OpvragenPlaatje(Plaatjes.Prullenbak);
      InitialiseerObject(uctrlType, RegelNr);
     }

    /// <summary>
    /// The chosen panel is moved to the header's position (0,0), and the control is sized to that
    /// panel: 40 pixels for a header, 81 for a row, 40 for a footer. The row colour uses the
    /// RegelNr field, not the regelNr parameter.
    /// </summary>
    public void InitialiseerObject(uctrlType uctrlType, int regelNr)
    {
      pnlKop.Visible = (uctrlType == uctrlType.Kop);
      pnlRij.Visible = (uctrlType == uctrlType.Rij);
      pnlVoet.Visible = (uctrlType == uctrlType.Voet);

      if (uctrlType == uctrlType.Rij)
      {
        pnlRij.Location = new Point(pnlKop.Location.X, pnlKop.Location.Y);
        if (RegelNr % 2 != 0) pnlRij.BackColor = PCSchermLayout.kleur_tabelrijomenom;
      }

      if (uctrlType == uctrlType.Voet)
      {
        pnlVoet.Location = new Point(pnlKop.Location.X, pnlKop.Location.Y);
      }

      if (uctrlType == uctrlType.Kop)
      {
        Height = pnlKop.Height;
      }

      if (uctrlType == uctrlType.Rij)
      {
        Height = pnlRij.Height;
      }

      if (uctrlType == uctrlType.Voet)
      {
        Height = pnlVoet.Height;
      }

      pctbVerwijderen.Image = PCSchermLayout.OpvragenPlaatje(Plaatjes.Prullenbak);
      PCSchermLayout.ZetTeksten(this);
    }

    private void txtBedragDebet_Enter(object sender, EventArgs e)
    {
      txtBedragDebet.SelectAll();
    }

    private void txtBedragCredit_Enter(object sender, EventArgs e)
    {
      txtBedragCredit.SelectAll();
    }

    /// <summary>
    /// Normalises the text by parsing and re-formatting it. If parsing throws, the box is cleared,
    /// and its TextChanged handler then stores 0 as the debit.
    /// </summary>
    private void txtBedragDebet_Leave(object sender, EventArgs e)
    {
      try
      {
        txtBedragDebet.Text = DataConverter.ConvertAmountToText(DataConverter.ConvertTextToAmount(txtBedragDebet.Text));
      }
      catch
      {
        txtBedragDebet.Text = "";
      }
    }

    /// <summary>
    /// Same as the debit box: unparsable text is cleared, which stores 0 as the credit.
    /// </summary>
    private void txtBedragCredit_Leave(object sender, EventArgs e)
    {
      try
      {
        txtBedragCredit.Text = DataConverter.ConvertAmountToText(DataConverter.ConvertTextToAmount(txtBedragCredit.Text));
      }
      catch
      {
        txtBedragCredit.Text = "";
      }
    }

    private void txtBedragDebet_Click(object sender, EventArgs e)
    {
      txtBedragDebet.SelectAll();
    }

    private void txtBedragCredit_Click(object sender, EventArgs e)
    {
      txtBedragCredit.SelectAll();
    }

    /// <summary>
    /// The field and the Journaalpostgegeven property refer to the same object, so Leave repeats
    /// what TextChanged has already stored.
    /// </summary>
    private void txtSortering_Leave(object sender, EventArgs e)
    {
      journaalpostgegeven.Sortering = txtSortering.Text;
    }

    private void txtSortering_TextChanged(object sender, EventArgs e)
    {
      Journaalpostgegeven.Sortering = txtSortering.Text;
    }

    private void txtOpmerking_Leave(object sender, EventArgs e)
    {
      journaalpostgegeven.Opmerking = txtOpmerking.Text;
    }

    private void txtOpmerking_TextChanged(object sender, EventArgs e)
    {
      Journaalpostgegeven.Opmerking = txtOpmerking.Text;
    }

    #endregion
  }
}
