/*
 * A period selector control: a dropdown of period names backed by a path list that maps each
 * period to a data file path. One of the three VulPeriodes overloads stores the list in
 * bronbestanden and fills the dropdown. It then selects the period whose full path matches the
 * given file, ignoring case, and in two overloads records the path of the next list entry as the
 * previous file. Later selection changes update both paths and raise PeriodeChanged, while choices
 * committed by the user raise PeriodeSelectionChangeCommitted. The dropdown width follows its
 * longest item.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ValbeVel;
using System.IO;
using MelveVik;

namespace MelveNia
{
    public partial class UctrlKlantPeriodeSelect : UserControl
    {
        /// <summary>
        /// Raised only when the selection moves to a period whose file differs from
        /// HuidigBronbestandPad.
        /// </summary>
        public event EventHandler PeriodeChanged;
        /// <summary>
        /// Forwarded from the combo box's SelectionChangeCommitted, which WinForms raises for
        /// selections made by the user, not for assignments in code.
        /// </summary>
        public event EventHandler PeriodeSelectionChangeCommitted;
        /// <summary>
        /// Shared by every VulPeriodes overload and the selection handler; maps period keys to file
        /// paths.
        /// </summary>
        private LanlerixBestandPadLijst bronbestanden;

        public string NaamFormulier
        {
            // Runtime type name, used as the form key for Taalmodule lookups.
            get { return this.GetType().Name; }
        } 

        /// <summary>
        /// Informatie over het huidige bronbestand
        /// </summary>
        public string HuidigBronbestandPad
        {
            get;
            private set;
        }

        /// <summary>
        /// Informatie over het voorgaande bronbestand of niets 
        /// </summary>
        public string VorigBronbestandPad
        {
            get;
            private set;
        }

        public object PeriodeSelectedItem
        {
            get {

                return cmbPerioden.SelectedItem;
            }

            set {

                cmbPerioden.SelectedItem = value;
            }
        }

        public UctrlKlantPeriodeSelect()
        {
            InitializeComponent();
        }
        
        /// <summary>
        /// Unlike the other overloads, this one adds items without clearing the list first, orders
        /// them by file path descending rather than by the list's own order, and does not set
        /// VorigBronbestandPad.
        /// </summary>
        public void VulPeriodes(LanlerixBestandPadLijst beschibarePeriodes, string consolidatieNaam, IDataBestand huidigBestand)
        {
            bronbestanden = beschibarePeriodes;
            cmbPerioden.Items.AddRange(beschibarePeriodes.OrderByDescending(k => k.Value).Select(p => p.Key).ToArray());
            // Set before the selection below so that the SelectedIndexChanged it triggers compares
            // against this file.
            HuidigBronbestandPad = huidigBestand.VolledigPad;
            string laatstePeriode = beschibarePeriodes.Max(p => p.Value.ToString());
            // Paths are compared as full paths ignoring case; with no match the result is the
            // default pair, whose null Key clears the selection.
            var kvpPeriodeAdm = bronbestanden.FirstOrDefault((b => string.Equals(Path.GetFullPath(b.Value), Path.GetFullPath(huidigBestand.VolledigPad), StringComparison.InvariantCultureIgnoreCase)));
            try
            {
                // Any exception from selecting is discarded, leaving the control filled but
                // possibly with nothing selected.
                cmbPerioden.SelectedItem = kvpPeriodeAdm.Key;
            }
            catch (Exception)
            {
            }
            BepaalBreedteComboBoxPeriode();
        }

        /// <summary>
        /// Clears the dropdown and loads the periods for the customer's trade name; if the list
        /// cannot be read, the dropdown stays empty and a warning tooltip is shown instead.
        /// </summary>
        public void VulPeriodes(Klantrelatie klantrelatie, IDataBestand bronbestand)
        {
            HuidigBronbestandPad = bronbestand.VolledigPad;
            cmbPerioden.Items.Clear();

            bronbestanden = new BronbestandPadLijst(klantrelatie.Handelsnaam);

            if (bronbestanden.Inlezen())
            {
                string[] items = bronbestanden.LijstMetBeschikbarePeriodes.Keys.ToArray();

                cmbPerioden.Items.AddRange(items);

                var kvpPeriodeAdm = bronbestanden.FirstOrDefault((b => string.Equals(Path.GetFullPath(b.Value), Path.GetFullPath(bronbestand.VolledigPad), StringComparison.InvariantCultureIgnoreCase)));

                try
                {
                    // Assigning SelectedItem raises SelectedIndexChanged; because
                    // HuidigBronbestandPad already holds this file, the handler raises
                    // PeriodeChanged only if the list stores the path in a different form.
                    cmbPerioden.SelectedItem = kvpPeriodeAdm.Key;
                    
                    int selectedIndex = cmbPerioden.SelectedIndex;

                    // The entry after the selected one is the previous period: with three items
                    // and index 1, the path of items[2] is used; the last item has no previous, so
                    // null is stored.
                    if (selectedIndex < (items.Length - 1))
            		{
            			string periode = items[selectedIndex + 1];
            			VorigBronbestandPad = bronbestanden[periode];
            		}
            		else
            		{
            			VorigBronbestandPad = null;
            		}
                }
                catch (Exception ex)
                {
                }

                // Removes a warning tooltip left by an earlier failed load.
                toolTips.RemoveAll();
            }
            else
            {
                // Geef tooltip
                string tooltip = Taalmodule.GetInstance().Tooltip(this.NaamFormulier, "Meerdere_pakketten_zelfde_periode");
                toolTips.RemoveAll();
                toolTips.SetToolTip(cmbPerioden, tooltip);
                toolTips.ToolTipTitle = Taalmodule.GetInstance().Tooltip(this.NaamFormulier, "Titel_Meerdere_pakketten_zelfde_periode");
                toolTips.ToolTipIcon = ToolTipIcon.Warning;
            }

            BepaalBreedteComboBoxPeriode();
        }

        public void VulPeriodes(Consolidatie consolidatie, IDataBestand bronbestand)
        {
            // This overload also relabels the control from the language module before filling it.
            lblPeriodeNieuw.Text = ValbeVel.Taalmodule.GetInstance().ControlTekst(this.NaamFormulier, @"lblPeriode", @"Periode");
            HuidigBronbestandPad = bronbestand.VolledigPad;
            cmbPerioden.Items.Clear();

            ConsolidatiebestandPadLijst consBestanden = new ConsolidatiebestandPadLijst(consolidatie.ConsolidatieNaam);
            // Only files of type ACTUALS are listed; on failure bronbestanden keeps whatever an
            // earlier call stored.
            if (consBestanden.Inlezen(ConsolidatieBestand.BestandType.ACTUALS))
            {
	            bronbestanden = consBestanden;
                string[] items = bronbestanden.LijstMetBeschikbarePeriodes.Keys.ToArray();
                cmbPerioden.Items.AddRange(items);

                var kvpPeriodeAdm = bronbestanden.FirstOrDefault((b => string.Equals(Path.GetFullPath(b.Value), Path.GetFullPath(bronbestand.VolledigPad), StringComparison.InvariantCultureIgnoreCase)));

                try
                {
                    cmbPerioden.SelectedItem = kvpPeriodeAdm.Key;
                    
                    int selectedIndex = cmbPerioden.SelectedIndex;

                    if (selectedIndex < (items.Length -1))
            		{
            			string periode = items[selectedIndex + 1];
            			VorigBronbestandPad = bronbestanden[periode];
            		}
            		else
            		{
            			VorigBronbestandPad = null;
            		}
                }
                catch (Exception ex)
                {
                }

                toolTips.RemoveAll();
            }
            else
            {
                // Geef tooltip
                string tooltip = Taalmodule.GetInstance().Tooltip(this.NaamFormulier, "Meerdere_pakketten_zelfde_periode");
                toolTips.RemoveAll();
                toolTips.SetToolTip(cmbPerioden, tooltip);
                toolTips.ToolTipTitle = Taalmodule.GetInstance().Tooltip(this.NaamFormulier, "Titel_Meerdere_pakketten_zelfde_periode");
                toolTips.ToolTipIcon = ToolTipIcon.Warning;
            }


            BepaalBreedteComboBoxPeriode();
        }

        private void cmbPerioden_SelectedIndexChanged(object sender, EventArgs e)
        {
            
            // Acts only when the chosen period maps to a non-empty path that differs, ignoring
            // case, from the current one, so reselecting the same file raises nothing.
            if (!String.Equals(HuidigBronbestandPad, bronbestanden[cmbPerioden.Text], StringComparison.InvariantCultureIgnoreCase)
               && !string.IsNullOrEmpty(bronbestanden[cmbPerioden.Text]))
            {

                HuidigBronbestandPad = bronbestanden[cmbPerioden.Text];
                string[] items = bronbestanden.LijstMetBeschikbarePeriodes.Keys.ToArray();
                
                int selectedIndex = cmbPerioden.SelectedIndex;

                // Same previous-period rule as in VulPeriodes.
                if (selectedIndex < (items.Length - 1))
        		{
        			string periode = items[selectedIndex + 1];
        			VorigBronbestandPad = bronbestanden[periode];
        		}
        		else
        		{
        			VorigBronbestandPad = null;
        		}


                if (PeriodeChanged != null)
                {
                    PeriodeChanged(this, e);
                }
            }
        }

        private void cmbPerioden_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (PeriodeSelectionChangeCommitted != null)
            {
                PeriodeSelectionChangeCommitted(this, e);
            }
        }       
        
        /// <summary>
        /// A different font changes the measured text widths, so the width is computed again.
        /// </summary>
        private void cmbPerioden_FontChanged(object sender, EventArgs e) {

            BepaalBreedteComboBoxPeriode();
        }

        /// <summary>
        /// Verleng periodecombobox indien noodzakelijk
        /// </summary>
        private void BepaalBreedteComboBoxPeriode() {

            int maximaleTextbreedte = 0;
            foreach (object item in this.cmbPerioden.Items) {
                // GetItemText gives the text the combo box displays, measured in its current font.
                int breedte = TextRenderer.MeasureText(this.cmbPerioden.GetItemText(item), this.cmbPerioden.Font).Width;
                if (breedte > maximaleTextbreedte) {
                    maximaleTextbreedte = breedte;
                }
            }

            // BijwerkenControl receives the change in width, new minus current: a longest item of
            // 100 px, a 17 px scrollbar and a current width of 131 px give -14, and the box
            // becomes 117 px wide; with no items it shrinks to the scrollbar width.
            PCSchermLayout.BijwerkenControl(cmbPerioden, maximaleTextbreedte + SystemInformation.VerticalScrollBarWidth - cmbPerioden.Width);

            this.cmbPerioden.Width = maximaleTextbreedte + SystemInformation.VerticalScrollBarWidth;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            // Dropping all subscribers means the disposed control no longer references handlers on
            // other objects.
            if (PeriodeChanged != null)
            {
                PeriodeChanged = null;
            }

            if (PeriodeSelectionChangeCommitted != null)
            {
                PeriodeSelectionChangeCommitted = null;
            }

            base.Dispose(disposing);
        }
    }
}
