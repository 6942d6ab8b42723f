/*
 * Shows the user's client relations (administrations) in a WPF grid hosted inside a WinForms form,
 * and lets the user open, add, delete, reactivate, export, import and consolidate them.
 * ToonKlantrelaties is the central step: it builds a DataTable from DataUtilities once, caches it
 * in KlantrelatieTabel and rebuilds only when that field is set back to null, then applies a row
 * filter made from the grid's view flags and the search text. Edits to the table's Verwijderd
 * column are copied into Hoofdscherm.KlantrelatieLijst through the RowChanged handler. For that
 * reason the handlers re-read the list file, change rows, save the file and then refresh the grid,
 * in that order. The form runs in a normal mode and in a consolidation mode, picked by
 * DataUtilities.KlantrelatiesConsolidatie, which changes the rows shown, the settings file, the
 * hidden columns and what Overnemen does.
 */
using Noogen.Validation;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using ValbeVel;
using ZenriMex;
using MelveVik;
using BelvaRix;
using DalviVan;
using BPC = DalviVan.BPC;
using ElteNix;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace MelveNia
{
    public partial class FrmKlantrelaties : Form, IFrmLanlerix
    {
        #region Private declarations

        /// <summary>
        /// Compared with the value dgKlantrelaties.BepaalPlaatje returns for an icon click; 0 and 1
        /// match the order in which the constructor adds the "Wijzigen" and "Verwijderen" images.
        /// </summary>
        private const int KolomIndexWijzigen = 0;
        private const int KolomIndexVerwijderen = 1;

        /// <summary>
        /// Built on first use in ToonKlantrelaties; maps a period count (4, 12, 13 or 54) to the
        /// display text of its VertaalbaarKeyValueComb item.
        /// </summary>
        private Dictionary<int, string> vertaaldeperiodes;
        /// <summary>
        /// True once ZetKolomHeaders has filled the grid's column descriptions; cleared when no
        /// rows are visible so the descriptions are set again when rows come back.
        /// </summary>
        private bool kolomHeadersGezet;
        /// <summary>
        /// Backing field for the lazily created bindingSource property.
        /// </summary>
        private BindingSource _bindingSource;
        /// <summary>
        /// Cached grid table; null means the next ToonKlantrelaties call rebuilds it from
        /// DataUtilities and binds it to the grid again.
        /// </summary>
        private DataTable KlantrelatieTabel;

        /// <summary>
        /// WPF context menu items added to the grid's menu in the constructor; InstellenMenu
        /// switches the visibility of the show and activate items.
        /// </summary>
        private System.Windows.Controls.MenuItem menu_toonalleklantrelaties;
        private System.Windows.Controls.MenuItem menu_toonactieveklantrelaties;
        private System.Windows.Controls.MenuItem menu_activeerklantrelaties;
        private System.Windows.Controls.MenuItem menu_verwijderklantrelaties;
        private System.Windows.Controls.MenuItem menu_exporterenklantrelaties;
        private System.Windows.Controls.MenuItem menu_importerenklantrelaties;
        private System.Windows.Controls.MenuItem menu_definitiefverwijderen;
        private System.Windows.Controls.MenuItem menu_selecteerklantrelaties;
        private System.Windows.Controls.MenuItem menu_deselecteerklantrelaties;
 
        #endregion

        #region Interface IFrmLanlerix

        /// <summary>
        /// Used as the form key for Taalmodule text and message lookups throughout this form.
        /// </summary>
        public string NaamFormulier { get { return this.GetType().Name; } }

        /// <summary>
        /// Null when the form is not hosted in a Lanlerix parent, because the as-cast then yields
        /// null.
        /// </summary>
        public Lanlerix Hoofdscherm { get { return ParentForm as Lanlerix; } }

        /// <summary>
        /// Creates a BindingSource on first read, so a getter without a prior setter still returns
        /// an instance.
        /// </summary>
        public BindingSource bindingSource { get { if(_bindingSource == null) { _bindingSource = new BindingSource(); } return _bindingSource; } set { _bindingSource = value; } }

        #endregion

        #region Private functions

        /// <summary>
        /// Refreshes the grid: builds the cached table if needed, sets the row filter, toggles
        /// headers and, after a delete, picks the row that takes the deleted row's place. With
        /// verwijderen true, the index of the selected row (or the last row when nothing is
        /// selected) is captured before the filter changes. After filtering, that index is clamped
        /// to the new last row. Example: 5 rows with index 4 selected and deleted, 4 rows remain,
        /// so index 3 becomes LaatstGeselecteerd.
        /// </summary>
        private void ToonKlantrelaties(bool verwijderen)
        {
            List<string> hoofdbedrijven = new List<string>();
            int verwijderrecord = 0;

            // The position must be read before the filter is applied, because filtering removes
            // the deleted row and shifts the items.
            if(verwijderen)
            {
                verwijderrecord = dgKlantrelaties.Grid.Items.Count - 1;
                if(dgKlantrelaties.Grid.SelectedItem != null) { verwijderrecord = dgKlantrelaties.Grid.Items.IndexOf(dgKlantrelaties.Grid.SelectedItem); }
            }

            // Each key is added once only, so the Add calls cannot hit a duplicate key on later
            // refreshes.
            if(vertaaldeperiodes == null)
            {
                vertaaldeperiodes = new Dictionary<int, string>();
                VertaalbaarKeyValueComb<int, string> item = new VertaalbaarKeyValueComb<int, string>(4, "4 kwartalen");
                vertaaldeperiodes.Add(item.Key, item.ToString());
                item = new VertaalbaarKeyValueComb<int, string>(12, "12 maanden");
                vertaaldeperiodes.Add(item.Key, item.ToString());
                item = new VertaalbaarKeyValueComb<int, string>(13, "13 periode");
                vertaaldeperiodes.Add(item.Key, item.ToString());
                item = new VertaalbaarKeyValueComb<int, string>(54, "54 weken");
                vertaaldeperiodes.Add(item.Key, item.ToString());
            }

            // Every column is added without a type, so each one holds strings; the false passed
            // for _0_Selecteer is stored as "False", and bool values of Verwijderd are stored as
            // their text.
            if(KlantrelatieTabel == null)
            {
                KlantrelatieTabel = new DataTable();
                KlantrelatieTabel.Columns.Add("_0_Selecteer");
                KlantrelatieTabel.Columns.Add("Handelsnaam");
                KlantrelatieTabel.Columns.Add("Moederbedrijf");
                KlantrelatieTabel.Columns.Add("Verwijderd");
                KlantrelatieTabel.Columns.Add("HandelsnaamRapport");
                KlantrelatieTabel.Columns.Add("Ondernemingsvorm");
                KlantrelatieTabel.Columns.Add("Kostenplaats");
                KlantrelatieTabel.Columns.Add("Adres");
                KlantrelatieTabel.Columns.Add("Postcode");
                KlantrelatieTabel.Columns.Add("Woonplaats");
                KlantrelatieTabel.Columns.Add("Land");
                KlantrelatieTabel.Columns.Add("OndergrensRapportageperiode");
                KlantrelatieTabel.Columns.Add("Provincie");
                KlantrelatieTabel.Columns.Add("AantalPeriodes");
                KlantrelatieTabel.Columns.Add("BeginBijPeriode");
                KlantrelatieTabel.Columns.Add("Administratienummer");

                // Rows are added before the RowChanged handler is attached, so this initial fill
                // does not write anything back to KlantrelatieLijst.
                foreach(Klantrelatie klantrelatie in DataUtilities.KlantrelatiesGebruikerBasis)
                {
                    // In consolidation mode, relations already inside the current consolidation
                    // (nested ones included) are skipped, and so are relations whose own
                    // consolidation is, or contains, the current one; in normal mode every
                    // relation passes this test.
                    if(!DataUtilities.KlantrelatiesConsolidatie || (!KlantrelatieAanwezigInConsolidatie(klantrelatie, Hoofdscherm.Consolidatie) && !ConsolidatieAanwezigInConsolidatie(klantrelatie)))
                    {
                        // A name ending in "_Cons" is skipped unless the relation has a
                        // Consolidatie_ID. Example: "Groep_Cons" with an empty Consolidatie_ID is
                        // left out, while "Groep_Cons" with Consolidatie_ID "Groep" is shown.
                        if(!klantrelatie.Handelsnaam.EndsWith("_Cons") || !string.IsNullOrEmpty(klantrelatie.Consolidatie_ID))
                        {
                            // Groups each relation under its parent: a top-level relation uses its
                            // own name, a cost centre uses its Moederbedrijf_ID. Each new group
                            // name gets the next index in hoofdbedrijven, in order of first
                            // appearance.
                            string moederbedrijf = klantrelatie.Handelsnaam;
                            if(!string.IsNullOrEmpty(klantrelatie.Moederbedrijf_ID)) { moederbedrijf = klantrelatie.Moederbedrijf_ID; }
                            int idmoederbedrijf = hoofdbedrijven.IndexOf(moederbedrijf);
                            if(idmoederbedrijf == -1)
                            {
                                idmoederbedrijf = hoofdbedrijven.Count();
                                hoofdbedrijven.Add(moederbedrijf);
                            }
                            // The Kostenplaats column stores a sort key, not the raw cost centre
                            // code. Example: A (no parent) gets index 0, giving "0000"; B with
                            // parent A and code 10 gives "0000_10"; C (no parent) gives "0001".
                            // Sorting on this column therefore places each cost centre directly
                            // after its parent.
                            string sorteerbareidmoederbedrijf = idmoederbedrijf.ToString("0000");
                            if(!string.IsNullOrEmpty(klantrelatie.Moederbedrijf_ID))
                            {
                                sorteerbareidmoederbedrijf += "_" + klantrelatie.Kostenplaatscode;
                            }
                            // The indexer throws if AantalPeriodes.Key is not 4, 12, 13 or 54, the
                            // only keys in vertaaldeperiodes.
                            KlantrelatieTabel.Rows.Add(false, klantrelatie.Handelsnaam, klantrelatie.Moederbedrijf_ID, klantrelatie.Verwijderd, klantrelatie.Handelsnaam_Rapportage, klantrelatie.Ondernemingsvorm, sorteerbareidmoederbedrijf, klantrelatie.Adres, klantrelatie.Postcode, klantrelatie.Woonplaats, klantrelatie.Land, klantrelatie.OndergrensRapportageperiode, klantrelatie.Provincie, vertaaldeperiodes[klantrelatie.AantalPeriodes.Key], klantrelatie.BeginBijPeriode, klantrelatie.Administratienummer);

                        }
                    }
                }
                // From here on, each changed row is copied back into Hoofdscherm.KlantrelatieLijst
                // by KlantrelatieTabel_RowChanged.
                KlantrelatieTabel.RowChanged += new DataRowChangeEventHandler(KlantrelatieTabel_RowChanged);

                // Bind tabel aan grid
                dgKlantrelaties.DataContext = KlantrelatieTabel;
            }

            // The filter starts with "true" so every further condition can simply be appended with
            // " and ". Example: both flags off gives "true and not Verwijderd and Moederbedrijf =
            // ''", which hides deleted rows and cost centres.
            String filter = "true";
            if(!dgKlantrelaties.ToonAlleKlantrelaties)
            {
                filter = filter + " and not Verwijderd";
            }
            if(!dgKlantrelaties.ToonKostenplaatsen)
            {
                filter = filter + " and Moederbedrijf = ''";
            }

            // The search text comes from Hoofdscherm.KlantrelatieFilter, so it is kept when the
            // user leaves this screen and comes back.
            if(!string.IsNullOrEmpty(Hoofdscherm.KlantrelatieFilter))
            {
                // Prepares the text for a LIKE pattern: single quotes are doubled, and brackets go
                // through temporary markers so that "[" becomes "[[]" and "]" becomes "[]]"
                // without the new brackets being replaced again. After that %, &, ^ and * are each
                // wrapped in brackets. Example: "a'b[c%" becomes "a''b[[]c[%]".
                String bewerkteFilter = Hoofdscherm.KlantrelatieFilter.Replace("'", "''").Replace("[", "@|1|@").Replace("]", "@|2|@")
                                                  .Replace("@|1|@", "[[]").Replace("@|2|@", "[]]")
                                                  .Replace("%", "[%]").Replace("&", "[&]").Replace("^", "[^]").Replace("*", "[*]");

                // One term matches rows where any of the listed columns contains the search text
                // anywhere; the terms are joined with or inside one pair of parentheses.
                filter = filter + " and (";
                filter = filter + String.Format("HandelsnaamRapport like '%{0}%'", bewerkteFilter);
                filter = filter + String.Format("or Adres like '%{0}%'", bewerkteFilter);
                filter = filter + String.Format("or Postcode like '%{0}%'", bewerkteFilter);
                filter = filter + String.Format("or Woonplaats like '%{0}%'", bewerkteFilter);
                filter = filter + String.Format("or Administratienummer like '%{0}%'", bewerkteFilter);
                // The cost centre sort key is searched only when the module is on and cost centres
                // are shown; otherwise those rows are filtered out anyway.
                if(ConfigMgr.KostenplaatsenModule && dgKlantrelaties.ToonKostenplaatsen)
                {
                    filter = filter + String.Format("or Kostenplaats like '%{0}%'", bewerkteFilter);
                }
                filter = filter + ")";
            }

            (dgKlantrelaties.DataContext as DataTable).DefaultView.RowFilter = (string.IsNullOrEmpty(filter)) ? null : filter;

            // With no visible rows the headers are hidden and the flag is cleared, so
            // ZetKolomHeaders runs again once rows reappear.
            if(dgKlantrelaties.AantalZichtbareRijen == 0)
            {
                dgKlantrelaties.Grid.HeadersVisibility = System.Windows.Controls.DataGridHeadersVisibility.None;
                kolomHeadersGezet = false;
            }
            else
            {
                dgKlantrelaties.Grid.HeadersVisibility = System.Windows.Controls.DataGridHeadersVisibility.All;
                if(!kolomHeadersGezet) ZetKolomHeaders();
            }

            // Only a delete moves the selection; a plain refresh keeps the LaatstGeselecteerd
            // value it already had.
            if(dgKlantrelaties.Grid.Items.Count > 0)
            {
                if(verwijderen)
                { 
                    if(verwijderrecord > dgKlantrelaties.Grid.Items.Count - 1)
                    { 
                        verwijderrecord = dgKlantrelaties.Grid.Items.Count - 1;
                    }
                    // Stores the name of the row at the captured position, which the edit and
                    // delete icons use next.
                    dgKlantrelaties.LaatstGeselecteerd = (dgKlantrelaties.Grid.Items[verwijderrecord] as DataRowView)["Handelsnaam"].ToString();
                }
            }
        }

        /// <summary>
        /// Writes the Verwijderd value of a changed table row back to the KlantrelatieLijst entry
        /// with the same Handelsnaam, by comparing the cell text with true.ToString(). Only
        /// DataRowAction.Change is handled, so added rows are ignored. Rows with no matching entry
        /// are also ignored. Any change to a row, for example ticking _0_Selecteer, rewrites
        /// Verwijderd with its current value.
        /// </summary>
        private void KlantrelatieTabel_RowChanged(object sender, DataRowChangeEventArgs e)
        {
            if(e.Action == DataRowAction.Change)
            {
                string handelsnaam = e.Row["Handelsnaam"].ToString();
                Klantrelatie klantrelatie = Hoofdscherm.KlantrelatieLijst.Where(x => x.Handelsnaam == handelsnaam).FirstOrDefault();
                // The delete and activate handlers depend on this line to update the list before
                // they call Opslaan.
                if(klantrelatie != null)klantrelatie.Verwijderd = e.Row["Verwijderd"].ToString() == true.ToString();
            }
        }

        /// <summary>
        /// An empty name opens the search screen for a new relation, while a non-empty name opens
        /// the edit screen for that relation. In the edit case the name must be set before
        /// InitialiseerScherm, which is the step that loads the screen's data.
        /// </summary>
        private void KlantrelatiegegevensToevoegenOfWijzigen(string handelsnaam)
        {
            // De gegevens worden in een sub-scherm behandeld...
            if(!string.IsNullOrEmpty(handelsnaam))
            {
                // Te wijzigen klantrelatie bekend.
                FrmToevoegenWijzigenKlantrelatie frm = Hoofdscherm.OpenSubscherm(Lanlerix.MdiSubSchermen.FrmToevoegenWijzigenKlantrelatie, false) as FrmToevoegenWijzigenKlantrelatie;
                // Set before InitialiseerScherm on the next line.
                frm.HandelsnaamTeWijzigenKlantrelatie = handelsnaam;
                frm.InitialiseerScherm();
            }
            else
            {
                // Onbekende te wijzigen klantrelatie. Via de KVK koppeling zoeken we de naam.
                FrmKVKZoeken frm = Hoofdscherm.OpenSubscherm(Lanlerix.MdiSubSchermen.FrmKVKZoeken, false) as FrmKVKZoeken;
                frm.InitialiseerScherm();
            }
        }

        private void KlantrelatiegegevensWijzigen(string handelsnaam)
        {
            // De gegevens van de geselecteerde klantrelatie wijzigen...
            KlantrelatiegegevensToevoegenOfWijzigen(handelsnaam);
        }

        private void KlantrelatiegegevensToevoegen()
        {
            // Er kan een nieuwe klantrelatie worden toegevoegd.
            KlantrelatiegegevensToevoegenOfWijzigen("");
        }

        /// <summary>
        /// After the user confirms, the list is re-read from file, then the relation's row and its
        /// cost centre rows are marked deleted. RowChanged carries those marks into the freshly
        /// read list, which is then saved. Re-reading first makes sure the save writes the current
        /// file contents plus these marks.
        /// </summary>
        private void KlantrelatiegegevensVerwijderen(string handelsnaam)
        {
            // Cancel leaves both the file and the grid untouched.
            if(MessageBox.Show(Taalmodule.GetInstance().Melding(NaamFormulier, "verwijder_klantrelatie"), string.Empty, MessageBoxButtons.OKCancel) == DialogResult.OK)
            {
                ((Bestand)Hoofdscherm.KlantrelatieLijst).Inlezen();

                // De te verwijderen klantrelatie opzoeken...
                Klantrelatie record = Hoofdscherm.KlantrelatieLijst.Where(x => x.Handelsnaam == handelsnaam).FirstOrDefault();
                if(record != null)
                {
                    // The whole table is scanned, rows hidden by the filter included, so cost
                    // centres are marked even when they are not shown.
                    foreach(DataRow row in KlantrelatieTabel.Rows)
                    {
                        if(row["Handelsnaam"].ToString() == record.Handelsnaam)
                        {
                            // Verwijderd record gezocht, deze record is wel bekend maar kan verdwenen zijn. Verwijderd markeren.

                            row["Verwijderd"] = true;
                        }
                        // A cost centre is deleted together with its parent because its
                        // Moederbedrijf value equals the parent's Handelsnaam.
                        if(row["Moederbedrijf"].ToString() == record.Handelsnaam)
                        {
                            // Verwijderd record gezocht, deze record is wel bekend maar kan verdwenen zijn. Verwijderd markeren.

                            row["Verwijderd"] = true;
                        }
                    }

                    // Called only when the relation was found in the re-read list; the list is
                    // saved and the grid refreshed in either case.
                    BPC.ActivatieMgr.AdministratieLicentie(true, record);
                }

                ((Bestand)Hoofdscherm.KlantrelatieLijst).Opslaan();
                ToonKlantrelaties(true);
            }
        }

        /// <summary>
        /// Copies a hidden label's text into a WinForms grid column header, shows the header in the
        /// bold variant of the form's font and sets whether the column can be edited.
        /// </summary>
        private void ZetKolomHeader(Label headerTekst, DataGridViewColumn gridKolom, bool _readonly)
        {
            gridKolom.HeaderText = headerTekst.Text;
            gridKolom.HeaderCell.Style.Font = new Font(Font, FontStyle.Bold);
            gridKolom.ReadOnly = _readonly;
        }

        /// <summary>
        /// Creates a new descriptions dictionary on every call, so repeated calls do not fail on
        /// duplicate keys. The hidden lblTitelKolom labels supply the header texts; label 0 maps to
        /// the selection column and labels 1 to 12 map to the visible data columns. Handelsnaam,
        /// Moederbedrijf and Verwijderd get no text because the constructor hides them.
        /// </summary>
        private void ZetKolomHeaders()
        {
            dgKlantrelaties.Kolommenomschrijvingen = new Dictionary<string, string>();
            dgKlantrelaties.Kolommenomschrijvingen.Add("_0_Selecteer", lblTitelKolom0.Text);
            dgKlantrelaties.Kolommenomschrijvingen.Add("HandelsnaamRapport", lblTitelKolom1.Text);
            dgKlantrelaties.Kolommenomschrijvingen.Add("Ondernemingsvorm", lblTitelKolom2.Text);
            dgKlantrelaties.Kolommenomschrijvingen.Add("Adres", lblTitelKolom3.Text);
            dgKlantrelaties.Kolommenomschrijvingen.Add("Postcode", lblTitelKolom4.Text);
            dgKlantrelaties.Kolommenomschrijvingen.Add("Woonplaats", lblTitelKolom5.Text);
            dgKlantrelaties.Kolommenomschrijvingen.Add("Land", lblTitelKolom6.Text);
            dgKlantrelaties.Kolommenomschrijvingen.Add("OndergrensRapportageperiode", lblTitelKolom7.Text);
            dgKlantrelaties.Kolommenomschrijvingen.Add("Provincie", lblTitelKolom8.Text);
            dgKlantrelaties.Kolommenomschrijvingen.Add("AantalPeriodes", lblTitelKolom9.Text);
            dgKlantrelaties.Kolommenomschrijvingen.Add("BeginBijPeriode", lblTitelKolom10.Text);
            dgKlantrelaties.Kolommenomschrijvingen.Add("Administratienummer", lblTitelKolom11.Text);
            dgKlantrelaties.Kolommenomschrijvingen.Add("Kostenplaats", lblTitelKolom12.Text);
            kolomHeadersGezet = true;
        }

        /// <summary>
        /// Returns an empty map, so PCSchermLayout.ZetTeksten gets no label-to-control pairs from
        /// this form.
        /// </summary>
        private Dictionary<Label, Control> KoppelLabelsAanControls()
        {
            // Alle controls die gekoppeld moeten worden.
            Dictionary<Label, Control> labelscontroles = new Dictionary<Label, Control>();

            return labelscontroles;
        }

        #endregion

        #region Event handlers

        /// <summary>
        /// Refreshes the licence counts before testing them. An AdminLicBeschikbaar of 0 skips the
        /// limit check. Example: 5 available and 5 used blocks adding a relation; 0 available with
        /// 12 used lets it go ahead.
        /// </summary>
        private void Nieuw_Click(object sender, EventArgs e)
        {
            BPC.ActivatieMgr.BepaalAdministratieLicenties();

            // Leaves the handler after the error message, so the add screen is not opened.
            if(BPC.ActivatieMgr.AdminLicBeschikbaar != 0 && BPC.ActivatieMgr.AdminLicGebruikt >= BPC.ActivatieMgr.AdminLicBeschikbaar)
            {
                // The general message key is replaced by a version-specific key when one of the
                // two configuration flags is set; the first flag checked takes priority.
                string foutmelding = Taalmodule.GetInstance().Foutmelding("FrmToevoegenWijzigenKlantrelatie", "Opslaan_MaximumAdministratiesBereikt");
                if(ConfigMgr.CynetoVersie)
                {
                    foutmelding = Taalmodule.GetInstance().Foutmelding("FrmToevoegenWijzigenKlantrelatie", "Opslaan_MaximumAdministratiesBereikt_Cyneto");
                }
                else if(ConfigMgr.MelsalixVersie)
                {
                    foutmelding = Taalmodule.GetInstance().Foutmelding("FrmToevoegenWijzigenKlantrelatie", "Opslaan_MaximumAdministratiesBereikt_Melsalix");
                }
                MessageBox.Show(foutmelding, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            KlantrelatiegegevensToevoegen();
        }

        /// <summary>
        /// In normal mode, opens the selected relation and continues to the screen chosen by
        /// DataUtilities.KlantrelatieSelecterenForm. In consolidation mode, adds the ticked
        /// relations as daughters of the current consolidation and opens the consolidation import
        /// screen.
        /// </summary>
        private void Overnemen_Click(object sender, EventArgs e)
        {
            // Requires a selection and rejects deleted relations with the same message before
            // anything on Hoofdscherm is changed.
            if(!DataUtilities.KlantrelatiesConsolidatie)
            {
                if(dgKlantrelaties.Grid.SelectedItems.Count == 0)
                {
                    string foutmelding = Taalmodule.GetInstance().Foutmelding(NaamFormulier, "Overnemen_Click_NiksGeselecteerd");
                    MessageBox.Show(foutmelding, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, 0);
                    return;
                }

                // Only the first selected row is used when several rows are selected.
                Klantrelatie geselecteerd = Hoofdscherm.KlantrelatieLijst.Where(x => x.Handelsnaam == (dgKlantrelaties.Grid.SelectedItems[0] as DataRowView)["Handelsnaam"].ToString()).FirstOrDefault();
                if(geselecteerd.Verwijderd)
                {
                    string foutmelding = Taalmodule.GetInstance().Foutmelding(NaamFormulier, "Overnemen_Click_NiksGeselecteerd");
                    MessageBox.Show(foutmelding, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, 0);
                    return;
                }

                // The chosen relation and the return information are set on Hoofdscherm before the
                // next screen is opened.
                Hoofdscherm.Klantrelatie = geselecteerd;


                Hoofdscherm.VorigeMenuKnop = "1";
                Hoofdscherm.IdVorigSubscherm = Lanlerix.MdiSubSchermen.FrmKlantrelaties;
                OpstartenKlantrelatieSelecterenForm();
            }
            else
            {
                // The mode flag is cleared before anything else, so this form is in normal mode
                // the next time it is built.
                DataUtilities.KlantrelatiesConsolidatie = false;
                DataTable klantrelaties = dgKlantrelaties.DataContext as DataTable;
                foreach(DataRow row in klantrelaties.Rows)
                {
                    // The ticked state is parsed from the text stored in the string column, such
                    // as "True" or "False"; all table rows are examined, including rows the filter
                    // hides.
                    bool geselecteerd = bool.Parse(row["_0_Selecteer"].ToString());
                    if(geselecteerd)
                    {
                        // A daughter with the same name is not added again; new daughters get the
                        // value 100.
                        if(!Hoofdscherm.Consolidatie.Dochters.Keys.Any(x => x.Handelsnaam == row["Handelsnaam"].ToString()))
                        {
                            Hoofdscherm.Consolidatie.Dochters.Add(Hoofdscherm.KlantrelatieLijst.ZoekKlantrelatieOpNaam(row["Handelsnaam"].ToString()), 100);
                        }
                    }
                }

                Hoofdscherm.VorigeMenuKnop = "4";
                Hoofdscherm.IdVorigSubscherm = Lanlerix.MdiSubSchermen.FrmKlantrelaties;
                Hoofdscherm.OpenSubscherm(Lanlerix.MdiSubSchermen.FrmInlezenConsolidatie, true);
            }
        }

        #endregion

        #region Interface functies

        /// <summary>
        /// Called after construction, once the form has its parent. Grid settings are read before
        /// InstellenMenu, which uses ToonAlleKlantrelaties. Headers are set before the first
        /// refresh. A FormBericht containing "OPSLAAN" preselects the current relation and saves
        /// the grid settings after the refresh.
        /// </summary>
        public void InitialiseerScherm()
        {
            // Tekst goed zetten
            PCSchermLayout.ZetTeksten((Form)this, validationProvider, KoppelLabelsAanControls());

            // Loads the grid's stored view settings before the menu and the filter depend on them.
            dgKlantrelaties.InlezenSettings();
            
            // Setting LaatstGeselecteerd here happens before the refresh, so the refresh can use
            // the preselected name.
            if(!string.IsNullOrEmpty(Hoofdscherm.FormBericht))
            {
                if(Hoofdscherm.FormBericht.Contains("OPSLAAN"))
                {
                    dgKlantrelaties.LaatstGeselecteerd = Hoofdscherm.Klantrelatie.Handelsnaam;
                }
            }

            // Updates the menu items' visibility to match the loaded settings.
            InstellenMenu();
            

            ZetKolomHeaders();
            
            // Restores the search text kept on Hoofdscherm; when that is empty, the placeholder
            // text is shown instead.
            txtFilter.Text = Hoofdscherm.KlantrelatieFilter;
            if(string.IsNullOrEmpty(txtFilter.Text))
            {
                txtFilter.Text = Taalmodule.GetInstance().ControlTekst("Lanlerix", "ZoekenInAdministraties", "");
            }

            // Builds the table on the first call, because KlantrelatieTabel is still null at this
            // point.
            ToonKlantrelaties(false);

            // The settings are saved after the refresh, so they include the preselection made
            // above.
            if(!string.IsNullOrEmpty(Hoofdscherm.FormBericht))
            {
                if(Hoofdscherm.FormBericht.Contains("OPSLAAN"))
                {
                    dgKlantrelaties.OpslaanSettings();
                }
            }

            // Only administrators see the picture box for adding a relation.
            pctbNieuw.Visible = ConfigMgr.Administrator;
        }

        public bool ControleScherm()
        {
            return true;
        }
        #endregion

        #region Ondersteunde functies

        /// <summary>
        /// Builds the form in code around the designer layout: it pairs labels with picture-box
        /// buttons, loads button images, creates the WPF grid inside elementHost1 and adds the
        /// context menu items. The consolidation mode must already be set when this runs, because
        /// it selects the settings file, the hidden columns and the extra menu items.
        /// </summary>
        public FrmKlantrelaties()
        {
            InitializeComponent();

            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.DoubleBuffer, true); // reduces flicker effect
            SetStyle(ControlStyles.ResizeRedraw, true);
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);

            // Each label is paired with the picture box behind it, so
            // PCSchermLayout.SchermInitialisatie can treat the pair as one button.
            Dictionary<Label, PictureBox> knoppen = new Dictionary<Label, PictureBox>();
            knoppen.Add(lblNieuw, pctbNieuw);
            knoppen.Add(lblOvernemen, pctbOvernemen);
            knoppen.Add(lblToonKostenplaatsen, pctbToonKostenplaatsen);

            PCSchermLayout.SchermInitialisatie(this, knoppen, true);
            PCSchermLayout.ToonPlaatjeInPicturebox(this.GetType().Assembly, pctbNieuw, Plaatjes.MenuKnopBreed.ToString(), false);
            PCSchermLayout.ToonPlaatjeInPicturebox(this.GetType().Assembly, pctbOvernemen, Plaatjes.MenuKnopBreed.ToString(), false);
            // The cost centre button gets its image only when the module is on; without the module
            // the label and picture box are hidden below.
            if(ConfigMgr.KostenplaatsenModule)
            {
                PCSchermLayout.ToonPlaatjeInPicturebox(this.GetType().Assembly, pctbToonKostenplaatsen, Plaatjes.MenuKnopBreed.ToString(), false);
            }

            pnlKader.BorderRadius = PCSchermLayout.CornerRadiusPanel;
            PCSchermLayout.TekenVelden(pnlKlantrelaties);

            if(!ConfigMgr.KostenplaatsenModule)
            {
                lblToonKostenplaatsen.Visible = false;
                pctbToonKostenplaatsen.Visible = false;
            }

            // The grid is created here, not in the designer, with a different settings file for
            // consolidation mode, so each mode keeps its own layout.
            dgKlantrelaties = new CustomDataGridView(DataUtilities.KlantrelatiesConsolidatie ? "\\LanlerixFrmKlantrelatiesConsolidatiesWPF.xml" : "\\LanlerixFrmKlantrelatiesWPF.xml");
            elementHost1.Child = dgKlantrelaties;
            // These three columns are used for lookups and filtering but are not shown; the
            // selection column is shown only in consolidation mode.
            dgKlantrelaties.Kolommenverbergen = new List<string>() { "Handelsnaam", "Moederbedrijf", "Verwijderd" };
            if(!DataUtilities.KlantrelatiesConsolidatie) dgKlantrelaties.Kolommenverbergen.Add("_0_Selecteer");
            // Images are added in the same order as KolomIndexWijzigen (0) and
            // KolomIndexVerwijderen (1).
            dgKlantrelaties.Plaatjes.Add("Wijzigen", PCSchermLayout.OpvragenPlaatje(Plaatjes.Edit));
            dgKlantrelaties.Plaatjes.Add("Verwijderen", MelveVik.PCSchermLayout.OpvragenPlaatje(Plaatjes.DeleteBewerken));
            dgKlantrelaties.ImageClick += new EventHandler(dgKlantrelaties_ImageClick);
            // The selection change handler keeps LaatstGeselecteerd current for the icon handlers.
            dgKlantrelaties.Grid.SelectionChanged += new System.Windows.Controls.SelectionChangedEventHandler(Grid_SelectionChanged);
            dgKlantrelaties.Grid.MouseDoubleClick += new System.Windows.Input.MouseButtonEventHandler(Grid_MouseDoubleClick);
            dgKlantrelaties.Menu_Standaardinstellingen.Click += new System.Windows.RoutedEventHandler(menu_standaardinstellingen_Click);

            // Each header text is looked up through Taalmodule, with the given text passed as the
            // default.
            menu_toonalleklantrelaties = new System.Windows.Controls.MenuItem();
            menu_toonalleklantrelaties.Header = Taalmodule.GetInstance().ControlTekst(NaamFormulier, "Contextmenu_Toon_Alle_Klantrelaties", "Toon alle administraties");
            menu_toonalleklantrelaties.Click += new System.Windows.RoutedEventHandler(menu_toonalleklantrelaties_Click);

            menu_toonactieveklantrelaties = new System.Windows.Controls.MenuItem();
            menu_toonactieveklantrelaties.Header = Taalmodule.GetInstance().ControlTekst(NaamFormulier, "Contextmenu_Toon_Actieve_Klantrelaties", "Toon actieve administraties");
            menu_toonactieveklantrelaties.Click += new System.Windows.RoutedEventHandler(menu_toonactieveklantrelaties_Click);

            menu_activeerklantrelaties = new System.Windows.Controls.MenuItem();
            menu_activeerklantrelaties.Header = Taalmodule.GetInstance().ControlTekst(NaamFormulier, "Contextmenu_Activeer_Geselecteerde_Klantrelaties", "Activeer geselecteerde administratie(s)");
            menu_activeerklantrelaties.Click += new System.Windows.RoutedEventHandler(menu_activeerklantrelaties_Click);

            menu_verwijderklantrelaties = new System.Windows.Controls.MenuItem();
            menu_verwijderklantrelaties.Header = Taalmodule.GetInstance().ControlTekst(NaamFormulier, "Contextmenu_Verwijder_Geselecteerde_Klantrelaties", "Verwijder geselecteerde administratie(s)");
            menu_verwijderklantrelaties.Click += new System.Windows.RoutedEventHandler(menu_verwijderklantrelaties_Click);

            menu_exporterenklantrelaties = new System.Windows.Controls.MenuItem();
            menu_exporterenklantrelaties.Header = Taalmodule.GetInstance().ControlTekst(NaamFormulier, "Contextmenu_Exporteren_Geselecteerde_Klantrelaties", "Exporteren geselecteerde administratie(s)");
            menu_exporterenklantrelaties.Click += new System.Windows.RoutedEventHandler(menu_exporterenklantrelaties_Click);

            menu_importerenklantrelaties = new System.Windows.Controls.MenuItem();
            menu_importerenklantrelaties.Header = Taalmodule.GetInstance().ControlTekst(NaamFormulier, "Contextmenu_Importeren_Klantrelaties", "Importeren administratie(s)");
            menu_importerenklantrelaties.Click += new System.Windows.RoutedEventHandler(menu_importerenklantrelaties_Click);

            menu_definitiefverwijderen = new System.Windows.Controls.MenuItem();
            menu_definitiefverwijderen.Header = Taalmodule.GetInstance().ControlTekst(NaamFormulier, "Contextmenu_Definitief_Verwijderen_Klantrelaties", "Definitief verwijderen administraties");
            menu_definitiefverwijderen.Click += new System.Windows.RoutedEventHandler(menu_definitiefverwijderen_Click);

            menu_selecteerklantrelaties = new System.Windows.Controls.MenuItem();
            menu_selecteerklantrelaties.Header = Taalmodule.GetInstance().ControlTekst(NaamFormulier, "Contextmenu_Selecteer_Klantrelaties", "Selecteer administratie(s)");
            menu_selecteerklantrelaties.Click += new System.Windows.RoutedEventHandler(menu_selecteerklantrelaties_Click);

            menu_deselecteerklantrelaties = new System.Windows.Controls.MenuItem();
            menu_deselecteerklantrelaties.Header = Taalmodule.GetInstance().ControlTekst(NaamFormulier, "Contextmenu_Deselecteer_Klantrelaties", "Deselecteer administratie(s)");
            menu_deselecteerklantrelaties.Click += new System.Windows.RoutedEventHandler(menu_deselecteerklantrelaties_Click);

            dgKlantrelaties.Menu.Items.Add(new System.Windows.Controls.Separator());
            dgKlantrelaties.Menu.Items.Add(menu_toonalleklantrelaties);
            dgKlantrelaties.Menu.Items.Add(menu_toonactieveklantrelaties);
            dgKlantrelaties.Menu.Items.Add(menu_activeerklantrelaties);
            dgKlantrelaties.Menu.Items.Add(menu_verwijderklantrelaties);
            dgKlantrelaties.Menu.Items.Add(new System.Windows.Controls.Separator());
            dgKlantrelaties.Menu.Items.Add(menu_exporterenklantrelaties);
            dgKlantrelaties.Menu.Items.Add(menu_importerenklantrelaties);
            dgKlantrelaties.Menu.Items.Add(new System.Windows.Controls.Separator());
            dgKlantrelaties.Menu.Items.Add(menu_definitiefverwijderen);

            // The select and deselect items exist only in consolidation mode, where the selection
            // column is visible.
            if(DataUtilities.KlantrelatiesConsolidatie)
            {
                dgKlantrelaties.Menu.Items.Add(new System.Windows.Controls.Separator());
                dgKlantrelaties.Menu.Items.Add(menu_selecteerklantrelaties);
                dgKlantrelaties.Menu.Items.Add(menu_deselecteerklantrelaties);
            }
        }

        /// <summary>
        /// Only when GridAutomatisch is set are the cached table dropped and the grid rebuilt and
        /// rebound.
        /// </summary>
        private void menu_standaardinstellingen_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            if(dgKlantrelaties.GridAutomatisch)
            {
                KlantrelatieTabel = null;
                ToonKlantrelaties(false);
            }
        }

        /// <summary>
        /// Both checks run on their own, each with its own call to BepaalPlaatje, and both act on
        /// the name in LaatstGeselecteerd, not on the row clicked.
        /// </summary>
        private void dgKlantrelaties_ImageClick(object sender, EventArgs e)
        {
            // Afhandeling van de iconen
            if(dgKlantrelaties.BepaalPlaatje(e) == KolomIndexWijzigen)
            {
                // Wijzigen
                KlantrelatiegegevensWijzigen(dgKlantrelaties.LaatstGeselecteerd);
            }
            if(dgKlantrelaties.BepaalPlaatje(e) == KolomIndexVerwijderen)
            {
                KlantrelatiegegevensVerwijderen(dgKlantrelaties.LaatstGeselecteerd);
            }
        }

        /// <summary>
        /// Works like Overnemen in normal mode; in consolidation mode a double click does nothing.
        /// </summary>
        private void Grid_MouseDoubleClick(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            if(DataUtilities.KlantrelatiesConsolidatie) return;

            if(dgKlantrelaties.Grid.SelectedItems.Count == 0)
            {
                return;
            }

            Klantrelatie geselecteerd = Hoofdscherm.KlantrelatieLijst.Where(x => x.Handelsnaam == (dgKlantrelaties.Grid.SelectedItems[0] as DataRowView)["Handelsnaam"].ToString()).FirstOrDefault();
            if(geselecteerd.Verwijderd)
            {
                string foutmelding = Taalmodule.GetInstance().Foutmelding(NaamFormulier, "Overnemen_Click_NiksGeselecteerd");
                MessageBox.Show(foutmelding, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, 0);
                return;
            }

            Hoofdscherm.Klantrelatie = geselecteerd;
            Hoofdscherm.VorigeMenuKnop = "1";
            Hoofdscherm.IdVorigSubscherm = Lanlerix.MdiSubSchermen.FrmKlantrelaties;
            OpstartenKlantrelatieSelecterenForm();
        }

        /// <summary>
        /// Stores the Handelsnaam of the first selected row so the icon handlers know which
        /// relation to act on.
        /// </summary>
        private void Grid_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // SelectedIndex is -1 when the selection is cleared, for example after a filter
            // change; the previous LaatstGeselecteerd is then kept.
            if(dgKlantrelaties.Grid.SelectedIndex == -1)
            {
                return;
            }

            dgKlantrelaties.LaatstGeselecteerd = (dgKlantrelaties.Grid.SelectedItems[0] as DataRowView)["Handelsnaam"].ToString();
        }

        /// <summary>
        /// Saves the changed view flag before refreshing, so the next time the form is opened it
        /// uses the same view.
        /// </summary>
        private void menu_toonalleklantrelaties_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            dgKlantrelaties.ToonAlleKlantrelaties = true;
            InstellenMenu();
            dgKlantrelaties.OpslaanSettings();
            ToonKlantrelaties(false);
        }

        private void menu_toonactieveklantrelaties_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            dgKlantrelaties.ToonAlleKlantrelaties = false;
            InstellenMenu();
            dgKlantrelaties.OpslaanSettings();
            ToonKlantrelaties(false);
        }

        /// <summary>
        /// Reactivates the selected deleted relations. Each one needs a licence; on the first
        /// refusal a message is shown and the loop stops. Example: three deleted rows selected and
        /// the second refused means only the first is reactivated. Rows that are not deleted are
        /// skipped.
        /// </summary>
        private void menu_activeerklantrelaties_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            if(dgKlantrelaties.Grid.SelectedItems.Count == 0)
            {
                return;
            }

            ((Bestand)Hoofdscherm.KlantrelatieLijst).Inlezen();

            // Names to reactivate; rows matching a name, or having it as Moederbedrijf, are set
            // back to active below.
            List<string> _list = new List<string>();
            foreach(DataRowView rijview in dgKlantrelaties.Grid.SelectedItems)
            {
                string handelsnaam = rijview["Handelsnaam"].ToString();
                Klantrelatie record = Hoofdscherm.KlantrelatieLijst.Where(x => x.Handelsnaam == handelsnaam).FirstOrDefault();
                if(record.Verwijderd)
                {
                    if(record != null)
                    {
                        // With false, AdministratieLicentie is asked for a licence and reports
                        // whether it was granted.
                        if(!BPC.ActivatieMgr.AdministratieLicentie(false, record))
                        {
                            string foutmelding = Taalmodule.GetInstance().Foutmelding("FrmToevoegenWijzigenKlantrelatie", "Opslaan_MaximumAdministratiesBereikt");
                            if(ConfigMgr.CynetoVersie)
                            {
                                foutmelding = Taalmodule.GetInstance().Foutmelding("FrmToevoegenWijzigenKlantrelatie", "Opslaan_MaximumAdministratiesBereikt_Cyneto");
                            }
                            else if(ConfigMgr.MelsalixVersie)
                            {
                                foutmelding = Taalmodule.GetInstance().Foutmelding("FrmToevoegenWijzigenKlantrelatie", "Opslaan_MaximumAdministratiesBereikt_Melsalix");
                            }
                            MessageBox.Show(foutmelding, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            // A refused relation is not added to _list, and the relations after it
                            // are not processed.
                            break;
                        }
                    }

                    _list.Add(handelsnaam);
                }
            }
            // Resetting Verwijderd fires RowChanged, which updates the list that Opslaan then
            // writes; cost centres of a reactivated parent become active too.
            foreach(DataRow row in KlantrelatieTabel.Rows)
            {
                if(_list.Contains(row["Handelsnaam"].ToString()))
                {
                    row["Verwijderd"] = false;
                }
                if(_list.Contains(row["Moederbedrijf"].ToString()))
                {
                    row["Verwijderd"] = false;
                }
            }
            ((Bestand)Hoofdscherm.KlantrelatieLijst).Opslaan();
            // Saves the grid settings along with the list file before refreshing.
            dgKlantrelaties.OpslaanSettings();

            ToonKlantrelaties(false);
        }

        /// <summary>
        /// Marks every selected relation that is not yet deleted, plus its cost centres, as deleted
        /// after the user confirms, then saves. ToonKlantrelaties(true) moves the selection to the
        /// row that takes the first deleted row's place.
        /// </summary>
        private void menu_verwijderklantrelaties_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            if(dgKlantrelaties.Grid.SelectedItems.Count == 0)
            {
                return;
            }

            if(MessageBox.Show(Taalmodule.GetInstance().Melding(NaamFormulier, "verwijder_klantrelatie"), string.Empty, MessageBoxButtons.OKCancel) == DialogResult.OK)
            {
                ((Bestand)Hoofdscherm.KlantrelatieLijst).Inlezen();

                // De te verwijderen klantrelatie opzoeken...
                List<string> _list = new List<string>();
                foreach(DataRowView rijview in dgKlantrelaties.Grid.SelectedItems)
                {
                    string handelsnaam = rijview["Handelsnaam"].ToString();
                    Klantrelatie record = Hoofdscherm.KlantrelatieLijst.Where(x => x.Handelsnaam == handelsnaam).FirstOrDefault();
                    // Relations already marked deleted are skipped, so AdministratieLicentie(true,
                    // …) is called only for relations whose state actually changes.
                    if(!record.Verwijderd)
                    {
                        if(record != null)
                        {
                            BPC.ActivatieMgr.AdministratieLicentie(true, record);
                        }
                        _list.Add(handelsnaam);
                    }
                }
                // Covers all table rows, including cost centres the filter hides, matched through
                // Moederbedrijf.
                foreach(DataRow row in KlantrelatieTabel.Rows)
                {
                    if(_list.Contains(row["Handelsnaam"].ToString()))
                    {
                        // Verwijderd record gezocht, deze record is wel bekend maar kan verdwenen zijn. Verwijderd markeren.

                        row["Verwijderd"] = true;
                    }
                    if(_list.Contains(row["Moederbedrijf"].ToString()))
                    {
                        // Verwijderd record gezocht, deze record is wel bekend maar kan verdwenen zijn. Verwijderd markeren.

                        row["Verwijderd"] = true;
                    }
                }
                ((Bestand)Hoofdscherm.KlantrelatieLijst).Opslaan();
                dgKlantrelaties.OpslaanSettings();

                ToonKlantrelaties(true);
            }
        }

        /// <summary>
        /// Exports only top-level relations, those with neither a Moederbedrijf_ID nor a
        /// Consolidatie_ID, to the chosen folder; cost centres and consolidation entries in the
        /// selection are left out. With nothing selected an empty list is passed.
        /// </summary>
        private void menu_exporterenklantrelaties_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            System.Windows.Forms.FolderBrowserDialog dialog = new System.Windows.Forms.FolderBrowserDialog();
            if(dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                List<Klantrelatie> klantrelaties = new List<Klantrelatie>();
                foreach(DataRowView rijview in dgKlantrelaties.Grid.SelectedItems)
                {
                    string handelsnaam = rijview["Handelsnaam"].ToString();
                    Klantrelatie klantrelatie = Hoofdscherm.KlantrelatieLijst.Where(x => x.Handelsnaam == handelsnaam).FirstOrDefault();
                    // The lookup result is used without a null test, so every selected row's name
                    // must exist in KlantrelatieLijst.
                    if(string.IsNullOrEmpty(klantrelatie.Moederbedrijf_ID) && string.IsNullOrEmpty(klantrelatie.Consolidatie_ID))
                    {
                        klantrelaties.Add(klantrelatie);
                    }
                }

                DataUtilities.ExporterenAdministraties(this, klantrelaties, dialog.SelectedPath);
            }
        }

        /// <summary>
        /// Reads the candidate relations from the chosen folder, lets the user choose among them in
        /// a dialog, imports the chosen ones and then rebuilds the grid. Cancelling the dialog
        /// stops the process before anything is imported.
        /// </summary>
        private void menu_importerenklantrelaties_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            System.Windows.Forms.FolderBrowserDialog dialog = new System.Windows.Forms.FolderBrowserDialog();
            if(dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                List<Klantrelatie> klantrelaties = DataUtilities.TeImporterenAdministraties(dialog.SelectedPath);
                FrmKlantrelatiesImporteren form = new FrmKlantrelatiesImporteren(klantrelaties);
                form.ShowDialog();
                if(form.DialogResult == System.Windows.Forms.DialogResult.OK)
                {
                    // ActiverenLicentie is passed as a callback that decides, per relation,
                    // whether a licence can be activated.
                    DataUtilities.ImporterenAdministraties(this, dialog.SelectedPath, form.Klantrelaties, ActiverenLicentie);
                    // The cached table and the two DataUtilities lists are cleared so that the
                    // refresh below builds the table again from DataUtilities.
                    KlantrelatieTabel = null;
                    DataUtilities.Klantrelatielijst = null;
                    DataUtilities.Consolidatielijst = null;

                    ToonKlantrelaties(false);
                }
            }
        }

        /// <summary>
        /// Permanently removes every relation marked deleted after a warning whose default button
        /// is Cancel. The view switches to active relations first, because no deleted rows will
        /// remain to show.
        /// </summary>
        private void menu_definitiefverwijderen_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            if(MessageBox.Show(Taalmodule.GetInstance().Melding(NaamFormulier, "definitief_verwijderen"), string.Empty, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.OK)
            {
                // InstellenMenu must follow the flag change so the show and activate items match
                // the new view.
                dgKlantrelaties.ToonAlleKlantrelaties = false;
                InstellenMenu();

                ((Bestand)Hoofdscherm.KlantrelatieLijst).Inlezen();
                // ToList takes a copy first, so entries can be removed from KlantrelatieLijst
                // while the copy is being enumerated.
                List<Klantrelatie> list = Hoofdscherm.KlantrelatieLijst.Where(x => x.Verwijderd).ToList();
                foreach(Klantrelatie record in list)
                {
                    Hoofdscherm.KlantrelatieLijst.Remove(record);
                }
                // The Definitief flag is set before Opslaan writes the list.
                Hoofdscherm.KlantrelatieLijst.Definitief = true;
                ((Bestand)Hoofdscherm.KlantrelatieLijst).Opslaan();

                // The selection, the current relation and the source file are cleared, because
                // they may refer to relations that were just removed.
                dgKlantrelaties.LaatstGeselecteerd = "";
                Hoofdscherm.Klantrelatie = null;
                Hoofdscherm.Bronbestand = null;
                // An empty list switches the grid back to automatic layout before it is rebuilt.
                if(Hoofdscherm.KlantrelatieLijst.Count == 0) dgKlantrelaties.GridAutomatisch = true;
                KlantrelatieTabel = null;
                ToonKlantrelaties(false);
            }
        }

        /// <summary>
        /// Ticks the selection column for every table row whose Handelsnaam is among the selected
        /// grid rows; the deselect handler below does the same with false.
        /// </summary>
        private void menu_selecteerklantrelaties_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            List<string> hoofdbedrijven = new List<string>();
            foreach(DataRowView rijview in dgKlantrelaties.Grid.SelectedItems)
            {
                hoofdbedrijven.Add(rijview["Handelsnaam"].ToString());
            }
            foreach(DataRow row in KlantrelatieTabel.Rows)
            {
                if(hoofdbedrijven.Contains(row["Handelsnaam"].ToString()))
                {
                    // Each tick is a row change, so RowChanged runs and writes the row's unchanged
                    // Verwijderd value back to the list.
                    row["_0_Selecteer"] = true;
                }
            }
        }

        private void menu_deselecteerklantrelaties_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            List<string> hoofdbedrijven = new List<string>();
            foreach(DataRowView rijview in dgKlantrelaties.Grid.SelectedItems)
            {
                hoofdbedrijven.Add(rijview["Handelsnaam"].ToString());
            }
            foreach(DataRow row in KlantrelatieTabel.Rows)
            {
                if(hoofdbedrijven.Contains(row["Handelsnaam"].ToString()))
                {
                    row["_0_Selecteer"] = false;
                }
            }
        }

        /// <summary>
        /// Used as the import callback: it asks for a licence and returns false after showing the
        /// limit message when the licence is refused. A null relation returns true without asking.
        /// </summary>
        public bool ActiverenLicentie(Klantrelatie klantrelatie)
        {
            // Message selection follows the same rule as in Nieuw_Click: a version-specific key
            // replaces the general one when its configuration flag is set.
            if(klantrelatie != null)
            {
                if(!BPC.ActivatieMgr.AdministratieLicentie(false, klantrelatie))
                {
                    string foutmelding = Taalmodule.GetInstance().Foutmelding("FrmToevoegenWijzigenKlantrelatie", "Opslaan_MaximumAdministratiesBereikt");
                    if(ConfigMgr.CynetoVersie)
                    {
                        foutmelding = Taalmodule.GetInstance().Foutmelding("FrmToevoegenWijzigenKlantrelatie", "Opslaan_MaximumAdministratiesBereikt_Cyneto");
                    }
                    else if(ConfigMgr.MelsalixVersie)
                    {
                        foutmelding = Taalmodule.GetInstance().Foutmelding("FrmToevoegenWijzigenKlantrelatie", "Opslaan_MaximumAdministratiesBereikt_Melsalix");
                    }
                    MessageBox.Show(foutmelding, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Toggles whether cost centre rows are shown, saves that choice with the grid settings and
        /// refreshes; the filter then adds or drops the Moederbedrijf = '' condition.
        /// </summary>
        private void pctbToonKostenplaatsen_Click(object sender, EventArgs e)
        {
            dgKlantrelaties.ToonKostenplaatsen = !dgKlantrelaties.ToonKostenplaatsen;
            dgKlantrelaties.OpslaanSettings();
            ToonKlantrelaties(false);
        }

        /// <summary>
        /// Kijkt of de klantrelatie aanwezig is in de (sub)consolidaties
        /// </summary>
        /// <param name="klantrelatie">De klantrelatie waarvan we de aanwezigheid in de (sub)consolidatie willen weten</param>
        /// <param name="consolidatie">De consolidatie die we willen afzoeken</param>
        /// <returns>trueals klantrelatie aanwezig is in de consolidatie, falseals dit niet het geval is</returns>
        private bool KlantrelatieAanwezigInConsolidatie(Klantrelatie klantrelatie, Consolidatie consolidatie)
        {
            // A relation named after the consolidation's string form followed by "_Cons" counts as
            // present. Example: for a consolidation whose string form is "Groep", the relation
            // "Groep_Cons" matches.
            if(klantrelatie.Handelsnaam == consolidatie + "_Cons")
            {
                return true;
            }

            // A daughter with a Consolidatie_ID is a nested consolidation, which is looked up by
            // name and searched recursively; any other daughter matches on Handelsnaam. A nested
            // consolidation that cannot be found is skipped.
            foreach(Klantrelatie subdochter in consolidatie.Dochters.Keys)
            {
                if(!string.IsNullOrEmpty(subdochter.Consolidatie_ID))
                {
                    Consolidatie subConsolidatie = DataUtilities.Consolidatielijst.FirstOrDefault(x => x.ConsolidatieNaam == subdochter.Consolidatie_ID);
                    if(subConsolidatie != null && KlantrelatieAanwezigInConsolidatie(klantrelatie, subConsolidatie))
                    {
                        return true;
                    }
                }
                else if(klantrelatie.Handelsnaam == subdochter.Handelsnaam)
                {
                    return true;
                }
            }

            // No match at this level or in any nested consolidation.
            return false;
        }

        /// <summary>
        /// Kijkt of de klantrelatieconsolidatie van de dochteradministratie aanwezig is in de huidige consolidatie, met inbegrip van alle sub-consolidaties van de huidige consolidatie
        /// </summary>
        /// <param name="klantrelatie">De klantrelatie waarvan we de consolidatieaanwezigheid willen kijken</param>
        /// <returns>true als aanwezig, false als dit niet het geval is</returns>
        private bool ConsolidatieAanwezigInConsolidatie(Klantrelatie klantrelatie)
        {
            // A relation without its own consolidation cannot contain the current one.
            if(string.IsNullOrEmpty(klantrelatie.Consolidatie_ID))
            {
                return false;
            }
            // Resolves the relation's consolidation by name; when the name is not in
            // Consolidatielijst the answer is false.
            Consolidatie huidigeKlantrelatieConsolidatie = DataUtilities.Consolidatielijst.FirstOrDefault(x => x.ConsolidatieNaam == klantrelatie.Consolidatie_ID);
            if(huidigeKlantrelatieConsolidatie == null)
            {
                return false;
            }

            // The name of the current consolidation is taken from Hoofdscherm, or from
            // DataUtilities.OnthoudenConsolidatienaam when LanlerixSQL is set.
            string consolidatienaam = Hoofdscherm.Consolidatie.ConsolidatieNaam;
            if(ConfigMgr.LanlerixSQL)
            {
                consolidatienaam = DataUtilities.OnthoudenConsolidatienaam;
            }

            // The relation's own consolidation is the current consolidation.
            if(huidigeKlantrelatieConsolidatie.ConsolidatieNaam == consolidatienaam)
            {
                return true;
            }

            // Walks down through daughters that are consolidations themselves. Example: X belongs
            // to C1, C1 has daughter Y, and Y's consolidation is the current one, so X is reported
            // as present and is hidden in consolidation mode.
            foreach(Klantrelatie subklantrelatie in huidigeKlantrelatieConsolidatie.Dochters.Keys.Where(x => !string.IsNullOrEmpty(x.Consolidatie_ID)))
            {
                if(ConsolidatieAanwezigInConsolidatie(subklantrelatie))
                {
                    return true;
                }
            }

            return false;
        }

        #endregion

        /// <summary>
        /// Opstarten schermen die nodig zijn na het selecteren van een klantrelatie.
        /// </summary>
        private void OpstartenKlantrelatieSelecterenForm()
        {
            // The target screen depends on DataUtilities.KlantrelatieSelecterenForm; every branch
            // records this form as the previous screen before opening the next one.
            switch(DataUtilities.KlantrelatieSelecterenForm)
            {
                case DataUtilities.KlantrelatieForm.Journaalposten:
                case DataUtilities.KlantrelatieForm.Rubricering:
                    Hoofdscherm.IdVorigSubscherm = Lanlerix.MdiSubSchermen.FrmKlantrelaties;
                    // A cost centre is replaced by its parent, found by name in
                    // DataUtilities.Klantrelatielijst, because the source files are looked up for
                    // the parent.
                    if(Hoofdscherm.Klantrelatie != null && !string.IsNullOrEmpty(Hoofdscherm.Klantrelatie.Moederbedrijf_ID))
                    {
                        // Dit is een kostenplaats, het moederbedrijf zetten we als klantrelatie voor het selecteren van het bronbestand.
                        Hoofdscherm.Klantrelatie = DataUtilities.Klantrelatielijst.FirstOrDefault(x => x.Handelsnaam == Hoofdscherm.Klantrelatie.Moederbedrijf_ID);
                    }
                    // Reads the source file paths stored for the relation.
                    BronbestandPadLijst bronbestandPadLijst = new BronbestandPadLijst(Hoofdscherm.Klantrelatie);
                    bronbestandPadLijst.Inlezen();
                    // With at least one stored path, the value of the last pair in enumeration
                    // order is used as the source file to open.
                    if(((Dictionary<string, string>)bronbestandPadLijst).Count != 0)
                    {
                        // The file is read before it is handed to Hoofdscherm, so the next screen
                        // receives loaded data.
                        Bronbestand bronbestand = new Bronbestand((bronbestandPadLijst as IEnumerable<KeyValuePair<string,string>>).Last().Value);
                        bronbestand.Inlezen();
                        Hoofdscherm.Bronbestand = bronbestand;

                        // For journal entries, the choice screen opens when there are no entries
                        // yet; otherwise the entry screen opens directly.
                        if(DataUtilities.KlantrelatieSelecterenForm == DataUtilities.KlantrelatieForm.Journaalposten)
                        {
                            if(Hoofdscherm.Journaalposten.Count == 0)
                            {
                                Hoofdscherm.OpenSubscherm(Lanlerix.MdiSubSchermen.FrmKeuzeJournaalposten, true);
                            }
                            else
                            {
                                Hoofdscherm.OpenSubscherm(Lanlerix.MdiSubSchermen.FrmJournaliseren, true);
                            }
                        }
                        else
                        {
                            Hoofdscherm.OpenSubscherm(Lanlerix.MdiSubSchermen.FrmRubriceren, true);
                        }
                    }
                    else
                    {
                        // With no stored source files, the user is told so, the source file is
                        // cleared and the read-in screen opens instead.
                        MessageBox.Show(Taalmodule.GetInstance().Foutmelding(NaamFormulier, "KlantrelatieHeeftGeenBronbestanden"), string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, 0);
                        Hoofdscherm.Bronbestand = null;
                        Hoofdscherm.OpenSubscherm(Lanlerix.MdiSubSchermen.FrmInlezenAdministratie, true);
                    }
                    break;
                // The budget screen needs no source file.
                case DataUtilities.KlantrelatieForm.Budget:
                    Hoofdscherm.IdVorigSubscherm = Lanlerix.MdiSubSchermen.FrmKlantrelaties;
                    Hoofdscherm.OpenSubscherm(Lanlerix.MdiSubSchermen.FrmBudget, true); 
                    break;
                // Any other target opens the administration read-in screen.
                default:
                    // Koppeling naar het scherm vanuit de selectie van een administratie. 
                    Hoofdscherm.IdVorigSubscherm = Lanlerix.MdiSubSchermen.FrmKlantrelaties;
                    Hoofdscherm.OpenSubscherm(Lanlerix.MdiSubSchermen.FrmInlezenAdministratie, true);
                    break;
            }
        }
        /// <summary>
        /// The inner panel starts hidden in the designer and is shown once the frame panel raises
        /// its border event.
        /// </summary>
        private void pnlKader_BorderEvent(object sender, EventArgs e)
        {
            pnlKlantrelaties.Visible = true;
        }
        /// <summary>
        /// Clears the placeholder text when the first key is pressed, so typed text is not appended
        /// to it.
        /// </summary>
        private void txtFilter_KeyPress(object sender, KeyPressEventArgs e)
        {
            if(txtFilter.Text == Taalmodule.GetInstance().ControlTekst("Lanlerix", "ZoekenInAdministraties", ""))
            {
                txtFilter.Text = "";
            }
        }
        /// <summary>
        /// Stores the search text on Hoofdscherm, with the placeholder counted as empty, refreshes
        /// the grid and puts the placeholder back when the box ends up empty. Example: deleting the
        /// last character stores "" so every row passes the search condition, then the placeholder
        /// reappears.
        /// </summary>
        private void txtFilter_KeyUp(object sender, KeyEventArgs e)
        {
            // The placeholder is compared with the same Taalmodule lookup used elsewhere for it,
            // so it is never used as a search term.
            Hoofdscherm.KlantrelatieFilter = txtFilter.Text == Taalmodule.GetInstance().ControlTekst("Lanlerix", "ZoekenInAdministraties", "") ? "" : txtFilter.Text;
            ToonKlantrelaties(false);

            // The placeholder is restored only after the refresh, so the refresh uses the empty
            // filter.
            if(string.IsNullOrEmpty(txtFilter.Text))
            {
                txtFilter.Text = Taalmodule.GetInstance().ControlTekst("Lanlerix", "ZoekenInAdministraties", "");
            }
        }

        /// <summary>
        /// Shows whichever of the "show all" and "show active" items switches away from the current
        /// view. Activation is offered only in the show-all view, the only one in which deleted
        /// relations are listed.
        /// </summary>
        private void InstellenMenu()
        {
            // The flag comes from the grid settings read in InitialiseerScherm or set by the menu
            // handlers.
            if(dgKlantrelaties.ToonAlleKlantrelaties)
            {
                menu_toonalleklantrelaties.Visibility = System.Windows.Visibility.Collapsed;
                menu_toonactieveklantrelaties.Visibility = System.Windows.Visibility.Visible;
                menu_activeerklantrelaties.Visibility = System.Windows.Visibility.Visible;
            }
            else
            {
                menu_toonalleklantrelaties.Visibility = System.Windows.Visibility.Visible;
                menu_toonactieveklantrelaties.Visibility = System.Windows.Visibility.Collapsed;
                menu_activeerklantrelaties.Visibility = System.Windows.Visibility.Collapsed;
            }
        }
    }
}
