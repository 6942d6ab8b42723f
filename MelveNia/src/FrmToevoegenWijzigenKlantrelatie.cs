/*
 * Lets the user create or edit one client administration in a tabbed screen and writes it into the
 * main screen's client list. The constructor builds the fixed lists, captures the KVK validation
 * rule and binds the calendar types. InitialiseerScherm then either clones the named list entry
 * and fills the controls through Voorvullen, or starts a new record prefilled from KVK search
 * data, and sets up the period table, tabs, tooltips and format previews. Opslaan_Click validates,
 * copies the controls back with NeemKlantgegevensOver, settles name clashes, checks the licence
 * and writes list, period table and calendar data. For schemes above 12 periods, kalenderdata and
 * laatstekalenderjaar keep the per-year calendar values in step with the year combo.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;

using Noogen.Validation;

using DalviVan.BPC;
using ValbeVel;
using ObriZa;
using MelveVik;
using BelvaRix;
using DataConverter = BelvaRix.DataConverter;
using Directory = System.IO.Directory;
using KalenderItem = ValbeVel.KalenderItem;

namespace MelveNia
{
    /// <summary>
    /// Add and edit screen for one client administration. It works on its own Klantrelatie object
    /// and puts it into Hoofdscherm.KlantrelatieLijst only on save.
    /// </summary>
    public class FrmToevoegenWijzigenKlantrelatie : Form, IFrmLanlerix
    {
        public const int INDEX_INVALID = -1;
        /// <summary>
        /// The record being edited. InitialiseerScherm replaces it with a clone of the list entry
        /// in edit mode; a rejected save or a changed cancel puts a restored clone here; when a
        /// deleted entry is revived in Opslaan_Click it becomes that list entry itself.
        /// </summary>
        private Klantrelatie klantrelatie = null;
        /// <summary>
        /// Exact, case-sensitive Handelsnaam of the list entry to edit. Empty or null selects add
        /// mode in InitialiseerScherm, and the same value is passed to Opvragen_Periodetabel to
        /// load the period table.
        /// </summary>
        private string handelsnaamTeWijzigenKlantrelatie;
        /// <summary>
        /// Items bound to cmbKalendertype, one per Kalendertype value, built once in the
        /// constructor and not changed afterwards.
        /// </summary>
        private List<KalendertypeItem> kalendertypes;
        /// <summary>
        /// The calendar year whose values the date picker and type combo currently show; 0 until
        /// one has been shown.
        /// </summary>
        int laatstekalenderjaar = 0;
        /// <summary>
        /// Start date of period 1 and calendar type per calendar year, used for schemes above 12
        /// periods.
        /// </summary>
        private List<KalenderItem> kalenderdata = null;

        /// <summary>
        /// Period table of a main administration, bound to grdvwPeriodetabel and checked and
        /// written on save. It stays null for cost-centre administrations, which have a
        /// Moederbedrijf_ID and skip the table.
        /// </summary>
        private DataTable periodedata = null;
        /// <summary>
        /// Sample value per format code, used to render the four format previews. It is filled in
        /// InitialiseerScherm, so the Leave handlers that rebuild the previews rely on that method
        /// having run.
        /// </summary>
        private List<Opmaakgegeven> opmaakgegevens = null;

        /// <summary>
        /// The designer's KVK rule. Instellen_SBR puts this object back on txtKvknummer or removes
        /// the rule, so it has to be captured before the first removal.
        /// </summary>
        private ValidationRule valKvknummer = null;

        private bool SelecteerEenKeer = true;

        /// <summary>
        /// Set by the opener before InitialiseerScherm runs; a non-empty value makes that method
        /// load and clone the list entry with this exact name.
        /// </summary>
        public String HandelsnaamTeWijzigenKlantrelatie
        {
            get { return handelsnaamTeWijzigenKlantrelatie; }
            set { handelsnaamTeWijzigenKlantrelatie = value; }
        }

        /// <summary>
        /// Type name used as the form key for every Taalmodule lookup and for the tab header texts,
        /// so translations are stored under this class name.
        /// </summary>
        public string NaamFormulier
        {
            get
            {
                return GetType().Name;
            }
        }

        /// <summary>
        /// All list access and navigation in this form go through this property, so
        /// InitialiseerScherm, Opslaan_Click and Annuleren_Click need the form to be hosted first.
        /// </summary>
        public Lanlerix Hoofdscherm
        {
            get
            {
                // Null when the form is not hosted by a Lanlerix form.
                return ParentForm as Lanlerix;
            }
        }

        /// <summary>
        /// Item shape for the calendar type combo: Code is its ValueMember and holds the enum name,
        /// Omschrijving is the DisplayMember with the translated text.
        /// </summary>
        private class KalendertypeItem
        {
            public string Code { get; set; }
            public string Omschrijving { get; set; }
        }

        /// <summary>
        /// Returns to the screen this form was opened from. The KVK search also leads back to the
        /// client list, and the import screen receives the record. For any other previous screen
        /// nothing is opened.
        /// </summary>
        private void OpenVorigScherm(Klantrelatie klantrelatie)
        {
            if (Hoofdscherm.IdVorigSubscherm == Lanlerix.MdiSubSchermen.FrmKVKZoeken 
                || Hoofdscherm.IdVorigSubscherm == Lanlerix.MdiSubSchermen.FrmKlantrelaties)
                Hoofdscherm.OpenSubscherm(Lanlerix.MdiSubSchermen.FrmKlantrelaties, true);
            else if (Hoofdscherm.IdVorigSubscherm == Lanlerix.MdiSubSchermen.FrmInlezenAdministratie)
            {
                Hoofdscherm.Klantrelatie = klantrelatie;
                Hoofdscherm.OpenSubscherm(Lanlerix.MdiSubSchermen.FrmInlezenAdministratie, true);
                
            }
        }

        /// <summary>
        /// Copies the stored fields of a record into the controls, for edit mode. Two orders
        /// matter: the country before the currency, and the period count before the calendar calls,
        /// because LeesNieuwKalenderjaar and UpdateVorigKalenderjaar return early unless the period
        /// combo already shows more than 12. The method also pads the free text lists and rewrites
        /// the account format on the record itself, which is a clone.
        /// </summary>
        private void Voorvullen(Klantrelatie klantrelatie)
        {
            // The name box shows Handelsnaam_Rapportage; Handelsnaam itself only shows through the
            // data directory path further down.
            txtBedrijfsnaamRapp.Text = klantrelatie.Handelsnaam_Rapportage;
            if (!string.IsNullOrEmpty(klantrelatie.Ondernemingsvorm))
                cmbOndernemingsvorm.SelectedItem = klantrelatie.Ondernemingsvorm;
            // Line breaks are stored as "~", and NeemKlantgegevensOver does the reverse.
            // "Street\r\nBuilding" is stored as "Street~Building", and every "~" in a stored
            // address comes back as a line break.
            txtAdres.Text = klantrelatie.Adres.Replace("~", "\r\n");
            txtPostcode.Text = klantrelatie.Postcode;
            txtWoonplaats.Text = klantrelatie.Woonplaats;
            txtProvincie.Text = klantrelatie.Provincie;
            // The country is set before the currency because changing the country refills and
            // resets the currency list. A currency set earlier would be lost.
            if (string.IsNullOrEmpty(klantrelatie.Land))
                cmbLand.SelectedItem = Generalisatie.BepaalNaamVanLand(CultureInfo.CurrentCulture);
            else
                cmbLand.SelectedItem = klantrelatie.Land;
            
            // This value is validated only while Instellen_SBR has the KVK rule set, which depends
            // on chkSBR below.
            txtKvknummer.Text = klantrelatie.Kvknummer;
            txtBtwnummer.Text = klantrelatie.Btwnummer;
            txtAdministratienummer.Text = klantrelatie.Administratienummer;
            txtGebruikersrechten.Text = klantrelatie.Gebruikersrechten;
            // The flag round-trips through NeemKlantgegevensOver even when the cost-centre tab is
            // hidden.
            chkKostenplaatsadministratie.Checked = klantrelatie.Kostenplaatsadministratie;
            // The designer makes this box read-only, so the shown code goes back unchanged on
            // save.
            txtKostenplaatscode.Text = klantrelatie.Kostenplaatscode;
            txtKostenplaatsomschrijving.Text = klantrelatie.Kostenplaatsomschrijving;
            txtOpmaakRekeningnummer.Text = klantrelatie.OpmaakRekeningnummer;
            // The replacement is made on the object itself, so a saved "[?]" comes back as "?" in
            // the text box and is written back in that form on save. For example, "[A][?]" is
            // shown as "[A]?".
            if (klantrelatie.OpmaakRekeningnummer != null) { klantrelatie.OpmaakRekeningnummer = klantrelatie.OpmaakRekeningnummer.Replace("[?]", "?"); }
            txtOpmaakRekeningnummer.Text = klantrelatie.OpmaakRekeningnummer;
            txtOpmaakRekeningomschrijving.Text = klantrelatie.OpmaakRekeningomschrijving;
            txtOpmaakKostenplaatscode.Text = klantrelatie.OpmaakKostenplaatscode;
            txtOpmaakKostenplaatsomschrijving.Text = klantrelatie.OpmaakKostenplaatsomschrijving;


            // Pads both lists to at least 9 entries, so the indexes 0 to 8 below stay in range for
            // records saved with fewer. Entries beyond the ninth are kept here but dropped on
            // save, where exactly 9 are written.
            for (int juiste_hoeveelheid_vrije_teksten = klantrelatie.Omschr_Vrije_Tekst.Count; juiste_hoeveelheid_vrije_teksten < 9; juiste_hoeveelheid_vrije_teksten++)
            { klantrelatie.Omschr_Vrije_Tekst.Add(""); }
            for (int juiste_hoeveelheid_vrije_teksten = klantrelatie.Vrije_Tekst.Count; juiste_hoeveelheid_vrije_teksten < 9; juiste_hoeveelheid_vrije_teksten++)
            { klantrelatie.Vrije_Tekst.Add(""); }
            txtOmschrVrijeTekst01.Text = klantrelatie.Omschr_Vrije_Tekst[0]; txtVrijeTekst01.Text = klantrelatie.Vrije_Tekst[0];
            txtOmschrVrijeTekst02.Text = klantrelatie.Omschr_Vrije_Tekst[1]; txtVrijeTekst02.Text = klantrelatie.Vrije_Tekst[1];
            txtOmschrVrijeTekst03.Text = klantrelatie.Omschr_Vrije_Tekst[2]; txtVrijeTekst03.Text = klantrelatie.Vrije_Tekst[2];
            txtOmschrVrijeTekst04.Text = klantrelatie.Omschr_Vrije_Tekst[3]; txtVrijeTekst04.Text = klantrelatie.Vrije_Tekst[3];
            txtOmschrVrijeTekst05.Text = klantrelatie.Omschr_Vrije_Tekst[4]; txtVrijeTekst05.Text = klantrelatie.Vrije_Tekst[4];
            txtOmschrVrijeTekst06.Text = klantrelatie.Omschr_Vrije_Tekst[5]; txtVrijeTekst06.Text = klantrelatie.Vrije_Tekst[5];
            txtOmschrVrijeTekst07.Text = klantrelatie.Omschr_Vrije_Tekst[6]; txtVrijeTekst07.Text = klantrelatie.Vrije_Tekst[6];
            txtOmschrVrijeTekst08.Text = klantrelatie.Omschr_Vrije_Tekst[7]; txtVrijeTekst08.Text = klantrelatie.Vrije_Tekst[7];
            txtOmschrVrijeTekst09.Text = klantrelatie.Omschr_Vrije_Tekst[8]; txtVrijeTekst09.Text = klantrelatie.Vrije_Tekst[8];


            chkGetallenAfronden.Checked = klantrelatie.GetallenAfronden;
            // Setting Checked raises chkSBR_CheckedChanged when the value changes, so the KVK rule
            // is switched here already; the Instellen_SBR call at the end also covers an unchanged
            // value.
            chkSBR.Checked = klantrelatie.Sbr;
            
            // Both directory boxes are read-only and only display paths derived from the record;
            // the first is built from Handelsnaam, not from the report name.
            txtDataDirectory.Text = DirectoryMgr.VolledigPadLanlerixKlantdata(klantrelatie.Handelsnaam);
            txtDataDirectoryKostenplaats.Text = DirectoryMgr.VolledigPadDirectoryMetKostenplaatsbestanden(klantrelatie);

            // The currency list was just refilled for the country set above, so the stored
            // currency is looked up in that country's list.
            if (String.IsNullOrEmpty(klantrelatie.Munteenheid))
            {
                cmbMunteenheid.SelectedItem = Generalisatie.BepaalMunteenheidVanLand(CultureInfo.CurrentCulture);
            }
            else
            {
                cmbMunteenheid.SelectedItem = klantrelatie.Munteenheid;
            }

            // Must come before the calendar calls below, which read this selection and do nothing
            // for 12 periods or fewer.
            cmbAantalPeriodes.SelectedItem = klantrelatie.AantalPeriodes;
            // StartPeriode is used directly as the month index, 0 to 11.
            cmbStartBoekjaar.SelectedIndex = klantrelatie.StartPeriode;
            // Loaded for this record before any year is read or written; both calendar helpers
            // below look up and add entries in this list.
            kalenderdata = DataUtilities.Opvragen_Periodegegevens(klantrelatie);
            // Reading comes before updating, with laatstekalenderjaar still 0, so the shown year
            // is recorded as the last one. The values written back are the ones just read, or
            // today's date and PERIODETABEL for a year without an entry.
            LeesNieuwKalenderjaar();
            UpdateVorigKalenderjaar();

            chkDashboardVerversen.Checked = klantrelatie.DashboardVerversen;
            chkDataVerversen.Checked = klantrelatie.DataVerversen;
            // Stored as the typed text; no numeric check is made on it in this form.
            txtDataVerversenPeriodes.Text = klantrelatie.DataVerversenPeriodes;

            // Same visibility rule as cmbAantalPeriodes_SelectedIndexChanged. 4 or 12 periods show
            // the start month, and 13 or 54 show the calendar year and type. The start date of
            // period 1 shows only for a non-Gregorian type.
            bool TonenPeriodes1 = (klantrelatie.AantalPeriodes.Key == 12 || klantrelatie.AantalPeriodes.Key == 4);
            cmbStartBoekjaar.Visible = TonenPeriodes1;
            lblStartBoekjaar.Visible = TonenPeriodes1;
            bool TonenPeriodes2 = (klantrelatie.AantalPeriodes.Key > 12);
            lblKalenderjaar.Visible = TonenPeriodes2;
            cmbKalenderjaar.Visible = TonenPeriodes2;
            lblKalendertype.Visible = TonenPeriodes2;
            cmbKalendertype.Visible = TonenPeriodes2;
            bool TonenPeriodes3 = cmbKalendertype.SelectedValue != null && cmbKalendertype.SelectedValue.ToString() != Kalendertype.PERIODETABEL.ToString();
            lblStartPeriode1.Visible = (TonenPeriodes2 == false ? false : TonenPeriodes3);
            dtpStartPeriode1.Visible = (TonenPeriodes2 == false ? false : TonenPeriodes3);

            // Stored as a number and matched against the year texts in the current culture.
            cmbOndergrensRegistratiePeriode.SelectedItem = klantrelatie.OndergrensRapportageperiode.ToString(CultureInfo.CurrentCulture);

            // Final sync of the KVK rule with the SBR state just restored.
            Instellen_SBR();
        }

        /// <summary>
        /// Pakt de benodigde gegevens uit de formulier controls
        /// </summary>
        private void NeemKlantgegevensOver()
        {
            // Handelsnaam is filled only once, while it is empty. After that only
            // Handelsnaam_Rapportage follows the text box. Handelsnaam is the name used for the
            // data directory paths and for the Moederbedrijf_ID link of cost-centre
            // administrations.
            if (String.IsNullOrEmpty(klantrelatie.Handelsnaam))
                klantrelatie.Handelsnaam = txtBedrijfsnaamRapp.Text.Trim();
            // Trimmed, unlike the other text fields, which are copied exactly as typed; the same
            // trimmed text fills Handelsnaam on a first save.
            klantrelatie.Handelsnaam_Rapportage = txtBedrijfsnaamRapp.Text.Trim();
            // The shown text is stored, not an index, so the stored value matches the list items
            // Voorvullen selects from.
            klantrelatie.Ondernemingsvorm = cmbOndernemingsvorm.Text;
            // A "~" typed by the user is stored as is and comes back as a line break the next time
            // the record is shown.
            klantrelatie.Adres = txtAdres.Text.Replace("\r\n", "~");
            klantrelatie.Postcode = txtPostcode.Text;
            klantrelatie.Woonplaats = txtWoonplaats.Text;
            klantrelatie.Provincie = txtProvincie.Text;
            klantrelatie.Kvknummer = txtKvknummer.Text;
            klantrelatie.Btwnummer = txtBtwnummer.Text;
            klantrelatie.Administratienummer = txtAdministratienummer.Text;
            klantrelatie.Gebruikersrechten = txtGebruikersrechten.Text;
            klantrelatie.Kostenplaatsadministratie = chkKostenplaatsadministratie.Checked;
            klantrelatie.Kostenplaatscode = txtKostenplaatscode.Text;
            klantrelatie.Kostenplaatsomschrijving = txtKostenplaatsomschrijving.Text;
            klantrelatie.OpmaakRekeningnummer = txtOpmaakRekeningnummer.Text;
            klantrelatie.OpmaakRekeningomschrijving = txtOpmaakRekeningomschrijving.Text;
            klantrelatie.OpmaakKostenplaatscode = txtOpmaakKostenplaatscode.Text;
            klantrelatie.OpmaakKostenplaatsomschrijving = txtOpmaakKostenplaatsomschrijving.Text;


            // Builds a list of exactly 9 empty strings; the loop body is empty because the Add
            // call sits in the iterator part.
            List<string> juiste_hoeveelheid_vrije_velden_omschr = new List<string>();
            // Runs until Count reaches 9, so each list ends with exactly nine entries before the
            // boxes overwrite them.
            for (; juiste_hoeveelheid_vrije_velden_omschr.Count < 9; juiste_hoeveelheid_vrije_velden_omschr.Add(""));
            List<string> juiste_hoeveelheid_vrije_velden_tekst = new List<string>();
            for (; juiste_hoeveelheid_vrije_velden_tekst.Count < 9; juiste_hoeveelheid_vrije_velden_tekst.Add(""));


            juiste_hoeveelheid_vrije_velden_omschr[0] = txtOmschrVrijeTekst01.Text; juiste_hoeveelheid_vrije_velden_tekst[0] = txtVrijeTekst01.Text;
            juiste_hoeveelheid_vrije_velden_omschr[1] = txtOmschrVrijeTekst02.Text; juiste_hoeveelheid_vrije_velden_tekst[1] = txtVrijeTekst02.Text;
            juiste_hoeveelheid_vrije_velden_omschr[2] = txtOmschrVrijeTekst03.Text; juiste_hoeveelheid_vrije_velden_tekst[2] = txtVrijeTekst03.Text;
            juiste_hoeveelheid_vrije_velden_omschr[3] = txtOmschrVrijeTekst04.Text; juiste_hoeveelheid_vrije_velden_tekst[3] = txtVrijeTekst04.Text;
            juiste_hoeveelheid_vrije_velden_omschr[4] = txtOmschrVrijeTekst05.Text; juiste_hoeveelheid_vrije_velden_tekst[4] = txtVrijeTekst05.Text;
            juiste_hoeveelheid_vrije_velden_omschr[5] = txtOmschrVrijeTekst06.Text; juiste_hoeveelheid_vrije_velden_tekst[5] = txtVrijeTekst06.Text;
            juiste_hoeveelheid_vrije_velden_omschr[6] = txtOmschrVrijeTekst07.Text; juiste_hoeveelheid_vrije_velden_tekst[6] = txtVrijeTekst07.Text;
            juiste_hoeveelheid_vrije_velden_omschr[7] = txtOmschrVrijeTekst08.Text; juiste_hoeveelheid_vrije_velden_tekst[7] = txtVrijeTekst08.Text;
            juiste_hoeveelheid_vrije_velden_omschr[8] = txtOmschrVrijeTekst09.Text; juiste_hoeveelheid_vrije_velden_tekst[8] = txtVrijeTekst09.Text;

            // The record gets new list objects, so the lists padded in Voorvullen are no longer
            // the ones it holds.
            klantrelatie.Omschr_Vrije_Tekst = juiste_hoeveelheid_vrije_velden_omschr;
            klantrelatie.Vrije_Tekst = juiste_hoeveelheid_vrije_velden_tekst;

            klantrelatie.GetallenAfronden = chkGetallenAfronden.Checked;
            klantrelatie.Sbr = chkSBR.Checked;

            // Resetting to 0 makes UpdateVorigKalenderjaar treat the selected year as the previous
            // one. The values still on screen for that year then go into kalenderdata before
            // Opslaan_Click stores it. Without this, edits to the shown year would only
            // be kept after switching to another year.
            this.laatstekalenderjaar = 0;
            // Also writes into kalenderdata, which belongs to the form, not to klantrelatie.
            UpdateVorigKalenderjaar();

            // With no selection the previous AantalPeriodes stays on the record and drives the
            // StartPeriode choice below.
            if (cmbAantalPeriodes.SelectedItem != null)
                klantrelatie.AantalPeriodes = (VertaalbaarKeyValueComb<int, string>)cmbAantalPeriodes.SelectedItem;
            // StartPeriode only has a meaning for 4 or 12 periods; other schemes store 0.
            if (klantrelatie.AantalPeriodes.Key == 12 || klantrelatie.AantalPeriodes.Key == 4)
            {
                // The month index shown, 0 to 11, matching the month list built in the
                // constructor.
                klantrelatie.StartPeriode = cmbStartBoekjaar.SelectedIndex;
            }
            else
            { klantrelatie.StartPeriode = 0; }
            // The culture name is derived from the chosen country and currency texts.
            klantrelatie.CultuurInformatie = Generalisatie.BepaalLokaleInstellingen(cmbLand.Text, cmbMunteenheid.Text).Name;
            // An empty year is stored as 0.
            klantrelatie.OndergrensRapportageperiode = String.IsNullOrEmpty(cmbOndergrensRegistratiePeriode.Text) ? 0 : DataConverter.ParseTo<int>(cmbOndergrensRegistratiePeriode.Text);

            klantrelatie.DashboardVerversen = chkDashboardVerversen.Checked;
            klantrelatie.DataVerversen = chkDataVerversen.Checked;
            klantrelatie.DataVerversenPeriodes = txtDataVerversenPeriodes.Text;

        }

        /// <summary>
        /// Label and control pairs passed to ZetTeksten.
        /// </summary>
        private Dictionary<Label, Control> KoppelLabelsAanControls()
        {
            return new Dictionary<Label, Control> 
            { 
                { this.lblHandelsnaam, this.txtBedrijfsnaamRapp }, 
                { this.lblOndernemingsvorm, this.cmbOndernemingsvorm }, 
                { this.lblLand, this.cmbLand }, 
                { this.lblMunteenheid, this.cmbMunteenheid }, 
                { this.lblOndergrensRapportage, this.cmbOndergrensRegistratiePeriode }, 
                { this.lblStartBoekjaar, this.cmbStartBoekjaar },
                { this.lblOpmaakRekeningnummer, this.txtOpmaakRekeningnummer },
                { this.lblOpmaakRekeningomschrijving, this.txtOpmaakRekeningomschrijving },
                { this.lblOpmaakKostenplaatscode, this.txtOpmaakKostenplaatscode },
                { this.lblOpmaakKostenplaatsomschrijving, this.txtOpmaakKostenplaatsomschrijving },
                { this.lblKvknummer, this.txtKvknummer }
            };
        }

        // Methods
        private void Opslaan_Click(object sender, EventArgs e)
        {
            // Save follows a fixed order: validation, period table check, list reload, clone, copy
            // of the form values, name clash handling, licence check, list update, rights
            // push-down, then writing list, period table and calendar data. klantrelatie is
            // unchanged before NeemKlantgegevensOver; the two name clash returns restore the
            // clone. A failed validation does nothing else.
            if (PCSchermLayout.ValideerControls(validationProvider))
            {

                // voorkomen leeg past en toekomstdatum 
                if (string.IsNullOrEmpty(klantrelatie.Moederbedrijf_ID))
                {
                    // Pas deze wijzigingen in de datagrid door naar het datatable (ook tijdens editeren)
                    grdvwPeriodetabel.EndEdit();
                    // Nothing is saved when the period table is rejected. klantrelatie is still
                    // unchanged at this point because the form values have not been copied in yet.
                    if (DataUtilities.Controle_Periodetabel(periodedata) == false)
                    {
                        return; //niets opslaan
                    }
                }

                // The list is read in again before the Id and name lookups below.
                Hoofdscherm.KlantrelatieLijst.Inlezen();

                // The clone is taken before NeemKlantgegevensOver overwrites the object. Every
                // early return can then put the unchanged state back, and the name comparison sees
                // the previous name.
                Klantrelatie oudeGegevens = (Klantrelatie)klantrelatie.Clone();
                // The entry replaced later is looked up here, against the freshly read list and
                // before any form value is copied in.
                var linkeKlantrelatie = Hoofdscherm.KlantrelatieLijst.FirstOrDefault(x => x.Id == oudeGegevens.Id);
                // A record counts as new when no entry in the list carries its Id.
                bool isKlantrelatieNieuw = linkeKlantrelatie == null;
                // From here on klantrelatie holds the form values, and kalenderdata holds the
                // values of the year on screen.
                NeemKlantgegevensOver();

                // A lazy query: Count and First below run it again against the list as it then is.
                // An existing record's own entry has the same Handelsnaam and matches too; the
                // second condition below keeps that from counting as a clash.
                var gevondenKlantrelaties = Hoofdscherm.KlantrelatieLijst.Where(klantrelatieInLijst => klantrelatieInLijst.Handelsnaam.ToUpper().Equals(klantrelatie.Handelsnaam.ToUpper()));
                // Handelsnaam is only set when it was empty, so a record that already had a name
                // keeps the same name as its clone and does not clash with itself. The check
                // therefore applies when a name is set for the first time. Names are compared
                // without case, so "abc" and "ABC" clash.
                if (gevondenKlantrelaties.Count() > 0 && !klantrelatie.Handelsnaam.Equals(oudeGegevens.Handelsnaam, StringComparison.CurrentCultureIgnoreCase))
                {
                    string foutmelding = "";
                    // Takes the list entry whose name exactly matches the first case-insensitive
                    // match.
                    Klantrelatie klantrelatieToBeUpdated = Hoofdscherm.KlantrelatieLijst.First(x => x.Handelsnaam == gevondenKlantrelaties.First().Handelsnaam);
                    // A live entry with the same name blocks the save; a deleted one can be
                    // revived instead.
                    if (klantrelatieToBeUpdated.Verwijderd)
                    {
                        foutmelding = Taalmodule.GetInstance().Foutmelding(this.NaamFormulier, "Opslaan_VerwijderdeKlantrelatie");
                        // Button1 makes Yes the default, so pressing Enter revives the deleted
                        // entry.
                        DialogResult dialogResult = MessageBox.Show(foutmelding, string.Empty, MessageBoxButtons.YesNo, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                        if (dialogResult == DialogResult.No)
                        {
                            // Puts back the state from before the form values were copied in, so a
                            // later save or cancel starts from that.
                            klantrelatie = oudeGegevens;
                            return;
                        }
                        // From here on, klantrelatie is the deleted entry from the list itself,
                        // not the edited copy. It is counted as new so the licence check below
                        // also applies to reviving it.
                        klantrelatie = klantrelatieToBeUpdated;
                        oudeGegevens.Id = klantrelatie.Id;
                        // With this set, the list update below replaces the deleted entry in place
                        // instead of appending a second entry with the same name.
                        linkeKlantrelatie = klantrelatieToBeUpdated;
                        isKlantrelatieNieuw = true;
                        // The revived entry keeps its own stored fields; the values typed on this
                        // screen were copied into the earlier object, not into this one.
                        klantrelatie.Verwijderd = false;

                        // Cost-centre administrations whose Moederbedrijf_ID equals the revived
                        // name are undeleted along with it.
                        if (!String.IsNullOrEmpty((klantrelatieToBeUpdated.Handelsnaam)))
                        {
                            // Children match when Moederbedrijf_ID equals the revived Handelsnaam
                            // exactly, with case counting.
                            Hoofdscherm.KlantrelatieLijst.Where(x => x.Moederbedrijf_ID == klantrelatie.Handelsnaam).ToList().ForEach(x => x.Verwijderd = false);
                        }
                    }
                    else
                    {
                        foutmelding = Taalmodule.GetInstance().Foutmelding(this.NaamFormulier, "Opslaan_KlantrelatieBestaatAl");
                        MessageBox.Show(foutmelding, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                        klantrelatie = oudeGegevens;
                        return;
                    }
                    
                }

                // Only new or revived records are checked against the administration licence;
                // edits of existing records skip the check. The message text depends on the
                // edition flags in ConfigMgr.
                if (isKlantrelatieNieuw && !ActivatieMgr.AdministratieLicentie(false, klantrelatie))
                {
                    // The general message is swapped for an edition text; CynetoVersie is checked
                    // first and wins when both flags are set.
                    var adminLicentieNietVoldaan = Taalmodule.GetInstance().Foutmelding(NaamFormulier, "Opslaan_MaximumAdministratiesBereikt");
                    if (ConfigMgr.CynetoVersie)
                    {
                        adminLicentieNietVoldaan = Taalmodule.GetInstance().Foutmelding(NaamFormulier, "Opslaan_MaximumAdministratiesBereikt_Cyneto");
                    }
                    else if (ConfigMgr.MelsalixVersie)
                    {
                        adminLicentieNietVoldaan = Taalmodule.GetInstance().Foutmelding(NaamFormulier, "Opslaan_MaximumAdministratiesBereikt_Melsalix");
                    }
                    MessageBox.Show(adminLicentieNietVoldaan, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // Nothing is written to the list or to disk on this path.
                    return;
                }

                // New records are appended and the main screen's Bronbestand is cleared. Existing
                // records replace their entry at the same index, so the list order is kept.
                if (linkeKlantrelatie == null)
                {
                    // Appending keeps the existing order; the new record goes last.
                    Hoofdscherm.KlantrelatieLijst.Add(klantrelatie);
                    Hoofdscherm.Bronbestand = null;
                }
                else
                {
                    // IndexOf finds the entry object read by Inlezen above. After a revival that
                    // is the same object as klantrelatie, so the assignment leaves the list
                    // unchanged.
                    Hoofdscherm.KlantrelatieLijst[Hoofdscherm.KlantrelatieLijst.IndexOf(linkeKlantrelatie)] = klantrelatie;
                }

                // Rights are pushed down to the child administrations only when they are
                // non-empty. Clearing the field leaves the children's rights as they were.
                if (BelvaRix.ConfigMgr.KostenplaatsenModule && klantrelatie.Kostenplaatsadministratie && !string.IsNullOrEmpty(klantrelatie.Gebruikersrechten))
                {
                    // Update de gebruikersrechten in de onderliggende kostenplaatsadministraties
                    List<Klantrelatie> onderliggendeKlantrelaties = Hoofdscherm.KlantrelatieLijst.Where(x => x.Moederbedrijf_ID == klantrelatie.Handelsnaam).ToList();
                    // Only the rights are pushed down; the children's other fields stay as they
                    // are.
                    onderliggendeKlantrelaties.ForEach(x => x.Gebruikersrechten = klantrelatie.Gebruikersrechten);
                }


                // Opslaan
                Hoofdscherm.KlantrelatieLijst.Opslaan();

                // wel de administraties bijwerken
                DataUtilities.Opslaan_Periodetabel(klantrelatie, periodedata);
                // Written after the list and against the final klantrelatie, so a revived entry
                // receives the calendar data collected on this screen.
                DataUtilities.Opslaan_Periodegegevens(klantrelatie, kalenderdata);

                // The main screen's current record becomes the saved one before the next screen
                // opens.
                Hoofdscherm.Klantrelatie = klantrelatie;
                // The message is appended, not assigned, so anything already in FormBericht stays
                // in front of it.
                Hoofdscherm.FormBericht += "OPSLAAN";
                // Called after every write, so the screen opened next sees the saved list.
                this.OpenVorigScherm(klantrelatie);
            }
        }

        /// <summary>
        /// Leaves without saving. When the controls differ from the record it asks first, and No
        /// keeps this screen open.
        /// </summary>
        private void Annuleren_Click(object sender, EventArgs e)
        {
            // With no records at all, two editions do not allow cancelling, so a first record has
            // to be entered.
            if (Hoofdscherm.KlantrelatieLijst.Count == 0)
            {
                if (ConfigMgr.VerenigingsVersie || ConfigMgr.MelsalixVersie)
                {
                    String melding = Taalmodule.GetInstance().Melding(NaamFormulier, "Gegevens_verplicht");
                    MessageBox.Show(melding, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }

            // Form values are copied in only to compare them. When a difference is found, the
            // clone is restored before asking, so klantrelatie leaves this screen without the
            // unsaved edits.
            Klantrelatie oudeGegevens = (Klantrelatie)klantrelatie.Clone();
            // Besides the record, this writes the shown calendar year into kalenderdata, which the
            // restored clone does not undo.
            NeemKlantgegevensOver();

            if (oudeGegevens != klantrelatie)
            {
                klantrelatie = oudeGegevens;
                string melding = Taalmodule.GetInstance().Melding(NaamFormulier, "Annuleren_Click");
                DialogResult dialogResult = MessageBox.Show(melding, string.Empty, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                // On No, the edits stay in the controls while klantrelatie holds the restored
                // clone, and a later save copies them in again.
                if (dialogResult == DialogResult.No)
                {
                    return;
                }
            }

            // Only reached on Yes or when nothing changed.
            Hoofdscherm.FormBericht += "ANNULEREN";

            this.OpenVorigScherm(klantrelatie );
        }

        private void cmbLand_SelectedIndexChanged(object sender, EventArgs e)
        {
            // When the sender is not a combo box, the refill is skipped but the selection is still
            // reset below.
            ComboBox landCbx = sender as ComboBox;
            if (landCbx != null)
            {
                // Each country has its own currency list, and the first entry is always selected.
                // That is why Voorvullen sets the currency after the country.
                cmbMunteenheid.Items.Clear();

                // The selected country's text is the key for the currency lookup.
                var munteenheden = Generalisatie.BepaalAlleMunteenhedenVoorLand(landCbx.SelectedItem.ToString());
                cmbMunteenheid.Items.AddRange(munteenheden.ToArray());
            }
            // altijd eerste weergeven
            cmbMunteenheid.SelectedIndex = 0;
        }

        /// <summary>
        /// Only visibility changes here; kalenderdata and laatstekalenderjaar are not touched, so
        /// switching to a scheme above 12 shows whatever the year and type controls last held.
        /// </summary>
        private void cmbAantalPeriodes_SelectedIndexChanged(object sender, EventArgs e)
        {
            var perioden = (VertaalbaarKeyValueComb<int, string>)cmbAantalPeriodes.SelectedItem;

            bool TonenPeriodes1 = (perioden.Key == 12 || perioden.Key == 4);
            cmbStartBoekjaar.Visible = TonenPeriodes1;
            lblStartBoekjaar.Visible = TonenPeriodes1;
            bool TonenPeriodes2 = (perioden.Key > 12);
            lblKalenderjaar.Visible = TonenPeriodes2;
            cmbKalenderjaar.Visible = TonenPeriodes2;
            lblKalendertype.Visible = TonenPeriodes2;
            cmbKalendertype.Visible = TonenPeriodes2;
            // SelectedValue can be null here. This handler already runs when the constructor sets
            // SelectedIndex, before cmbKalendertype has a DataSource.
            bool TonenPeriodes3 = cmbKalendertype.SelectedValue != null && cmbKalendertype.SelectedValue.ToString() != Kalendertype.PERIODETABEL.ToString();
            lblStartPeriode1.Visible = (TonenPeriodes2 == false ? false : TonenPeriodes3);
            dtpStartPeriode1.Visible = (TonenPeriodes2 == false ? false : TonenPeriodes3);
        }

        /// <summary>
        /// Builds the fixed parts of the screen: paint styles, buttons, field drawing,
        /// edition-dependent hiding, combo lists and the calendar type binding. Filling the
        /// controls for a particular record is left to InitialiseerScherm.
        /// </summary>
        public FrmToevoegenWijzigenKlantrelatie()
        {
            // Must come first, because every control used below is created there and the designer
            // handlers are attached there.
            InitializeComponent();
            // Together these styles make the form paint itself, double-buffered, and redraw fully
            // on resize.
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.DoubleBuffer, true);
            SetStyle(ControlStyles.ResizeRedraw, true);
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);

            // Each caption label is paired with the picture box that acts as its button; in the
            // designer only the picture boxes have Click handlers.
            var knoppen = new Dictionary<Label, PictureBox>();
            knoppen.Add(lblOpslaan, pctbOpslaan);
            knoppen.Add(lblAnnuleren, pctbAnnuleren);
            PCSchermLayout.SchermInitialisatie(this, knoppen, true);
            PCSchermLayout.ToonPlaatjeInPicturebox(GetType().Assembly, pctbOpslaan, Plaatjes.Knop.ToString(), false, -1d);
            PCSchermLayout.ToonPlaatjeInPicturebox(GetType().Assembly, pctbAnnuleren, Plaatjes.Knop.ToString(), false, -1d);
            pnlKader.BorderRadius = PCSchermLayout.CornerRadiusPanel;
            PCSchermLayout.TekenVelden(pnlKlantgegevens);
            PCSchermLayout.TekenVelden(pnlExtra);
            PCSchermLayout.TekenVelden(pnlSysteem);
            PCSchermLayout.TekenVelden(pnlKostenplaatsen);
            PCSchermLayout.TekenVelden(pnlPeriodes);

            // The designer rule for the KVK number (required, exactly 8 digits) is kept here
            // before Instellen_SBR can replace it with null. It can then be put back when SBR is
            // checked again. This capture must stay ahead of the first Instellen_SBR call.
            valKvknummer = validationProvider.GetValidationRule(txtKvknummer);

            // Without the cost-centre module the cost-centre format fields, their previews and the
            // Kostenplaatsen tab are removed; removing the tab moves the Periodes header 142 px to
            // the left.
            if (!ConfigMgr.KostenplaatsenModule)
            {
                lblOpmaakKostenplaatscode.Visible = false;
                txtOpmaakKostenplaatscode.Visible = false;
                lblToonVoorbeeld3.Visible = false;
                lblOpmaakKostenplaatsomschrijving.Visible = false;
                txtOpmaakKostenplaatsomschrijving.Visible = false;
                lblToonVoorbeeld4.Visible = false;
                VerwijderTab(tabKostenplaatsen);
            }

            // Rights can only be edited by an administrator, and only when the administrators
            // setting is non-empty.
            if (!ConfigMgr.Administrator || string.IsNullOrEmpty(ConfigMgr.Administrators))
            {
                lblGebruikersrechten.Visible = false;
                txtGebruikersrechten.Visible = false;
            }

            // The field still holds its null initialiser here, so a new Klantrelatie is created.
            if (klantrelatie == null)
            {
                klantrelatie = new Klantrelatie();
            }
            else
            {
                klantrelatie = (Klantrelatie)klantrelatie.Clone();
            }

            // All calendar controls start hidden; the period handler raised further down shows the
            // ones the default scheme needs.
            bool TonenPeriodes = false;
            lblKalenderjaar.Visible = TonenPeriodes;
            cmbKalenderjaar.Visible = TonenPeriodes;
            lblKalendertype.Visible = TonenPeriodes;
            cmbKalendertype.Visible = TonenPeriodes;
            lblStartPeriode1.Visible = TonenPeriodes;
            dtpStartPeriode1.Visible = TonenPeriodes;

            valKvknummer = validationProvider.GetValidationRule(txtKvknummer);
            Instellen_SBR();

            // The two association editions get only Stichting and Vereniging; the other editions
            // get the full list. Voorvullen later selects the stored form from whichever list is
            // loaded here.
            if (ConfigMgr.VerenigingsVersie || ConfigMgr.MelsalixVerenigingsversie)
            {
                cmbOndernemingsvorm.Items.AddRange(new string[] { "Stichting", "Vereniging" });
            }
            else
            {
                cmbOndernemingsvorm.Items.AddRange(new string[] { "BV (Besloten Vennootschap)", "Corporatie", "CV (Commanditaire Vennootschap)", "Eenmanszaak", "Maatschap", "NV (Naamloze Vennootschap)", "Publiekrechtelijke Rechtspersoon o.b.v. Gemeenschappelijke Regeling", "Stichting", "Vereniging", "VOF (Vennootschap onder Firma)" });
            }

            cmbOndergrensRegistratiePeriode.Items.Clear();
            // Years run from 1950 to the current year, and the default is three years back. The
            // designer pattern on this combo accepts 1950 to 2999, which covers the list.
            for (int jaar = 1950; jaar <= DateTime.Now.Year; jaar++)
            {
                cmbOndergrensRegistratiePeriode.Items.Add(jaar.ToString(CultureInfo.CurrentCulture));
            }
            cmbOndergrensRegistratiePeriode.SelectedItem = (DateTime.Now.Year - 3).ToString();

            cmbKalenderjaar.Items.Clear();
            // Calendar years run from 2000 to one year ahead.
            for (int jaar = 2000; jaar <= DateTime.Now.Year + 1; jaar++)
            {
                cmbKalenderjaar.Items.Add(jaar.ToString(CultureInfo.CurrentCulture));
            }
            // The calendar helpers call SelectedItem.ToString() on this combo, so a year has to be
            // selected before any of them runs.
            cmbKalenderjaar.SelectedItem = DateTime.Now.Year.ToString();

            cmbAantalPeriodes.Items.Clear();
            // Only the Key is tested anywhere in this form; Value is the text shown through
            // DisplayMember.
            cmbAantalPeriodes.Items.Add(new VertaalbaarKeyValueComb<int, string>(4, "4 kwartalen"));
            cmbAantalPeriodes.Items.Add(new VertaalbaarKeyValueComb<int, string>(12, "12 maanden"));
            cmbAantalPeriodes.Items.Add(new VertaalbaarKeyValueComb<int, string>(13, "13 periodes"));
            cmbAantalPeriodes.Items.Add(new VertaalbaarKeyValueComb<int, string>(54, "54 weken"));
            cmbAantalPeriodes.DisplayMember = "Value";
            // Index 1 is "12 maanden"; setting it raises cmbAantalPeriodes_SelectedIndexChanged.
            cmbAantalPeriodes.SelectedIndex = 1;

            cmbLand.Items.Clear();
            cmbLand.Items.AddRange(Generalisatie.AlleNamenVanLanden.ToArray());
            // The selection below is made by item, not by index, so sorting the list does not
            // affect it.
            cmbLand.Sorted = true;
            // Setting the country raises cmbLand_SelectedIndexChanged, which fills the currency
            // list.
            cmbLand.SelectedItem = Generalisatie.BepaalNaamVanLand(CultureInfo.CurrentCulture);

            cmbStartBoekjaar.Items.Clear();
            // Item index 0 is the first month. StartPeriode stores this index, so its range is 0
            // to 11.
            for (int maand = 0; maand < 12; maand++)
            {
                // NaamMaand is called with months 1 to 12, hence maand + 1.
                cmbStartBoekjaar.Items.Add(Taalmodule.GetInstance().NaamMaand(maand + 1));
            }
            cmbStartBoekjaar.SelectedIndex = 0;

            kalendertypes = new List<KalendertypeItem>();
            // Code holds the enum name, which the visibility checks compare with
            // Kalendertype.PERIODETABEL. The description falls back to that name when the language
            // module has no text.
            foreach (Kalendertype type in Enum.GetValues(typeof(Kalendertype)))
            {
                var item = new KalendertypeItem();
                item.Code = type.ToString();
                string omschrijving = Taalmodule.GetInstance().ControlTekst(NaamFormulier, item.Code, "");
                if (string.IsNullOrEmpty(omschrijving))
                {
                    omschrijving = item.Code;
                }
                item.Omschrijving = omschrijving;
                kalendertypes.Add(item);
            }
            // Binding raises cmbKalendertype_SelectedIndexChanged, which reads
            // cmbAantalPeriodes.SelectedItem without a null check. The period combo must therefore
            // already have a selection at this point.
            cmbKalendertype.DataSource = kalendertypes;
            cmbKalendertype.DisplayMember = "Omschrijving";
            cmbKalendertype.ValueMember = "Code";

            // Header texts come from Taalmodule under this form's name.
            PCSchermLayout.BepaalTabTekst(NaamFormulier, tabKlantgegevens);
            PCSchermLayout.BepaalTabTekst(NaamFormulier, tabExtra);
            PCSchermLayout.BepaalTabTekst(NaamFormulier, tabSysteem);
            PCSchermLayout.BepaalTabTekst(NaamFormulier, tabKostenplaatsen);
            PCSchermLayout.BepaalTabTekst(NaamFormulier, tabPeriodes);
        }

        #region Interface-implementations

        /// <summary>
        /// Fills the screen for the current record and needs the form to be hosted already, because
        /// it reads the list and the KVK data through Hoofdscherm. Edit mode goes through
        /// Voorvullen; add mode loads calendar data for a new record and takes over any KVK search
        /// result. Then it sets up the period grid, hides parts by record kind and edition, and
        /// builds tooltips and previews.
        /// </summary>
        public void InitialiseerScherm()
        {
            PCSchermLayout.ZetTeksten(this, validationProvider, KoppelLabelsAanControls());
            // Verander een aantal gegevens als er een klantrelatie is meegegeven                
            if (!string.IsNullOrEmpty(handelsnaamTeWijzigenKlantrelatie))
            {
                // Edit mode works on a clone of the list entry, so the list stays untouched until
                // Opslaan_Click replaces the entry. First throws when no entry has exactly this
                // name, with case counting.
                klantrelatie = Hoofdscherm.KlantrelatieLijst.Where(x => x.Handelsnaam == handelsnaamTeWijzigenKlantrelatie).First().Clone() as Klantrelatie;
                Voorvullen(klantrelatie);
            }
            else
            {
                kalenderdata = DataUtilities.Opvragen_Periodegegevens(klantrelatie);

                // With the constructor's default of 12 periods both calls return without effect,
                // so laatstekalenderjaar stays 0 until a scheme above 12 is used.
                LeesNieuwKalenderjaar();
                UpdateVorigKalenderjaar();
                // The format boxes take whatever the new Klantrelatie holds.
                txtOpmaakRekeningnummer.Text = klantrelatie.OpmaakRekeningnummer;
                txtOpmaakRekeningomschrijving.Text = klantrelatie.OpmaakRekeningomschrijving;
                txtOpmaakKostenplaatscode.Text = klantrelatie.OpmaakKostenplaatscode;
                txtOpmaakKostenplaatsomschrijving.Text = klantrelatie.OpmaakKostenplaatsomschrijving;
                // Rounding is switched on for new records.
                chkGetallenAfronden.Checked = true;

                // A company picked in the KVK search prefills the name, address, place and number.
                // A KVKAdres, when set, then overrides the address fields.
                KVKSearchResultaat gevondenBedrijf = Hoofdscherm.KVKSearchResultaat;
                if (gevondenBedrijf != null)
                {
                    txtBedrijfsnaamRapp.Text = gevondenBedrijf.Naam;
                    // The KVK address is split by the helpers into a street part and a place part.
                    txtAdres.Text = DataUtilities.KVKSearchStraatnaam(gevondenBedrijf.Adres);
                    txtWoonplaats.Text = DataUtilities.KVKSearchPlaatsnaam(gevondenBedrijf.Adres);                    
                    txtKvknummer.Text = gevondenBedrijf.KvKNummer;
                }


                if (Hoofdscherm.KVKAdres != null)
                {
                    if (!string.IsNullOrEmpty(Hoofdscherm.KVKAdres.Straatnaam))
                    {
                        // Trimmed so that a missing house number leaves no trailing space.
                        txtAdres.Text = (Hoofdscherm.KVKAdres.Straatnaam + " " + Hoofdscherm.KVKAdres.Huisnummer).Trim();
                    }
                    txtPostcode.Text = Hoofdscherm.KVKAdres.Postcode;
                    txtWoonplaats.Text = Hoofdscherm.KVKAdres.Plaats;
                    cmbLand.Text = Hoofdscherm.KVKAdres.Land;
                }

            }

            // The period table applies only to main administrations. Cost-centre administrations,
            // which have a Moederbedrijf_ID, get no table and skip its check on save.
            if (string.IsNullOrEmpty(klantrelatie.Moederbedrijf_ID))
            {

                // toevoegen weergave periodetabel
                periodedata = DataUtilities.Opvragen_Periodetabel(handelsnaamTeWijzigenKlantrelatie);
                // Binding generates the grid columns from the table, and the four-column setup
                // below relies on those columns.
                grdvwPeriodetabel.DataSource = periodedata;

                // Expects at least four columns. Header texts come from the hidden lblTitelKolom
                // labels and are read after ZetTeksten has run. Fill weights 20, 20, 30 and 30
                // split the width into 20%, 20%, 30% and 30%.
                grdvwPeriodetabel.Columns[0].HeaderText = lblTitelKolom1.Text;
                grdvwPeriodetabel.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                grdvwPeriodetabel.Columns[0].FillWeight = 20;
                grdvwPeriodetabel.Columns[1].HeaderText = lblTitelKolom2.Text;
                grdvwPeriodetabel.Columns[1].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                grdvwPeriodetabel.Columns[1].FillWeight = 20;
                grdvwPeriodetabel.Columns[2].HeaderText = lblTitelKolom3.Text;
                grdvwPeriodetabel.Columns[2].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                grdvwPeriodetabel.Columns[2].FillWeight = 30;
                grdvwPeriodetabel.Columns[3].HeaderText = lblTitelKolom4.Text;
                grdvwPeriodetabel.Columns[3].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                grdvwPeriodetabel.Columns[3].FillWeight = 30;
            }
            else
            {
                // pnlPeriodes matches neither name VerwijderTab shifts for, so the panel is only
                // hidden and the tab headers stay where they are.
                VerwijderTab(pnlPeriodes);
            }

            // A cost-centre administration always shows the single form "Kostenplaats" and hides
            // the format fields and their previews.
            if (!string.IsNullOrEmpty(klantrelatie.Moederbedrijf_ID))
            {
                cmbOndernemingsvorm.Items.Clear();
                cmbOndernemingsvorm.Items.Add("Kostenplaats");
                cmbOndernemingsvorm.SelectedIndex = 0;
                lblKostenplaatsadministratie.Visible = false;
                chkKostenplaatsadministratie.Visible = false;
                lblOpmaakRekeningnummer.Visible = false;
                txtOpmaakRekeningnummer.Visible = false;
                lblToonVoorbeeld1.Visible = false;
                lblOpmaakRekeningomschrijving.Visible = false;
                txtOpmaakRekeningomschrijving.Visible = false;
                lblToonVoorbeeld2.Visible = false;
                lblOpmaakKostenplaatscode.Visible = false;
                txtOpmaakKostenplaatscode.Visible = false;
                lblToonVoorbeeld3.Visible = false;
                lblOpmaakKostenplaatsomschrijving.Visible = false;
                txtOpmaakKostenplaatsomschrijving.Visible = false;
                lblToonVoorbeeld4.Visible = false;
            }
            else
            {
                // Verbergen, omdat bedrijf als hoofdadministratie wordt gebruikt
                lblKostenplaatscode.Visible = false;
                txtKostenplaatscode.Visible = false;
                lblKostenplaatsomschrijving.Visible = false;
                txtKostenplaatsomschrijving.Visible = false;
                lblDataDirectoryKostenplaats.Visible = false;
                txtDataDirectoryKostenplaats.Visible = false;
            }


            // Non-administrators keep the system tab only when the cost-centre module is on and
            // this is a main administration. The edition flag below removes it in every case, so
            // it is not removed here too (a second removal would shift the later tabs again).
            if (!ConfigMgr.Administrator && !ConfigMgr.MelsalixVersie)
            {
                if (ConfigMgr.KostenplaatsenModule == false || !string.IsNullOrEmpty(klantrelatie.Moederbedrijf_ID))
                {
                    VerwijderTab(tabSysteem);
                }
            }

            if (ConfigMgr.MelsalixVersie)
            {
                VerwijderTab(tabSysteem);
            }

            // Dynamische tooltip
            System.Windows.Forms.ToolTip ToolTip1 = new System.Windows.Forms.ToolTip();
            string tipOpmaak = Taalmodule.GetInstance().ControlTekst(NaamFormulier, "tipOpmaak", "");
            if (string.IsNullOrEmpty(tipOpmaak))
            {
                // Fallback text when the language module has none; the commas become line breaks
                // further down.
                tipOpmaak = "[A]=Rekeningnummer,[B]=Rekeningomschrijving,[C]=Kostenplaatscode,[D]=Kostenplaatsomschrijving";
            }
            string tipOpmaakKostendrager = Taalmodule.GetInstance().ControlTekst(NaamFormulier, "tipOpmaakKostendrager", "");
            if (string.IsNullOrEmpty(tipOpmaakKostendrager))
            {
                tipOpmaakKostendrager = "[E]=Kostendragercode,[F]=Kostendrageromschrijving";
            }
            if (ConfigMgr.KostendragerModule)
            {
                tipOpmaak = tipOpmaak + "," + tipOpmaakKostendrager;
            }
            if (SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.ModuleExtraKostenAnalyses))
            {
                tipOpmaak = tipOpmaak + ",[CC1]=Categoriecode 1,[CO1]=Categorieomschrijving 1,[CC2]=Categoriecode 2,[CO2]=Categorieomschrijving 2,[CC3]=Categoriecode 3,[CO3]=Categorieomschrijving 3,[CC4]=Categoriecode 4,[CO4]=Categorieomschrijving 4";
            }
            if (!string.IsNullOrEmpty(tipOpmaak))
            {
                // For example "[A]=Rekeningnummer,[B]=Rekeningomschrijving" becomes two lines, one
                // code on each.
                tipOpmaak = tipOpmaak.Replace(",", Environment.NewLine);
            }

            ToolTip1.SetToolTip(txtOpmaakRekeningnummer, tipOpmaak);
            ToolTip1.SetToolTip(txtOpmaakRekeningomschrijving, tipOpmaak);
            ToolTip1.SetToolTip(txtOpmaakKostenplaatscode, tipOpmaak);
            ToolTip1.SetToolTip(txtOpmaakKostenplaatsomschrijving, tipOpmaak);

            // voorzieningen voorkomen dat de opmaak later kan worden aangepast
            txtOpmaakRekeningnummer.Enabled = !Directory.Exists(DirectoryMgr.VolledigPadDirectoryMetBronbestanden(this.klantrelatie.Handelsnaam));
            txtOpmaakRekeningomschrijving.Enabled = !Directory.Exists(DirectoryMgr.VolledigPadDirectoryMetBronbestanden(this.klantrelatie.Handelsnaam));
            txtOpmaakKostenplaatscode.Enabled = !Directory.Exists(DirectoryMgr.VolledigPadDirectoryMetBronbestanden(this.klantrelatie.Handelsnaam));
            txtOpmaakKostenplaatsomschrijving.Enabled = !Directory.Exists(DirectoryMgr.VolledigPadDirectoryMetBronbestanden(this.klantrelatie.Handelsnaam));


            // Sample values for the previews, keyed by the codes listed in the tooltip. The CC and
            // CO samples depend on the same licence as their tooltip lines.
            opmaakgegevens = new List<Opmaakgegeven>();
            opmaakgegevens.Add(new Opmaakgegeven { Code = "A", Waarde = "100" });
            opmaakgegevens.Add(new Opmaakgegeven { Code = "B", Waarde = "Rekening" });
            opmaakgegevens.Add(new Opmaakgegeven { Code = "C", Waarde = "KSTPL" });
            opmaakgegevens.Add(new Opmaakgegeven { Code = "D", Waarde = "Kostenplaats" });
            opmaakgegevens.Add(new Opmaakgegeven { Code = "E", Waarde = "KSTDR" });
            opmaakgegevens.Add(new Opmaakgegeven { Code = "F", Waarde = "Kostendrager" });
            if (SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.ModuleExtraKostenAnalyses))
            {
                opmaakgegevens.Add(new Opmaakgegeven { Code = "CC1", Waarde = "CAT1" });
                opmaakgegevens.Add(new Opmaakgegeven { Code = "CO1", Waarde = "Cat.oms. 1" });
                opmaakgegevens.Add(new Opmaakgegeven { Code = "CC2", Waarde = "CAT2" });
                opmaakgegevens.Add(new Opmaakgegeven { Code = "CO2", Waarde = "Cat.oms. 2" });
                opmaakgegevens.Add(new Opmaakgegeven { Code = "CC3", Waarde = "CAT3" });
                opmaakgegevens.Add(new Opmaakgegeven { Code = "CO3", Waarde = "Cat.oms. 3" });
                opmaakgegevens.Add(new Opmaakgegeven { Code = "CC4", Waarde = "CAT4" });
                opmaakgegevens.Add(new Opmaakgegeven { Code = "CO4", Waarde = "Cat.oms. 4" });
            }
            // Only the account number preview also goes through ConvertLettersToNumbers, both here
            // and when its text box is left.
            lblToonVoorbeeld1.Text = DataUtilities.ConvertLettersToNumbers(DataUtilities.BepaalWaardeViaOpmaakExtra(klantrelatie.OpmaakRekeningnummer, opmaakgegevens));
            lblToonVoorbeeld2.Text = DataUtilities.BepaalWaardeViaOpmaakExtra(klantrelatie.OpmaakRekeningomschrijving, opmaakgegevens);
            lblToonVoorbeeld3.Text = DataUtilities.BepaalWaardeViaOpmaakExtra(klantrelatie.OpmaakKostenplaatscode, opmaakgegevens);
            lblToonVoorbeeld4.Text = DataUtilities.BepaalWaardeViaOpmaakExtra(klantrelatie.OpmaakKostenplaatsomschrijving, opmaakgegevens);

            // Focus op de handelsnaam zetten vanwege sortering in Dataset
            txtBedrijfsnaamRapp.Focus();
        }

        /// <summary>
        /// No extra screen checks; input is validated in Opslaan_Click.
        /// </summary>
        public bool ControleScherm()
        {
            return true;
        }

        /// <summary>
        /// Rebuilds the account preview from the typed text; the record itself changes only on
        /// save.
        /// </summary>
        private void txtOpmaakRekeningnummer_Leave(object sender, EventArgs e)
        {
            lblToonVoorbeeld1.Text = DataUtilities.ConvertLettersToNumbers(DataUtilities.BepaalWaardeViaOpmaakExtra((sender as TextBox).Text, opmaakgegevens));
        }

        private void txtOpmaakRekeningomschrijving_Leave(object sender, EventArgs e)
        {
            lblToonVoorbeeld2.Text = DataUtilities.BepaalWaardeViaOpmaakExtra((sender as TextBox).Text, opmaakgegevens);
        }

        private void txtOpmaakKostenplaatscode_Leave(object sender, EventArgs e)
        {
            lblToonVoorbeeld3.Text = DataUtilities.BepaalWaardeViaOpmaakExtra((sender as TextBox).Text, opmaakgegevens);
        }

        private void txtOpmaakKostenplaatsomschrijving_Leave(object sender, EventArgs e)
        {
            lblToonVoorbeeld4.Text = DataUtilities.BepaalWaardeViaOpmaakExtra((sender as TextBox).Text, opmaakgegevens);
        }

        #endregion

        /// <summary>
        /// Order matters: the year that was on screen is stored first, then the controls show the
        /// newly selected year, either from its entry or with today's date and PERIODETABEL.
        /// </summary>
        private void cmbKalenderjaar_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateVorigKalenderjaar();
            LeesNieuwKalenderjaar();
        }

        /// <summary>
        /// Writes the values shown for the previously displayed calendar year back into
        /// kalenderdata before another year is shown. It must run before LeesNieuwKalenderjaar,
        /// which overwrites the date picker and the type combo with the new year's values. A
        /// laatstekalenderjaar of 0 means no year was shown yet, and the selected year is then
        /// taken as the previous one. Nothing happens for schemes of 12 periods or fewer.
        /// </summary>
        private void UpdateVorigKalenderjaar()
        {
            // The cast result is read only after the null check on SelectedItem, so with no
            // selection the method returns before sbr is used.
            var sbr = cmbAantalPeriodes.SelectedItem as VertaalbaarKeyValueComb<int, string>;
            if (cmbAantalPeriodes.SelectedItem == null || sbr.Key <= 12)
            {
                return;
            }

            int jaar = 0;
            // TryParse leaves jaar at 0 when the text is not a number.
            int.TryParse(cmbKalenderjaar.SelectedItem.ToString(), out jaar);
            // Nothing is written when the shown year has not changed.
            if (jaar != laatstekalenderjaar)
            {
                if (laatstekalenderjaar == 0)
                {
                    laatstekalenderjaar = jaar;
                }

                // At most one entry per year is kept: the first match is updated, otherwise a new
                // entry is added.
                var gegevens1 = kalenderdata.Where(x => x.Kalenderjaar == laatstekalenderjaar).FirstOrDefault();
                if (gegevens1 == null)
                {
                    gegevens1 = new KalenderItem();
                    kalenderdata.Add(gegevens1);
                }
                gegevens1.Kalenderjaar = laatstekalenderjaar;
                // Stored as the picker's display text, in the current culture's short date format.
                gegevens1.StartPeriode1 = this.dtpStartPeriode1.Text;
                gegevens1.Kalendertype = cmbKalendertype.SelectedValue.ToString();
            }
            // Recorded even when nothing was written, so the next call compares against the year
            // now on screen.
            laatstekalenderjaar = jaar;
        }

        /// <summary>
        /// Puts the stored start date and calendar type of the selected year into the controls, for
        /// schemes above 12 periods only. It changes controls only; kalenderdata is written by
        /// UpdateVorigKalenderjaar.
        /// </summary>
        private void LeesNieuwKalenderjaar()
        {
            var sbr = cmbAantalPeriodes.SelectedItem as VertaalbaarKeyValueComb<int, string>;
            if (cmbAantalPeriodes.SelectedItem == null || sbr.Key <= 12)
            {
                return;
            }

            int jaar = 0;
            int.TryParse(cmbKalenderjaar.SelectedItem.ToString(), out jaar);
            // The default date is produced in the same short date text form as the stored values.
            string startperiode1 = DateTime.Now.ToShortDateString();
            string kalendertype = Kalendertype.PERIODETABEL.ToString();
            var gegevens1 = kalenderdata.Where(x => x.Kalenderjaar == jaar).FirstOrDefault();
            if (gegevens1 != null)
            {
                // The stored text goes back into the picker as is, so it has to parse as a date in
                // the current culture.
                startperiode1 = gegevens1.StartPeriode1;
                kalendertype = gegevens1.Kalendertype;
            }
            // For a year without an entry, today's date and PERIODETABEL are shown. Setting
            // SelectedValue raises the type handler, which updates the date picker's visibility.
            this.dtpStartPeriode1.Text = startperiode1;
            this.cmbKalendertype.SelectedValue = kalendertype;
        }

        /// <summary>
        /// The start date of period 1 is shown only for schemes above 12 periods with a
        /// non-Gregorian calendar.
        /// </summary>
        private void cmbKalendertype_SelectedIndexChanged(object sender, EventArgs e)
        {
            var sbr = cmbAantalPeriodes.SelectedItem as VertaalbaarKeyValueComb<int, string>;
            bool TonenPeriodes2 = (sbr.Key > 12);
            // Compares enum names, since Code holds Kalendertype.ToString().
            bool TonenPeriodes3 = cmbKalendertype.SelectedValue.ToString() != Kalendertype.PERIODETABEL.ToString();
            lblStartPeriode1.Visible = (TonenPeriodes2 == false ? false : TonenPeriodes3);
            dtpStartPeriode1.Visible = (TonenPeriodes2 == false ? false : TonenPeriodes3);
        }

        private void chkSBR_CheckedChanged(object sender, EventArgs e)
        {
            Instellen_SBR();

        }

        /// <summary>
        /// The KVK number rule is active only when the SBR module is on and SBR is checked;
        /// otherwise the field is not validated at all.
        /// </summary>
        private void Instellen_SBR()
        {
            // The SBR checkbox and its label appear only with the SBR module.
            lblSBRKort.Visible = ConfigMgr.SbrModule;
            chkSBR.Visible = ConfigMgr.SbrModule;

            if (ConfigMgr.SbrModule && chkSBR.Checked)
            {
                validationProvider.SetValidationRule(txtKvknummer, valKvknummer);
            }
            else
            {
                // Null removes the rule, so with SBR off an empty or non-numeric KVK number passes
                // validation.
                validationProvider.SetValidationRule(txtKvknummer, null);
            }
        }

        /// <summary>
        /// Checks the typed text, not the stored value: EditedFormattedValue is what the user
        /// entered in the cell.
        /// </summary>
        private void grdvwPeriodetabel_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            // Empty cells are not checked here.
            if (!String.IsNullOrEmpty(grdvwPeriodetabel.Rows[e.RowIndex].Cells[e.ColumnIndex].EditedFormattedValue.ToString()))
            {
                // Columns 0 and 1 must be whole numbers, and column 0 must be at least 1900.
                // Setting e.Cancel keeps the user in the cell.
                if (e.ColumnIndex == 0 || e.ColumnIndex == 1)
                {
                    try
                    {
                        // For example "1899" in column 0 is rejected and "1900" passes; column 1
                        // accepts any whole number, including 0 or negative values.
                        int waarde = Int32.Parse(grdvwPeriodetabel.Rows[e.RowIndex].Cells[e.ColumnIndex].EditedFormattedValue.ToString());
                        if (e.ColumnIndex == 0 && waarde < 1900)
                        {
                            MessageBox.Show(Taalmodule.GetInstance().Foutmelding(NaamFormulier, "WaardeFoutief"), string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                            e.Cancel = true;
                        }
                    }
                    catch
                    {
                        // Reached for text that is not a whole number or does not fit an Int32,
                        // such as "12a" or "3000000000".
                        MessageBox.Show(Taalmodule.GetInstance().Foutmelding(NaamFormulier, "WaardeFoutief"), string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                        e.Cancel = true;
                    }
                }
                // Columns 2 and 3 must match "d-M-yyyy" in the current culture: one or two digits
                // for day and month and four for the year, separated by dashes.
                if (e.ColumnIndex == 2 || e.ColumnIndex == 3)
                {
                    try
                    {
                        // The d and M specifiers accept one or two digits, so day-month-year with
                        // dashes passes, while slashes or a year-first order fail.
                        System.DateTime tester = System.DateTime.ParseExact(grdvwPeriodetabel.Rows[e.RowIndex].Cells[e.ColumnIndex].EditedFormattedValue.ToString(), "d-M-yyyy", System.Globalization.CultureInfo.CurrentCulture);
                    }
                    catch
                    {
                        MessageBox.Show(Taalmodule.GetInstance().Foutmelding(NaamFormulier, "DatumFoutief"), string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                        e.Cancel = true;
                    }
                }
            }
        }

        /// <summary>
        /// Tab headers are 142 px apart, at x 13, 155, 297, 439 and 581. Removing Systeem moves
        /// Kostenplaatsen from 439 to 297 and Periodes from 581 to 439. Removing Kostenplaatsen as
        /// well brings Periodes to 297. Other panels are only hidden.
        /// </summary>
        private void VerwijderTab(Panel panel)
        {
            // Only the header panel is hidden here; the content panels are switched by
            // SelecteerTabblad.
            panel.Visible = false;
            if (panel.Name == "tabKostenplaatsen")
            {
                // tabperiodes verschuift naar voren
                tabPeriodes.Location = new Point(tabPeriodes.Location.X - 142, tabPeriodes.Location.Y);
            }
            if (panel.Name == "tabSysteem")
            {
                // tabkostenplaatsen en tabperiodes verschuiven naar voren
                tabKostenplaatsen.Location = new Point(tabKostenplaatsen.Location.X - 142, tabKostenplaatsen.Location.Y);
                tabPeriodes.Location = new Point(tabPeriodes.Location.X - 142, tabPeriodes.Location.Y);
            }
        }

        private void tabTabblad_Click(object sender, EventArgs e)
        {
            // The sender is either a header panel or its label, and both carry the tab word in
            // their Name.
            var control = sender as Control;
            SelecteerTabblad(control);
        }

        /// <summary>
        /// Matching is by substring of the control name, so a tab's header panel, its "ttx" label
        /// and its "pnl" panel all select the same tab.
        /// </summary>
        private void SelecteerTabblad(Control control)
        {
            ttxKlantgegevens.ForeColor = Color.Black;
            ttxExtra.ForeColor = Color.Black;
            ttxSysteem.ForeColor = Color.Black;
            ttxKostenplaatsen.ForeColor = Color.Black;
            ttxPeriodes.ForeColor = Color.Black;

            Control tabtekst = null;
            // The checks run in order and the last match wins; each tab word occurs in only one of
            // the tab names.
            if (control.Name.Contains("Klantgegevens"))
            {
                tabtekst = ttxKlantgegevens;
            }
            if (control.Name.Contains("Extra"))
            {
                tabtekst = ttxExtra;
            }
            if (control.Name.Contains("Systeem"))
            {
                tabtekst = ttxSysteem;
            }
            if (control.Name.Contains("Kostenplaatsen"))
            {
                tabtekst = ttxKostenplaatsen;
            }
            if (control.Name.Contains("Periodes"))
            {
                tabtekst = ttxPeriodes;
            }

            tabtekst.ForeColor = ColorTranslator.FromHtml("#E84E14");
            picSelectie.Visible = true;
            // Places the 20 px marker under the middle of the label. For Klantgegevens: 13 + 104 /
            // 2 − 8 = 57.
            picSelectie.Location = new Point((tabtekst.Parent as Panel).Location.X + (tabtekst.Size.Width / 2) - 8, picSelectie.Location.Y);

            // Each content panel is shown only when its tab word is in the control's name, so one
            // known tab name shows exactly one panel.
            pnlKlantgegevens.Visible = control.Name.Contains("Klantgegevens");
            pnlExtra.Visible = control.Name.Contains("Extra");
            pnlSysteem.Visible = control.Name.Contains("Systeem");
            pnlKostenplaatsen.Visible = control.Name.Contains("Kostenplaatsen");
            pnlPeriodes.Visible = control.Name.Contains("Periodes");
        }

        /// <summary>
        /// Raised by the custom frame panel; it opens the Klantgegevens tab.
        /// </summary>
        private void pnlKader_BorderEvent(object sender, EventArgs e)
        {
            this.SelecteerTabblad(tabKlantgegevens);
        }

        /// <summary>
        /// Disposing the designer container also disposes the validation provider, which was
        /// created with it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        /// <summary>
        /// Designer layout. The name pattern rejects \ / : * ? " &lt; &gt; |, which cannot appear
        /// in Windows file names, and Handelsnaam is used in directory paths. The KVK number must
        /// be exactly 8 digits.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmToevoegenWijzigenKlantrelatie));
            Noogen.Validation.ValidationRule validationRule1 = new Noogen.Validation.ValidationRule();
            Noogen.Validation.ValidationRule validationRule2 = new Noogen.Validation.ValidationRule();
            Noogen.Validation.ValidationRule validationRule3 = new Noogen.Validation.ValidationRule();
            Noogen.Validation.ValidationRule validationRule4 = new Noogen.Validation.ValidationRule();
            Noogen.Validation.ValidationRule validationRule5 = new Noogen.Validation.ValidationRule();
            Noogen.Validation.ValidationRule validationRule6 = new Noogen.Validation.ValidationRule();
            Noogen.Validation.ValidationRule validationRule7 = new Noogen.Validation.ValidationRule();
            Noogen.Validation.ValidationRule validationRule8 = new Noogen.Validation.ValidationRule();
            Noogen.Validation.ValidationRule validationRule9 = new Noogen.Validation.ValidationRule();
            Noogen.Validation.ValidationRule validationRule10 = new Noogen.Validation.ValidationRule();
            Noogen.Validation.ValidationRule validationRule11 = new Noogen.Validation.ValidationRule();
            Noogen.Validation.ValidationRule validationRule12 = new Noogen.Validation.ValidationRule();
            Noogen.Validation.ValidationRule validationRule13 = new Noogen.Validation.ValidationRule();
            Noogen.Validation.ValidationRule validationRule14 = new Noogen.Validation.ValidationRule();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.validationProvider = new Noogen.Validation.ValidationProvider(this.components);
            this.cmbKalenderjaar = new System.Windows.Forms.ComboBox();
            this.txtWoonplaats = new System.Windows.Forms.TextBox();
            this.txtBedrijfsnaamRapp = new System.Windows.Forms.TextBox();
            this.cmbStartBoekjaar = new System.Windows.Forms.ComboBox();
            this.cmbAantalPeriodes = new System.Windows.Forms.ComboBox();
            this.cmbOndergrensRegistratiePeriode = new System.Windows.Forms.ComboBox();
            this.cmbLand = new System.Windows.Forms.ComboBox();
            this.cmbOndernemingsvorm = new System.Windows.Forms.ComboBox();
            this.cmbMunteenheid = new System.Windows.Forms.ComboBox();
            this.txtKvknummer = new System.Windows.Forms.TextBox();
            this.txtOpmaakRekeningnummer = new System.Windows.Forms.TextBox();
            this.txtOpmaakRekeningomschrijving = new System.Windows.Forms.TextBox();
            this.txtOpmaakKostenplaatsomschrijving = new System.Windows.Forms.TextBox();
            this.txtOpmaakKostenplaatscode = new System.Windows.Forms.TextBox();
            this.lblTitelKolom1 = new System.Windows.Forms.Label();
            this.lblTitelKolom2 = new System.Windows.Forms.Label();
            this.lblTitelKolom3 = new System.Windows.Forms.Label();
            this.lblTitelKolom4 = new System.Windows.Forms.Label();
            this.tabKlantgegevens = new System.Windows.Forms.Panel();
            this.ttxKlantgegevens = new System.Windows.Forms.Label();
            this.tabExtra = new System.Windows.Forms.Panel();
            this.ttxExtra = new System.Windows.Forms.Label();
            this.tabSysteem = new System.Windows.Forms.Panel();
            this.ttxSysteem = new System.Windows.Forms.Label();
            this.tabKostenplaatsen = new System.Windows.Forms.Panel();
            this.ttxKostenplaatsen = new System.Windows.Forms.Label();
            this.tabPeriodes = new System.Windows.Forms.Panel();
            this.ttxPeriodes = new System.Windows.Forms.Label();
            this.picSelectie = new System.Windows.Forms.PictureBox();
            this.pnlKader = new MelveNia.CustomPanel();
            this.pnlKlantgegevens = new System.Windows.Forms.Panel();
            this.lblDataVerversenPeriodes = new System.Windows.Forms.Label();
            this.txtDataVerversenPeriodes = new System.Windows.Forms.TextBox();
            this.chkDataVerversen = new System.Windows.Forms.CheckBox();
            this.lblDataVerversen = new System.Windows.Forms.Label();
            this.chkDashboardVerversen = new System.Windows.Forms.CheckBox();
            this.lblDashboardVerversen = new System.Windows.Forms.Label();
            this.lblStartBoekjaarVerplicht = new System.Windows.Forms.Label();
            this.lblOndergrensRapportageVerplicht = new System.Windows.Forms.Label();
            this.lblMunteenheidVerplicht = new System.Windows.Forms.Label();
            this.lblAantalPeriodesVerplicht = new System.Windows.Forms.Label();
            this.lblLandVerplicht = new System.Windows.Forms.Label();
            this.lblOndernemingsvormVerplicht = new System.Windows.Forms.Label();
            this.lblHandelsnaamVerplicht = new System.Windows.Forms.Label();
            this.chkSBR = new System.Windows.Forms.CheckBox();
            this.lblHandelsnaam = new System.Windows.Forms.Label();
            this.lblSBRKort = new System.Windows.Forms.Label();
            this.lblStartBoekjaar = new System.Windows.Forms.Label();
            this.lblKalenderjaar = new System.Windows.Forms.Label();
            this.cmbKalendertype = new System.Windows.Forms.ComboBox();
            this.lblPostcode = new System.Windows.Forms.Label();
            this.lblKalendertype = new System.Windows.Forms.Label();
            this.lblWoonplaats = new System.Windows.Forms.Label();
            this.lblStartPeriode1 = new System.Windows.Forms.Label();
            this.lblAdres = new System.Windows.Forms.Label();
            this.dtpStartPeriode1 = new System.Windows.Forms.DateTimePicker();
            this.chkGetallenAfronden = new System.Windows.Forms.CheckBox();
            this.lblGetallenAfrondenKort = new System.Windows.Forms.Label();
            this.txtDataDirectory = new System.Windows.Forms.TextBox();
            this.txtAdres = new System.Windows.Forms.TextBox();
            this.lblVerplichtVeld = new System.Windows.Forms.Label();
            this.txtPostcode = new System.Windows.Forms.TextBox();
            this.lblProvincie = new System.Windows.Forms.Label();
            this.txtProvincie = new System.Windows.Forms.TextBox();
            this.lblLand = new System.Windows.Forms.Label();
            this.lblAantalPeriodes = new System.Windows.Forms.Label();
            this.lblOndernemingsvorm = new System.Windows.Forms.Label();
            this.lblOndergrensRapportage = new System.Windows.Forms.Label();
            this.lblMunteenheid = new System.Windows.Forms.Label();
            this.pnlPeriodes = new System.Windows.Forms.Panel();
            this.lblPeriodes = new System.Windows.Forms.Label();
            this.grdvwPeriodetabel = new System.Windows.Forms.DataGridView();
            this.lblAnnuleren = new System.Windows.Forms.Label();
            this.pctbAnnuleren = new System.Windows.Forms.PictureBox();
            this.lblOpslaan = new System.Windows.Forms.Label();
            this.pnlExtra = new System.Windows.Forms.Panel();
            this.txtOmschrVrijeTekst09 = new System.Windows.Forms.TextBox();
            this.lblKvknummer = new System.Windows.Forms.Label();
            this.txtOmschrVrijeTekst08 = new System.Windows.Forms.TextBox();
            this.txtOmschrVrijeTekst07 = new System.Windows.Forms.TextBox();
            this.lblBtwnummer = new System.Windows.Forms.Label();
            this.txtOmschrVrijeTekst05 = new System.Windows.Forms.TextBox();
            this.txtBtwnummer = new System.Windows.Forms.TextBox();
            this.txtOmschrVrijeTekst06 = new System.Windows.Forms.TextBox();
            this.lblAdministratienummer = new System.Windows.Forms.Label();
            this.txtOmschrVrijeTekst04 = new System.Windows.Forms.TextBox();
            this.txtAdministratienummer = new System.Windows.Forms.TextBox();
            this.txtOmschrVrijeTekst03 = new System.Windows.Forms.TextBox();
            this.txtVrijeTekst01 = new System.Windows.Forms.TextBox();
            this.txtOmschrVrijeTekst02 = new System.Windows.Forms.TextBox();
            this.txtOmschrVrijeTekst01 = new System.Windows.Forms.TextBox();
            this.txtVrijeTekst09 = new System.Windows.Forms.TextBox();
            this.txtVrijeTekst02 = new System.Windows.Forms.TextBox();
            this.txtVrijeTekst08 = new System.Windows.Forms.TextBox();
            this.txtVrijeTekst03 = new System.Windows.Forms.TextBox();
            this.txtVrijeTekst07 = new System.Windows.Forms.TextBox();
            this.txtVrijeTekst04 = new System.Windows.Forms.TextBox();
            this.txtVrijeTekst06 = new System.Windows.Forms.TextBox();
            this.txtVrijeTekst05 = new System.Windows.Forms.TextBox();
            this.pnlSysteem = new System.Windows.Forms.Panel();
            this.lblToonVoorbeeld4 = new System.Windows.Forms.Label();
            this.lblGebruikersrechten = new System.Windows.Forms.Label();
            this.lblToonVoorbeeld3 = new System.Windows.Forms.Label();
            this.lblOpmaakRekeningnummer = new System.Windows.Forms.Label();
            this.lblToonVoorbeeld2 = new System.Windows.Forms.Label();
            this.lblToonVoorbeeld1 = new System.Windows.Forms.Label();
            this.lblOpmaakRekeningomschrijving = new System.Windows.Forms.Label();
            this.txtGebruikersrechten = new System.Windows.Forms.TextBox();
            this.lblOpmaakKostenplaatscode = new System.Windows.Forms.Label();
            this.lblOpmaakKostenplaatsomschrijving = new System.Windows.Forms.Label();
            this.pnlKostenplaatsen = new System.Windows.Forms.Panel();
            this.lblDataDirectoryKostenplaats = new System.Windows.Forms.Label();
            this.txtKostenplaatscode = new System.Windows.Forms.TextBox();
            this.txtDataDirectoryKostenplaats = new System.Windows.Forms.TextBox();
            this.chkKostenplaatsadministratie = new System.Windows.Forms.CheckBox();
            this.txtKostenplaatsomschrijving = new System.Windows.Forms.TextBox();
            this.lblKostenplaatsadministratie = new System.Windows.Forms.Label();
            this.lblKostenplaatsomschrijving = new System.Windows.Forms.Label();
            this.lblKostenplaatscode = new System.Windows.Forms.Label();
            this.pctbOpslaan = new System.Windows.Forms.PictureBox();
            this.tabKlantgegevens.SuspendLayout();
            this.tabExtra.SuspendLayout();
            this.tabSysteem.SuspendLayout();
            this.tabKostenplaatsen.SuspendLayout();
            this.tabPeriodes.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picSelectie)).BeginInit();
            this.pnlKader.SuspendLayout();
            this.pnlKlantgegevens.SuspendLayout();
            this.pnlPeriodes.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdvwPeriodetabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctbAnnuleren)).BeginInit();
            this.pnlExtra.SuspendLayout();
            this.pnlSysteem.SuspendLayout();
            this.pnlKostenplaatsen.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctbOpslaan)).BeginInit();
            this.SuspendLayout();
            // 
            // validationProvider
            // 
            this.validationProvider.Icon = ((System.Drawing.Icon)(resources.GetObject("validationProvider.Icon")));
            // 
            // cmbKalenderjaar
            // 
            this.cmbKalenderjaar.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbKalenderjaar.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbKalenderjaar.FormattingEnabled = true;
            this.cmbKalenderjaar.Location = new System.Drawing.Point(765, 214);
            this.cmbKalenderjaar.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.cmbKalenderjaar.MaxLength = 4;
            this.cmbKalenderjaar.Name = "cmbKalenderjaar";
            this.cmbKalenderjaar.Size = new System.Drawing.Size(121, 22);
            this.cmbKalenderjaar.TabIndex = 19;
            validationRule1.ErrorMessage = "%ControlName%";
            validationRule1.IsRequired = true;
            this.validationProvider.SetValidationRule(this.cmbKalenderjaar, validationRule1);
            this.cmbKalenderjaar.SelectedIndexChanged += new System.EventHandler(this.cmbKalenderjaar_SelectedIndexChanged);
            // 
            // txtWoonplaats
            // 
            this.txtWoonplaats.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtWoonplaats.Location = new System.Drawing.Point(173, 150);
            this.txtWoonplaats.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtWoonplaats.MaxLength = 100;
            this.txtWoonplaats.Name = "txtWoonplaats";
            this.txtWoonplaats.Size = new System.Drawing.Size(429, 22);
            this.txtWoonplaats.TabIndex = 4;
            this.validationProvider.SetValidationRule(this.txtWoonplaats, validationRule2);
            // 
            // txtBedrijfsnaamRapp
            // 
            this.txtBedrijfsnaamRapp.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtBedrijfsnaamRapp.Location = new System.Drawing.Point(173, 22);
            this.txtBedrijfsnaamRapp.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtBedrijfsnaamRapp.MaxLength = 128;
            this.txtBedrijfsnaamRapp.Name = "txtBedrijfsnaamRapp";
            this.txtBedrijfsnaamRapp.Size = new System.Drawing.Size(429, 22);
            this.txtBedrijfsnaamRapp.TabIndex = 0;
            validationRule3.ErrorMessage = "%ControlName%";
            validationRule3.IsRequired = true;
            validationRule3.RegExPattern = "^[^\\\\/:\\*\\?\\\"<>\\|]*$";
            this.validationProvider.SetValidationRule(this.txtBedrijfsnaamRapp, validationRule3);
            // 
            // cmbStartBoekjaar
            // 
            this.cmbStartBoekjaar.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbStartBoekjaar.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbStartBoekjaar.FormattingEnabled = true;
            this.cmbStartBoekjaar.Location = new System.Drawing.Point(765, 54);
            this.cmbStartBoekjaar.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.cmbStartBoekjaar.MaxLength = 4;
            this.cmbStartBoekjaar.Name = "cmbStartBoekjaar";
            this.cmbStartBoekjaar.Size = new System.Drawing.Size(121, 22);
            this.cmbStartBoekjaar.TabIndex = 14;
            validationRule4.ErrorMessage = "%ControlName%";
            validationRule4.IsRequired = true;
            this.validationProvider.SetValidationRule(this.cmbStartBoekjaar, validationRule4);
            // 
            // cmbAantalPeriodes
            // 
            this.cmbAantalPeriodes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAantalPeriodes.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbAantalPeriodes.FormattingEnabled = true;
            this.cmbAantalPeriodes.Location = new System.Drawing.Point(765, 22);
            this.cmbAantalPeriodes.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.cmbAantalPeriodes.MaxLength = 4;
            this.cmbAantalPeriodes.Name = "cmbAantalPeriodes";
            this.cmbAantalPeriodes.Size = new System.Drawing.Size(121, 22);
            this.cmbAantalPeriodes.TabIndex = 13;
            validationRule5.ErrorMessage = "%ControlName%";
            validationRule5.IsRequired = true;
            this.validationProvider.SetValidationRule(this.cmbAantalPeriodes, validationRule5);
            this.cmbAantalPeriodes.SelectedIndexChanged += new System.EventHandler(this.cmbAantalPeriodes_SelectedIndexChanged);
            // 
            // cmbOndergrensRegistratiePeriode
            // 
            this.cmbOndergrensRegistratiePeriode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbOndergrensRegistratiePeriode.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbOndergrensRegistratiePeriode.FormattingEnabled = true;
            this.cmbOndergrensRegistratiePeriode.Location = new System.Drawing.Point(765, 86);
            this.cmbOndergrensRegistratiePeriode.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.cmbOndergrensRegistratiePeriode.MaxLength = 4;
            this.cmbOndergrensRegistratiePeriode.Name = "cmbOndergrensRegistratiePeriode";
            this.cmbOndergrensRegistratiePeriode.Size = new System.Drawing.Size(121, 22);
            this.cmbOndergrensRegistratiePeriode.TabIndex = 15;
            validationRule6.ErrorMessage = "%ControlName%";
            validationRule6.IsRequired = true;
            validationRule6.RegExPattern = "^((19[5-9]{1}[0-9]{1})|(2[0-9]{3}))$";
            this.validationProvider.SetValidationRule(this.cmbOndergrensRegistratiePeriode, validationRule6);
            // 
            // cmbLand
            // 
            this.cmbLand.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLand.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbLand.FormattingEnabled = true;
            this.cmbLand.Location = new System.Drawing.Point(173, 214);
            this.cmbLand.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.cmbLand.Name = "cmbLand";
            this.cmbLand.Size = new System.Drawing.Size(429, 22);
            this.cmbLand.TabIndex = 6;
            validationRule7.IsRequired = true;
            this.validationProvider.SetValidationRule(this.cmbLand, validationRule7);
            this.cmbLand.SelectedIndexChanged += new System.EventHandler(this.cmbLand_SelectedIndexChanged);
            // 
            // cmbOndernemingsvorm
            // 
            this.cmbOndernemingsvorm.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbOndernemingsvorm.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbOndernemingsvorm.FormattingEnabled = true;
            this.cmbOndernemingsvorm.Location = new System.Drawing.Point(173, 54);
            this.cmbOndernemingsvorm.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.cmbOndernemingsvorm.Name = "cmbOndernemingsvorm";
            this.cmbOndernemingsvorm.Size = new System.Drawing.Size(429, 22);
            this.cmbOndernemingsvorm.TabIndex = 1;
            validationRule8.IsRequired = true;
            this.validationProvider.SetValidationRule(this.cmbOndernemingsvorm, validationRule8);
            // 
            // cmbMunteenheid
            // 
            this.cmbMunteenheid.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMunteenheid.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbMunteenheid.FormattingEnabled = true;
            this.cmbMunteenheid.Location = new System.Drawing.Point(765, 118);
            this.cmbMunteenheid.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.cmbMunteenheid.MaxLength = 4;
            this.cmbMunteenheid.Name = "cmbMunteenheid";
            this.cmbMunteenheid.Size = new System.Drawing.Size(121, 22);
            this.cmbMunteenheid.TabIndex = 16;
            validationRule9.ErrorMessage = "%ControlName%";
            validationRule9.IsRequired = true;
            this.validationProvider.SetValidationRule(this.cmbMunteenheid, validationRule9);
            // 
            // txtKvknummer
            // 
            this.txtKvknummer.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtKvknummer.Location = new System.Drawing.Point(248, 24);
            this.txtKvknummer.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtKvknummer.MaxLength = 100;
            this.txtKvknummer.Name = "txtKvknummer";
            this.txtKvknummer.Size = new System.Drawing.Size(437, 22);
            this.txtKvknummer.TabIndex = 0;
            validationRule10.IsRequired = true;
            validationRule10.RegExPattern = "^[0-9]{8}$";
            this.validationProvider.SetValidationRule(this.txtKvknummer, validationRule10);
            // 
            // txtOpmaakRekeningnummer
            // 
            this.txtOpmaakRekeningnummer.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtOpmaakRekeningnummer.Location = new System.Drawing.Point(248, 58);
            this.txtOpmaakRekeningnummer.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtOpmaakRekeningnummer.MaxLength = 100;
            this.txtOpmaakRekeningnummer.Name = "txtOpmaakRekeningnummer";
            this.txtOpmaakRekeningnummer.Size = new System.Drawing.Size(143, 22);
            this.txtOpmaakRekeningnummer.TabIndex = 1;
            validationRule11.IsRequired = true;
            this.validationProvider.SetValidationRule(this.txtOpmaakRekeningnummer, validationRule11);
            this.txtOpmaakRekeningnummer.Leave += new System.EventHandler(this.txtOpmaakRekeningnummer_Leave);
            // 
            // txtOpmaakRekeningomschrijving
            // 
            this.txtOpmaakRekeningomschrijving.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtOpmaakRekeningomschrijving.Location = new System.Drawing.Point(248, 90);
            this.txtOpmaakRekeningomschrijving.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtOpmaakRekeningomschrijving.MaxLength = 100;
            this.txtOpmaakRekeningomschrijving.Name = "txtOpmaakRekeningomschrijving";
            this.txtOpmaakRekeningomschrijving.Size = new System.Drawing.Size(143, 22);
            this.txtOpmaakRekeningomschrijving.TabIndex = 2;
            validationRule12.IsRequired = true;
            this.validationProvider.SetValidationRule(this.txtOpmaakRekeningomschrijving, validationRule12);
            this.txtOpmaakRekeningomschrijving.Leave += new System.EventHandler(this.txtOpmaakRekeningomschrijving_Leave);
            // 
            // txtOpmaakKostenplaatsomschrijving
            // 
            this.txtOpmaakKostenplaatsomschrijving.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtOpmaakKostenplaatsomschrijving.Location = new System.Drawing.Point(248, 156);
            this.txtOpmaakKostenplaatsomschrijving.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtOpmaakKostenplaatsomschrijving.MaxLength = 100;
            this.txtOpmaakKostenplaatsomschrijving.Name = "txtOpmaakKostenplaatsomschrijving";
            this.txtOpmaakKostenplaatsomschrijving.Size = new System.Drawing.Size(143, 22);
            this.txtOpmaakKostenplaatsomschrijving.TabIndex = 4;
            validationRule13.IsRequired = true;
            this.validationProvider.SetValidationRule(this.txtOpmaakKostenplaatsomschrijving, validationRule13);
            this.txtOpmaakKostenplaatsomschrijving.Leave += new System.EventHandler(this.txtOpmaakKostenplaatsomschrijving_Leave);
            // 
            // txtOpmaakKostenplaatscode
            // 
            this.txtOpmaakKostenplaatscode.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtOpmaakKostenplaatscode.Location = new System.Drawing.Point(248, 124);
            this.txtOpmaakKostenplaatscode.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtOpmaakKostenplaatscode.MaxLength = 100;
            this.txtOpmaakKostenplaatscode.Name = "txtOpmaakKostenplaatscode";
            this.txtOpmaakKostenplaatscode.Size = new System.Drawing.Size(143, 22);
            this.txtOpmaakKostenplaatscode.TabIndex = 3;
            validationRule14.IsRequired = true;
            this.validationProvider.SetValidationRule(this.txtOpmaakKostenplaatscode, validationRule14);
            this.txtOpmaakKostenplaatscode.Leave += new System.EventHandler(this.txtOpmaakKostenplaatscode_Leave);
            // 
            // lblTitelKolom1
            // 
            this.lblTitelKolom1.AutoSize = true;
            this.lblTitelKolom1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitelKolom1.Location = new System.Drawing.Point(919, 102);
            this.lblTitelKolom1.Name = "lblTitelKolom1";
            this.lblTitelKolom1.Size = new System.Drawing.Size(73, 15);
            this.lblTitelKolom1.TabIndex = 44;
            this.lblTitelKolom1.Text = "TitelKolom1";
            this.lblTitelKolom1.Visible = false;
            // 
            // lblTitelKolom2
            // 
            this.lblTitelKolom2.AutoSize = true;
            this.lblTitelKolom2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitelKolom2.Location = new System.Drawing.Point(919, 123);
            this.lblTitelKolom2.Name = "lblTitelKolom2";
            this.lblTitelKolom2.Size = new System.Drawing.Size(73, 15);
            this.lblTitelKolom2.TabIndex = 45;
            this.lblTitelKolom2.Text = "TitelKolom2";
            this.lblTitelKolom2.Visible = false;
            // 
            // lblTitelKolom3
            // 
            this.lblTitelKolom3.AutoSize = true;
            this.lblTitelKolom3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitelKolom3.Location = new System.Drawing.Point(919, 144);
            this.lblTitelKolom3.Name = "lblTitelKolom3";
            this.lblTitelKolom3.Size = new System.Drawing.Size(73, 15);
            this.lblTitelKolom3.TabIndex = 46;
            this.lblTitelKolom3.Text = "TitelKolom3";
            this.lblTitelKolom3.Visible = false;
            // 
            // lblTitelKolom4
            // 
            this.lblTitelKolom4.AutoSize = true;
            this.lblTitelKolom4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitelKolom4.Location = new System.Drawing.Point(919, 163);
            this.lblTitelKolom4.Name = "lblTitelKolom4";
            this.lblTitelKolom4.Size = new System.Drawing.Size(73, 15);
            this.lblTitelKolom4.TabIndex = 47;
            this.lblTitelKolom4.Text = "TitelKolom4";
            this.lblTitelKolom4.Visible = false;
            // 
            // tabKlantgegevens
            // 
            this.tabKlantgegevens.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tabKlantgegevens.Controls.Add(this.ttxKlantgegevens);
            this.tabKlantgegevens.Location = new System.Drawing.Point(13, 13);
            this.tabKlantgegevens.Name = "tabKlantgegevens";
            this.tabKlantgegevens.Size = new System.Drawing.Size(141, 36);
            this.tabKlantgegevens.TabIndex = 50;
            this.tabKlantgegevens.Click += new System.EventHandler(this.tabTabblad_Click);
            // 
            // ttxKlantgegevens
            // 
            this.ttxKlantgegevens.AutoSize = true;
            this.ttxKlantgegevens.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ttxKlantgegevens.Location = new System.Drawing.Point(3, 12);
            this.ttxKlantgegevens.Name = "ttxKlantgegevens";
            this.ttxKlantgegevens.Size = new System.Drawing.Size(104, 14);
            this.ttxKlantgegevens.TabIndex = 0;
            this.ttxKlantgegevens.Text = "Klantgegevens";
            this.ttxKlantgegevens.Click += new System.EventHandler(this.tabTabblad_Click);
            // 
            // tabExtra
            // 
            this.tabExtra.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tabExtra.Controls.Add(this.ttxExtra);
            this.tabExtra.Location = new System.Drawing.Point(155, 13);
            this.tabExtra.Name = "tabExtra";
            this.tabExtra.Size = new System.Drawing.Size(141, 36);
            this.tabExtra.TabIndex = 51;
            this.tabExtra.Click += new System.EventHandler(this.tabTabblad_Click);
            // 
            // ttxExtra
            // 
            this.ttxExtra.AutoSize = true;
            this.ttxExtra.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ttxExtra.Location = new System.Drawing.Point(3, 12);
            this.ttxExtra.Name = "ttxExtra";
            this.ttxExtra.Size = new System.Drawing.Size(90, 14);
            this.ttxExtra.TabIndex = 55;
            this.ttxExtra.Text = "Extra velden";
            this.ttxExtra.Click += new System.EventHandler(this.tabTabblad_Click);
            // 
            // tabSysteem
            // 
            this.tabSysteem.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tabSysteem.Controls.Add(this.ttxSysteem);
            this.tabSysteem.Location = new System.Drawing.Point(297, 13);
            this.tabSysteem.Name = "tabSysteem";
            this.tabSysteem.Size = new System.Drawing.Size(141, 36);
            this.tabSysteem.TabIndex = 52;
            this.tabSysteem.Click += new System.EventHandler(this.tabTabblad_Click);
            // 
            // ttxSysteem
            // 
            this.ttxSysteem.AutoSize = true;
            this.ttxSysteem.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ttxSysteem.Location = new System.Drawing.Point(3, 12);
            this.ttxSysteem.Name = "ttxSysteem";
            this.ttxSysteem.Size = new System.Drawing.Size(64, 14);
            this.ttxSysteem.TabIndex = 55;
            this.ttxSysteem.Text = "Systeem";
            this.ttxSysteem.Click += new System.EventHandler(this.tabTabblad_Click);
            // 
            // tabKostenplaatsen
            // 
            this.tabKostenplaatsen.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tabKostenplaatsen.Controls.Add(this.ttxKostenplaatsen);
            this.tabKostenplaatsen.Location = new System.Drawing.Point(439, 13);
            this.tabKostenplaatsen.Name = "tabKostenplaatsen";
            this.tabKostenplaatsen.Size = new System.Drawing.Size(141, 36);
            this.tabKostenplaatsen.TabIndex = 51;
            this.tabKostenplaatsen.Click += new System.EventHandler(this.tabTabblad_Click);
            // 
            // ttxKostenplaatsen
            // 
            this.ttxKostenplaatsen.AutoSize = true;
            this.ttxKostenplaatsen.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ttxKostenplaatsen.Location = new System.Drawing.Point(3, 12);
            this.ttxKostenplaatsen.Name = "ttxKostenplaatsen";
            this.ttxKostenplaatsen.Size = new System.Drawing.Size(108, 14);
            this.ttxKostenplaatsen.TabIndex = 55;
            this.ttxKostenplaatsen.Text = "Kostenplaatsen";
            this.ttxKostenplaatsen.Click += new System.EventHandler(this.tabTabblad_Click);
            // 
            // tabPeriodes
            // 
            this.tabPeriodes.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tabPeriodes.Controls.Add(this.ttxPeriodes);
            this.tabPeriodes.Location = new System.Drawing.Point(581, 13);
            this.tabPeriodes.Name = "tabPeriodes";
            this.tabPeriodes.Size = new System.Drawing.Size(141, 36);
            this.tabPeriodes.TabIndex = 53;
            this.tabPeriodes.Click += new System.EventHandler(this.tabTabblad_Click);
            // 
            // ttxPeriodes
            // 
            this.ttxPeriodes.AutoSize = true;
            this.ttxPeriodes.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ttxPeriodes.Location = new System.Drawing.Point(3, 12);
            this.ttxPeriodes.Name = "ttxPeriodes";
            this.ttxPeriodes.Size = new System.Drawing.Size(65, 14);
            this.ttxPeriodes.TabIndex = 55;
            this.ttxPeriodes.Text = "Periodes";
            this.ttxPeriodes.Click += new System.EventHandler(this.tabTabblad_Click);
            // 
            // picSelectie
            // 
            this.picSelectie.BackColor = System.Drawing.Color.WhiteSmoke;
            this.picSelectie.Image = ((System.Drawing.Image)(resources.GetObject("picSelectie.Image")));
            this.picSelectie.Location = new System.Drawing.Point(13, 52);
            this.picSelectie.Name = "picSelectie";
            this.picSelectie.Size = new System.Drawing.Size(20, 10);
            this.picSelectie.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picSelectie.TabIndex = 54;
            this.picSelectie.TabStop = false;
            this.picSelectie.Visible = false;
            // 
            // pnlKader
            // 
            this.pnlKader.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlKader.BackColor = System.Drawing.Color.White;
            this.pnlKader.BorderRadius = null;
            this.pnlKader.Controls.Add(this.pnlKlantgegevens);
            this.pnlKader.Controls.Add(this.pnlPeriodes);
            this.pnlKader.Controls.Add(this.lblAnnuleren);
            this.pnlKader.Controls.Add(this.pctbAnnuleren);
            this.pnlKader.Controls.Add(this.lblOpslaan);
            this.pnlKader.Controls.Add(this.pnlExtra);
            this.pnlKader.Controls.Add(this.pnlSysteem);
            this.pnlKader.Controls.Add(this.pnlKostenplaatsen);
            this.pnlKader.Controls.Add(this.pctbOpslaan);
            this.pnlKader.Location = new System.Drawing.Point(13, 60);
            this.pnlKader.Name = "pnlKader";
            this.pnlKader.Size = new System.Drawing.Size(909, 538);
            this.pnlKader.TabIndex = 0;
            this.pnlKader.BorderEvent += new System.EventHandler(this.pnlKader_BorderEvent);
            // 
            // pnlKlantgegevens
            // 
            this.pnlKlantgegevens.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlKlantgegevens.BackColor = System.Drawing.Color.White;
            this.pnlKlantgegevens.Controls.Add(this.lblDataVerversenPeriodes);
            this.pnlKlantgegevens.Controls.Add(this.txtDataVerversenPeriodes);
            this.pnlKlantgegevens.Controls.Add(this.chkDataVerversen);
            this.pnlKlantgegevens.Controls.Add(this.lblDataVerversen);
            this.pnlKlantgegevens.Controls.Add(this.chkDashboardVerversen);
            this.pnlKlantgegevens.Controls.Add(this.lblDashboardVerversen);
            this.pnlKlantgegevens.Controls.Add(this.lblStartBoekjaarVerplicht);
            this.pnlKlantgegevens.Controls.Add(this.lblOndergrensRapportageVerplicht);
            this.pnlKlantgegevens.Controls.Add(this.lblMunteenheidVerplicht);
            this.pnlKlantgegevens.Controls.Add(this.lblAantalPeriodesVerplicht);
            this.pnlKlantgegevens.Controls.Add(this.lblLandVerplicht);
            this.pnlKlantgegevens.Controls.Add(this.lblOndernemingsvormVerplicht);
            this.pnlKlantgegevens.Controls.Add(this.lblHandelsnaamVerplicht);
            this.pnlKlantgegevens.Controls.Add(this.chkSBR);
            this.pnlKlantgegevens.Controls.Add(this.lblHandelsnaam);
            this.pnlKlantgegevens.Controls.Add(this.lblSBRKort);
            this.pnlKlantgegevens.Controls.Add(this.lblStartBoekjaar);
            this.pnlKlantgegevens.Controls.Add(this.cmbKalenderjaar);
            this.pnlKlantgegevens.Controls.Add(this.lblKalenderjaar);
            this.pnlKlantgegevens.Controls.Add(this.cmbKalendertype);
            this.pnlKlantgegevens.Controls.Add(this.lblPostcode);
            this.pnlKlantgegevens.Controls.Add(this.lblKalendertype);
            this.pnlKlantgegevens.Controls.Add(this.lblWoonplaats);
            this.pnlKlantgegevens.Controls.Add(this.lblStartPeriode1);
            this.pnlKlantgegevens.Controls.Add(this.lblAdres);
            this.pnlKlantgegevens.Controls.Add(this.dtpStartPeriode1);
            this.pnlKlantgegevens.Controls.Add(this.txtWoonplaats);
            this.pnlKlantgegevens.Controls.Add(this.chkGetallenAfronden);
            this.pnlKlantgegevens.Controls.Add(this.lblGetallenAfrondenKort);
            this.pnlKlantgegevens.Controls.Add(this.txtBedrijfsnaamRapp);
            this.pnlKlantgegevens.Controls.Add(this.txtDataDirectory);
            this.pnlKlantgegevens.Controls.Add(this.txtAdres);
            this.pnlKlantgegevens.Controls.Add(this.lblVerplichtVeld);
            this.pnlKlantgegevens.Controls.Add(this.txtPostcode);
            this.pnlKlantgegevens.Controls.Add(this.lblProvincie);
            this.pnlKlantgegevens.Controls.Add(this.cmbStartBoekjaar);
            this.pnlKlantgegevens.Controls.Add(this.txtProvincie);
            this.pnlKlantgegevens.Controls.Add(this.lblLand);
            this.pnlKlantgegevens.Controls.Add(this.cmbAantalPeriodes);
            this.pnlKlantgegevens.Controls.Add(this.cmbOndergrensRegistratiePeriode);
            this.pnlKlantgegevens.Controls.Add(this.lblAantalPeriodes);
            this.pnlKlantgegevens.Controls.Add(this.cmbLand);
            this.pnlKlantgegevens.Controls.Add(this.lblOndernemingsvorm);
            this.pnlKlantgegevens.Controls.Add(this.cmbOndernemingsvorm);
            this.pnlKlantgegevens.Controls.Add(this.lblOndergrensRapportage);
            this.pnlKlantgegevens.Controls.Add(this.lblMunteenheid);
            this.pnlKlantgegevens.Controls.Add(this.cmbMunteenheid);
            this.pnlKlantgegevens.Location = new System.Drawing.Point(0, 8);
            this.pnlKlantgegevens.Name = "pnlKlantgegevens";
            this.pnlKlantgegevens.Size = new System.Drawing.Size(909, 462);
            this.pnlKlantgegevens.TabIndex = 1;
            this.pnlKlantgegevens.Visible = false;
            // 
            // lblDataVerversenPeriodes
            // 
            this.lblDataVerversenPeriodes.AutoSize = true;
            this.lblDataVerversenPeriodes.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDataVerversenPeriodes.Location = new System.Drawing.Point(338, 282);
            this.lblDataVerversenPeriodes.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblDataVerversenPeriodes.Name = "lblDataVerversenPeriodes";
            this.lblDataVerversenPeriodes.Size = new System.Drawing.Size(144, 14);
            this.lblDataVerversenPeriodes.TabIndex = 128;
            this.lblDataVerversenPeriodes.Text = "Aantal periodes terug";
            // 
            // txtDataVerversenPeriodes
            // 
            this.txtDataVerversenPeriodes.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDataVerversenPeriodes.Location = new System.Drawing.Point(507, 278);
            this.txtDataVerversenPeriodes.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtDataVerversenPeriodes.MaxLength = 50;
            this.txtDataVerversenPeriodes.Name = "txtDataVerversenPeriodes";
            this.txtDataVerversenPeriodes.Size = new System.Drawing.Size(95, 22);
            this.txtDataVerversenPeriodes.TabIndex = 11;
            // 
            // chkDataVerversen
            // 
            this.chkDataVerversen.AutoSize = true;
            this.chkDataVerversen.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkDataVerversen.Location = new System.Drawing.Point(229, 282);
            this.chkDataVerversen.Name = "chkDataVerversen";
            this.chkDataVerversen.Size = new System.Drawing.Size(15, 14);
            this.chkDataVerversen.TabIndex = 10;
            this.chkDataVerversen.UseVisualStyleBackColor = true;
            // 
            // lblDataVerversen
            // 
            this.lblDataVerversen.AutoSize = true;
            this.lblDataVerversen.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDataVerversen.Location = new System.Drawing.Point(21, 282);
            this.lblDataVerversen.Name = "lblDataVerversen";
            this.lblDataVerversen.Size = new System.Drawing.Size(202, 14);
            this.lblDataVerversen.TabIndex = 126;
            this.lblDataVerversen.Text = "Verversen data voor afdrukken";
            // 
            // chkDashboardVerversen
            // 
            this.chkDashboardVerversen.AutoSize = true;
            this.chkDashboardVerversen.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkDashboardVerversen.Location = new System.Drawing.Point(229, 251);
            this.chkDashboardVerversen.Name = "chkDashboardVerversen";
            this.chkDashboardVerversen.Size = new System.Drawing.Size(15, 14);
            this.chkDashboardVerversen.TabIndex = 8;
            this.chkDashboardVerversen.UseVisualStyleBackColor = true;
            // 
            // lblDashboardVerversen
            // 
            this.lblDashboardVerversen.AutoSize = true;
            this.lblDashboardVerversen.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDashboardVerversen.Location = new System.Drawing.Point(21, 250);
            this.lblDashboardVerversen.Name = "lblDashboardVerversen";
            this.lblDashboardVerversen.Size = new System.Drawing.Size(193, 14);
            this.lblDashboardVerversen.TabIndex = 124;
            this.lblDashboardVerversen.Text = "Upload Dashboard na inlezen";
            // 
            // lblStartBoekjaarVerplicht
            // 
            this.lblStartBoekjaarVerplicht.AutoSize = true;
            this.lblStartBoekjaarVerplicht.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStartBoekjaarVerplicht.Location = new System.Drawing.Point(891, 58);
            this.lblStartBoekjaarVerplicht.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblStartBoekjaarVerplicht.Name = "lblStartBoekjaarVerplicht";
            this.lblStartBoekjaarVerplicht.Size = new System.Drawing.Size(15, 14);
            this.lblStartBoekjaarVerplicht.TabIndex = 122;
            this.lblStartBoekjaarVerplicht.Text = "*";
            // 
            // lblOndergrensRapportageVerplicht
            // 
            this.lblOndergrensRapportageVerplicht.AutoSize = true;
            this.lblOndergrensRapportageVerplicht.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOndergrensRapportageVerplicht.Location = new System.Drawing.Point(891, 89);
            this.lblOndergrensRapportageVerplicht.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblOndergrensRapportageVerplicht.Name = "lblOndergrensRapportageVerplicht";
            this.lblOndergrensRapportageVerplicht.Size = new System.Drawing.Size(15, 14);
            this.lblOndergrensRapportageVerplicht.TabIndex = 121;
            this.lblOndergrensRapportageVerplicht.Text = "*";
            // 
            // lblMunteenheidVerplicht
            // 
            this.lblMunteenheidVerplicht.AutoSize = true;
            this.lblMunteenheidVerplicht.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMunteenheidVerplicht.Location = new System.Drawing.Point(891, 121);
            this.lblMunteenheidVerplicht.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblMunteenheidVerplicht.Name = "lblMunteenheidVerplicht";
            this.lblMunteenheidVerplicht.Size = new System.Drawing.Size(15, 14);
            this.lblMunteenheidVerplicht.TabIndex = 120;
            this.lblMunteenheidVerplicht.Text = "*";
            // 
            // lblAantalPeriodesVerplicht
            // 
            this.lblAantalPeriodesVerplicht.AutoSize = true;
            this.lblAantalPeriodesVerplicht.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAantalPeriodesVerplicht.Location = new System.Drawing.Point(891, 27);
            this.lblAantalPeriodesVerplicht.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblAantalPeriodesVerplicht.Name = "lblAantalPeriodesVerplicht";
            this.lblAantalPeriodesVerplicht.Size = new System.Drawing.Size(15, 14);
            this.lblAantalPeriodesVerplicht.TabIndex = 119;
            this.lblAantalPeriodesVerplicht.Text = "*";
            // 
            // lblLandVerplicht
            // 
            this.lblLandVerplicht.AutoSize = true;
            this.lblLandVerplicht.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLandVerplicht.Location = new System.Drawing.Point(611, 218);
            this.lblLandVerplicht.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblLandVerplicht.Name = "lblLandVerplicht";
            this.lblLandVerplicht.Size = new System.Drawing.Size(15, 14);
            this.lblLandVerplicht.TabIndex = 118;
            this.lblLandVerplicht.Text = "*";
            // 
            // lblOndernemingsvormVerplicht
            // 
            this.lblOndernemingsvormVerplicht.AutoSize = true;
            this.lblOndernemingsvormVerplicht.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOndernemingsvormVerplicht.Location = new System.Drawing.Point(608, 57);
            this.lblOndernemingsvormVerplicht.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblOndernemingsvormVerplicht.Name = "lblOndernemingsvormVerplicht";
            this.lblOndernemingsvormVerplicht.Size = new System.Drawing.Size(15, 14);
            this.lblOndernemingsvormVerplicht.TabIndex = 117;
            this.lblOndernemingsvormVerplicht.Text = "*";
            // 
            // lblHandelsnaamVerplicht
            // 
            this.lblHandelsnaamVerplicht.AutoSize = true;
            this.lblHandelsnaamVerplicht.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHandelsnaamVerplicht.Location = new System.Drawing.Point(608, 24);
            this.lblHandelsnaamVerplicht.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblHandelsnaamVerplicht.Name = "lblHandelsnaamVerplicht";
            this.lblHandelsnaamVerplicht.Size = new System.Drawing.Size(15, 14);
            this.lblHandelsnaamVerplicht.TabIndex = 116;
            this.lblHandelsnaamVerplicht.Text = "*";
            // 
            // chkSBR
            // 
            this.chkSBR.AutoSize = true;
            this.chkSBR.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkSBR.Location = new System.Drawing.Point(765, 185);
            this.chkSBR.Name = "chkSBR";
            this.chkSBR.Size = new System.Drawing.Size(15, 14);
            this.chkSBR.TabIndex = 18;
            this.chkSBR.UseVisualStyleBackColor = true;
            this.chkSBR.CheckedChanged += new System.EventHandler(this.chkSBR_CheckedChanged);
            // 
            // lblHandelsnaam
            // 
            this.lblHandelsnaam.AutoSize = true;
            this.lblHandelsnaam.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHandelsnaam.Location = new System.Drawing.Point(21, 26);
            this.lblHandelsnaam.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblHandelsnaam.Name = "lblHandelsnaam";
            this.lblHandelsnaam.Size = new System.Drawing.Size(93, 14);
            this.lblHandelsnaam.TabIndex = 89;
            this.lblHandelsnaam.Text = "Handelsnaam";
            // 
            // lblSBRKort
            // 
            this.lblSBRKort.AutoSize = true;
            this.lblSBRKort.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSBRKort.Location = new System.Drawing.Point(629, 185);
            this.lblSBRKort.Name = "lblSBRKort";
            this.lblSBRKort.Size = new System.Drawing.Size(31, 14);
            this.lblSBRKort.TabIndex = 115;
            this.lblSBRKort.Text = "SBR";
            // 
            // lblStartBoekjaar
            // 
            this.lblStartBoekjaar.AutoSize = true;
            this.lblStartBoekjaar.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStartBoekjaar.Location = new System.Drawing.Point(629, 58);
            this.lblStartBoekjaar.Name = "lblStartBoekjaar";
            this.lblStartBoekjaar.Size = new System.Drawing.Size(98, 14);
            this.lblStartBoekjaar.TabIndex = 105;
            this.lblStartBoekjaar.Text = "Start boekjaar";
            // 
            // lblKalenderjaar
            // 
            this.lblKalenderjaar.AutoSize = true;
            this.lblKalenderjaar.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblKalenderjaar.Location = new System.Drawing.Point(631, 218);
            this.lblKalenderjaar.Name = "lblKalenderjaar";
            this.lblKalenderjaar.Size = new System.Drawing.Size(88, 14);
            this.lblKalenderjaar.TabIndex = 113;
            this.lblKalenderjaar.Text = "Kalenderjaar";
            // 
            // cmbKalendertype
            // 
            this.cmbKalendertype.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbKalendertype.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbKalendertype.FormattingEnabled = true;
            this.cmbKalendertype.Location = new System.Drawing.Point(765, 246);
            this.cmbKalendertype.Name = "cmbKalendertype";
            this.cmbKalendertype.Size = new System.Drawing.Size(121, 22);
            this.cmbKalendertype.TabIndex = 20;
            this.cmbKalendertype.SelectedIndexChanged += new System.EventHandler(this.cmbKalendertype_SelectedIndexChanged);
            // 
            // lblPostcode
            // 
            this.lblPostcode.AutoSize = true;
            this.lblPostcode.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPostcode.Location = new System.Drawing.Point(21, 122);
            this.lblPostcode.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblPostcode.Name = "lblPostcode";
            this.lblPostcode.Size = new System.Drawing.Size(65, 14);
            this.lblPostcode.TabIndex = 90;
            this.lblPostcode.Text = "Postcode";
            // 
            // lblKalendertype
            // 
            this.lblKalendertype.AutoSize = true;
            this.lblKalendertype.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblKalendertype.Location = new System.Drawing.Point(631, 250);
            this.lblKalendertype.Name = "lblKalendertype";
            this.lblKalendertype.Size = new System.Drawing.Size(91, 14);
            this.lblKalendertype.TabIndex = 111;
            this.lblKalendertype.Text = "Kalendertype";
            // 
            // lblWoonplaats
            // 
            this.lblWoonplaats.AutoSize = true;
            this.lblWoonplaats.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblWoonplaats.Location = new System.Drawing.Point(21, 154);
            this.lblWoonplaats.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblWoonplaats.Name = "lblWoonplaats";
            this.lblWoonplaats.Size = new System.Drawing.Size(82, 14);
            this.lblWoonplaats.TabIndex = 91;
            this.lblWoonplaats.Text = "Woonplaats";
            // 
            // lblStartPeriode1
            // 
            this.lblStartPeriode1.AutoSize = true;
            this.lblStartPeriode1.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStartPeriode1.Location = new System.Drawing.Point(631, 282);
            this.lblStartPeriode1.Name = "lblStartPeriode1";
            this.lblStartPeriode1.Size = new System.Drawing.Size(102, 14);
            this.lblStartPeriode1.TabIndex = 110;
            this.lblStartPeriode1.Text = "Start periode 1";
            // 
            // lblAdres
            // 
            this.lblAdres.AutoSize = true;
            this.lblAdres.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAdres.Location = new System.Drawing.Point(21, 90);
            this.lblAdres.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblAdres.Name = "lblAdres";
            this.lblAdres.Size = new System.Drawing.Size(43, 14);
            this.lblAdres.TabIndex = 88;
            this.lblAdres.Text = "Adres";
            // 
            // dtpStartPeriode1
            // 
            this.dtpStartPeriode1.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpStartPeriode1.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpStartPeriode1.Location = new System.Drawing.Point(765, 278);
            this.dtpStartPeriode1.Name = "dtpStartPeriode1";
            this.dtpStartPeriode1.Size = new System.Drawing.Size(121, 22);
            this.dtpStartPeriode1.TabIndex = 21;
            // 
            // chkGetallenAfronden
            // 
            this.chkGetallenAfronden.AutoSize = true;
            this.chkGetallenAfronden.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkGetallenAfronden.Location = new System.Drawing.Point(765, 154);
            this.chkGetallenAfronden.Name = "chkGetallenAfronden";
            this.chkGetallenAfronden.Size = new System.Drawing.Size(15, 14);
            this.chkGetallenAfronden.TabIndex = 17;
            this.chkGetallenAfronden.UseVisualStyleBackColor = true;
            // 
            // lblGetallenAfrondenKort
            // 
            this.lblGetallenAfrondenKort.AutoSize = true;
            this.lblGetallenAfrondenKort.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblGetallenAfrondenKort.Location = new System.Drawing.Point(629, 154);
            this.lblGetallenAfrondenKort.Name = "lblGetallenAfrondenKort";
            this.lblGetallenAfrondenKort.Size = new System.Drawing.Size(64, 14);
            this.lblGetallenAfrondenKort.TabIndex = 108;
            this.lblGetallenAfrondenKort.Text = "Afronden";
            // 
            // txtDataDirectory
            // 
            this.txtDataDirectory.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDataDirectory.Location = new System.Drawing.Point(173, 310);
            this.txtDataDirectory.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtDataDirectory.Name = "txtDataDirectory";
            this.txtDataDirectory.ReadOnly = true;
            this.txtDataDirectory.Size = new System.Drawing.Size(429, 22);
            this.txtDataDirectory.TabIndex = 12;
            // 
            // txtAdres
            // 
            this.txtAdres.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtAdres.Location = new System.Drawing.Point(173, 86);
            this.txtAdres.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtAdres.MaxLength = 250;
            this.txtAdres.Name = "txtAdres";
            this.txtAdres.Size = new System.Drawing.Size(429, 22);
            this.txtAdres.TabIndex = 2;
            // 
            // lblVerplichtVeld
            // 
            this.lblVerplichtVeld.AutoSize = true;
            this.lblVerplichtVeld.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVerplichtVeld.Location = new System.Drawing.Point(21, 313);
            this.lblVerplichtVeld.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblVerplichtVeld.Name = "lblVerplichtVeld";
            this.lblVerplichtVeld.Size = new System.Drawing.Size(148, 14);
            this.lblVerplichtVeld.TabIndex = 96;
            this.lblVerplichtVeld.Text = "* Dit veld is verplicht";
            // 
            // txtPostcode
            // 
            this.txtPostcode.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPostcode.Location = new System.Drawing.Point(173, 118);
            this.txtPostcode.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtPostcode.MaxLength = 50;
            this.txtPostcode.Name = "txtPostcode";
            this.txtPostcode.Size = new System.Drawing.Size(132, 22);
            this.txtPostcode.TabIndex = 3;
            // 
            // lblProvincie
            // 
            this.lblProvincie.AutoSize = true;
            this.lblProvincie.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblProvincie.Location = new System.Drawing.Point(21, 186);
            this.lblProvincie.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblProvincie.Name = "lblProvincie";
            this.lblProvincie.Size = new System.Drawing.Size(63, 14);
            this.lblProvincie.TabIndex = 95;
            this.lblProvincie.Text = "Provincie";
            // 
            // txtProvincie
            // 
            this.txtProvincie.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtProvincie.Location = new System.Drawing.Point(173, 182);
            this.txtProvincie.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtProvincie.MaxLength = 100;
            this.txtProvincie.Name = "txtProvincie";
            this.txtProvincie.Size = new System.Drawing.Size(429, 22);
            this.txtProvincie.TabIndex = 5;
            // 
            // lblLand
            // 
            this.lblLand.AutoSize = true;
            this.lblLand.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLand.Location = new System.Drawing.Point(21, 218);
            this.lblLand.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblLand.Name = "lblLand";
            this.lblLand.Size = new System.Drawing.Size(38, 14);
            this.lblLand.TabIndex = 97;
            this.lblLand.Text = "Land";
            // 
            // lblAantalPeriodes
            // 
            this.lblAantalPeriodes.AutoSize = true;
            this.lblAantalPeriodes.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAantalPeriodes.Location = new System.Drawing.Point(629, 26);
            this.lblAantalPeriodes.Name = "lblAantalPeriodes";
            this.lblAantalPeriodes.Size = new System.Drawing.Size(106, 14);
            this.lblAantalPeriodes.TabIndex = 103;
            this.lblAantalPeriodes.Text = "Aantal Periodes";
            // 
            // lblOndernemingsvorm
            // 
            this.lblOndernemingsvorm.AutoSize = true;
            this.lblOndernemingsvorm.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOndernemingsvorm.Location = new System.Drawing.Point(21, 58);
            this.lblOndernemingsvorm.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblOndernemingsvorm.Name = "lblOndernemingsvorm";
            this.lblOndernemingsvorm.Size = new System.Drawing.Size(130, 14);
            this.lblOndernemingsvorm.TabIndex = 101;
            this.lblOndernemingsvorm.Text = "Ondernemingsvorm";
            // 
            // lblOndergrensRapportage
            // 
            this.lblOndergrensRapportage.AutoSize = true;
            this.lblOndergrensRapportage.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOndergrensRapportage.Location = new System.Drawing.Point(629, 90);
            this.lblOndergrensRapportage.Name = "lblOndergrensRapportage";
            this.lblOndergrensRapportage.Size = new System.Drawing.Size(125, 14);
            this.lblOndergrensRapportage.TabIndex = 99;
            this.lblOndergrensRapportage.Text = "Rapporteren vanaf";
            // 
            // lblMunteenheid
            // 
            this.lblMunteenheid.AutoSize = true;
            this.lblMunteenheid.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMunteenheid.Location = new System.Drawing.Point(629, 122);
            this.lblMunteenheid.Name = "lblMunteenheid";
            this.lblMunteenheid.Size = new System.Drawing.Size(89, 14);
            this.lblMunteenheid.TabIndex = 100;
            this.lblMunteenheid.Text = "Munteenheid";
            // 
            // pnlPeriodes
            // 
            this.pnlPeriodes.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlPeriodes.BackColor = System.Drawing.Color.White;
            this.pnlPeriodes.Controls.Add(this.lblPeriodes);
            this.pnlPeriodes.Controls.Add(this.grdvwPeriodetabel);
            this.pnlPeriodes.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlPeriodes.Location = new System.Drawing.Point(0, 8);
            this.pnlPeriodes.Name = "pnlPeriodes";
            this.pnlPeriodes.Size = new System.Drawing.Size(909, 462);
            this.pnlPeriodes.TabIndex = 49;
            this.pnlPeriodes.Visible = false;
            // 
            // lblPeriodes
            // 
            this.lblPeriodes.AutoSize = true;
            this.lblPeriodes.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPeriodes.Location = new System.Drawing.Point(9, 6);
            this.lblPeriodes.Name = "lblPeriodes";
            this.lblPeriodes.Size = new System.Drawing.Size(384, 14);
            this.lblPeriodes.TabIndex = 1;
            this.lblPeriodes.Text = "Alleen van toepassing bij meer dan 12 periodes i.c.m. taken";
            // 
            // grdvwPeriodetabel
            // 
            this.grdvwPeriodetabel.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
            this.grdvwPeriodetabel.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.grdvwPeriodetabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.grdvwPeriodetabel.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.grdvwPeriodetabel.BackgroundColor = System.Drawing.Color.White;
            this.grdvwPeriodetabel.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.grdvwPeriodetabel.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(229)))), ((int)(((byte)(225)))));
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.grdvwPeriodetabel.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.grdvwPeriodetabel.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdvwPeriodetabel.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.grdvwPeriodetabel.EnableHeadersVisualStyles = false;
            this.grdvwPeriodetabel.Location = new System.Drawing.Point(12, 28);
            this.grdvwPeriodetabel.Name = "grdvwPeriodetabel";
            this.grdvwPeriodetabel.RowHeadersVisible = false;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.grdvwPeriodetabel.RowsDefaultCellStyle = dataGridViewCellStyle3;
            this.grdvwPeriodetabel.Size = new System.Drawing.Size(884, 421);
            this.grdvwPeriodetabel.TabIndex = 0;
            this.grdvwPeriodetabel.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.grdvwPeriodetabel_CellValidating);
            // 
            // lblAnnuleren
            // 
            this.lblAnnuleren.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblAnnuleren.AutoSize = true;
            this.lblAnnuleren.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAnnuleren.ForeColor = System.Drawing.Color.White;
            this.lblAnnuleren.Location = new System.Drawing.Point(679, 507);
            this.lblAnnuleren.Name = "lblAnnuleren";
            this.lblAnnuleren.Size = new System.Drawing.Size(77, 16);
            this.lblAnnuleren.TabIndex = 68;
            this.lblAnnuleren.Tag = "Wit";
            this.lblAnnuleren.Text = "Annuleren";
            // 
            // pctbAnnuleren
            // 
            this.pctbAnnuleren.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.pctbAnnuleren.Location = new System.Drawing.Point(660, 503);
            this.pctbAnnuleren.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.pctbAnnuleren.Name = "pctbAnnuleren";
            this.pctbAnnuleren.Size = new System.Drawing.Size(115, 25);
            this.pctbAnnuleren.TabIndex = 67;
            this.pctbAnnuleren.TabStop = false;
            this.pctbAnnuleren.Click += new System.EventHandler(this.Annuleren_Click);
            // 
            // lblOpslaan
            // 
            this.lblOpslaan.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblOpslaan.AutoSize = true;
            this.lblOpslaan.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOpslaan.ForeColor = System.Drawing.Color.White;
            this.lblOpslaan.Location = new System.Drawing.Point(807, 507);
            this.lblOpslaan.Name = "lblOpslaan";
            this.lblOpslaan.Size = new System.Drawing.Size(66, 16);
            this.lblOpslaan.TabIndex = 66;
            this.lblOpslaan.Text = "Opslaan";
            // 
            // pnlExtra
            // 
            this.pnlExtra.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlExtra.BackColor = System.Drawing.Color.White;
            this.pnlExtra.Controls.Add(this.txtOmschrVrijeTekst09);
            this.pnlExtra.Controls.Add(this.lblKvknummer);
            this.pnlExtra.Controls.Add(this.txtOmschrVrijeTekst08);
            this.pnlExtra.Controls.Add(this.txtKvknummer);
            this.pnlExtra.Controls.Add(this.txtOmschrVrijeTekst07);
            this.pnlExtra.Controls.Add(this.lblBtwnummer);
            this.pnlExtra.Controls.Add(this.txtOmschrVrijeTekst05);
            this.pnlExtra.Controls.Add(this.txtBtwnummer);
            this.pnlExtra.Controls.Add(this.txtOmschrVrijeTekst06);
            this.pnlExtra.Controls.Add(this.lblAdministratienummer);
            this.pnlExtra.Controls.Add(this.txtOmschrVrijeTekst04);
            this.pnlExtra.Controls.Add(this.txtAdministratienummer);
            this.pnlExtra.Controls.Add(this.txtOmschrVrijeTekst03);
            this.pnlExtra.Controls.Add(this.txtVrijeTekst01);
            this.pnlExtra.Controls.Add(this.txtOmschrVrijeTekst02);
            this.pnlExtra.Controls.Add(this.txtOmschrVrijeTekst01);
            this.pnlExtra.Controls.Add(this.txtVrijeTekst09);
            this.pnlExtra.Controls.Add(this.txtVrijeTekst02);
            this.pnlExtra.Controls.Add(this.txtVrijeTekst08);
            this.pnlExtra.Controls.Add(this.txtVrijeTekst03);
            this.pnlExtra.Controls.Add(this.txtVrijeTekst07);
            this.pnlExtra.Controls.Add(this.txtVrijeTekst04);
            this.pnlExtra.Controls.Add(this.txtVrijeTekst06);
            this.pnlExtra.Controls.Add(this.txtVrijeTekst05);
            this.pnlExtra.Location = new System.Drawing.Point(0, 8);
            this.pnlExtra.Name = "pnlExtra";
            this.pnlExtra.Size = new System.Drawing.Size(909, 462);
            this.pnlExtra.TabIndex = 49;
            this.pnlExtra.Visible = false;
            // 
            // txtOmschrVrijeTekst09
            // 
            this.txtOmschrVrijeTekst09.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.txtOmschrVrijeTekst09.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtOmschrVrijeTekst09.Location = new System.Drawing.Point(21, 387);
            this.txtOmschrVrijeTekst09.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtOmschrVrijeTekst09.MaxLength = 50;
            this.txtOmschrVrijeTekst09.Name = "txtOmschrVrijeTekst09";
            this.txtOmschrVrijeTekst09.Size = new System.Drawing.Size(200, 22);
            this.txtOmschrVrijeTekst09.TabIndex = 19;
            // 
            // lblKvknummer
            // 
            this.lblKvknummer.AutoSize = true;
            this.lblKvknummer.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblKvknummer.Location = new System.Drawing.Point(21, 28);
            this.lblKvknummer.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblKvknummer.Name = "lblKvknummer";
            this.lblKvknummer.Size = new System.Drawing.Size(87, 14);
            this.lblKvknummer.TabIndex = 122;
            this.lblKvknummer.Text = "KVK Nummer";
            // 
            // txtOmschrVrijeTekst08
            // 
            this.txtOmschrVrijeTekst08.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.txtOmschrVrijeTekst08.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtOmschrVrijeTekst08.Location = new System.Drawing.Point(21, 354);
            this.txtOmschrVrijeTekst08.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtOmschrVrijeTekst08.MaxLength = 50;
            this.txtOmschrVrijeTekst08.Name = "txtOmschrVrijeTekst08";
            this.txtOmschrVrijeTekst08.Size = new System.Drawing.Size(200, 22);
            this.txtOmschrVrijeTekst08.TabIndex = 17;
            // 
            // txtOmschrVrijeTekst07
            // 
            this.txtOmschrVrijeTekst07.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.txtOmschrVrijeTekst07.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtOmschrVrijeTekst07.Location = new System.Drawing.Point(21, 321);
            this.txtOmschrVrijeTekst07.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtOmschrVrijeTekst07.MaxLength = 50;
            this.txtOmschrVrijeTekst07.Name = "txtOmschrVrijeTekst07";
            this.txtOmschrVrijeTekst07.Size = new System.Drawing.Size(200, 22);
            this.txtOmschrVrijeTekst07.TabIndex = 15;
            // 
            // lblBtwnummer
            // 
            this.lblBtwnummer.AutoSize = true;
            this.lblBtwnummer.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBtwnummer.Location = new System.Drawing.Point(21, 61);
            this.lblBtwnummer.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblBtwnummer.Name = "lblBtwnummer";
            this.lblBtwnummer.Size = new System.Drawing.Size(91, 14);
            this.lblBtwnummer.TabIndex = 123;
            this.lblBtwnummer.Text = "BTW Nummer";
            // 
            // txtOmschrVrijeTekst05
            // 
            this.txtOmschrVrijeTekst05.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.txtOmschrVrijeTekst05.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtOmschrVrijeTekst05.Location = new System.Drawing.Point(21, 255);
            this.txtOmschrVrijeTekst05.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtOmschrVrijeTekst05.MaxLength = 50;
            this.txtOmschrVrijeTekst05.Name = "txtOmschrVrijeTekst05";
            this.txtOmschrVrijeTekst05.Size = new System.Drawing.Size(200, 22);
            this.txtOmschrVrijeTekst05.TabIndex = 11;
            // 
            // txtBtwnummer
            // 
            this.txtBtwnummer.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtBtwnummer.Location = new System.Drawing.Point(248, 57);
            this.txtBtwnummer.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtBtwnummer.MaxLength = 100;
            this.txtBtwnummer.Name = "txtBtwnummer";
            this.txtBtwnummer.Size = new System.Drawing.Size(437, 22);
            this.txtBtwnummer.TabIndex = 1;
            // 
            // txtOmschrVrijeTekst06
            // 
            this.txtOmschrVrijeTekst06.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.txtOmschrVrijeTekst06.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtOmschrVrijeTekst06.Location = new System.Drawing.Point(21, 288);
            this.txtOmschrVrijeTekst06.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtOmschrVrijeTekst06.MaxLength = 50;
            this.txtOmschrVrijeTekst06.Name = "txtOmschrVrijeTekst06";
            this.txtOmschrVrijeTekst06.Size = new System.Drawing.Size(200, 22);
            this.txtOmschrVrijeTekst06.TabIndex = 13;
            // 
            // lblAdministratienummer
            // 
            this.lblAdministratienummer.AutoSize = true;
            this.lblAdministratienummer.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAdministratienummer.Location = new System.Drawing.Point(21, 94);
            this.lblAdministratienummer.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblAdministratienummer.Name = "lblAdministratienummer";
            this.lblAdministratienummer.Size = new System.Drawing.Size(140, 14);
            this.lblAdministratienummer.TabIndex = 125;
            this.lblAdministratienummer.Text = "Administratienummer";
            // 
            // txtOmschrVrijeTekst04
            // 
            this.txtOmschrVrijeTekst04.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.txtOmschrVrijeTekst04.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtOmschrVrijeTekst04.Location = new System.Drawing.Point(21, 222);
            this.txtOmschrVrijeTekst04.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtOmschrVrijeTekst04.MaxLength = 50;
            this.txtOmschrVrijeTekst04.Name = "txtOmschrVrijeTekst04";
            this.txtOmschrVrijeTekst04.Size = new System.Drawing.Size(200, 22);
            this.txtOmschrVrijeTekst04.TabIndex = 9;
            // 
            // txtAdministratienummer
            // 
            this.txtAdministratienummer.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtAdministratienummer.Location = new System.Drawing.Point(248, 90);
            this.txtAdministratienummer.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtAdministratienummer.MaxLength = 100;
            this.txtAdministratienummer.Name = "txtAdministratienummer";
            this.txtAdministratienummer.Size = new System.Drawing.Size(437, 22);
            this.txtAdministratienummer.TabIndex = 2;
            // 
            // txtOmschrVrijeTekst03
            // 
            this.txtOmschrVrijeTekst03.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.txtOmschrVrijeTekst03.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtOmschrVrijeTekst03.Location = new System.Drawing.Point(21, 188);
            this.txtOmschrVrijeTekst03.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtOmschrVrijeTekst03.MaxLength = 50;
            this.txtOmschrVrijeTekst03.Name = "txtOmschrVrijeTekst03";
            this.txtOmschrVrijeTekst03.Size = new System.Drawing.Size(200, 22);
            this.txtOmschrVrijeTekst03.TabIndex = 7;
            // 
            // txtVrijeTekst01
            // 
            this.txtVrijeTekst01.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtVrijeTekst01.Location = new System.Drawing.Point(248, 123);
            this.txtVrijeTekst01.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtVrijeTekst01.MaxLength = 100;
            this.txtVrijeTekst01.Name = "txtVrijeTekst01";
            this.txtVrijeTekst01.Size = new System.Drawing.Size(437, 22);
            this.txtVrijeTekst01.TabIndex = 4;
            // 
            // txtOmschrVrijeTekst02
            // 
            this.txtOmschrVrijeTekst02.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.txtOmschrVrijeTekst02.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtOmschrVrijeTekst02.Location = new System.Drawing.Point(21, 156);
            this.txtOmschrVrijeTekst02.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtOmschrVrijeTekst02.MaxLength = 50;
            this.txtOmschrVrijeTekst02.Name = "txtOmschrVrijeTekst02";
            this.txtOmschrVrijeTekst02.Size = new System.Drawing.Size(200, 22);
            this.txtOmschrVrijeTekst02.TabIndex = 5;
            // 
            // txtOmschrVrijeTekst01
            // 
            this.txtOmschrVrijeTekst01.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.txtOmschrVrijeTekst01.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtOmschrVrijeTekst01.Location = new System.Drawing.Point(21, 123);
            this.txtOmschrVrijeTekst01.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtOmschrVrijeTekst01.MaxLength = 50;
            this.txtOmschrVrijeTekst01.Name = "txtOmschrVrijeTekst01";
            this.txtOmschrVrijeTekst01.Size = new System.Drawing.Size(200, 22);
            this.txtOmschrVrijeTekst01.TabIndex = 3;
            // 
            // txtVrijeTekst09
            // 
            this.txtVrijeTekst09.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtVrijeTekst09.Location = new System.Drawing.Point(248, 387);
            this.txtVrijeTekst09.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtVrijeTekst09.MaxLength = 100;
            this.txtVrijeTekst09.Name = "txtVrijeTekst09";
            this.txtVrijeTekst09.Size = new System.Drawing.Size(437, 22);
            this.txtVrijeTekst09.TabIndex = 20;
            // 
            // txtVrijeTekst02
            // 
            this.txtVrijeTekst02.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtVrijeTekst02.Location = new System.Drawing.Point(248, 156);
            this.txtVrijeTekst02.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtVrijeTekst02.MaxLength = 100;
            this.txtVrijeTekst02.Name = "txtVrijeTekst02";
            this.txtVrijeTekst02.Size = new System.Drawing.Size(437, 22);
            this.txtVrijeTekst02.TabIndex = 6;
            // 
            // txtVrijeTekst08
            // 
            this.txtVrijeTekst08.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtVrijeTekst08.Location = new System.Drawing.Point(248, 354);
            this.txtVrijeTekst08.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtVrijeTekst08.MaxLength = 100;
            this.txtVrijeTekst08.Name = "txtVrijeTekst08";
            this.txtVrijeTekst08.Size = new System.Drawing.Size(437, 22);
            this.txtVrijeTekst08.TabIndex = 18;
            // 
            // txtVrijeTekst03
            // 
            this.txtVrijeTekst03.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtVrijeTekst03.Location = new System.Drawing.Point(248, 188);
            this.txtVrijeTekst03.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtVrijeTekst03.MaxLength = 100;
            this.txtVrijeTekst03.Name = "txtVrijeTekst03";
            this.txtVrijeTekst03.Size = new System.Drawing.Size(437, 22);
            this.txtVrijeTekst03.TabIndex = 8;
            // 
            // txtVrijeTekst07
            // 
            this.txtVrijeTekst07.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtVrijeTekst07.Location = new System.Drawing.Point(248, 321);
            this.txtVrijeTekst07.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtVrijeTekst07.MaxLength = 100;
            this.txtVrijeTekst07.Name = "txtVrijeTekst07";
            this.txtVrijeTekst07.Size = new System.Drawing.Size(437, 22);
            this.txtVrijeTekst07.TabIndex = 16;
            // 
            // txtVrijeTekst04
            // 
            this.txtVrijeTekst04.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtVrijeTekst04.Location = new System.Drawing.Point(248, 222);
            this.txtVrijeTekst04.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtVrijeTekst04.MaxLength = 100;
            this.txtVrijeTekst04.Name = "txtVrijeTekst04";
            this.txtVrijeTekst04.Size = new System.Drawing.Size(437, 22);
            this.txtVrijeTekst04.TabIndex = 10;
            // 
            // txtVrijeTekst06
            // 
            this.txtVrijeTekst06.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtVrijeTekst06.Location = new System.Drawing.Point(248, 288);
            this.txtVrijeTekst06.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtVrijeTekst06.MaxLength = 100;
            this.txtVrijeTekst06.Name = "txtVrijeTekst06";
            this.txtVrijeTekst06.Size = new System.Drawing.Size(437, 22);
            this.txtVrijeTekst06.TabIndex = 14;
            // 
            // txtVrijeTekst05
            // 
            this.txtVrijeTekst05.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtVrijeTekst05.Location = new System.Drawing.Point(248, 255);
            this.txtVrijeTekst05.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtVrijeTekst05.MaxLength = 100;
            this.txtVrijeTekst05.Name = "txtVrijeTekst05";
            this.txtVrijeTekst05.Size = new System.Drawing.Size(437, 22);
            this.txtVrijeTekst05.TabIndex = 0;
            // 
            // pnlSysteem
            // 
            this.pnlSysteem.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlSysteem.BackColor = System.Drawing.Color.White;
            this.pnlSysteem.Controls.Add(this.lblToonVoorbeeld4);
            this.pnlSysteem.Controls.Add(this.lblGebruikersrechten);
            this.pnlSysteem.Controls.Add(this.lblToonVoorbeeld3);
            this.pnlSysteem.Controls.Add(this.lblOpmaakRekeningnummer);
            this.pnlSysteem.Controls.Add(this.lblToonVoorbeeld2);
            this.pnlSysteem.Controls.Add(this.txtOpmaakRekeningnummer);
            this.pnlSysteem.Controls.Add(this.lblToonVoorbeeld1);
            this.pnlSysteem.Controls.Add(this.lblOpmaakRekeningomschrijving);
            this.pnlSysteem.Controls.Add(this.txtOpmaakRekeningomschrijving);
            this.pnlSysteem.Controls.Add(this.txtGebruikersrechten);
            this.pnlSysteem.Controls.Add(this.lblOpmaakKostenplaatscode);
            this.pnlSysteem.Controls.Add(this.txtOpmaakKostenplaatsomschrijving);
            this.pnlSysteem.Controls.Add(this.txtOpmaakKostenplaatscode);
            this.pnlSysteem.Controls.Add(this.lblOpmaakKostenplaatsomschrijving);
            this.pnlSysteem.Location = new System.Drawing.Point(0, 8);
            this.pnlSysteem.Name = "pnlSysteem";
            this.pnlSysteem.Size = new System.Drawing.Size(909, 462);
            this.pnlSysteem.TabIndex = 49;
            this.pnlSysteem.Visible = false;
            // 
            // lblToonVoorbeeld4
            // 
            this.lblToonVoorbeeld4.AutoSize = true;
            this.lblToonVoorbeeld4.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblToonVoorbeeld4.Location = new System.Drawing.Point(408, 159);
            this.lblToonVoorbeeld4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblToonVoorbeeld4.Name = "lblToonVoorbeeld4";
            this.lblToonVoorbeeld4.Size = new System.Drawing.Size(90, 14);
            this.lblToonVoorbeeld4.TabIndex = 141;
            this.lblToonVoorbeeld4.Text = "Kostenplaats";
            // 
            // lblGebruikersrechten
            // 
            this.lblGebruikersrechten.AutoSize = true;
            this.lblGebruikersrechten.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblGebruikersrechten.Location = new System.Drawing.Point(21, 29);
            this.lblGebruikersrechten.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblGebruikersrechten.Name = "lblGebruikersrechten";
            this.lblGebruikersrechten.Size = new System.Drawing.Size(123, 14);
            this.lblGebruikersrechten.TabIndex = 133;
            this.lblGebruikersrechten.Text = "Gebruikersrechten";
            // 
            // lblToonVoorbeeld3
            // 
            this.lblToonVoorbeeld3.AutoSize = true;
            this.lblToonVoorbeeld3.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblToonVoorbeeld3.Location = new System.Drawing.Point(408, 127);
            this.lblToonVoorbeeld3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblToonVoorbeeld3.Name = "lblToonVoorbeeld3";
            this.lblToonVoorbeeld3.Size = new System.Drawing.Size(39, 14);
            this.lblToonVoorbeeld3.TabIndex = 140;
            this.lblToonVoorbeeld3.Text = "100A";
            // 
            // lblOpmaakRekeningnummer
            // 
            this.lblOpmaakRekeningnummer.AutoSize = true;
            this.lblOpmaakRekeningnummer.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOpmaakRekeningnummer.Location = new System.Drawing.Point(21, 62);
            this.lblOpmaakRekeningnummer.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblOpmaakRekeningnummer.Name = "lblOpmaakRekeningnummer";
            this.lblOpmaakRekeningnummer.Size = new System.Drawing.Size(169, 14);
            this.lblOpmaakRekeningnummer.TabIndex = 126;
            this.lblOpmaakRekeningnummer.Text = "Opmaak rekeningnummer";
            // 
            // lblToonVoorbeeld2
            // 
            this.lblToonVoorbeeld2.AutoSize = true;
            this.lblToonVoorbeeld2.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblToonVoorbeeld2.Location = new System.Drawing.Point(408, 95);
            this.lblToonVoorbeeld2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblToonVoorbeeld2.Name = "lblToonVoorbeeld2";
            this.lblToonVoorbeeld2.Size = new System.Drawing.Size(65, 14);
            this.lblToonVoorbeeld2.TabIndex = 139;
            this.lblToonVoorbeeld2.Text = "Rekening";
            // 
            // lblToonVoorbeeld1
            // 
            this.lblToonVoorbeeld1.AutoSize = true;
            this.lblToonVoorbeeld1.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblToonVoorbeeld1.Location = new System.Drawing.Point(408, 61);
            this.lblToonVoorbeeld1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblToonVoorbeeld1.Name = "lblToonVoorbeeld1";
            this.lblToonVoorbeeld1.Size = new System.Drawing.Size(31, 14);
            this.lblToonVoorbeeld1.TabIndex = 138;
            this.lblToonVoorbeeld1.Text = "100";
            // 
            // lblOpmaakRekeningomschrijving
            // 
            this.lblOpmaakRekeningomschrijving.AutoSize = true;
            this.lblOpmaakRekeningomschrijving.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOpmaakRekeningomschrijving.Location = new System.Drawing.Point(21, 95);
            this.lblOpmaakRekeningomschrijving.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblOpmaakRekeningomschrijving.Name = "lblOpmaakRekeningomschrijving";
            this.lblOpmaakRekeningomschrijving.Size = new System.Drawing.Size(196, 14);
            this.lblOpmaakRekeningomschrijving.TabIndex = 127;
            this.lblOpmaakRekeningomschrijving.Text = "Opmaak rekeningomschrijving";
            // 
            // txtGebruikersrechten
            // 
            this.txtGebruikersrechten.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtGebruikersrechten.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtGebruikersrechten.Location = new System.Drawing.Point(248, 25);
            this.txtGebruikersrechten.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtGebruikersrechten.Name = "txtGebruikersrechten";
            this.txtGebruikersrechten.Size = new System.Drawing.Size(532, 22);
            this.txtGebruikersrechten.TabIndex = 0;
            // 
            // lblOpmaakKostenplaatscode
            // 
            this.lblOpmaakKostenplaatscode.AutoSize = true;
            this.lblOpmaakKostenplaatscode.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOpmaakKostenplaatscode.Location = new System.Drawing.Point(21, 127);
            this.lblOpmaakKostenplaatscode.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblOpmaakKostenplaatscode.Name = "lblOpmaakKostenplaatscode";
            this.lblOpmaakKostenplaatscode.Size = new System.Drawing.Size(175, 14);
            this.lblOpmaakKostenplaatscode.TabIndex = 130;
            this.lblOpmaakKostenplaatscode.Text = "Opmaak kostenplaatscode";
            // 
            // lblOpmaakKostenplaatsomschrijving
            // 
            this.lblOpmaakKostenplaatsomschrijving.AutoSize = true;
            this.lblOpmaakKostenplaatsomschrijving.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOpmaakKostenplaatsomschrijving.Location = new System.Drawing.Point(21, 160);
            this.lblOpmaakKostenplaatsomschrijving.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblOpmaakKostenplaatsomschrijving.Name = "lblOpmaakKostenplaatsomschrijving";
            this.lblOpmaakKostenplaatsomschrijving.Size = new System.Drawing.Size(223, 14);
            this.lblOpmaakKostenplaatsomschrijving.TabIndex = 131;
            this.lblOpmaakKostenplaatsomschrijving.Text = "Opmaak kostenplaatsomschrijving";
            // 
            // pnlKostenplaatsen
            // 
            this.pnlKostenplaatsen.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlKostenplaatsen.BackColor = System.Drawing.Color.White;
            this.pnlKostenplaatsen.Controls.Add(this.lblDataDirectoryKostenplaats);
            this.pnlKostenplaatsen.Controls.Add(this.txtKostenplaatscode);
            this.pnlKostenplaatsen.Controls.Add(this.txtDataDirectoryKostenplaats);
            this.pnlKostenplaatsen.Controls.Add(this.chkKostenplaatsadministratie);
            this.pnlKostenplaatsen.Controls.Add(this.txtKostenplaatsomschrijving);
            this.pnlKostenplaatsen.Controls.Add(this.lblKostenplaatsadministratie);
            this.pnlKostenplaatsen.Controls.Add(this.lblKostenplaatsomschrijving);
            this.pnlKostenplaatsen.Controls.Add(this.lblKostenplaatscode);
            this.pnlKostenplaatsen.Location = new System.Drawing.Point(0, 8);
            this.pnlKostenplaatsen.Name = "pnlKostenplaatsen";
            this.pnlKostenplaatsen.Size = new System.Drawing.Size(909, 462);
            this.pnlKostenplaatsen.TabIndex = 49;
            this.pnlKostenplaatsen.Visible = false;
            // 
            // lblDataDirectoryKostenplaats
            // 
            this.lblDataDirectoryKostenplaats.AutoSize = true;
            this.lblDataDirectoryKostenplaats.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDataDirectoryKostenplaats.Location = new System.Drawing.Point(21, 116);
            this.lblDataDirectoryKostenplaats.Name = "lblDataDirectoryKostenplaats";
            this.lblDataDirectoryKostenplaats.Size = new System.Drawing.Size(92, 14);
            this.lblDataDirectoryKostenplaats.TabIndex = 119;
            this.lblDataDirectoryKostenplaats.Text = "Datadirectory";
            // 
            // txtKostenplaatscode
            // 
            this.txtKostenplaatscode.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtKostenplaatscode.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtKostenplaatscode.Location = new System.Drawing.Point(249, 46);
            this.txtKostenplaatscode.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtKostenplaatscode.MaxLength = 100;
            this.txtKostenplaatscode.Name = "txtKostenplaatscode";
            this.txtKostenplaatscode.ReadOnly = true;
            this.txtKostenplaatscode.Size = new System.Drawing.Size(648, 22);
            this.txtKostenplaatscode.TabIndex = 1;
            // 
            // txtDataDirectoryKostenplaats
            // 
            this.txtDataDirectoryKostenplaats.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDataDirectoryKostenplaats.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDataDirectoryKostenplaats.Location = new System.Drawing.Point(249, 112);
            this.txtDataDirectoryKostenplaats.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtDataDirectoryKostenplaats.Name = "txtDataDirectoryKostenplaats";
            this.txtDataDirectoryKostenplaats.ReadOnly = true;
            this.txtDataDirectoryKostenplaats.Size = new System.Drawing.Size(648, 22);
            this.txtDataDirectoryKostenplaats.TabIndex = 3;
            // 
            // chkKostenplaatsadministratie
            // 
            this.chkKostenplaatsadministratie.AutoSize = true;
            this.chkKostenplaatsadministratie.Location = new System.Drawing.Point(249, 17);
            this.chkKostenplaatsadministratie.Name = "chkKostenplaatsadministratie";
            this.chkKostenplaatsadministratie.Size = new System.Drawing.Size(15, 14);
            this.chkKostenplaatsadministratie.TabIndex = 0;
            this.chkKostenplaatsadministratie.UseVisualStyleBackColor = true;
            // 
            // txtKostenplaatsomschrijving
            // 
            this.txtKostenplaatsomschrijving.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtKostenplaatsomschrijving.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtKostenplaatsomschrijving.Location = new System.Drawing.Point(249, 79);
            this.txtKostenplaatsomschrijving.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtKostenplaatsomschrijving.MaxLength = 100;
            this.txtKostenplaatsomschrijving.Name = "txtKostenplaatsomschrijving";
            this.txtKostenplaatsomschrijving.Size = new System.Drawing.Size(648, 22);
            this.txtKostenplaatsomschrijving.TabIndex = 2;
            // 
            // lblKostenplaatsadministratie
            // 
            this.lblKostenplaatsadministratie.AutoSize = true;
            this.lblKostenplaatsadministratie.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblKostenplaatsadministratie.Location = new System.Drawing.Point(21, 17);
            this.lblKostenplaatsadministratie.Name = "lblKostenplaatsadministratie";
            this.lblKostenplaatsadministratie.Size = new System.Drawing.Size(172, 14);
            this.lblKostenplaatsadministratie.TabIndex = 113;
            this.lblKostenplaatsadministratie.Text = "Kostenplaatsadministratie";
            // 
            // lblKostenplaatsomschrijving
            // 
            this.lblKostenplaatsomschrijving.AutoSize = true;
            this.lblKostenplaatsomschrijving.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblKostenplaatsomschrijving.Location = new System.Drawing.Point(21, 83);
            this.lblKostenplaatsomschrijving.Name = "lblKostenplaatsomschrijving";
            this.lblKostenplaatsomschrijving.Size = new System.Drawing.Size(168, 14);
            this.lblKostenplaatsomschrijving.TabIndex = 116;
            this.lblKostenplaatsomschrijving.Text = "Kostenplaatsomschrijving";
            // 
            // lblKostenplaatscode
            // 
            this.lblKostenplaatscode.AutoSize = true;
            this.lblKostenplaatscode.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblKostenplaatscode.Location = new System.Drawing.Point(21, 50);
            this.lblKostenplaatscode.Name = "lblKostenplaatscode";
            this.lblKostenplaatscode.Size = new System.Drawing.Size(120, 14);
            this.lblKostenplaatscode.TabIndex = 114;
            this.lblKostenplaatscode.Text = "Kostenplaatscode";
            // 
            // pctbOpslaan
            // 
            this.pctbOpslaan.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.pctbOpslaan.Location = new System.Drawing.Point(781, 503);
            this.pctbOpslaan.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.pctbOpslaan.Name = "pctbOpslaan";
            this.pctbOpslaan.Size = new System.Drawing.Size(115, 25);
            this.pctbOpslaan.TabIndex = 65;
            this.pctbOpslaan.TabStop = false;
            this.pctbOpslaan.Click += new System.EventHandler(this.Opslaan_Click);
            // 
            // FrmToevoegenWijzigenKlantrelatie
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.CausesValidation = false;
            this.ClientSize = new System.Drawing.Size(936, 611);
            this.Controls.Add(this.picSelectie);
            this.Controls.Add(this.pnlKader);
            this.Controls.Add(this.tabPeriodes);
            this.Controls.Add(this.tabKostenplaatsen);
            this.Controls.Add(this.tabSysteem);
            this.Controls.Add(this.tabExtra);
            this.Controls.Add(this.tabKlantgegevens);
            this.Controls.Add(this.lblTitelKolom4);
            this.Controls.Add(this.lblTitelKolom3);
            this.Controls.Add(this.lblTitelKolom2);
            this.Controls.Add(this.lblTitelKolom1);
            this.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.Name = "FrmToevoegenWijzigenKlantrelatie";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Toevoegen\\Wijzigen Klantrelatie";
            this.tabKlantgegevens.ResumeLayout(false);
            this.tabKlantgegevens.PerformLayout();
            this.tabExtra.ResumeLayout(false);
            this.tabExtra.PerformLayout();
            this.tabSysteem.ResumeLayout(false);
            this.tabSysteem.PerformLayout();
            this.tabKostenplaatsen.ResumeLayout(false);
            this.tabKostenplaatsen.PerformLayout();
            this.tabPeriodes.ResumeLayout(false);
            this.tabPeriodes.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picSelectie)).EndInit();
            this.pnlKader.ResumeLayout(false);
            this.pnlKader.PerformLayout();
            this.pnlKlantgegevens.ResumeLayout(false);
            this.pnlKlantgegevens.PerformLayout();
            this.pnlPeriodes.ResumeLayout(false);
            this.pnlPeriodes.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdvwPeriodetabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctbAnnuleren)).EndInit();
            this.pnlExtra.ResumeLayout(false);
            this.pnlExtra.PerformLayout();
            this.pnlSysteem.ResumeLayout(false);
            this.pnlSysteem.PerformLayout();
            this.pnlKostenplaatsen.ResumeLayout(false);
            this.pnlKostenplaatsen.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctbOpslaan)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #region private
        /// <summary>
        /// Holds one rule per validated control; Instellen_SBR swaps the KVK rule in and out.
        /// </summary>
        private ValidationProvider validationProvider;
        /// <summary>
        /// Container the validation provider was created with; disposed in Dispose.
        /// </summary>
        private IContainer components;
        /// <summary>
        /// Button captions; the picture boxes next to them take the clicks.
        /// </summary>
        private Label lblAnnuleren;
        private PictureBox pctbAnnuleren;
        private Label lblOpslaan;
        private PictureBox pctbOpslaan;
        /// <summary>
        /// First of the nine description and value pairs; list index n maps to the boxes numbered n
        /// + 1.
        /// </summary>
        private TextBox txtOmschrVrijeTekst01;
        private TextBox txtVrijeTekst01;
        private TextBox txtAdministratienummer;
        private Label lblAdministratienummer;
        private TextBox txtBtwnummer;
        private Label lblBtwnummer;
        private TextBox txtKvknummer;
        private Label lblKvknummer;
        private TextBox txtVrijeTekst07;
        private TextBox txtVrijeTekst06;
        private TextBox txtVrijeTekst05;
        private TextBox txtVrijeTekst04;
        private TextBox txtVrijeTekst03;
        private TextBox txtVrijeTekst02;
        private TextBox txtOmschrVrijeTekst09;
        private TextBox txtOmschrVrijeTekst08;
        private TextBox txtOmschrVrijeTekst07;
        private TextBox txtOmschrVrijeTekst05;
        private TextBox txtOmschrVrijeTekst06;
        private TextBox txtOmschrVrijeTekst04;
        private TextBox txtOmschrVrijeTekst03;
        private TextBox txtOmschrVrijeTekst02;
        private TextBox txtVrijeTekst09;
        private TextBox txtVrijeTekst08;
        private Label lblKostenplaatscode;
        private Label lblKostenplaatsadministratie;
        private CheckBox chkKostenplaatsadministratie;
        private TextBox txtKostenplaatscode;
        private TextBox txtKostenplaatsomschrijving;
        private Label lblKostenplaatsomschrijving;
        private Label lblDataDirectoryKostenplaats;
        private TextBox txtDataDirectoryKostenplaats;
        private TextBox txtOpmaakKostenplaatsomschrijving;
        private Label lblOpmaakKostenplaatsomschrijving;
        private TextBox txtOpmaakKostenplaatscode;
        private Label lblOpmaakKostenplaatscode;
        private TextBox txtOpmaakRekeningomschrijving;
        private Label lblOpmaakRekeningomschrijving;
        private TextBox txtOpmaakRekeningnummer;
        private Label lblOpmaakRekeningnummer;
        private Label lblGebruikersrechten;
        private TextBox txtGebruikersrechten;
        private Label lblToonVoorbeeld4;
        private Label lblToonVoorbeeld3;
        private Label lblToonVoorbeeld2;
        private Label lblToonVoorbeeld1;
        /// <summary>
        /// Bound to periodedata; its first four columns get their titles, alignment and widths in
        /// InitialiseerScherm.
        /// </summary>
        private DataGridView grdvwPeriodetabel;
        /// <summary>
        /// Hidden labels that only carry the translated titles for the grid's four columns.
        /// </summary>
        private Label lblTitelKolom1;
        private Label lblTitelKolom2;
        private Label lblTitelKolom3;
        private Label lblTitelKolom4;
        private Label lblPeriodes;
        /// <summary>
        /// Content panels, shown one at a time by SelecteerTabblad.
        /// </summary>
        private Panel pnlExtra;
        private Panel pnlSysteem;
        private Panel pnlKostenplaatsen;
        private Panel pnlPeriodes;
        /// <summary>
        /// Tab headers, 142 px apart; VerwijderTab hides them and shifts the ones to their right.
        /// </summary>
        private Panel tabKlantgegevens;
        private Panel tabExtra;
        private Panel tabSysteem;
        private Panel tabKostenplaatsen;
        private Panel tabPeriodes;
        /// <summary>
        /// Marker under the active tab, 20 px wide, placed by SelecteerTabblad.
        /// </summary>
        private PictureBox picSelectie;
        /// <summary>
        /// Header labels; SelecteerTabblad colours the active one.
        /// </summary>
        private Label ttxKlantgegevens;
        private Label ttxExtra;
        private Label ttxSysteem;
        private Label ttxKostenplaatsen;
        private Label ttxPeriodes;
        /// <summary>
        /// Refilled for each country by cmbLand_SelectedIndexChanged.
        /// </summary>
        private ComboBox cmbMunteenheid;
        private Label lblMunteenheid;
        private Label lblOndergrensRapportage;
        private ComboBox cmbOndernemingsvorm;
        private Label lblOndernemingsvorm;
        private ComboBox cmbLand;
        private Label lblAantalPeriodes;
        /// <summary>
        /// Years from 1950 to the current year as culture-formatted text; parsed back to an int on
        /// save.
        /// </summary>
        private ComboBox cmbOndergrensRegistratiePeriode;
        /// <summary>
        /// Holds VertaalbaarKeyValueComb items keyed by period count.
        /// </summary>
        private ComboBox cmbAantalPeriodes;
        private Label lblLand;
        private TextBox txtProvincie;
        /// <summary>
        /// Twelve month names; the selected index is stored as StartPeriode.
        /// </summary>
        private ComboBox cmbStartBoekjaar;
        private Label lblProvincie;
        private TextBox txtPostcode;
        private Label lblVerplichtVeld;
        /// <summary>
        /// Address text; each line break is stored as "~".
        /// </summary>
        private TextBox txtAdres;
        /// <summary>
        /// Read-only; shows the client data path set in Voorvullen.
        /// </summary>
        private TextBox txtDataDirectory;
        /// <summary>
        /// Feeds Handelsnaam on a first save and Handelsnaam_Rapportage on every save.
        /// </summary>
        private TextBox txtBedrijfsnaamRapp;
        private Label lblGetallenAfrondenKort;
        private CheckBox chkGetallenAfronden;
        private TextBox txtWoonplaats;
        /// <summary>
        /// Start date of period 1 for the calendar year on screen; shown only above 12 periods with
        /// a type other than PERIODETABEL.
        /// </summary>
        private DateTimePicker dtpStartPeriode1;
        private Label lblAdres;
        private Label lblStartPeriode1;
        private Label lblWoonplaats;
        private Label lblKalendertype;
        private Label lblPostcode;
        /// <summary>
        /// Bound to kalendertypes, with Code as its value.
        /// </summary>
        private ComboBox cmbKalendertype;
        private Label lblKalenderjaar;
        /// <summary>
        /// Years from 2000 to next year; a change stores the old year's values and shows the new
        /// one's.
        /// </summary>
        private ComboBox cmbKalenderjaar;
        private Label lblStartBoekjaar;
        private Label lblSBRKort;
        private Label lblHandelsnaam;
        /// <summary>
        /// Switches the KVK rule through chkSBR_CheckedChanged.
        /// </summary>
        private CheckBox chkSBR;
        private Panel pnlKlantgegevens;
        /// <summary>
        /// Frame around the content panels; its BorderEvent selects the first tab.
        /// </summary>
        private CustomPanel pnlKader;
        /// <summary>
        /// Asterisk labels that only mark required fields.
        /// </summary>
        private Label lblStartBoekjaarVerplicht;
        private Label lblOndergrensRapportageVerplicht;
        private Label lblMunteenheidVerplicht;
        private Label lblAantalPeriodesVerplicht;
        private Label lblLandVerplicht;
        private Label lblOndernemingsvormVerplicht;
        private Label lblHandelsnaamVerplicht;
        private CheckBox chkDataVerversen;
        private Label lblDataVerversen;
        private CheckBox chkDashboardVerversen;
        private Label lblDashboardVerversen;
        private Label lblDataVerversenPeriodes;
        /// <summary>
        /// Its text is stored as typed in DataVerversenPeriodes.
        /// </summary>
        private TextBox txtDataVerversenPeriodes;
        #endregion
    }
}
