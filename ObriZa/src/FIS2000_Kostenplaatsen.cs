/*
 * Reads cost-centre balances from an FIS2000 database over ODBC and returns them as a six-column
 * table with account, cost centre, debit and credit. A settings form built on first use supplies
 * the DSN text, user, password and optional overrides. When its settings change, the link is
 * checked and the list of administrations is reloaded from the package. Each administration is
 * stored under a key made of DSN text and company code, and Inlezen maps the selected display text
 * back to that key. BepaalGegevensUitDSN fills three shared fields (chart company, chart year,
 * table prefix) that GetAdministraties and Inlezen both read, so it runs before each of their
 * queries.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using System.Data.Odbc;
using System.Linq;
using ValbeVel;

namespace ObriZa
{
    /// <summary>
    /// FIS2000 Kostenplaatsen
    /// </summary>
    public class FIS2000_Kostenplaatsen : PakketKoppelingBaseKostenplaatsen
    {
        #region Members

        /// <summary>
        /// Created on first read of Formulier and set back to null when the form is disposed.
        /// ConnectionString, Validate and BepaalGegevensUitDSN read this field directly, so
        /// Formulier must have been read first.
        /// </summary>
        private Forms.FrmFIS2000 formulier;
        private string administratie;
        /// <summary>
        /// Maps a key of DSN text and company code, such as "FIS/01", to display text such as
        /// "Alpha (FIS/01)". Inlezen finds the key by its display text.
        /// </summary>
        private Dictionary<string, string> administraties = new Dictionary<string, string>();
        /// <summary>
        /// Company code used in the chart-of-accounts joins. BepaalGegevensUitDSN sets it, and if
        /// it is still empty, Inlezen takes it from the administration key.
        /// </summary>
        private string BedrijfscodeRekeningschema = "";
        /// <summary>
        /// Chart-of-accounts year. When neither the DSN text nor the form gives one, Inlezen falls
        /// back to the two-digit booking year.
        /// </summary>
        private string JaarRekeningschema = "";
        /// <summary>
        /// Prefix written directly before every table name in the queries. Empty means the table
        /// names stay unqualified.
        /// </summary>
        private string Bibliotheek = "";

        #endregion

        #region Get/Set Properties

        /// <summary>
        /// Get ophalen van de instellingenformulier
        /// </summary>
        public override Form Formulier
        {
            get
            {
                // The Disposed handler clears the field, so a closed form is replaced by a new one
                // with fresh handlers on the next read.
                if (formulier == null)
                {
                    formulier = new Forms.FrmFIS2000();
                    formulier.Disposed += new EventHandler(formulier_Disposed);
                    formulier.OnSettingsChanged += new EventHandler(formulier_OnSettingsChanged);
                }

                return formulier;
            }
        }

        void formulier_OnSettingsChanged(object sender, EventArgs e)
        {
            // Validate returns null when the DSN and the connection check pass. Otherwise it
            // returns a message key, which Taalmodule translates for this package.
            string melding = Validate();
            if (!string.IsNullOrEmpty(melding))
            {
                MessageBox.Show(Taalmodule.GetInstance().Melding(PakketID, melding), string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }
            else
            {
                // Only after a successful check is the list reloaded and listeners told that it
                // changed.
                GetAdministraties();
                AdministratiesChanged();
            }
        }

        void formulier_Disposed(object sender, EventArgs e)
        {
            formulier = null;
        }

        private string ConnectionString
        {
            get
            {
                // Built from the form on every read, so a changed DSN, user or password takes
                // effect on the next connection.
                return String.Format("DSN={0};UID={1};PWD={2};", formulier.FIS2000DSN, formulier.Gebruikersnaam, formulier.Wachtwoord);
            }
        }
        /// <summary>
        /// Bepaal de huidige administratie
        /// </summary>
        public override string Administratie
        {
            get
            {
                return administratie;
            }
            set
            {
                administratie = value;
            }
        }
        /// <summary>
        /// Is deze koppeling beschikbaar
        /// </summary>
        public override bool Beschikbaar
        {
            get
            {
                // Available when the licence list holds either the FIS2000 licence or the
                // all-packages licence.
                return SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.DBFIS2000 || t == SettingsDBKoppeling.LicentieType.DBALLES);
            }
        }
        /// <summary>
        /// Vereist login
        /// </summary>
        public override bool? RequieresLogin
        {
            get
            {
                return true;
            }
        }
        /// <summary>
        /// Haal alle administraties uit uw financieel pakket
        /// </summary>
        public override List<string> Administraties
        {
            get
            {
                // Sorted by display text, not by key. These display texts are the values that come
                // back through Administratie.
                return administraties.Values.OrderBy(naam => naam).ToList<string>();
            }
        }
        /// <summary>
        /// Wat is de naam van het financiele pakket
        /// </summary>
        public override string FinancieelPakket
        {
            get
            {
                return "FIS2000";
            }
        }

        /// <summary>
        /// Wat is het ID van het financiele pakket
        /// </summary>
        public override string PakketID
        {
            get
            {
                return "FIS2000_db";
            }
        }
        /// <summary>
        /// Worden kostendragers meegenomen
        /// </summary>
        public override bool InclusiefKostendragers
        {
            get
            {
                return true;
            }
        }
        #endregion
        #region Methods

        /// <summary>
        /// Lees een boekingsperiode in uit uw financieel pakket
        /// </summary>
        /// <param name="periode">de op te halen boekingsperiode</param>
        /// <param name="jaar">het op te halen jaartal</param>
        public override DataTable Inlezen(Int32 periode, Int32 jaar)
        {
            DataTable Administratiedata = new DataTable();
            Administratiedata.Columns.AddRange(
                new DataColumn[] 
                { 
                    new DataColumn("GrootboekNr", typeof(String)),
                    new DataColumn("Omschrijving", typeof(String)),
                    new DataColumn("Kostenplaatscode", typeof(String)),
                    new DataColumn("Kostenplaatsomschrijving", typeof(String)),
                    new DataColumn("Debet", typeof(String)),
                    new DataColumn("Credit", typeof(String))
                });



            // Two-digit booking year: jaar 2023 gives 23, and 2005 gives 5.
            int jaarTwee = jaar % 100;

            int Boekingsperiode = periode;
            // When the requested period equals KlantRelatie.AantalPeriodes.Key, 14 is used
            // instead. Because the query takes all periods up to this number, this also includes
            // periods after the last regular one. Example: with Key 12 and periode 12,
            // Boekingsperiode becomes 14.
            if (KlantRelatie.AantalPeriodes.Key == periode)
            {
                Boekingsperiode = 14;
            }


            // Throws InvalidOperationException when no administration has the selected display
            // text, for example before the list has been loaded.
            string s = administraties.First(a => a.Value.Equals(Administratie)).Key;

            // Takes the text after the last '('. A key such as "FIS/01" contains none and passes
            // through unchanged.
            string databankPad = s.Split(new char[] { '(' }).Last();
            string dsn = "";
            string bedrijfscodeRekeningschema = "";

            string[] t = databankPad.Split(new char[] { '/' });
            // Only an exact DSN/company pair is used. A key with any other number of '/' parts
            // leaves both values empty.
            if (t.Count() == 2)
            {
                dsn = t[0];
                bedrijfscodeRekeningschema = t[1];
            }
            
            // Resets and refills the shared fields from this DSN text and the form overrides. The
            // key's company code and the booking year then fill any field that stayed empty.
            // Example: key "FIS/01" for 2023 with no overrides gives chart company 01 and chart
            // year 23.
            BepaalGegevensUitDSN(dsn);
            if (string.IsNullOrEmpty(BedrijfscodeRekeningschema))
                BedrijfscodeRekeningschema = bedrijfscodeRekeningschema;

            if (string.IsNullOrEmpty(JaarRekeningschema))
                JaarRekeningschema = jaarTwee.ToString();

            // {0} and {1} select bookings by the key's company code and the two-digit year, and
            // {2} caps the period. {3} and {4} select the chart rows for the descriptions, and {5}
            // prefixes every table. Amounts are summed per account and two further codes; the last
            // two description joins are LEFT JOINs, so a missing description still keeps the row.
            string Query = String.Format("SELECT t1.bbrnr, t2.sroms, t1.bbpnr, t3.spoms, t1.bbdnr, t4.sdoms, SUM(t1.bbbed) FROM {5}fabbh t1 " + 
				"JOIN {5}fasr1 t2 ON t2.srbdr = {3} AND t2.srbjr = {4} AND t2.srnr = t1.bbrnr " +
				"LEFT JOIN {5}fasp1 t3 ON t3.spbdr = {3} AND t3.spbjr = {4} AND t3.spnr = t1.bbpnr " +
				"LEFT JOIN {5}fasd1 t4 ON t4.sdbdr = {3} AND t4.sdbjr = {4} AND t4.sdnr = t1.bbdnr " +
				"WHERE t1.bbbdr = {0} AND t1.bbbjr = {1} AND t1.bbper <= {2} AND (t2.srbirt = 'B' OR t2.srbirt = 'V') GROUP BY t1.bbrnr, t2.sroms, t1.bbpnr, t3.spoms, t1.bbdnr, t4.sdoms ORDER BY t1.bbrnr, t2.sroms, t1.bbpnr, t3.spoms, t1.bbdnr, t4.sdoms", bedrijfscodeRekeningschema, jaarTwee, Boekingsperiode, BedrijfscodeRekeningschema, JaarRekeningschema, Bibliotheek);

            // The using block closes the connection even if the query or a row conversion throws.
            using (OdbcConnection con = new OdbcConnection(ConnectionString))
            {
                // Connection and command timeouts come from the shared ODBC settings.
                con.ConnectionTimeout = SettingsDBKoppeling.ODBCConnectionTimeout;
                con.Open();
                OdbcCommand cmd = new OdbcCommand(Query, con);
                cmd.CommandTimeout = SettingsDBKoppeling.ODBCCommandTimeout;
                OdbcDataReader reader = cmd.ExecuteReader();




                // Each result row gives six coded values, a to f (columns 0 to 5). Each of the
                // four output texts is derived from a KlantRelatie format setting and these
                // values.
                while (reader.Read())
                {

                    List<Opmaakgegeven> waarden = new List<Opmaakgegeven>();
                    waarden.Add(new Opmaakgegeven() { Code = "a", Waarde = reader[0].ToString().Trim() });
                    waarden.Add(new Opmaakgegeven() { Code = "b", Waarde = reader[1].ToString().Trim() });
                    waarden.Add(new Opmaakgegeven() { Code = "c", Waarde = reader[2].ToString().Trim() });
                    waarden.Add(new Opmaakgegeven() { Code = "d", Waarde = reader[3].ToString().Trim() });
                    waarden.Add(new Opmaakgegeven() { Code = "e", Waarde = reader[4].ToString().Trim() });
                    waarden.Add(new Opmaakgegeven() { Code = "f", Waarde = reader[5].ToString().Trim() });

                    string rekeningnummer = ValbeVel.DataUtilities.BepaalWaardeViaOpmaakExtra(KlantRelatie.OpmaakRekeningnummer, waarden);
                    string rekeningomschrijving = ValbeVel.DataUtilities.BepaalWaardeViaOpmaakExtra(KlantRelatie.OpmaakRekeningomschrijving, waarden);
                    string kostenplaatscode = ValbeVel.DataUtilities.BepaalWaardeViaOpmaakExtra(KlantRelatie.OpmaakKostenplaatscode, waarden);
                    string kostenplaatsomschrijving = ValbeVel.DataUtilities.BepaalWaardeViaOpmaakExtra(KlantRelatie.OpmaakKostenplaatsomschrijving, waarden);
                    decimal g = 0;
                    String ds = reader[6].ToString().Trim();
                    // A sum that does not parse leaves g at 0, so the row is skipped below.
                    decimal.TryParse(ds, out g);
                    g = Math.Round(g, 2);
                    // A positive amount goes to Debet; anything else goes to Credit as an absolute
                    // value. Example: -12.346 rounds to -12.35, giving Debet 0 and Credit 12.35.
                    string Debit = g > 0 ? g.ToString() : "0";
                    string Creditt = g > 0 ? "0" : Math.Abs(g).ToString();

                    // Balances that are zero after rounding are left out of the table.
                    if (g != 0)
                    {
                        Administratiedata.Rows.Add(
                        rekeningnummer,
                        rekeningomschrijving,
                        kostenplaatscode,
                        kostenplaatsomschrijving,
                        Debit,
                        Creditt);
                    }

                }

            }

            return Administratiedata;

        }
        /// <summary>
        /// Controleer de benodigde gegevens
        /// </summary>
        /// <returns>melding</returns>
        public override string Validate()
        {
            // Null means every check passed. The first failing check sets the message key, and the
            // checks after it are skipped.
            string melding = null;

            if (string.IsNullOrEmpty(melding) && string.IsNullOrEmpty(formulier.FIS2000DSN))
            {
                melding = "GeenFIS2000Server";
            }
            if (string.IsNullOrEmpty(melding))
            {
                try
                {
                    // Only a test open. Any exception, whatever its cause, becomes the single
                    // connection message.
                    using (OdbcConnection con = new OdbcConnection(ConnectionString))
                    {
                        con.Open();
                        con.Close();
                    }
                }
                catch (Exception)
                {
                    melding = "GeenFIS2000Verbinding";
                }
            }
            return melding;
        }

        private void GetAdministraties()
        {
            // Cleared first, so a failed reload leaves an empty or partial list rather than stale
            // entries.
            administraties.Clear();

            try
            {
                using (OdbcConnection con = new OdbcConnection(ConnectionString))
                {
                    // Called with the full DSN text so that Bibliotheek is set before the company
                    // table is queried.
                    BepaalGegevensUitDSN(formulier.FIS2000DSN);

                    con.Open();

                    OdbcCommand myCommand = new OdbcCommand(string.Format("SELECT iabedr, iaanm FROM {0}dcia", Bibliotheek), con);
                    OdbcDataReader myReader = myCommand.ExecuteReader();

                    while (myReader.Read())
                    {
                        string bedrijfscode = myReader[0].ToString().Trim();
                        string administratienaam = myReader[1].ToString().Trim();

                        // Example: DSN "FIS", company 01 and name "Alpha" give key "FIS/01" and
                        // display text "Alpha (FIS/01)".
                        string key = String.Format("{0}/{1}", formulier.FIS2000DSN, bedrijfscode); 

                        // Add throws on a duplicate key. The empty catch below then ends the loop
                        // and keeps the entries read so far.
                        administraties.Add(key, string.Format("{0} ({1})", administratienaam, key));
                    }
                }
            }
            catch
            {
            }

        }
        /// <summary>
        /// The DSN text may carry extra fields separated by '|'. With 2 parts it names the company;
        /// with 4 parts it names company, year and library, and a '.' is appended to the library.
        /// Any other count leaves them empty. Non-empty form settings always take precedence.
        /// </summary>
        private void BepaalGegevensUitDSN(string koppeling)
        {
            #region BepaalGegevensUitKoppeling
            // Cleared first, so values from a previously parsed DSN text do not carry over.
            BedrijfscodeRekeningschema = "";
            JaarRekeningschema = "";
            Bibliotheek = "";
            string[] drijfgegevens = koppeling.Split(new char[] { '|' });

            if (drijfgegevens.Count() == 2)
            {
                BedrijfscodeRekeningschema = drijfgegevens[1];
                JaarRekeningschema = "";
              

                Bibliotheek = "";
            }

            if (drijfgegevens.Count() == 4)
            {
                BedrijfscodeRekeningschema = drijfgegevens[1];
                JaarRekeningschema = drijfgegevens[2];


                // Example: "FIS|01|23|LIB" gives company 01, year 23 and library "LIB.", so the
                // queries read LIB.fabbh and the other tables with that prefix.
                Bibliotheek = drijfgegevens[3].Trim() + ".";
            }

            // A library from the form is used as typed, without the appended '.'.
            if (!string.IsNullOrEmpty(formulier.Bibliotheek))
                Bibliotheek = formulier.Bibliotheek;
            if (!string.IsNullOrEmpty(formulier.BedrijfscodeRekeningschema))
                BedrijfscodeRekeningschema = formulier.BedrijfscodeRekeningschema;
            if (!string.IsNullOrEmpty(formulier.JaarRekeningschema))
                JaarRekeningschema = formulier.JaarRekeningschema;
            #endregion


        }
        #endregion
    }
}
