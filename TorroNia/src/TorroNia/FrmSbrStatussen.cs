/*
 * Shows the filing state of SBR messages per client relation or consolidation, per data map, for
 * one reporting year, and lets the user move selected messages one step further. The message grid
 * is rebuilt from files on disk and stored message data whenever the single/consolidated choice or
 * the year changes, and in the constructor. Entering a grid row fills the detail area below,
 * either from a parsed log report or from a stored error text. The refresh button walks the
 * selected rows and generates, deposits or queries the status of each message depending on its
 * Status column, writing the results back into the bound table.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Noogen.Validation;
using ValbeVel;
using MelveVik;
using BelvaRix;
using ZenriMex;

namespace TorroNia
{
    public partial class FrmSBRStatussen : Form
    {
        /// <summary>
        /// Together with LogRapportFoutOmschrijving this code marks a row whose error text is the
        /// content of a log file rather than a recorded message status; VulBerichtStatus only
        /// parses the text as a log report when both values match.
        /// </summary>
        const string LogRapportFoutCode = "FOUT";
        const string LogRapportFoutOmschrijving = "Foutenrapport";
        /// <summary>
        /// Grid index of the row last entered in the message grid; it starts at 0 and is read by
        /// VulBerichtStatus and by the refresh loop.
        /// </summary>
        int laatstgeselecteerderij;

        /// <summary>
        /// The member names are written into the Status column with ToString and later compared
        /// back as text, so renaming a member changes which rows the refresh button acts on.
        /// </summary>
        private enum BerichtCode
        {
            Ingevoerd,
            Gegenereerd,
            Gedeponeerd
        }

        /// <summary>
        /// Bound table behind the message grid; it is replaced on every rebuild, and its hidden
        /// columns Id, FoutOmschrijving and WerkTaxonomieCode carry data for the refresh and detail
        /// code.
        /// </summary>
        private DataTable berichten;
        private List<Klantrelatie> klantrelaties;
        private List<Consolidatie> consolidaties;
        /// <summary>
        /// Holds the last parsed log report so it stays the data source of the log grid.
        /// </summary>
        private DataTable dtlograpport;

        public string NaamFormulier => GetType().Name;

        /// <summary>
        /// Builds a new object on every read, so the Intermediair checkbox is taken as it is at the
        /// moment of the SBR call; the e-mail field is left empty.
        /// </summary>
        public SBRInloggegevens SBRInloggegevens => new SBRInloggegevens
        {
            SBREMail = ConfigMgr.SBREMail,
            SBRWachtwoord = ConfigMgr.SBRWachtwoord,
            SBRIntermediair = chkIntermediair.Checked,
            EMail = "",
            SBRKVKNummer = ConfigMgr.SBRKVKNummer
        };

        /// <summary>
        /// Copies a hidden label's text into a grid column header and makes the header bold,
        /// deriving the font from the form's font.
        /// </summary>
        private void ZetKolomHeader(Label headerTekst, DataGridViewColumn gridKolom)
        {
            gridKolom.HeaderText = headerTekst.Text;
            gridKolom.HeaderCell.Style.Font = new System.Drawing.Font(Font, System.Drawing.FontStyle.Bold);
        }

        /// <summary>
        /// Must run after the grid is bound, because the named columns only exist once the
        /// DataTable has been attached as data source.
        /// </summary>
        private void ZetKolomHeaders()
        {
            ZetKolomHeader(lblTitelKolom1, grdvwBerichten.Columns["Naam"]);
            ZetKolomHeader(lblTitelKolom2, grdvwBerichten.Columns["Datamap"]);
            ZetKolomHeader(lblTitelKolom3, grdvwBerichten.Columns["Status"]);
            ZetKolomHeader(lblTitelKolom4, grdvwBerichten.Columns["Datum"]);
            ZetKolomHeader(lblTitelKolom5, grdvwBerichten.Columns["Code"]);
            ZetKolomHeader(lblTitelKolom6, grdvwBerichten.Columns["Omschrijving"]);
        }

        /// <summary>
        /// Only the two visible log columns get captions; the other log columns are hidden in
        /// VulBerichtStatus.
        /// </summary>
        private void ZetKolomHeadersLogRapport()
        {
            ZetKolomHeader(lblLogRapportBody, grdvwLogRapport.Columns["Body"]);
            ZetKolomHeader(lblLogRapportId, grdvwLogRapport.Columns["ElementId"]);
        }

        /// <summary>
        /// The dictionary is returned empty and is passed as is to ZetTeksten in the constructor.
        /// </summary>
        private Dictionary<Label, Control> KoppelLabelsAanControls()
        {
            var result = new Dictionary<Label, Control>();

            return result;
        }


        /// <summary>
        /// Clears both detail text boxes and hides the log report area first, so details of the
        /// previous selection do not remain after a rebuild; BijwerkenBerichten may turn the log
        /// area back on.
        /// </summary>
        private void VulBerichtenGrid()
        {
            txtFoutmelding.Text = "";
            txtLogRapportFoutmelding.Text = "";
            scLogRapport.Visible = false;
            // The column order here must match the value order of the Rows.Add calls in
            // BijwerkenBerichten, which fill columns by position.
            berichten = new DataTable();
            berichten.Columns.Add("Id");
            berichten.Columns.Add("Naam");
            berichten.Columns.Add("Datamap");
            berichten.Columns.Add("Status");
            berichten.Columns.Add("Datum");
            berichten.Columns.Add("Code");
            berichten.Columns.Add("Omschrijving");
            berichten.Columns.Add("FoutOmschrijving");
            berichten.Columns.Add("WerkTaxonomieCode");

            bool enkelvoudig = rdbEnkelvoudig.Checked;
            string rapportagejaar = cmbRapporteJaar.Text;
            // Single mode adds rows for each client relation, consolidated mode for each
            // consolidation; the other argument is passed as null, which is how BijwerkenBerichten
            // tells the two apart.
            if (enkelvoudig)
                foreach (var kr in klantrelaties)
                    BijwerkenBerichten(kr, null, rapportagejaar);
            else
                foreach (var conso in consolidaties)
                    BijwerkenBerichten(null, conso, rapportagejaar);

            grdvwBerichten.DataSource = berichten;
            // Id, FoutOmschrijving and WerkTaxonomieCode stay in the table but are hidden; fill
            // weights 25, 15, 15, 10, 10 and 25 add up to 100 and share the grid width.
            grdvwBerichten.Columns["Id"].Visible = false;
            grdvwBerichten.Columns["Naam"].FillWeight = 25;
            grdvwBerichten.Columns["Naam"].ReadOnly = true;
            grdvwBerichten.Columns["Datamap"].FillWeight = 15;
            grdvwBerichten.Columns["Datamap"].ReadOnly = true;
            grdvwBerichten.Columns["Status"].FillWeight = 15;
            grdvwBerichten.Columns["Status"].ReadOnly = true;
            grdvwBerichten.Columns["Datum"].FillWeight = 10;
            grdvwBerichten.Columns["Datum"].ReadOnly = true;
            grdvwBerichten.Columns["Code"].FillWeight = 10;
            grdvwBerichten.Columns["Code"].ReadOnly = true;
            grdvwBerichten.Columns["Omschrijving"].FillWeight = 25;
            grdvwBerichten.Columns["Omschrijving"].ReadOnly = true;
            grdvwBerichten.Columns["FoutOmschrijving"].Visible = false;
            grdvwBerichten.Columns["WerkTaxonomieCode"].Visible = false;

            ZetKolomHeaders();
        }

        /// <summary>
        /// Adds at most one grid row per data map for one client relation or consolidation. The
        /// stage is decided by later checks overriding earlier ones: a Databridge file gives
        /// Ingevoerd, a message file gives Gegenereerd, and a deposit date gives Gedeponeerd, so
        /// the furthest stage found wins.
        /// </summary>
        private void BijwerkenBerichten(Klantrelatie klantrelatie, Consolidatie consolidatie, string rapportagejaar)
        {
            var enkelvoudig = true;
            if (consolidatie != null)
                enkelvoudig = false;
            // Each distinct data map of the work taxonomies is visited once, in sorted order.
            foreach (var datamap in SBR_Routines.Opvragen_WerkTaxonomies().Select(x => x.DataMap).Distinct().OrderBy(x => x))
            {
                string berichtcode = "";
                string statusdatum = "";
                string statuscode = "";
                string statusomschrijving = "";
                string foutomschrijving = "";
                string taxonomiecode = "";

                // A row is only produced when message data exists, its work taxonomy code is
                // found, and that taxonomy belongs to the data map being visited.
                var berichtgegevens = SBR_Routines.Opvragen_Berichtgegevens(enkelvoudig, klantrelatie, consolidatie, datamap, rapportagejaar);
                if (berichtgegevens != null)
                {
                    var wt = SBR_Routines.Opvragen_WerkTaxonomies().FirstOrDefault(x => x.Code == berichtgegevens.WerkTaxonomieCode);
                    if (wt != null)
                    {
                        taxonomiecode = wt.Code;
                        if (wt.DataMap == datamap)
                        {
                            string sbrbestand = SBR_Routines.VolledigPadSBRBestand(enkelvoudig, klantrelatie, consolidatie, SBRType.Databridge, rapportagejaar, datamap);
                            if (File.Exists(sbrbestand))
                            {
                                berichtcode = BerichtCode.Ingevoerd.ToString();
                                statusdatum = File.GetLastWriteTime(sbrbestand).ToString("yyyy-MM-dd");
                                string sbrfoutbestand = SBR_Routines.VolledigPadSBRBestand(enkelvoudig, klantrelatie, consolidatie, SBRType.LogRapport, rapportagejaar, datamap);
                                string sbrfoutbestandContent = "";
                                if (File.Exists(sbrfoutbestand))
                                    sbrfoutbestandContent = File.ReadAllText(sbrfoutbestand);
                                // Any log file containing the text Error marks the row with the
                                // log report code and keeps the whole file content as error text;
                                // it also makes the log area visible for the whole grid.
                                if (sbrfoutbestandContent.Contains("Error"))
                                {
                                    scLogRapport.Visible = true;
                                    statuscode = LogRapportFoutCode;
                                    statusomschrijving = LogRapportFoutOmschrijving;
                                    foutomschrijving = sbrfoutbestandContent;
                                }
                            }
                            // The message file check repeats the log file check, so a log error
                            // still shows when the message has already been generated.
                            string xbrlbestand = SBR_Routines.VolledigPadSBRBestand(enkelvoudig, klantrelatie, consolidatie, SBRType.Bericht, rapportagejaar, datamap);
                            if (File.Exists(xbrlbestand))
                            {
                                berichtcode = BerichtCode.Gegenereerd.ToString();
                                statusdatum = File.GetLastWriteTime(xbrlbestand).ToString("yyyy-MM-dd");
                                string sbrfoutbestand = SBR_Routines.VolledigPadSBRBestand(enkelvoudig, klantrelatie, consolidatie, SBRType.LogRapport, rapportagejaar, datamap);
                                string sbrfoutbestandContent = "";
                                if (File.Exists(sbrfoutbestand))
                                    sbrfoutbestandContent = File.ReadAllText(sbrfoutbestand);
                                if (sbrfoutbestandContent.Contains("Error"))
                                {
                                    scLogRapport.Visible = true;
                                    statuscode = LogRapportFoutCode;
                                    statusomschrijving = LogRapportFoutOmschrijving;
                                    foutomschrijving = sbrfoutbestandContent;
                                }
                            }
                            // A deposit date moves the row to Gedeponeerd with that date, whatever
                            // files were found.
                            if (berichtgegevens.Aanleverdatum.HasValue)
                            {
                                berichtcode = BerichtCode.Gedeponeerd.ToString();
                                statusdatum = (berichtgegevens.Aanleverdatum ?? DateTime.Now).ToString("yyyy-MM-dd");
                                // The last recorded message status replaces date, code,
                                // description and error text, including any log error set above.
                                if (berichtgegevens.BerichtStatussen.Count > 0)
                                {
                                    // status van het bericht (deze wordt alleen bijgehouden bij deponeren,  melden, vaststellen en goedkeuren)
                                    var bs = berichtgegevens.BerichtStatussen.Last();
                                    statusdatum = bs.StatusDatum.ToString("yyyy-MM-dd");
                                    statuscode = bs.StatusCode;
                                    statusomschrijving = bs.StatusOmschrijving;
                                    foutomschrijving = bs.FoutOmschrijving;
                                }
                            }
                            // Without a stage nothing is added; for a consolidation the name is
                            // used as both Id and Naam, and the refresh code looks the
                            // consolidation up by that name.
                            if (!string.IsNullOrEmpty(berichtcode))
                            {
                                if (enkelvoudig)
                                    berichten.Rows.Add(klantrelatie.Id, klantrelatie.Handelsnaam_Rapportage, datamap, berichtcode, statusdatum, statuscode, statusomschrijving, foutomschrijving, taxonomiecode);
                                else
                                    berichten.Rows.Add(consolidatie.ConsolidatieNaam, consolidatie.ConsolidatieNaam, datamap, berichtcode, statusdatum, statuscode, statusomschrijving, foutomschrijving, taxonomiecode);
                            }
                        }
                    }
                }
            }
        }

        public bool ControleScherm()
        {
            var result = true;
            return result;
        }

        public FrmSBRStatussen()
        {
            InitializeComponent();
            // voorkomt flikkeren
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.DoubleBuffer, true);
            SetStyle(ControlStyles.ResizeRedraw, true);
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);

            var labelPicturebox = new Dictionary<Label, PictureBox>();
            labelPicturebox.Add(lblVerversen, pctbVerversen);

            PCSchermLayout.SchermInitialisatie(this, labelPicturebox, true);
            // --- de knoppen en labels op het scherm opmaak geven
            PCSchermLayout.ToonPlaatjeInPicturebox(GetType().Assembly, pctbVerversen, Plaatjes.verversen.ToString(), false, PCSchermLayout.GEEN_SCHALINGWAARDE);
            PCSchermLayout.TekenVelden(this);

            // Only client relations that are not deleted, have no consolidation ID and have the
            // Sbr flag are listed, sorted by reporting trade name; consolidations only need to be
            // not deleted.
            klantrelaties = DataUtilities.Klantrelatielijst.Where(x => !x.Verwijderd && string.IsNullOrEmpty(x.Consolidatie_ID) && x.Sbr).OrderBy(x => x.Handelsnaam_Rapportage).ToList();
            consolidaties = DataUtilities.Consolidatielijst.Where(x => !x.Verwijderd).OrderBy(x => x.ConsolidatieNaam).ToList();

            PCSchermLayout.ZetTeksten(this, validationProvider, KoppelLabelsAanControls());

            // The years run from the current year down to the first year after 2010, newest first,
            // and the previous year is preselected.
            for (var jaar = DateTime.Now.Year; jaar > 2010; jaar--)
                cmbRapporteJaar.Items.Add(jaar);
            cmbRapporteJaar.SelectedItem = DateTime.Now.Year - 1;
            // Checking the radio button fires its CheckedChanged handler and builds the grid, so
            // the lists and the year must be filled before this line.
            rdbEnkelvoudig.Checked = true;
            chkIntermediair.Checked = true;
        }

        /// <summary>
        /// Switching to Geconsolideerd unchecks this button, so this one handler rebuilds the grid
        /// for both radio buttons.
        /// </summary>
        private void rdbEnkelvoudig_CheckedChanged(object sender, EventArgs e)
        {
            VulBerichtenGrid();
        }

        private void cmbRapporteJaar_SelectedIndexChanged(object sender, EventArgs e)
        {
            VulBerichtenGrid();
        }

        /// <summary>
        /// Fires only when the user commits a choice, not when the year is set in the constructor.
        /// </summary>
        private void cmbRapporteJaar_SelectionChangeCommitted(object sender, EventArgs e)
        {
            VulBerichtenGrid();
        }

        /// <summary>
        /// Acts on the selected rows only, one stage per click, with a progress window in between.
        /// For example a row in Ingevoerd is generated and moves to Gegenereerd; a row in
        /// Gegenereerd is deposited and its status is queried in the same pass.
        /// </summary>
        private void pctbVerversen_Click(object sender, EventArgs e)
        {
            bool enkelvoudig = rdbEnkelvoudig.Checked;
            string rapportagejaar = cmbRapporteJaar.Text;

            FrmProgress frmProgress = new FrmProgress();
            frmProgress.Initialiseer(this, "Verversen", false, false, false);
            // Counts are doubles so the division gives a fraction: with 4 selected rows the
            // progress reads 0.25, 0.5, 0.75 and 1.
            double aantal = grdvwBerichten.SelectedRows.Count;
            double i = 0;

            foreach (DataGridViewRow row in grdvwBerichten.SelectedRows)
            {
                i = i + 1;
                double pct = i / aantal;
                frmProgress.ToonProgressie(pct, "", "Verversen");

                string id = row.Cells["Id"].Value.ToString();
                string datamap = row.Cells["Datamap"].Value.ToString();
                string status = row.Cells["Status"].Value.ToString();
                // Rows without a stage are skipped; otherwise the Id is matched against client
                // relation Id or consolidation name depending on the current mode.
                if (!string.IsNullOrEmpty(status))
                {
                    Klantrelatie kr = null;
                    Consolidatie conso = null;
                    if (enkelvoudig) kr = klantrelaties.FirstOrDefault(x => x.Id == id);
                    else conso = consolidaties.FirstOrDefault(x => x.ConsolidatieNaam == id);
                    if ((kr != null || conso != null))
                    {
                        // Changes to this DataRow go straight into the bound table, so Code and
                        // Omschrijving update in the grid.
                        var datarow = ((DataRowView)row.DataBoundItem).Row;

                        var berichtgegevens = SBR_Routines.Opvragen_Berichtgegevens(enkelvoudig, kr, conso, datamap, rapportagejaar);
                        var wt = SBR_Routines.Opvragen_WerkTaxonomies().FirstOrDefault(x => x.Code == berichtgegevens.WerkTaxonomieCode);

                        if (wt != null)
                        {
                            SBR_Routines.Opvragen_Taxonomie(wt, false, true);
                            // de routines lezen datamap en berichtgegevens van deze rij uit de geladen taxonomie
                            SBR_Routines.Taxonomie.Datamap = datamap;
                            SBR_Routines.Taxonomie.Berichtgegevens = berichtgegevens;
                            SBR_Routines.Opvragen_Gegevens(enkelvoudig, kr, conso, rapportagejaar);

                            // The Status cell moves on even when the call returns an error; the
                            // first array element holds an error key that is translated and shown
                            // in Omschrijving with the log report code.
                            if (status == BerichtCode.Ingevoerd.ToString())
                            {
                                var zipfresult = SBR_Routines.GenererenBericht(enkelvoudig, kr, conso, rapportagejaar, SBRInloggegevens);
                                if (!string.IsNullOrEmpty(zipfresult[0]))
                                {
                                    datarow["Code"] = LogRapportFoutCode;
                                    datarow["Omschrijving"] = Taalmodule.GetInstance().Foutmelding("SBR", zipfresult[0]);
                                }

                                row.Cells["Status"].Value = BerichtCode.Gegenereerd.ToString();
                            }
                            else if (status == BerichtCode.Gegenereerd.ToString())
                            {
                                var dr = SBR_Routines.DeponerenBericht(enkelvoudig, kr, conso, rapportagejaar, SBRInloggegevens);
                                if (!string.IsNullOrEmpty(dr[0]))
                                {
                                    datarow["Code"] = LogRapportFoutCode;
                                    datarow["Omschrijving"] = Taalmodule.GetInstance().Foutmelding("SBR", dr[0]);
                                }

                                // Updating the local status lets the status query below run in the
                                // same pass right after depositing.
                                status = BerichtCode.Gedeponeerd.ToString();
                                row.Cells["Status"].Value = BerichtCode.Gedeponeerd.ToString();
                            }
                            // After a successful status query the message data is read again and
                            // the last recorded status is copied into the row, or a fixed error
                            // key is shown when no data comes back.
                            if (status == BerichtCode.Gedeponeerd.ToString())
                            {
                                var sbr = SBR_Routines.StatusBericht(enkelvoudig, kr, conso, rapportagejaar, SBRInloggegevens);
                                if (!string.IsNullOrEmpty(sbr[0]))
                                {
                                    datarow["Code"] = LogRapportFoutCode;
                                    datarow["Omschrijving"] = Taalmodule.GetInstance().Foutmelding("SBR", sbr[0]);
                                }
                                else
                                {
                                    berichtgegevens = SBR_Routines.Opvragen_Berichtgegevens(enkelvoudig, kr, conso, datamap, rapportagejaar);
                                    if (berichtgegevens == null)
                                    {
                                        datarow["Code"] = LogRapportFoutCode;
                                        datarow["Omschrijving"] = Taalmodule.GetInstance().Foutmelding("SBR", "OpvragenStatusDocumentMislukt");
                                        datarow["FoutOmschrijving"] = "";
                                    }
                                    else if (berichtgegevens.BerichtStatussen.Count > 0)
                                    {
                                        var bs = berichtgegevens.BerichtStatussen.Last();
                                        datarow["Code"] = bs.StatusCode;
                                        datarow["Omschrijving"] = bs.StatusOmschrijving;
                                        datarow["FoutOmschrijving"] = bs.FoutOmschrijving;
                                        // de nieuwe status gaat ook gelden voor de geselecteerd rij
                                        if (grdvwBerichten.Rows.IndexOf(row) == laatstgeselecteerderij)
                                            VulBerichtStatus();
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // de gridview wordt niet automatisch bijgewerkt bij het wijzigen van verbindingen
            Refresh();
            // The progress window is ended and closed after the whole loop, also when no rows were
            // selected.
            frmProgress.Afsluiten();
            frmProgress.Close();
        }

        /// <summary>
        /// Stores the entered row so VulBerichtStatus and the refresh loop know which row the
        /// detail area belongs to.
        /// </summary>
        private void grdvwBerichten_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            laatstgeselecteerderij = e.RowIndex;
            VulBerichtStatus();

        }

        /// <summary>
        /// Reads the hidden and visible cells of the last entered row, treating null cells as empty
        /// text, and fills either the log report grid or the error text box.
        /// </summary>
        private void VulBerichtStatus()
        {
            var statusCode = "";
            if (grdvwBerichten.Rows[laatstgeselecteerderij].Cells["Code"].Value != null)
                statusCode = grdvwBerichten.Rows[laatstgeselecteerderij].Cells["Code"].Value.ToString();
            var statusOmschrijving = "";
            if (grdvwBerichten.Rows[laatstgeselecteerderij].Cells["Omschrijving"].Value != null)
                statusOmschrijving = grdvwBerichten.Rows[laatstgeselecteerderij].Cells["Omschrijving"].Value.ToString();
            var taxonomieCode = "";
            if (grdvwBerichten.Rows[laatstgeselecteerderij].Cells["WerkTaxonomieCode"].Value != null)
                taxonomieCode = grdvwBerichten.Rows[laatstgeselecteerderij].Cells["WerkTaxonomieCode"].Value.ToString();
            var foutOmschrijving = "";
            if (grdvwBerichten.Rows[laatstgeselecteerderij].Cells["FoutOmschrijving"].Value != null)
                foutOmschrijving = grdvwBerichten.Rows[laatstgeselecteerderij].Cells["FoutOmschrijving"].Value.ToString();
            // For a log report row the stored error text is the log file content, which is turned
            // into a table together with the work taxonomy code.
            if (statusCode == LogRapportFoutCode && statusOmschrijving == LogRapportFoutOmschrijving)
            {
                //Dit is een log rapport, dus het moet bestand geopend worden.
                dtlograpport = SBR_Routines.LogRapportNaarTabel(taxonomieCode,foutOmschrijving);
                if (dtlograpport.Rows.Count > 0)
                {
                    scLogRapport.Visible = true;
                    grdvwLogRapport.DataSource = dtlograpport;
                    // Only Body and ElementId are shown, at equal width; Note and ElementDesc stay
                    // hidden because grdvwLogRapport_CellEnter reads them for the detail text.
                    grdvwLogRapport.Columns["Code"].Visible = false;
                    grdvwLogRapport.Columns["Category"].Visible = false;
                    grdvwLogRapport.Columns["Body"].FillWeight = 50;
                    grdvwLogRapport.Columns["Body"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                    grdvwLogRapport.Columns["Note"].Visible = false;
                    grdvwLogRapport.Columns["ElementId"].FillWeight = 50;
                    grdvwLogRapport.Columns["ElementId"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                    grdvwLogRapport.Columns["ElementDesc"].Visible = false;
                    ZetKolomHeadersLogRapport();
                }
                else //In dit geval is er geen logbestand aanwezig.
                {
                    scLogRapport.Visible = false;
                    txtFoutmelding.Text = foutOmschrijving;
                }
            }
            else
            {
                scLogRapport.Visible = false;
                // Text containing VAL is rebuilt one validation message per line. For example
                // "VAL0012: bad VAL0034: worse" splits into "", "0012: bad " and "0034: worse";
                // the empty piece is skipped and each other piece starts with a nonzero four-digit
                // number and a colon, giving "VAL0012: bad " and "VAL0034: worse" on separate
                // lines.
                string[] valErrors = foutOmschrijving.Split(new string[] {"VAL"}, StringSplitOptions.None);
                if (valErrors.Count() > 1)
                {
                    foutOmschrijving = "";
                    foreach (string valError in valErrors)
                    {
                        if (!String.IsNullOrEmpty(valError))
                        {
                            // Pieces of five or more characters without a nonzero number and
                            // colon, such as "0000:" or "text here", are dropped; shorter pieces
                            // are kept with the VAL prefix but no line break.
                            if (valError.Length >= 5)
                            {
                                int checkInt = 0;
                                int.TryParse(valError.Substring(0, 4), out checkInt);
                                if (checkInt != 0 && valError.Substring(4, 1) == ":")
                                {
                                    foutOmschrijving += "VAL" + valError + Environment.NewLine;
                                }
                            }
                            else
                            {
                                foutOmschrijving += "VAL" + valError;
                            }
                        }
                    }
                }

                txtFoutmelding.Text = foutOmschrijving;
            }
        }

        /// <summary>
        /// Builds the detail text for the entered log line from the hidden ElementDesc and Note
        /// cells and the visible ElementId cell, with null cells treated as empty.
        /// </summary>
        private void grdvwLogRapport_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            string id = "";
            if (grdvwLogRapport.Rows[e.RowIndex].Cells["ElementId"].Value != null)
                id = grdvwLogRapport.Rows[e.RowIndex].Cells["ElementId"].Value.ToString();
            string path = "";
            if (grdvwLogRapport.Rows[e.RowIndex].Cells["ElementDesc"].Value != null)
                path = grdvwLogRapport.Rows[e.RowIndex].Cells["ElementDesc"].Value.ToString();
            string message = "";
            if (grdvwLogRapport.Rows[e.RowIndex].Cells["Note"].Value != null)
                message = grdvwLogRapport.Rows[e.RowIndex].Cells["Note"].Value.ToString();
            // The format comes from the hidden label: {0} is the line break, {1} the element id,
            // {2} the path and {3} the message, giving three lines Id, Pad and Foutmelding.
            txtLogRapportFoutmelding.Text = string.Format(lblLogRapportOmschrijving.Text, Environment.NewLine, id, path, message);
        }
    }

}
