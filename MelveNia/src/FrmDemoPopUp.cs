using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using Noogen.Validation;
using DalviVan.BPC;
using MelveVik;

namespace MelveNia
{
  /// <summary>
  ///   Applicatie scherm met informatie over de demoversie
  /// </summary>
  public class FrmDemoPopUp : Form
  {
    /// <summary>
    ///   Attribute wordt gebruikt bij het afsluiten na de validatie
    /// </summary>
    private bool formAfsluiten = true;
    /// <summary>
    ///   Verplichte variabele van de designer.
    /// </summary>
    private IContainer components;
    /// <summary>
    ///   Validator van dit form
    /// </summary>
    private ValidationProvider validationProvider;
    /// <summary>
    ///   Tekstveld met demo informatie
    /// </summary>
    private TextBox txtDemo;
    /// <summary>
    ///   Panel met knoppenpictures
    /// </summary>
    private Panel pnlKnoppen;
    /// <summary>
    ///   Picture met de OK knop
    /// </summary>
    private PictureBox pctbOK;
    /// <summary>
    ///   Label met de OK tekst
    /// </summary>
    private Label lblOK;

    /// <summary>
    ///   Naam van het Form
    /// </summary>
    public string NaamFormulier
    {
      get
      {
        // Runtime type, so a subclass reports its own name.
        return GetType().Name;
      }
    }

    /// <summary>
    ///   Maakt een dictionary met labels die de tooltip inlezen uit de resource file en wat ze controleren. Het label wordt
    ///   hier gekoppeld aan de
    ///   control die wordt gecontroleerd.
    /// </summary>
    /// <returns>Die Dictionary</returns>
    private Dictionary<Label, Control> KoppelLabelsAanControls()
    {
      var result = new Dictionary<Label, Control>();

      return result;
    }

    /// <summary>
    ///   Initialiseert het scherm
    /// </summary>
    protected void InitialiseerScherm()
    {
      PCSchermLayout.ZetTeksten(this, validationProvider, KoppelLabelsAanControls());
      // A read-only TextBox draws its own background, so the form colours are copied to make the
      // text blend in.
      this.txtDemo.BackColor = BackColor;
      this.txtDemo.ForeColor = ForeColor;
      // Every "@@" in the text as it stands after ZetTeksten becomes the number of valid trial
      // days; without a placeholder the text stays unchanged.
      this.txtDemo.Text = this.txtDemo.Text.Replace("@@", ActivatieMgr.AantalDagenGeldig.ToString());
      // Puts the caret after the last character so no text shows as selected.
      this.txtDemo.SelectionStart = this.txtDemo.Text.Length;
      pctbOK.Focus();
    }

    #region Events

    /// <summary>
    ///   Zorgt dat het formulier alleen wordt afgesloten indien bool formAfsluiten true is op de validaties na    
    /// </summary>
    /// <param name="sender">
    ///   [sender description]
    /// </param>
    /// <param name="e">
    ///   The e
    /// </param>
    /// <status>juni 2010, goed</status>
    private void FrmActivatie_FormClosing(object sender, FormClosingEventArgs e)
    {
      // A failed validation in OK_Click leaves the flag false, so this close is cancelled; the
      // flag is then reset so the next close attempt goes through.
      e.Cancel = !formAfsluiten;
      formAfsluiten = true;
    }

    /// <summary>
    ///   OK knop ingedrukt, valideer en sluit het scherm
    /// </summary>
    /// <param name="sender">
    ///   Knop
    /// </param>
    /// <param name="e">
    ///   Muis
    /// </param>
    /// <status>juni 2010, oke</status>
    private void OK_Click(object sender, EventArgs e)
    {
      // The result is kept in the flag because FormClosing reads it; Close is only called when
      // validation passed.
      formAfsluiten = PCSchermLayout.ValideerControls(validationProvider);

      if (formAfsluiten)
      {
          // DialogResult is set first so a caller of ShowDialog gets OK back.
          DialogResult = DialogResult.OK;  
          Close();
      }
    }

    /// <summary>
    ///   Opent de website
    /// </summary>
    /// <param name="sender"> The sender. </param>
    /// <param name="e"> The e. </param>
    private void pctbKoopSite_Click(object sender, EventArgs e)
    {
      var url = "http://www.webwinkel.example/pagina/bestellen";
      try
      {
        Process.Start(url);
      }
      catch (Exception)
      {
        // Shown when no browser could be started, so the user can still reach the order page.
        MessageBox.Show(string.Format("U kunt de website van Lanlerix vinden op {0}", url));
      }
    }

    #endregion Events

    #region Formulier initalisatie logica

    /// <summary>
    ///   Default constructor
    /// </summary>
    public FrmDemoPopUp()
    {
      InitializeComponent();
      var lblPctb = new Dictionary<Label, PictureBox>();
      // The OK label lies on top of the OK picture box, so the two are passed as a pair.
      lblPctb.Add(this.lblOK, this.pctbOK);
      PCSchermLayout.SchermInitialisatie(this, lblPctb, true);
      var assembly = GetType().Assembly;
      PCSchermLayout.ToonPlaatjeInPicturebox(assembly, this.pctbOK, Plaatjes.pctbOKTekst.ToString(), false, PCSchermLayout.GEEN_SCHALINGWAARDE);
      InitialiseerScherm();
    }

    /// <summary>
    ///   De gebruikte resources moeten hier worden vrijgegeven.
    /// </summary>
    /// <param name="disposing"> true als beheerde resources vrijgegeven moeten worden; anders false. </param>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (this.components != null))
      {
        this.components.Dispose();
      }

      base.Dispose(disposing);
    }

    /// <summary>
    ///   Vereiste methode voor Designer-ondersteuning - wijzig de inhoud van de methode niet met de code-editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new Container();
      ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmDemoPopUp));
      this.validationProvider = new ValidationProvider(this.components);
      this.txtDemo = new TextBox();
      this.pnlKnoppen = new Panel();
      this.lblOK = new Label();
      this.pctbOK = new PictureBox();
      this.pnlKnoppen.SuspendLayout();
      ((ISupportInitialize)(this.pctbOK)).BeginInit();
      this.SuspendLayout();
      //
      // validationProvider
      //
      this.validationProvider.Icon = ((Icon)(resources.GetObject("validationProvider.Icon")));
      //
      // txtDemo
      //
      this.txtDemo.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
      this.txtDemo.Location = new Point(11, 10);
      this.txtDemo.Margin = new Padding(2);
      this.txtDemo.Multiline = true;
      this.txtDemo.Name = "txtDemo";
      this.txtDemo.ReadOnly = true;
      this.txtDemo.Size = new Size(490, 118);
      this.txtDemo.TabIndex = 14;

      this.pnlKnoppen.BackColor = SystemColors.ControlLight;
      this.pnlKnoppen.Controls.Add(this.lblOK);
      this.pnlKnoppen.Controls.Add(this.pctbOK);
      this.pnlKnoppen.Dock = DockStyle.Bottom;
      this.pnlKnoppen.Location = new Point(0, 130);
      this.pnlKnoppen.Margin = new Padding(5, 4, 5, 4);
      this.pnlKnoppen.Name = "pnlKnoppen";
      this.pnlKnoppen.Size = new Size(506, 54);
      this.pnlKnoppen.TabIndex = 54;
      //
      // lblOK
      //
      this.lblOK.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
      this.lblOK.AutoSize = true;
      this.lblOK.Font = new Font("Verdana", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
      this.lblOK.ForeColor = SystemColors.ControlLightLight;
      this.lblOK.Location = new Point(403, 21);
      this.lblOK.Name = "lblOK";
      this.lblOK.Size = new Size(27, 14);
      this.lblOK.TabIndex = 64;
      this.lblOK.Text = "OK";
      //
      // pctbOK
      //
      this.pctbOK.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
      this.pctbOK.Location = new Point(347, 13);
      this.pctbOK.Name = "pctbOK";
      this.pctbOK.Size = new Size(147, 30);
      this.pctbOK.TabIndex = 63;
      this.pctbOK.TabStop = false;
      this.pctbOK.Click += new EventHandler(this.OK_Click);

      this.AutoScaleDimensions = new SizeF(8F, 14F);
      this.AutoScaleMode = AutoScaleMode.Font;
      this.BackColor = SystemColors.ControlLight;
      this.ClientSize = new Size(506, 184);
      this.Controls.Add(this.pnlKnoppen);
      this.Controls.Add(this.txtDemo);
      this.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
      this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
      this.MaximizeBox = false;
      this.MaximumSize = new Size(522, 223);
      this.MinimizeBox = false;
      this.MinimumSize = new Size(522, 223);
      this.Name = "FrmDemoPopUp";
      this.StartPosition = FormStartPosition.CenterScreen;
      this.Text = "FrmDemoPopUp";
      this.FormClosing += new FormClosingEventHandler(this.FrmActivatie_FormClosing);
      this.pnlKnoppen.ResumeLayout(false);
      this.pnlKnoppen.PerformLayout();
      ((ISupportInitialize)(this.pctbOK)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    #endregion Formulier initalisatie logica
  }
}
