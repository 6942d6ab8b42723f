/*
 * Links the application to an AGP Trade database over ODBC and turns its ledger totals into a
 * trial-balance table. A settings form, created lazily by Formulier, supplies the DSN, user and
 * password. When those settings change, the connection is validated and the administrations are
 * reloaded from fil_filiaal. VoorbereidenInlezen must run before Inlezen, because it loads the
 * account descriptions into rekeningschema that Inlezen uses to label each computed balance. Every
 * database call builds its connection string from the form, so the form must exist before any of
 * them run.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Odbc;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using ValbeVel;
using ObriZa.Forms;

namespace ObriZa
{
    /// <summary>
    /// Pakketkoppeling voor de AGP Trade
    /// </summary>
    public class Caltavel_AGPTrade : PakketKoppelingBase
    {       
        #region privatedeclarations

        /// <summary>
        /// Set on the first read of Formulier and reset to null when the form is disposed, so the
        /// next read builds a fresh form. ConnectionString dereferences it, so every database call
        /// depends on it being set.
        /// </summary>
        private FrmAGPTrade formulier;        
        private String administratie;

        #endregion



        public override Form Formulier
        {
            get
            {
                if (formulier == null)
                {
                    formulier = new FrmAGPTrade();
                    // Clearing the field on dispose keeps later reads of Formulier from returning
                    // a disposed form.
                    formulier.Disposed += new EventHandler(formulier_Disposed);
                    formulier.OnSettingsChanged += new EventHandler(formulier_OnSettingsChanged);
                    // zet het databasenaam
                    if (!String.IsNullOrEmpty(Administratie))
                    {
                       formulier.AGPTradeDSN = Administratie;
                    }
                }
                return formulier;
            }
        }



        #region eventhandlers

        void formulier_OnSettingsChanged(object sender, EventArgs e)
        {
            // Settings are validated first. An error key is shown as a localized message and the
            // administration list is left untouched. Otherwise the list is reloaded and listeners
            // are notified.
            string errkey = this.Validate();
            if (!string.IsNullOrEmpty(errkey))
            {
                MessageBox.Show(Taalmodule.GetInstance().Melding(PakketID, errkey), string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                GetAdministraties();
                AdministratiesChanged();
            }
        }

        void formulier_Disposed(object sender, EventArgs e)
        {
            this.formulier = null;
        }
        #endregion

        #region properties

        /// <summary>
        /// Haalt de odbcconnectionstring op
        /// </summary>
        private String ConnectionString
        {
            // Values are concatenated exactly as entered: DSN "Boekhouding", user "u" and password
            // "p" give "DSN=Boekhouding;UID=u;PWD=p;".
            get { return "DSN=" + formulier.AGPTradeDSN + ";UID=" + this.formulier.Gebruiker + ";PWD=" + formulier.Wachtwoord + ";"; }
        }


        public override String Administratie
        {
            get { return administratie; }
            set { administratie = value; }
        }
        #endregion

        #region PakketKoppelingBase implementaion

        /// <summary>
        /// Aangepast o.a. voor pervasivedb waar geen directly via odbc geen naam en wachtwoord wordt gevraagd
        /// </summary>
        public override bool? RequieresLogin
        {
            get { return true; }
        }


        /// <summary>
        /// Haalt de lijst van administraties op
        /// </summary>
        public override List<string> Administraties
        {
            get
            {
                // Returns the display names ("naam (subsystem)") sorted alphabetically.
                // Administratie holds one of these, and the subsystem code is recovered from it by
                // reverse lookup.
                return administraties.Values.OrderBy(naam => naam).ToList();
            }
        }

        /// <summary>
        /// Naam van het financiële pakket
        /// </summary>
        public override String FinancieelPakket
        {
            get { return "AGP Trade Caltavel"; }
        }

        /// <summary>
        /// ID voor het pakket
        /// </summary>
        public override String PakketID
        {
            get { return "Caltavel_AGPTrade_db"; }
        }

        /// <summary>
        /// Geeft aan of het pakket beschikbaar is, op basis daarvan wordt hij getoond of niet
        /// </summary>
        public override bool Beschikbaar
        {
            get
            {
                // The package counts as available only when the licence list contains BONSAGPTRD.
                return (SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.BONSAGPTRD));
            }
        }

        /// <summary>
        /// Haalt de relevante data op
        /// </summary>
        /// <param name="maandstart"></param>
        /// <param name="jaarstart"></param>
        /// <param name="maandtm"></param>
        /// <param name="jaartm"></param>
        public override void VoorbereidenInlezen(int maandstart, int jaarstart, int maandtm, int jaartm)
        {
            #region aanmaken van het rekeningschema

            // Both lists are replaced on every call, so descriptions from an earlier
            // administration do not linger.
            rekeningschema = new List<Rekening>();

            #endregion

            #region aanmaken van de conversietabel

            conversietabel = new List<Conversierecord>();

            #endregion
            string odbcquery = "";
          
            //rekeningschema namen
            string subsystem = administraties.Where(x => x.Value == Administratie).First().Key;
            // The subsystem key is found by matching Administratie against the display names, and
            // First throws when nothing matches, so GetAdministraties must have filled the
            // dictionary. The key is passed as a positional ODBC parameter for the ? marker.
            odbcquery = "SELECT grootboek-nr, omschrijving FROM _go_grootboek_omschrijving WHERE subsystem = ?";
            

            OdbcConnection conn = new OdbcConnection(this.ConnectionString);
            using (conn)
            {
                conn.Open();

                //lees rekeningschema in
                OdbcCommand cmd = new OdbcCommand(odbcquery, conn);
                cmd.Parameters.AddWithValue("subsystem", subsystem);
                OdbcDataReader reader = cmd.ExecuteReader();
                while (reader.Read())
                {
                    // Columns are read by position: index 0 is the account number and index 1 its
                    // description. Both are stored as text.
                    rekeningschema.Add(new Rekening()
                                           {
                                               GrootboekNr = reader[0].ToString(),
                                               Omschrijving = reader[1].ToString()
                                           });
                }
                reader.Close();
               
            }
        }


        /// <summary>
        /// Haalt de relevante data voor een bepaalde periode op en geeft deze terug in een datatable
        /// </summary>
        /// <param name="periode"></param>
        /// <param name="jaar"></param>
        public override DataTable Inlezen(int periode, int jaar)
        {
            // All four columns are strings, so amounts are formatted with the current culture
            // before they are stored.
            DataTable resultaat = new DataTable();
            resultaat.Columns.AddRange(new DataColumn[]{
                new DataColumn("GrootboekNr", typeof(System.String)),
                new DataColumn("Omschrijving", typeof(System.String)),
                new DataColumn("Debet", typeof(System.String)),
                new DataColumn("Credit", typeof(System.String))});
            // Same reverse lookup as in VoorbereidenInlezen; it throws when Administratie matches
            // no entry.
            string subsystem = administraties.Where(x => x.Value == Administratie).First().Key;
            // The year is formatted into the SQL text, while the subsystem goes through a
            // parameter. Indexes 1 and 2 are the opening debit and credit, followed by fifteen
            // debit/credit pairs for periods 1 to 15 at indexes 3 to 32.
            String odbcquery = String.Format("SELECT grootboek-nr, begin-bal-db,  begin-bal-cr,  per-tot-dbx001x, per-tot-crx001x, per-tot-dbx002x, per-tot-crx002x, per-tot-dbx003x, per-tot-crx003x, per-tot-dbx004x, per-tot-crx004x, per-tot-dbx005x, per-tot-crx005x, per-tot-dbx006x, per-tot-crx006x, per-tot-dbx007x, per-tot-crx007x, per-tot-dbx008x, per-tot-crx008x, per-tot-dbx009x, per-tot-crx009x, per-tot-dbx010x, per-tot-crx010x, per-tot-dbx011x, per-tot-crx011x, per-tot-dbx012x, per-tot-crx012x, per-tot-dbx013x, per-tot-crx013x, per-tot-dbx014x, per-tot-crx014x, per-tot-dbx015x, per-tot-crx015x  FROM _gt_grootboek_periode_totalen WHERE subsystem = ? AND boekjaar = {0}", jaar);


            OdbcConnection conn = new OdbcConnection(this.ConnectionString);
            using (conn)
            {
                conn.Open();
                OdbcCommand cmd = new OdbcCommand(odbcquery, conn);
                cmd.Parameters.AddWithValue("subsystem", subsystem);
                OdbcDataReader reader = cmd.ExecuteReader();
                while (reader.Read())
                {

                    string GrootboekNr = reader[0].ToString();

                    String Omschrijving = "";
                    // Accounts missing from rekeningschema get an empty description. Because
                    // rekeningschema is null until VoorbereidenInlezen has run, that call must
                    // come first.
                    if (rekeningschema.Any(x => x.GrootboekNr == GrootboekNr))
                        Omschrijving = rekeningschema.FirstOrDefault(x => x.GrootboekNr == GrootboekNr).Omschrijving;
                    decimal Saldo = new decimal(0);

                    // Each total is parsed from its text form, so every value must parse as a
                    // decimal under the current culture.
                    Saldo += decimal.Parse(reader[1].ToString());
                    Saldo -= decimal.Parse(reader[2].ToString());

                    // Adds debit minus credit for periods 1 through periode. For periode 2 it
                    // reads columns 3 and 4, then 5 and 6. A periode above 15 reaches index 33 or
                    // beyond, past the last selected column.
                    for (int i = 0; i < periode; i++)
                    {
                        Saldo += decimal.Parse(reader[3 + (i * 2)].ToString());
                        Saldo -= decimal.Parse(reader[4 + (i * 2)].ToString());
                    }

                    // A positive balance goes to Debet and anything else to Credit as its absolute
                    // value. For example, -120.50 gives Debet "0" and Credit "120.50", and zero
                    // gives "0" in both. Zero-balance accounts are still added as rows.
                    String Debet = Saldo > 0 ? Saldo.ToString() : "0";
                    String Credit = Saldo > 0 ? "0" : Math.Abs(Saldo).ToString();
                    resultaat.Rows.Add(new object[]{
                        GrootboekNr,
                        Omschrijving,
                        Debet,
                        Credit});
                }
                reader.Close();
            }

            return resultaat;

        }

        /// <summary>
        /// Valideert de connectie met de databron
        /// als er een problem is wordt de resource-key van de foutmelding terugestuurt
        /// zo niet dan wordt null terug gegeven
        /// </summary>
        public override string Validate()
        {
            // Returns null on success, or a message key otherwise. A missing DSN is reported
            // without touching the database.
            string errKey = null;
            if (string.IsNullOrEmpty(errKey) && string.IsNullOrEmpty(formulier.AGPTradeDSN))
            {
                errKey = "GeenAGPTradeServer";
            }
            if (string.IsNullOrEmpty(errKey))
            {
                try
                {
                    // The connection is proven by opening it and running a count on fil_filiaal.
                    // Any exception, whether from the driver, the DSN or the credentials, becomes
                    // the same key and is logged.
                    using (OdbcConnection conn = new OdbcConnection(this.ConnectionString))
                    {
                        conn.Open();
                        OdbcCommand cmd = new OdbcCommand("SELECT COUNT(*) FROM fil_filiaal", conn);
                        OdbcDataReader rdr = cmd.ExecuteReader();
                    }
                }
                catch (Exception ex)
                {
                    errKey = "GeenAGPTradeVerbinding";
                    Logger.Write(ex);
                }
            }

            return errKey;
        }
        #endregion

        #region privatefunctions

        /// <summary>
        /// Filled by VoorbereidenInlezen and read by Inlezen for account descriptions.
        /// </summary>
        List<Rekening> rekeningschema = null;
        List<Conversierecord> conversietabel = null;
        /// <summary>
        /// Maps each subsystem code to its display name "naam (subsystem)". The values double as
        /// the administration names exposed to callers.
        /// </summary>
        Dictionary<String, string> administraties = new Dictionary<string, string>();

        /// <summary>
        /// rekeningschema
        /// </summary>
        private class Rekening
        {
            /// <summary>
            /// Het grootboek nummer
            /// </summary>
            public string GrootboekNr { get; set; }
            /// <summary>
            /// De omschrijving
            /// </summary>
            public string Omschrijving { get; set; }
            /// <summary>
            /// Het soort
            /// </summary>
            public string Soort { get; set; }
        }

        /// <summary>
        /// Records in de conversietabel
        /// </summary>
        private class Conversierecord
        {
            /// <summary>
            /// Het boekjaar
            /// </summary>
            public int Jaar { get; set; }
            /// <summary>
            /// De periode
            /// </summary>
            public int Periode { get; set; }
            /// <summary>
            /// Het Grootboeknr
            /// </summary>
            public string GrootboekNr { get; set; }
            /// <summary>
            /// Het saldo
            /// </summary>
            public decimal Saldo { get; set; }
        }

        private void GetAdministraties()
        {
            // The old list is cleared before the query, so a failed query leaves it empty or
            // partly filled rather than stale.
            administraties.Clear();
            try
            {
                using (OdbcConnection conn = new OdbcConnection(this.ConnectionString))
            {
                conn.Open();

                // Only rows with filid '000' are read, and of those only names containing
                // "caltavel", in any letter case, are kept.
                OdbcCommand cmd = new OdbcCommand("SELECT subsystem, naam FROM fil_filiaal WHERE filid = '000'", conn);
                OdbcDataReader reader = cmd.ExecuteReader();

                while (reader.Read())
                {
                    string subsystem = reader[0].ToString().Trim();
                    string naam = reader[1].ToString().Trim();
                    if (!naam.ToLower().Contains("caltavel"))
                        continue;

                    // For naam "Caltavel Noord" and subsystem "02", key "02" maps to "Caltavel
                    // Noord (02)". A repeated subsystem makes Add throw, which ends the loop in
                    // the catch block and keeps the entries added so far.
                    administraties.Add(subsystem, String.Format("{0} ({1})", naam, subsystem));
                }
            }
            }
            catch (Exception ex)
            {
                // Errors are only logged. The settings handler still raises AdministratiesChanged
                // with whatever the dictionary holds.
                Logger.Write(ex);
            }
        }
        #endregion

      
    }
}
