/*
 * Reads ledger balances over ODBC from a BouwOffice SQL Anywhere database for one chosen
 * administration and returns them as
 * GrootboekNr/Omschrijving/Kostenplaatscode/Kostenplaatsomschrijving/Debet/Credit rows. The
 * settings form holds the engine, user, password, database, file and server used to build the
 * connection string. When those settings change, Validate checks them and opens a test connection,
 * and only then are the administrations loaded and AdministratiesChanged raised. Administratie
 * holds the display text picked from Administraties, and Inlezen maps that text back to the
 * administration code. ConnectionString and Validate read the form's fields, so Formulier must
 * have been read once before either is used.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.Odbc;
using System.Windows.Forms;
using ObriZa.Forms;
using ValbeVel;

namespace ObriZa
{
    public class PeltavoBouwOffice_Kostenplaatsen : PakketKoppelingBaseKostenplaatsen
    {
        /// <summary>
        /// Created on first access to Formulier and set back to null when the form is disposed.
        /// </summary>
        FrmBouwOffice formulier;

        /// <summary>
        /// Maps administration code to display text in the form "omschrijving (code)". The display
        /// text is what Administraties exposes and what Administratie holds.
        /// </summary>
        private Dictionary<string, string> administraties = new Dictionary<string, string>();

        /// <summary>
        /// Holds display text from Administraties, not the administration code.
        /// </summary>
        private string administratie;

        public override Form Formulier
        {
            get
            {
                if (this.formulier == null)
                {
                    this.formulier = new FrmBouwOffice();
                    // Resetting the field on dispose makes the next Formulier access build a new
                    // form instead of returning a disposed one.
                    this.formulier.Disposed += new EventHandler(formulier_Disposed);
                    this.formulier.OnSettingsChanged += new EventHandler(formulier_OnSettingsChanged);
                }

                return this.formulier;
            }
        }

        void formulier_OnSettingsChanged(object sender, EventArgs e)
        {
            // Validate returns a message key, or null when all checks and the test connection
            // pass. The key is translated through Taalmodule for this PakketID.
            string sMelding = this.Validate();

            if (!string.IsNullOrEmpty(sMelding))
            {
                MessageBox.Show(Taalmodule.GetInstance().Melding(this.PakketID, sMelding), string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            else
            {
                // Administrations are loaded only after validation, so a connection with these
                // settings has just opened successfully.
                this.GetAdministraties();
                this.AdministratiesChanged();
            }
        }

        void formulier_Disposed(object sender, EventArgs e)
        {
            this.formulier = null;
        }

        private string ConnectionString
        {
            get
            {
                // Doubled braces produce literal braces around the driver name. Placeholders 0 to
                // 5 are filled from the form's settings in the order shown.
                return string.Format("Driver={{SQL Anywhere 11}};ENG={0};UID={1};PWD={2};DBN={3};DBF={4};LINKS=tcpip(HOST={5});",
                    this.formulier.BouwOfficeEngine, this.formulier.BouwOfficeGebruiker, this.formulier.BouwOfficeWachtwoord,
                    this.formulier.BouwOfficeDatabase, this.formulier.BouwOfficeDatabaseBestand, this.formulier.BouwOfficeServer);
            }
        }

        /// <summary>
        /// Te selecteren administratie
        /// </summary>
        public override string Administratie
        {
            set { this.administratie = value; }
            get { return this.administratie; }
        }

        /// <summary>
        /// Aanroepbaar maken van pakkket in het dropdownmenu
        /// </summary>
        public override bool Beschikbaar
        {
            get
            {
                // The package is offered only when the license list contains this license type.
                return SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.KUINBOUWOF);
            }
        }

        public override bool? RequieresLogin
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Alle administraties uit het te kiezen pakket
        /// </summary>
        public override List<string> Administraties
        {
            get
            {
                // Sorted by display text, which starts with the description, so the order is
                // alphabetical by name rather than by code.
                return this.administraties.Values.OrderBy(naam => naam).ToList();
            }
        }

        public override string FinancieelPakket
        {
            get
            {
                return "BouwOffice incl. afdelingscode";
            }
        }

        public override string PakketID
        {
            get
            {
                return "BouwOffice_afdelingscode_db";
            }
        }

        /// <summary>
        /// Inlezen van grootboekrekeningen
        /// </summary>
        /// <returns>Alle grootboeken</returns>
        public override DataTable Inlezen(int periode, int jaar)
        {
            DataTable dtGegevens = new DataTable();
            dtGegevens.Columns.AddRange(new[] { 
                new DataColumn("GrootboekNr", typeof(string)),
                new DataColumn("Omschrijving", typeof(string)),
                new DataColumn("Kostenplaatscode", typeof(string)),
                new DataColumn("Kostenplaatsomschrijving", typeof(string)),
                new DataColumn("Debet", typeof(string)),
                new DataColumn("Credit", typeof(string))
            });

            // Maps the selected display text back to its code. First throws
            // InvalidOperationException when no entry matches, for example when Administratie is
            // null or the administrations were never loaded.
            string sAdministratie = administraties.First(a => a.Value.Equals(this.Administratie)).Key;

            // Balance accounts (balans = 1) from the saldo table for the given year, restricted to
            // rows with boekingsperiode 0. Each saldo is the debit sum minus the credit sum. The
            // year is formatted into the text, while the administration code goes through the ?
            // parameter.
            string sQueryBalans = string.Format("SELECT t1.grootboekcode, t2.omschrijving, SUM(t1.bedragdebet) - SUM(t1.bedragcredit) AS saldo " +
                "FROM zgrootboeksaldo t1 JOIN zgrootboek t2 ON t2.administratiecode = t1.administratiecode AND t2.code = t1.grootboekcode " +
                "WHERE t1.boekjaar = {0} AND t1.boekingsperiode = 0 AND t1.Administratiecode=? AND t2.balans=1 " +
                "GROUP BY t1.grootboekcode, t2.omschrijving " +
                "ORDER BY t1.grootboekcode", jaar);

            // Sums mutations for the year up to and including the given period, per account.
            string sQueryResultaat = string.Format("SELECT t1.grootboekcode, t2.omschrijving, SUM(t1.bedragdebet) - SUM(t1.bedragcredit) AS saldo " +
                "FROM zmutatie t1 JOIN zgrootboek t2 ON t2.administratiecode = t1.administratiecode AND t2.code = t1.grootboekcode " +
                "WHERE boekjaar = {0} AND boekingsperiode <= {1} AND t1.Administratiecode = ? AND t2.balans = 1 " +
                "GROUP BY t1.grootboekcode, t2.omschrijving ORDER BY t1.grootboekcode", jaar, periode);

            // Accounts with balans = 0 grouped per account and afdelingcode, so each
            // account/department pair yields one row carrying that department as cost centre.
            string sQueryKostprijsplaatsen = string.Format("SELECT t1.grootboekcode, t2.omschrijving, t1.afdelingcode, " +
                "SUM(t1.bedragdebet) - SUM(t1.bedragcredit) AS saldo " +
                "FROM zmutatie t1 JOIN zgrootboek t2 ON t2.administratiecode = t1.administratiecode AND t2.code = t1.grootboekcode " +
                "WHERE boekjaar = {0} and boekingsperiode <= {1} and t1.Administratiecode = ? and t2.balans = 0 " +
                "GROUP BY t1.grootboekcode, t2.omschrijving, t1.afdelingcode " +
                "ORDER BY t1.grootboekcode, t1.afdelingcode", jaar, periode);

            using (OdbcConnection oConnection = new OdbcConnection(ConnectionString))
            {
                // One connection is opened for all three commands, which run one after another.
                oConnection.Open();

                // Balans uitlezen
                OdbcCommand oCommandBalans = new OdbcCommand(sQueryBalans, oConnection);
                // ODBC binds ? markers by position, so the order in which parameters are added
                // matters, not the name "?".
                oCommandBalans.Parameters.AddWithValue("?", sAdministratie);
                OdbcDataReader odrBalans = oCommandBalans.ExecuteReader();

                while (odrBalans.Read())
                {
                    // Values are trimmed and NUL characters removed before use.
                    string sGrootboekNr = odrBalans[0].ToString().Trim().Replace("\0", "");
                    string sGrootboekOmschrijving = odrBalans[1].ToString().Trim().Replace("\0", "");
                    decimal bBedragAfronden = 0;
                    string sBedrag = odrBalans[2].ToString().Trim().Replace("\0", "");
                    // If the text does not parse, the amount stays 0 and the row is dropped by the
                    // zero test below.
                    decimal.TryParse(sBedrag, out bBedragAfronden);
                    // Math.Round without a mode rounds halves to even, so 2.345 becomes 2.34 and
                    // 2.355 becomes 2.36.
                    bBedragAfronden = Math.Round(bBedragAfronden, 2);
                    string sDebet = bBedragAfronden > 0 ? bBedragAfronden.ToString() : "0";
                    // A positive saldo goes to Debet and anything else to Credit as its absolute
                    // value. For example, -12.50 gives Debet "0" and Credit "12.50".
                    string sCredit = bBedragAfronden > 0 ? "0" : Math.Abs(bBedragAfronden).ToString();

                    // Accounts whose rounded saldo is exactly zero are left out.
                    if (bBedragAfronden != 0)
                    {
                        // Balance rows carry no cost-centre code or description.
                        dtGegevens.Rows.Add(new object[] { sGrootboekNr, sGrootboekOmschrijving, null, null, sDebet, sCredit });
                    }
                }

                // Resultaatrekeningen uitlezen
                OdbcCommand oCommandResultaat = new OdbcCommand(sQueryResultaat, oConnection);
                oCommandResultaat.Parameters.AddWithValue("?", sAdministratie);
                OdbcDataReader odrResultaat = oCommandResultaat.ExecuteReader();
                // Processed the same way as the balance rows: rounded, split into debit or credit,
                // and skipped when zero.
                while (odrResultaat.Read())
                {
                    string sGrootboekNr = odrResultaat[0].ToString().Trim().Replace("\0", "");
                    string sGrootboekOmschrijving = odrResultaat[1].ToString().Trim().Replace("\0", "");
                    decimal bBedragAfronden = 0;
                    string sBedrag = odrResultaat[2].ToString().Trim().Replace("\0", "");
                    decimal.TryParse(sBedrag, out bBedragAfronden);
                    bBedragAfronden = Math.Round(bBedragAfronden, 2);
                    string sDebet = bBedragAfronden > 0 ? bBedragAfronden.ToString() : "0";
                    string sCredit = bBedragAfronden > 0 ? "0" : Math.Abs(bBedragAfronden).ToString();

                    if (bBedragAfronden != 0)
                    {
                        dtGegevens.Rows.Add(new object[] { sGrootboekNr, sGrootboekOmschrijving, null, null, sDebet, sCredit });
                    }
                }

                // Kostprijsplaatsen met afdeling uitlezen
                OdbcCommand oCommandKostenplaatsen = new OdbcCommand(sQueryKostprijsplaatsen, oConnection);
                // The same administration code is bound again because each command has its own
                // parameter collection.
                oCommandKostenplaatsen.Parameters.AddWithValue("?", sAdministratie);
                OdbcDataReader odrKostenplaatsen = oCommandKostenplaatsen.ExecuteReader();

                while (odrKostenplaatsen.Read())
                {
                    string sGrootboekNr = odrKostenplaatsen[0].ToString().Trim().Replace("\0", "");
                    string sGrootboekOmschrijving = odrKostenplaatsen[1].ToString().Trim().Replace("\0", "");
                    string sKostenplaatscode = odrKostenplaatsen[2].ToString().Trim().Replace("\0", "");
                    string sKostenplaatsomschrijving = odrKostenplaatsen[2].ToString().Trim().Replace("\0", "");
                    decimal bBedragAfronden = 0;
                    string sBedrag = odrKostenplaatsen[3].ToString().Trim().Replace("\0", "");
                    decimal.TryParse(sBedrag, out bBedragAfronden);
                    bBedragAfronden = Math.Round(bBedragAfronden, 2);
                    string sDebet = bBedragAfronden > 0 ? bBedragAfronden.ToString() : "0";
                    string sCredit = bBedragAfronden > 0 ? "0" : Math.Abs(bBedragAfronden).ToString();

                    if (bBedragAfronden != 0)
                    {
                        // Unlike the two loops above, these rows fill both cost-centre columns.
                        dtGegevens.Rows.Add(new object[] { sGrootboekNr, sGrootboekOmschrijving, sKostenplaatscode, sKostenplaatsomschrijving, sDebet, sCredit });
                    }
                }

            }

            return dtGegevens;
        }

        public override string Validate()
        {
            string sMelding = null;

            // The checks run in order, and each one runs only while no message is set yet, so the
            // first missing field decides the message.
            if (string.IsNullOrEmpty(sMelding) && string.IsNullOrEmpty(this.formulier.BouwOfficeEngine))
            {
                sMelding = "GeenBouwOfficeEngine";
            }

            if (string.IsNullOrEmpty(sMelding) && string.IsNullOrEmpty(this.formulier.BouwOfficeGebruiker))
            {
                sMelding = "GeenBouwOfficeGebruiker";
            }

            if (string.IsNullOrEmpty(sMelding) && string.IsNullOrEmpty(this.formulier.BouwOfficeWachtwoord))
            {
                sMelding = "GeenBouwOfficeWachtwoord";
            }

            if (string.IsNullOrEmpty(sMelding))
            {
                try
                {
                    // A connection is opened and closed only to prove that the settings work. Any
                    // exception becomes the GeenBouwOfficeVerbinding key.
                    using (OdbcConnection oConnection = new OdbcConnection(ConnectionString))
                    {
                        oConnection.Open();
                        oConnection.Close();
                    }
                }
                catch (Exception)
                {
                    sMelding = "GeenBouwOfficeVerbinding";
                }
            }

            return sMelding;
        }

        private void GetAdministraties()
        {
            // Clearing first means a failed load leaves an empty list rather than the previous
            // administrations.
            administraties.Clear();

            try
            {
                using (OdbcConnection oConnection = new OdbcConnection(ConnectionString))
                {
                    oConnection.Open();

                    OdbcCommand oCommand = new OdbcCommand("select code, omschrijving from zadministratie", oConnection);
                    OdbcDataReader odr = oCommand.ExecuteReader();

                    while (odr.Read())
                    {
                        string sAdministratieCode = odr[0].ToString().Trim();
                        string sAdministratieOmschrijving = odr[1].ToString().Trim();

                        // Dictionary.Add throws on a duplicate code. The empty catch then ends the
                        // load and keeps the entries added before it.
                        administraties.Add(sAdministratieCode, string.Format("{0} ({1})", sAdministratieOmschrijving, sAdministratieCode));
                    }
                }
            }
            catch { }
        }
    }
}
