/*
 * Reads ledger balances with their cost-centre breakdown from a Komas web service and returns them
 * as six string columns for the cost-centre import. When the settings form reports a change, the
 * form's domain is validated first. Only then is the company list fetched from the service into a
 * dictionary keyed by company number, after which AdministratiesChanged is raised. Inlezen maps
 * the selected display name back to that number and requests balances up to the given period. It
 * turns each ledger into one row per cost centre, plus a row for any part of the ledger balance
 * the cost centres do not cover.
 */
using ValbeVel;
using ObriZa.Forms;
using ObriZa.KomasServices;
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;

namespace ObriZa {
    public class Komas_Kostenplaatsen : PakketKoppelingBaseKostenplaatsen {
        /// <summary>
        /// Created lazily by Formulier and set to null on Disposed. Validate and GetAdministraties
        /// read the domain from this field.
        /// </summary>
        private FrmKomas formulier;
        private String administratie;
        /// <summary>
        /// Key is the Komas company number; value is "name (number)" as shown to the user.
        /// </summary>
        private Dictionary<String, String> administraties = new Dictionary<String, String>();

        public override System.Windows.Forms.Form Formulier {
            get {
                if (formulier == null) {
                    formulier = new FrmKomas();
                    formulier.Disposed += new EventHandler(formulier_Disposed);
                    formulier.OnSettingsChanged += new EventHandler(formulier_OnSettingsChanged);
                }
                return formulier;
            }
        }

        #region Evenhandlers
        /// <summary>
        /// Shows the message that Taalmodule maps to the Validate key and leaves the company list
        /// unchanged. Only a valid domain triggers a reload and the change notification.
        /// </summary>
        void formulier_OnSettingsChanged(object sender, EventArgs e) {
            String foutmelding = Validate();
            if (!String.IsNullOrEmpty(foutmelding))
                System.Windows.Forms.MessageBox.Show(Taalmodule.GetInstance().Melding(PakketID, foutmelding), String.Empty, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            else {
                GetAdministraties();
                AdministratiesChanged();
            }
        }

        void formulier_Disposed(object sender, EventArgs e) {
            formulier = null;
        }
        #endregion

        #region Implemented
        /// <summary>
        /// A plain backing field holding the selected display text. Inlezen resolves it to a
        /// company number.
        /// </summary>
        public override String Administratie {
            get {
                return administratie;
            }
            set {
                administratie = value;
            }
        }

        public override bool Beschikbaar {
            get {
                return SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.DBKOMAS || t == SettingsDBKoppeling.LicentieType.DBALLES);
            }
        }

        public override bool? RequieresLogin {
            get {
                return false;
            }
        }

        public override List<String> Administraties {
            get {
                return administraties.Values.OrderBy(naam => naam).ToList();
            }
        }

        public override String FinancieelPakket {
            get {
                return "Komas";
            }
        }

        public override String PakketID {
            get {
                return "Komas_db";
            }
        }

        public override DataTable Inlezen(Int32 periode, Int32 jaar) {
            DataTable result = new DataTable();
            result.Columns.AddRange(new DataColumn[]{
                new DataColumn("GrootboekNr", typeof(string)),
                new DataColumn("Omschrijving", typeof(string)),
                new DataColumn("Kostenplaatscode", typeof(string)),
                new DataColumn("Kostenplaatsomschrijving", typeof(string)),
                new DataColumn("Debet", typeof(string)),
                new DataColumn("Credit", typeof(string))
            });
            
            // Single throws when no company or more than one company has the selected display
            // text, for example when the list was never loaded.
            String administratieCode = administraties.Single(x => x.Value == Administratie).Key;
            // Uses the open form's domain, or the stored setting when no form is open.
            KOMASLanleRix service = new KOMASLanleRix(formulier != null ? formulier.KomasDomein : SettingsDBKoppeling.KomasDomein);
            // Year and period are sent as strings, and Kostenplaatsen is sent as "1". Each
            // returned GrootboekSaldo may carry a list of Kostenplaatsen, used below.
            LanleRixResult serviceResult = service.Aanvraag(new LanleRixRequest{
                Bedrijfsnummer = administratieCode,
                Boekjaar = jaar.ToString(),
                PeriodeTM = periode.ToString(),
                Kostenplaatsen = "1"
            });

            foreach (GrootboekSaldo aanvraagResultaat in serviceResult.GrootboekSaldo) {
                decimal bedrag = 0;
                // Parsed with en-US rules, so "1,234.56" becomes 1234.56 whatever the machine
                // culture. An unparseable balance counts as 0.
                decimal.TryParse(aanvraagResultaat.Saldo, NumberStyles.Any, new CultureInfo("en-US"), out bedrag);
                bedrag = Math.Round(bedrag, 2);

                // A ledger without cost centres skips this loop and ends up entirely in the
                // remainder row below.
                if (aanvraagResultaat.Kostenplaatsen != null && aanvraagResultaat.Kostenplaatsen.Count() != 0) {
                    foreach (Kostenplaats kostenplaats in aanvraagResultaat.Kostenplaatsen) {
                        decimal kostenplaatsBedrag = 0;
                        decimal.TryParse(kostenplaats.Saldo, NumberStyles.Any, new CultureInfo("en-US"), out kostenplaatsBedrag);
                        kostenplaatsBedrag = Math.Round(kostenplaatsBedrag, 2);

                        // Positive amounts go to Debet and the rest to Credit as an absolute
                        // value. A zero cost-centre amount still produces a row with "0" in both
                        // columns.
                        String debet = kostenplaatsBedrag > 0 ? kostenplaatsBedrag.ToString() : "0";
                        String credit = kostenplaatsBedrag > 0 ? "0" : Math.Abs(kostenplaatsBedrag).ToString();
                        
                        String grootboeknummer = aanvraagResultaat.GrootboekNummer;
                        String grootboekomschrijving = aanvraagResultaat.Omschrijving;
                        String kostenplaatscode = kostenplaats.Nummer;
                        String kostenplaatsomschrijving = kostenplaats.Omschrijving;
                        // Komas supplies no department, so empty strings are passed for the
                        // department codes in the format settings.
                        String afdelingcode = "";
                        String afdelingomschrijving = "";

                        String rekeningnr = DataUtilities.BepaalWaardeViaOpmaak(KlantRelatie.OpmaakRekeningnummer, grootboeknummer, grootboekomschrijving, kostenplaatscode, kostenplaatsomschrijving, afdelingcode, afdelingomschrijving);
                        String rekeningomschrijving = DataUtilities.BepaalWaardeViaOpmaak(KlantRelatie.OpmaakRekeningomschrijving, grootboeknummer, grootboekomschrijving, kostenplaatscode, kostenplaatsomschrijving, afdelingcode, afdelingomschrijving);
                        String kostenplaatsco_df = DataUtilities.BepaalWaardeViaOpmaak(KlantRelatie.OpmaakKostenplaatscode, grootboeknummer, grootboekomschrijving, kostenplaatscode, kostenplaatsomschrijving, afdelingcode, afdelingomschrijving);
                        String kostenplaatsom_df = DataUtilities.BepaalWaardeViaOpmaak(KlantRelatie.OpmaakKostenplaatsomschrijving, grootboeknummer, grootboekomschrijving, kostenplaatscode, kostenplaatsomschrijving, afdelingcode, afdelingomschrijving);
                        
                        result.Rows.Add(rekeningnr, rekeningomschrijving, kostenplaatsco_df, kostenplaatsom_df, debet, credit);
                        // Subtracts each cost-centre amount so that bedrag ends as the uncovered
                        // part. For example, a ledger balance of 100.00 with cost centres of 60.00
                        // and 30.00 gives rows of 60.00 and 30.00 and a remainder row of 10.00.
                        bedrag -= kostenplaatsBedrag;
                    }
                }

                // Emitted only when a remainder is left, so a ledger fully covered by its cost
                // centres, or with a zero balance, adds no extra row. This row has empty
                // cost-centre fields before formatting.
                if (bedrag != 0) {
                    String grootboeknummer = aanvraagResultaat.GrootboekNummer;
                    String grootboekomschrijving = aanvraagResultaat.Omschrijving;
                    String kostenplaatscode = "";
                    String kostenplaatsomschrijving = "";
                    String afdelingcode = "";
                    String afdelingomschrijving = "";
                    
                    String rekeningnr = DataUtilities.BepaalWaardeViaOpmaak(KlantRelatie.OpmaakRekeningnummer, grootboeknummer, grootboekomschrijving, kostenplaatscode, kostenplaatsomschrijving, afdelingcode, afdelingomschrijving);
                    String rekeningomschrijving = DataUtilities.BepaalWaardeViaOpmaak(KlantRelatie.OpmaakRekeningomschrijving, grootboeknummer, grootboekomschrijving, kostenplaatscode, kostenplaatsomschrijving, afdelingcode, afdelingomschrijving);
                    String kostenplaatscode_df = DataUtilities.BepaalWaardeViaOpmaak(KlantRelatie.OpmaakKostenplaatscode, grootboeknummer, grootboekomschrijving, kostenplaatscode, kostenplaatsomschrijving, afdelingcode, afdelingomschrijving);
                    String kostenplaatsomschrijving_df = DataUtilities.BepaalWaardeViaOpmaak(KlantRelatie.OpmaakKostenplaatsomschrijving, grootboeknummer, grootboekomschrijving, kostenplaatscode, kostenplaatsomschrijving, afdelingcode, afdelingomschrijving);
                    
                    String debet = bedrag > 0 ? bedrag.ToString() : "0";
                    String credit = bedrag > 0 ? "0" : Math.Abs(bedrag).ToString();
                    
                    result.Rows.Add(rekeningnr, rekeningomschrijving, kostenplaatscode_df, kostenplaatsomschrijving_df, debet, credit);
                }
            }

            return result;
        }
        #endregion

        #region Implemented PakketkoppelingBase.
        /// <summary>
        /// Returns a message key for Taalmodule, or null when the form's Komas domain is filled.
        /// The check on result is always true at this point.
        /// </summary>
        public override String Validate() {
            String result = null;
            if (String.IsNullOrEmpty(result) && String.IsNullOrEmpty(formulier.KomasDomein))
                result = "GeenKomasDomein";

            return result;
        }
        #endregion
        #region Private functions
        /// <summary>
        /// Errors from the service are only logged, so the list stays empty or holds the companies
        /// added before the error. A duplicate company number also throws in Add and ends the loop
        /// there.
        /// </summary>
        private void GetAdministraties() {
            administraties.Clear();
            if (!String.IsNullOrEmpty(SettingsDBKoppeling.KomasDomein)) {
                try {
                    KOMASLanleRix service = new KOMASLanleRix(formulier.KomasDomein);
                    LanleRixBedrijvenLijst lijst = service.AanvraagBedrijvenLijst();
                    foreach (Bedrijf bedrijf in lijst.BedrijvenLijst)
                        administraties.Add(bedrijf.Nummer, String.Format("{0} ({1})", bedrijf.Naam, bedrijf.Nummer));
                } catch (Exception e) {
                    Microsoft.Practices.EnterpriseLibrary.Logging.Logger.Write(e);
                }
            }
        }
        #endregion
    }
}
