/*
 * Reads a trial balance with cost centers and cost carriers from an audit file (.xaf or .adf)
 * chosen on a settings form. Formulier creates the form on first access, seeding it with the file
 * extensions, the current Administratie as the file path and two account-number settings.
 * VoorbereidenInlezen parses the file through AuditFile using options read from that form. Inlezen
 * then sums balances cumulatively over earlier years and up to the requested period, formats the
 * account numbers, looks up descriptions and emits only nonzero rows, split into debit and credit.
 */
using ValbeVel;
using ObriZa.Forms;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace ObriZa
{
    public class AuditFile_xaf_Kostenplaatsen : PakketKoppelingBaseKostenplaatsen
    {

        private FrmImportbestandAuditfile formulier;
        /// <summary>
        /// Stays null until VoorbereidenInlezen parses the file; Inlezen reads its tables, so that
        /// call must come first.
        /// </summary>
        private AuditFile auditfile = null;

        public override Form Formulier
        {
            get
            {
                // Maak het settingform zodra deze wordt opgevraagd
                if (formulier == null)
                {
                    formulier = new FrmImportbestandAuditfile();

                    // Set before the form is used so its file selection offers these extensions.
                    formulier.ExtensiesImportbestand = ExtensiesImportbestand;

                    formulier.Disposed += new EventHandler(formulier_Disposed);
                    formulier.OnSettingsChanged += new EventHandler(formulier_OnSettingsChanged);
                    // Administratie holds the import file path here, not an administration name.
                    formulier.Importbestand = this.Administratie;
                    formulier.RekeningenUitvullen = SettingsDBKoppeling.AudifileRekeningUitvullen;
                    formulier.VoorloopnullenWeghalen = SettingsDBKoppeling.AudifileRekeningVoorloopnullenWeghalen;
                }
                return formulier;
            }
        }

        private void formulier_OnSettingsChanged(object sender, EventArgs e)
        {
            AdministratiesChanged();
        }

        private void formulier_Disposed(object sender, EventArgs e)
        {
            formulier = null;
        }

        public override bool Beschikbaar
        {
            get { return SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.DBAUDIT || t == SettingsDBKoppeling.LicentieType.DBALLES); }
        }

        public override bool? RequieresLogin
        {
            get { return false; }
        }

        public override List<string> Administraties
        {
            // A single placeholder entry, because the data comes from one file rather than a list
            // of administrations.
            get { return new List<string>() { "Leeg" }; }
        }

        public override string FinancieelPakket
        {
            get { return "Auditfile (.xaf)"; }
        }

        public override string PakketID
        {
            get { return "AuditFile_xaf"; }
        }

        public override bool InclusiefKostendragers
        {
            get { return true; }
        }

        public string ExtensiesImportbestand
        {
            get { return "Auditfile,xaf|Auditfile,adf"; }
        }

        public override bool Importbestand
        {
            get { return true; }
        }

        public override string VolledigPadImportbestand
        {
            // Read from the form, so the form must exist before this is used.
            get { return formulier.Importbestand; }
        }

        public override void VoorbereidenInlezen()
        {
            auditfile = new AuditFile();
            // Progress text is looked up in the language module by form name and key; an empty
            // string is passed as the third argument.
            string voortgangstekst = ValbeVel.Taalmodule.GetInstance().ControlTekst(formulier.NaamFormulier, "Voortgang_Auditfile", "");
            // All parsing options come from the form, so changing settings after this call has no
            // effect until it runs again.
            auditfile.Inlezen(formulier, voortgangstekst, KlantRelatie, formulier.Importbestand, formulier.ExclusiefBeginbalans, formulier.Vertaaltabel, formulier.DatumBepaaltPeriode, formulier.LengteRekeningnummer);
        }

        public override DataTable Inlezen(int periode, int jaar)
        {
            DataTable dtSaldibalans = new DataTable();
            dtSaldibalans.Columns.AddRange(new DataColumn[] { new DataColumn("GrootboekNr", typeof(string)),
                                                              new DataColumn("Omschrijving", typeof(string)),
                                                              new DataColumn("Kostenplaatscode", typeof(string)),
                                                              new DataColumn("Kostenplaatsomschrijving", typeof(string)),
                                                              new DataColumn("Debet", typeof(string)),
                                                              new DataColumn("Credit", typeof(string)) });

            int tmperiode = periode;
            // When periode equals the configured number of periods, the limit becomes 99 so that
            // higher period numbers are also counted; for example, with 12 periods, a request for
            // period 12 includes any period up to 99.
            if (KlantRelatie.AantalPeriodes.Key == periode) tmperiode = 99;
            // Cumulative across years: for jaar 2024 and periode 3, every earlier-year record plus
            // 2024 periods 1 to 3 are summed per account, cost center and cost carrier.
            var query = from x in auditfile.Conversietabel where x.Jaar < jaar || (x.Jaar == jaar && x.Periode <= tmperiode) group x by new { x.GrootboekNr, x.Kostenplaatscode, x.Kostendragercode } into g orderby g.Key.GrootboekNr, g.Key.Kostenplaatscode, g.Key.Kostendragercode select new { GrootboekNr = g.Key.GrootboekNr, Kostenplaatscode = g.Key.Kostenplaatscode, Kostendragercode = g.Key.Kostendragercode, Saldo = g.Sum(x => x.Saldo) };
            foreach (var saldiregel in query)
            {
                string GrootboekNr = saldiregel.GrootboekNr;
                // Padding runs before trimming, so with both options set trimming wins; for
                // example, "0450" padded to 6 becomes "000450" and is then trimmed to "450".
                if (formulier.RekeningenUitvullen) { GrootboekNr = GrootboekNr.PadLeft(auditfile.MaxAantalKarInGrootboekNr, '0'); }
                if (formulier.VoorloopnullenWeghalen) { GrootboekNr = GrootboekNr.Trim().TrimStart('0'); }
                // The lookup uses the unformatted account number, so padding or trimming does not
                // affect finding the description.
                AuditRekening rekening = auditfile.Rekeningschema.Where(x => x.GrootboekNr == saldiregel.GrootboekNr).FirstOrDefault();
                string RekeningOmschrijving = rekening != null ? rekening.Omschrijving : "";
                string Kostenplaatscode = saldiregel.Kostenplaatscode;
                // When the cost center has no description in the file, its code is used instead;
                // the same applies to cost carriers below.
                string Kostenplaatsomschrijving = auditfile.Kostenplaatsen.ContainsKey(Kostenplaatscode) ? auditfile.Kostenplaatsen[Kostenplaatscode] : Kostenplaatscode;
                string Kostendragercode = saldiregel.Kostendragercode;
                string Kostendragersomschrijving = auditfile.Kostendragers.ContainsKey(Kostendragercode) ? auditfile.Kostendragers[Kostendragercode] : Kostendragercode;

                // Vergelijk de recordgegevens met de opmaak van klant/relatie.
                // Door de opmaak bepaal je de uiteindelijk bedoelde rekeningnummer of omschrijving.
                string VergelNaa_rekening = ValbeVel.DataUtilities.BepaalWaardeViaOpmaak(KlantRelatie.OpmaakRekeningnummer, GrootboekNr, RekeningOmschrijving, Kostenplaatscode, Kostenplaatsomschrijving, Kostendragercode, Kostendragersomschrijving);
                string VergelNaa_omschrijving = ValbeVel.DataUtilities.BepaalWaardeViaOpmaak(KlantRelatie.OpmaakRekeningomschrijving, GrootboekNr, RekeningOmschrijving, Kostenplaatscode, Kostenplaatsomschrijving, Kostendragercode, Kostendragersomschrijving);
                string VergelNaa_kostenplaatscode = ValbeVel.DataUtilities.BepaalWaardeViaOpmaak(KlantRelatie.OpmaakKostenplaatscode, GrootboekNr, RekeningOmschrijving, Kostenplaatscode, Kostenplaatsomschrijving, Kostendragercode, Kostendragersomschrijving);
                string VergelNaa_kostenplaatsomschrijving = ValbeVel.DataUtilities.BepaalWaardeViaOpmaak(KlantRelatie.OpmaakKostenplaatsomschrijving, GrootboekNr, RekeningOmschrijving, Kostenplaatscode, Kostenplaatsomschrijving, Kostendragercode, Kostendragersomschrijving);
                decimal saldo = saldiregel.Saldo;
                // Same split as in Asperion: a positive saldo goes to debit, while zero or
                // negative goes to credit as an absolute value.
                string Debet = saldo > 0 ? saldo.ToString() : "0";
                string Credit = saldo > 0 ? "0" : Math.Abs(saldo).ToString();

                // Alleen saldiregels met een niet-nul saldo toevoegen. (dubbel in groeperen kan ook leiden tot nulsaldi!)
                if (saldiregel.Saldo != 0)
                {
                    // Six columns, with no RGSCode column in this table.
                    dtSaldibalans.Rows.Add(VergelNaa_rekening, VergelNaa_omschrijving, VergelNaa_kostenplaatscode, VergelNaa_kostenplaatsomschrijving, Debet, Credit);
                }
            }
            return dtSaldibalans;
        }

        public override string Validate()
        {
            return "";
        }
    }
}
