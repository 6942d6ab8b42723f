/*
 * Choosing a relation in cmbKlantrelaties runs the handler, which sets Klantrelatie; the setter
 * reads that relation's source-file list and fills cmbPeriode1 from it. getPeriodes then works on
 * the chosen period and the list kept from that read. Both combo boxes are marked required through
 * validationProvider.
 */
using System.ComponentModel;
namespace TorroNia
{
    using Microsoft.Practices.EnterpriseLibrary.Logging;
    using Noogen.Validation;
    using ValbeVel;
    using ZenriMex;
    using MelveVik;
    using BelvaRix;
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;
    
    /// <summary>
    /// Lets the user pick a client relation and a period. getPeriodes returns the entry for that
    /// period and the key of the same period in the prior year.
    /// </summary>
    public class FrmBrugstaatKostenplaatsen : Form
    {
        /// <summary>
        /// Null until a non-null relation is set. getPeriodes only indexes it once a period is
        /// chosen, and periods are only added after a successful read.
        /// </summary>
        private BronbestandPadLijst bronbestandPadLijst;

        /// <summary>
        /// Key under which Taalmodule looks up this form's messages.
        /// </summary>
        public string NaamFormulier
        {
            get
            {
                return this.GetType().Name;
            }
        }

        private Klantrelatie _Klantrelatie = null;
        public Klantrelatie Klantrelatie
        {
            get
            {
                return this._Klantrelatie;
            }
            set
            {
                // Set before ToonBeschikbarePeriodes, which reads Klantrelatie to fill the period
                // list.
                this._Klantrelatie = value;
                // If the relation is not in the bound list, FindStringExact gives -1. The handler
                // then sets Klantrelatie back to null. When the index does change, the handler
                // calls this setter again with the same relation, which reloads the periods once
                // more and then stops because the selected item matches.
                this.ToonBeschikbarePeriodes();
                // FindStringExact matches on the display name and returns the first match. The
                // index is therefore only set when the selected item is not already this
                // relation, so of relations with equal names the chosen one stays.
                if (this._Klantrelatie == null)
                    this.cmbKlantrelaties.SelectedIndex = -1;
                else if (this.cmbKlantrelaties.SelectedItem != this._Klantrelatie)
                    this.cmbKlantrelaties.SelectedIndex = this.cmbKlantrelaties.FindStringExact(this._Klantrelatie.Handelsnaam_Rapportage);
            }
        }

        /// <summary>
        /// Pairs each label with its control for PCSchermLayout.ZetTeksten.
        /// </summary>
        private Dictionary<Label, Control> KoppelLabelsAanControls()
        {
            // Keys are labels, so each label may appear only once.
            return new Dictionary<Label, Control>()
      {
        {
          this.lblKlantrelatie,
          this.cmbKlantrelaties
        },
        {
          this.lblPeriode1,
          this.cmbPeriode1
        }
      };
        }

        /// <summary>
        /// Always empties the period list first, so a null relation or a failed read leaves no
        /// period to choose.
        /// </summary>
        private void ToonBeschikbarePeriodes()
        {
            // With DropDownList style, clearing the items also drops the selection; Text is reset
            // as well so getPeriodes sees no period.
            this.cmbPeriode1.Items.Clear();
            this.cmbPeriode1.Text = string.Empty;
            if (this.Klantrelatie == null)
                return;
            // Kept in a field because getPeriodes looks up the chosen period in it.
            this.bronbestandPadLijst = new BronbestandPadLijst(this.Klantrelatie.Handelsnaam);
            // On a failed read only the message is shown and the period list stays empty.
            if (!bronbestandPadLijst.Inlezen())
            {
                MessageBox.Show(Taalmodule.GetInstance().Foutmelding(this.NaamFormulier, "InlezenBronbestanden"), string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            else
            {
                // The keys are shown in the combo; getPeriodes maps the chosen key back to its
                // value in the same dictionary.
                var itemsPeriode1 = bronbestandPadLijst.LijstMetBeschikbarePeriodes.Keys.ToArray();
                this.cmbPeriode1.Items.AddRange(itemsPeriode1);
            }
        }

        /// <summary>
        /// Empty when no period is chosen. Otherwise it has two entries: the chosen period first,
        /// then the prior-year key computed with the relation's number of periods.
        /// </summary>
        public List<string> getPeriodes()
        {
            List<string> stringList = new List<string>();
            // With DropDownList style, Text is only non-empty when one of the loaded keys is
            // selected.
            if (!String.IsNullOrEmpty(this.cmbPeriode1.Text))
            {
                // toevoegen bronbestand naar de gewenste periode
                stringList.Add(bronbestandPadLijst.LijstMetBeschikbarePeriodes[this.cmbPeriode1.Text]);

                // toevoegen bronbestand a.d.h.v maand periode van het voorgaand boekjaar.
                var voorgaandeperiode = LanlerixBestandPadLijst.SleutelVoorgaandePeriode(this.cmbPeriode1.Text, Klantrelatie.AantalPeriodes.Key);
                stringList.Add(voorgaandeperiode);
            }
            return stringList;
        }

        private Label lblPeriode1;
        private Label lblPeriode1Verplicht;
        private ComboBox cmbPeriode1;
        private Label lblVerplichtVeld;
        private IContainer components;
        /// <summary>
        /// Internal so code in the same assembly can validate the two required combo boxes through
        /// it.
        /// </summary>
        internal ValidationProvider validationProvider;
        private Label lblKlantrelatie;
        private ComboBox cmbKlantrelaties;
        private Label lblKlantrelatieVerplicht;

        public FrmBrugstaatKostenplaatsen()
        {
            this.InitializeComponent();
            // UserPaint, AllPaintingInWmPaint and DoubleBuffer together paint through an
            // off-screen buffer; ResizeRedraw repaints the whole form on resize.
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            // Needs the controls built by InitializeComponent, so it runs after that call.
            PCSchermLayout.ZetTeksten(this, this.validationProvider, this.KoppelLabelsAanControls());
            // The handler is detached while DataSource is bound, because binding can select the
            // first relation and would then load its periods. It is also attached in
            // InitializeComponent, so removing it first leaves it attached only once.
            cmbKlantrelaties.SelectedIndexChanged -= new System.EventHandler(this.cmbKlantrelaties_SelectedIndexChanged);
            cmbKlantrelaties.DataSource = DataUtilities.KlantrelatiesGebruikerZonderKostenplaatsen;
            // Must name the same property that the Klantrelatie setter passes to FindStringExact,
            // or reselection by name finds nothing.
            cmbKlantrelaties.DisplayMember = "Handelsnaam_Rapportage";
            cmbKlantrelaties.SelectedIndexChanged += new System.EventHandler(this.cmbKlantrelaties_SelectedIndexChanged);
            // If binding selected a relation, this raises the reattached handler, which sets
            // Klantrelatie to null and clears the periods.
            cmbKlantrelaties.SelectedIndex = -1;
        }

        /// <summary>
        /// The as cast gives null when no item is selected (index -1), which clears the periods.
        /// </summary>
        private void cmbKlantrelaties_SelectedIndexChanged(object sender, EventArgs e)
        {
            Klantrelatie = cmbKlantrelaties.SelectedItem as Klantrelatie;
        }



        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets the required rules on both combo boxes and attaches the SelectedIndexChanged
        /// handler that the constructor detaches and reattaches.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmBrugstaatKostenplaatsen));
            Noogen.Validation.ValidationRule validationRule1 = new Noogen.Validation.ValidationRule();
            Noogen.Validation.ValidationRule validationRule2 = new Noogen.Validation.ValidationRule();
            this.validationProvider = new Noogen.Validation.ValidationProvider(this.components);
            this.cmbPeriode1 = new System.Windows.Forms.ComboBox();
            this.cmbKlantrelaties = new System.Windows.Forms.ComboBox();
            this.lblPeriode1 = new System.Windows.Forms.Label();
            this.lblPeriode1Verplicht = new System.Windows.Forms.Label();
            this.lblVerplichtVeld = new System.Windows.Forms.Label();
            this.lblKlantrelatie = new System.Windows.Forms.Label();
            this.lblKlantrelatieVerplicht = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // validationProvider
            // 
            this.validationProvider.Icon = ((System.Drawing.Icon)(resources.GetObject("validationProvider.Icon")));
            // 
            // cmbPeriode1
            // 
            this.cmbPeriode1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPeriode1.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbPeriode1.FormattingEnabled = true;
            this.cmbPeriode1.Location = new System.Drawing.Point(224, 37);
            this.cmbPeriode1.Name = "cmbPeriode1";
            this.cmbPeriode1.Size = new System.Drawing.Size(437, 22);
            this.cmbPeriode1.TabIndex = 105;
            validationRule1.IsRequired = true;
            this.validationProvider.SetValidationRule(this.cmbPeriode1, validationRule1);
            // 
            // cmbKlantrelaties
            // 
            this.cmbKlantrelaties.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbKlantrelaties.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbKlantrelaties.FormattingEnabled = true;
            this.cmbKlantrelaties.Location = new System.Drawing.Point(224, 6);
            this.cmbKlantrelaties.MaxDropDownItems = 25;
            this.cmbKlantrelaties.MaxLength = 100;
            this.cmbKlantrelaties.Name = "cmbKlantrelaties";
            this.cmbKlantrelaties.Size = new System.Drawing.Size(437, 22);
            this.cmbKlantrelaties.TabIndex = 111;
            validationRule2.IsRequired = true;
            this.validationProvider.SetValidationRule(this.cmbKlantrelaties, validationRule2);
            this.cmbKlantrelaties.SelectedIndexChanged += new System.EventHandler(this.cmbKlantrelaties_SelectedIndexChanged);
            // 
            // lblPeriode1
            // 
            this.lblPeriode1.AutoSize = true;
            this.lblPeriode1.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPeriode1.Location = new System.Drawing.Point(16, 40);
            this.lblPeriode1.Name = "lblPeriode1";
            this.lblPeriode1.Size = new System.Drawing.Size(63, 14);
            this.lblPeriode1.TabIndex = 109;
            this.lblPeriode1.Text = "Periode1";
            // 
            // lblPeriode1Verplicht
            // 
            this.lblPeriode1Verplicht.AutoSize = true;
            this.lblPeriode1Verplicht.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPeriode1Verplicht.ForeColor = System.Drawing.Color.Black;
            this.lblPeriode1Verplicht.Location = new System.Drawing.Point(662, 37);
            this.lblPeriode1Verplicht.Name = "lblPeriode1Verplicht";
            this.lblPeriode1Verplicht.Size = new System.Drawing.Size(15, 14);
            this.lblPeriode1Verplicht.TabIndex = 107;
            this.lblPeriode1Verplicht.Text = "*";
            // 
            // lblVerplichtVeld
            // 
            this.lblVerplichtVeld.AutoSize = true;
            this.lblVerplichtVeld.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVerplichtVeld.ForeColor = System.Drawing.Color.Black;
            this.lblVerplichtVeld.Location = new System.Drawing.Point(16, 81);
            this.lblVerplichtVeld.Name = "lblVerplichtVeld";
            this.lblVerplichtVeld.Size = new System.Drawing.Size(148, 14);
            this.lblVerplichtVeld.TabIndex = 99;
            this.lblVerplichtVeld.Text = "* Dit veld is verplicht";
            // 
            // lblKlantrelatie
            // 
            this.lblKlantrelatie.AutoSize = true;
            this.lblKlantrelatie.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblKlantrelatie.ForeColor = System.Drawing.Color.Black;
            this.lblKlantrelatie.Location = new System.Drawing.Point(16, 9);
            this.lblKlantrelatie.Name = "lblKlantrelatie";
            this.lblKlantrelatie.Size = new System.Drawing.Size(79, 14);
            this.lblKlantrelatie.TabIndex = 110;
            this.lblKlantrelatie.Text = "Klantrelatie";
            // 
            // lblKlantrelatieVerplicht
            // 
            this.lblKlantrelatieVerplicht.AutoSize = true;
            this.lblKlantrelatieVerplicht.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblKlantrelatieVerplicht.ForeColor = System.Drawing.Color.Black;
            this.lblKlantrelatieVerplicht.Location = new System.Drawing.Point(662, 6);
            this.lblKlantrelatieVerplicht.Name = "lblKlantrelatieVerplicht";
            this.lblKlantrelatieVerplicht.Size = new System.Drawing.Size(15, 14);
            this.lblKlantrelatieVerplicht.TabIndex = 112;
            this.lblKlantrelatieVerplicht.Text = "*";
            // 
            // FrmBrugstaatKostenplaatsen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ClientSize = new System.Drawing.Size(719, 116);
            this.Controls.Add(this.lblKlantrelatie);
            this.Controls.Add(this.cmbKlantrelaties);
            this.Controls.Add(this.lblKlantrelatieVerplicht);
            this.Controls.Add(this.cmbPeriode1);
            this.Controls.Add(this.lblPeriode1);
            this.Controls.Add(this.lblVerplichtVeld);
            this.Controls.Add(this.lblPeriode1Verplicht);
            this.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmBrugstaatKostenplaatsen";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "frmOpenenRapportage";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
