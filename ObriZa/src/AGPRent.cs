/*
 * Reads general ledger balances for one administration from an AGP Rent database over ODBC and
 * returns them as trial-balance rows. The settings form supplies the DSN, user and password, and
 * ConnectionString joins them into one connection string. When settings change, Validate tests a
 * connection; on success, GetAdministraties fills the map from subsystem id to display name that
 * Administraties exposes. VoorbereidenInlezen must run before Inlezen, because Inlezen looks up
 * account descriptions in the chart of accounts it loads. Both methods turn the selected display
 * name back into its subsystem id through the same map.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Odbc;
using System.Windows.Forms;
using System.Linq;
using Microsoft.Practices.EnterpriseLibrary.Logging;

namespace ObriZa
{
    public class AGPRent : PakketKoppelingBase
    {

        /// <summary>
        /// Settings form, built on first use by Formulier and set back to null when it is disposed;
        /// ConnectionString and Validate read it directly, so they need it to exist.
        /// </summary>
        private Forms.FrmAGPRent formulier;
        /// <summary>
        /// Chart of accounts filled by VoorbereidenInlezen with account number and description
        /// only; Soort is never set here.
        /// </summary>
        private List<Rekening> rekeningschema = null;
        private List<Conversierecord> conversietabel = null;
        private string administratie;
        /// <summary>
        /// Maps each trimmed subsystem id to its display text "Description (id)". The key is what
        /// the queries send as the subsystem parameter, and the value is what the user picks.
        /// GetAdministraties rebuilds it.
        /// </summary>
        private Dictionary<string, string> administraties = new Dictionary<string, string>();

        public override Form Formulier
        {
            get
            {
                // Builds the form only once and subscribes to its events; after disposal the
                // handler clears the field, so the next get builds a fresh form.
                if (formulier == null)
                {
                    formulier = new Forms.FrmAGPRent();
                    formulier.Disposed += new EventHandler(formulier_Disposed);
                    formulier.OnSettingsChanged += new EventHandler(formulier_OnSettingsChanged);
                    // The stored administration is a display name such as "Verhuur (01)", not a
                    // DSN; the DSN list takes only a name it holds, so it keeps its own value.
                    if (!string.IsNullOrEmpty(Administratie))
                    {
                        formulier.AGPRentDSN = Administratie;
                    }
                }
                return formulier;
            }
        }

        /// <summary>
        /// Validate returns an error key, not text; Taalmodule turns it into a message for this
        /// PakketID. The administration list is reloaded only when validation passes, and then
        /// AdministratiesChanged is called.
        /// </summary>
        void formulier_OnSettingsChanged(object sender, EventArgs e)
        {
            string foutmelding = Validate();
            if (!string.IsNullOrEmpty(foutmelding))
            {
                System.Windows.Forms.MessageBox.Show(
                    ValbeVel.Taalmodule.GetInstance().Melding(PakketID, foutmelding),
                    string.Empty,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error,
                    MessageBoxDefaultButton.Button1);
            }
            else
            {
                GetAdministraties();
                AdministratiesChanged();
            }
            
        }

        void formulier_Disposed(object sender, EventArgs e)
        {
            formulier = null;
        }

        /// <summary>
        /// Example: DSN "X", user "u" and password "p" give "DSN=X;UID=u;PWD=p;".
        /// </summary>
        private string ConnectionString
        {
            get
            {
                return @"DSN=" + formulier.AGPRentDSN +
                    ";UID=" + formulier.Gebruiker +
                    ";PWD=" + formulier.Wachtwoord +
                    ";";
            }
        }

        private class Rekening
        {

            public string GrootboekNr {get; set;}
            public string Omschrijving{get; set;}
            public string Soort{get; set;}
        }

        private class Conversierecord
        {
            public int Jaar { get; set; }
            public int Periode { get; set; }
            public string GrootboekNr { get; set; }
            public decimal Saldo { get; set; }
        }

        /// <summary>
        /// Holds the selected administration as display text, the value side of administraties, not
        /// the subsystem id.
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

        public override bool? RequieresLogin
        {
            get { return true; }
        }

        /// <summary>
        /// Only the display names are returned, sorted alphabetically; the ids stay inside this
        /// class.
        /// </summary>
        public override List<string> Administraties
        {
            get
            {
                return administraties.Values.OrderBy(naam => naam).ToList();
            }
        }

        public override string FinancieelPakket
        {
            get { return "AGP Rent"; }
        }

        public override string PakketID
        {
            get { return "AGPRent_db"; }
        }

        public override bool Beschikbaar
        {
            // True when the license list holds either the AGP Rent license or the all-packages
            // license.
            get { return SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.DBAGPRENT || t == SettingsDBKoppeling.LicentieType.DBALLES); }
        }

        /// <summary>
        /// Replaces rekeningschema with the accounts of the selected administration; the period
        /// arguments play no part in the query.
        /// </summary>
        public override void VoorbereidenInlezen(int maandstart, int jaarstart, int maandtm, int jaartm)
        {
            rekeningschema = new List<Rekening>();
            conversietabel = new List<Conversierecord>();
            string query = "";

            // Reverse lookup from display text to subsystem id. First throws
            // InvalidOperationException when no entry carries that text, for example when the map
            // is empty.
            string subsystem_id = administraties.Where(x => x.Value == Administratie).First().Key;

            // ODBC binds ? placeholders by position, so the order of the AddWithValue calls
            // decides the binding, not the parameter names.
            query = "SELECT grootboek-nr, omschrijving FROM _go_grootboek_omschrijving WHERE subsystem = ?";

            OdbcConnection connection = new OdbcConnection(ConnectionString);
            try
            {
                connection.Open();
                OdbcCommand cmd = new OdbcCommand(query, connection);
                cmd.Parameters.AddWithValue("subsystem", subsystem_id);
                OdbcDataReader reader = cmd.ExecuteReader();
                while (reader.Read())
                {
                    rekeningschema.Add(new Rekening() { GrootboekNr = reader[0].ToString(), Omschrijving = reader[1].ToString() });
                }
                reader.Close();
            }
            finally
            {
                // Disposing in finally releases the connection even when Open or the read throws;
                // the exception still reaches the caller.
                if (connection != null) connection.Dispose();
            }
        }

        /// <summary>
        /// Gives one row per account with its cumulative balance through period `periode` of book
        /// year `jaar`. The row goes in the Debet or Credit column depending on its sign.
        /// </summary>
        public override DataTable Inlezen(int periode, int jaar)
        {
            DataTable dt = new DataTable();
            dt.Columns.AddRange(new DataColumn[]{
                        new DataColumn("GrootboekNr", typeof(string)), 
			            new DataColumn("Omschrijving", typeof(string)),
			            new DataColumn("Debet", typeof(string)),
                        new DataColumn("Credit", typeof(string))
		            });
            string subsystem_id = administraties.Where(x => x.Value == Administratie).First().Key;
            // Column 0 is the account, 1 and 2 are the opening debit and credit, and period p (1
            // to 15) sits at index 1+2p for debit and 2+2p for credit.
            string query =
                "SELECT grootboek-nr, begin-bal-db,  begin-bal-cr,  per-tot-dbx001x, per-tot-crx001x, per-tot-dbx002x, per-tot-crx002x, per-tot-dbx003x, per-tot-crx003x, per-tot-dbx004x, per-tot-crx004x, per-tot-dbx005x, per-tot-crx005x, per-tot-dbx006x, per-tot-crx006x, per-tot-dbx007x, per-tot-crx007x, per-tot-dbx008x, per-tot-crx008x, per-tot-dbx009x, per-tot-crx009x, per-tot-dbx010x, per-tot-crx010x, per-tot-dbx011x, per-tot-crx011x, per-tot-dbx012x, per-tot-crx012x, per-tot-dbx013x, per-tot-crx013x, per-tot-dbx014x, per-tot-crx014x, per-tot-dbx015x, per-tot-crx015x  FROM _gt_grootboek_periode_totalen WHERE subsystem = ? AND boekjaar = ?";
            OdbcConnection connection = new OdbcConnection(ConnectionString);
            try
            {
                connection.Open();
                OdbcCommand cmd = new OdbcCommand(query, connection);
                cmd.Parameters.AddWithValue("subsystem", subsystem_id);
                cmd.Parameters.AddWithValue("boekjaar", jaar);
                OdbcDataReader reader = cmd.ExecuteReader();
                while (reader.Read())
                {
                    string grootboeknummer = reader[0].ToString();
                    string omschrijving = "";
                    // Accounts not found in the chart get an empty description.
                    if (rekeningschema.Any(x => x.GrootboekNr == grootboeknummer))
                        omschrijving = rekeningschema.FirstOrDefault(x => x.GrootboekNr == grootboeknummer).Omschrijving;
                    decimal saldo = 0;
                    saldo += decimal.Parse(reader[1].ToString());
                    saldo -= decimal.Parse(reader[2].ToString());
                    // Adds the opening balance and periods 1 through periode. For periode 3, i
                    // runs 0 to 2 and reads columns 3 to 8.
                    for (int i = 0; i < periode; i++)
                    {
                        saldo += decimal.Parse(reader[3 + i * 2].ToString());
                        saldo -= decimal.Parse(reader[4 + i * 2].ToString());
                    }
                    // A positive balance goes to Debet; zero or negative goes to Credit as an
                    // absolute value. For example, -250.50 gives Debet "0" and Credit "250.50",
                    // and 0 gives "0" in both.
                    string debet = saldo > 0 ? saldo.ToString() : "0";
                    string credit = saldo > 0 ? "0" : Math.Abs(saldo).ToString();
                    dt.Rows.Add(new object[] { grootboeknummer, omschrijving, debet, credit });
                }
                reader.Close();
            }
            finally
            {
                if (connection != null) connection.Dispose();
            }

            return dt;
        }

        /// <summary>
        /// Returns null when valid, otherwise a resource key. "GeenAGPRentServer" means no DSN is
        /// chosen. "GeenAGPRentVerbinding" means opening the connection or running the test query
        /// threw; the exception is logged.
        /// </summary>
        public override string Validate()
        {
            string foutmelding = null;

            if (string.IsNullOrEmpty(foutmelding) && string.IsNullOrEmpty(formulier.AGPRentDSN))
            {
                foutmelding = "GeenAGPRentServer";
            }
            if (string.IsNullOrEmpty(foutmelding))
            {
                try
                {
                    using (OdbcConnection conn = new OdbcConnection(ConnectionString))
                    {
                        conn.Open();
                        // Same query that GetAdministraties runs, so a failure in it surfaces here
                        // as a connection error before the list is loaded.
                        OdbcCommand test = new OdbcCommand("SELECT Subsystem-id, Description FROM P$S WHERE Description <> ''", conn);
                        OdbcDataReader testReader = test.ExecuteReader();
                    }
                }
                catch (Exception e)
                {
                    foutmelding = "GeenAGPRentVerbinding";
                    Logger.Write(e);
                }
            }
            return foutmelding;
        }

        /// <summary>
        /// Rebuilds the map from rows of P$S with a non-empty Description. Any exception, including
        /// Add on a repeated id, is logged and swallowed. The map keeps whatever was added before
        /// the error, possibly nothing.
        /// </summary>
        private void GetAdministraties()
        {
            administraties.Clear();
            try
            {
                using (OdbcConnection conn = new OdbcConnection(ConnectionString))
                {
                    conn.Open();
                    OdbcCommand test = new OdbcCommand("SELECT Subsystem-id, Description FROM P$S WHERE Description <> ''", conn);
                    OdbcDataReader reader = test.ExecuteReader();
                    while (reader.Read())
                    {
                        string id = reader[0].ToString().Trim();
                        string description = reader[1].ToString().Trim();
                        // Example: id " 01 " with description "Rent " becomes key "01" with value
                        // "Rent (01)" after trimming.
                        administraties.Add(id, string.Format("{0} ({1})", description, id));
                    }
                }
            }
            catch (Exception e)
            {
                Logger.Write(e);
            }
        }

    }
}
