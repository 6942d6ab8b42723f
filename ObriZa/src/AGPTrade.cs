/*
 * Connects the application to an AGP Trade database over ODBC and turns its general-ledger period
 * totals into a four-column trial balance. Formulier creates the settings form lazily. When the
 * form's settings change, Validate tests the connection, and if that passes GetAdministraties
 * refills the subsystem list shown to the user. The display name chosen in Administratie is mapped
 * back to its subsystem code. VoorbereidenInlezen uses that code to load account descriptions, and
 * Inlezen uses it to read balances, so VoorbereidenInlezen must run first. Every connection reads
 * its DSN and credentials from the open form.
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
    public class AGPTrade : PakketKoppelingBase
    {
        /// <summary>
        /// Account numbers and descriptions for the selected subsystem. VoorbereidenInlezen fills
        /// it and Inlezen reads it to attach a description to each balance row.
        /// </summary>
        private List<Rekening> rekeningschema = null;
        private List<Conversierecord> conversietabel = null;
        /// <summary>
        /// Maps a trimmed subsystem code to its display text "name (code)". The values are what the
        /// user picks, and lookups go from value back to key.
        /// </summary>
        private Dictionary<string,string> administraties = new Dictionary<string,string>();
        private FrmAGPTrade formulier;
        public override Form Formulier
        {
            get
            {
                // The form is built once and reused until it is disposed, with the current
                // Administratie copied into its DSN field when one is set.
                if(formulier == null)
                {
                    formulier = new FrmAGPTrade();
                    // Clearing the field on dispose makes the next access build a fresh form
                    // instead of returning a disposed one.
                    formulier.Disposed += new EventHandler(formulier_Disposed);
                    formulier.OnSettingsChanged += formulier_OnSettingsChanged;
                    if (!string.IsNullOrEmpty(Administratie))
                    {
                        formulier.AGPTradeDSN = Administratie;
                    }
                }
                return formulier;
            }
        }

        void formulier_OnSettingsChanged(object sender, EventArgs e)
        {
            // Validate returns a message key, not text, and Taalmodule turns it into the message
            // for this package.
            var fouten = Validate();
            if(!string.IsNullOrEmpty(fouten))
            {
                MessageBox.Show(Taalmodule.GetInstance().Melding(PakketID,fouten), string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            else
            {
                // The subsystem list is reloaded only after the connection test passes, and
                // AdministratiesChanged then lets listeners reread Administraties.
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
                // Built from the form's fields, so connecting needs the form to exist and not be
                // disposed.
                return "DSN=" + formulier.AGPTradeDSN +
                    ";UID=" + formulier.Gebruiker + 
                    ";PWD=" + formulier.Wachtwoord + ";";
            }
        }

        private string administratie;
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

        public override List<string> Administraties
        {
            get
            {
                // Sorted alphabetically by display text, so the order does not depend on the
                // database.
                return administraties.Values.OrderBy(naam => naam).ToList();
            }
        }

        public override string FinancieelPakket
        {
            get { return "AGP Trade"; }
        }

        public override string PakketID
        {
            get { return "AGPTrade_db"; }
        }

        public override bool Beschikbaar
        {
            get
            {
                // Available when the licence list holds the AGP Trade database licence or the
                // licence for all packages.
                return SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.DBAGPTRADE || t == SettingsDBKoppeling.LicentieType.DBALLES);
            }
        }
        
        public override void VoorbereidenInlezen(int maandstart, int jaarstart, int maandtm, int jaartm)
        {
            rekeningschema = new List<Rekening>();
            conversietabel = new List<Conversierecord>();

            string query = "";
            // Reverse lookup from the chosen display text to its subsystem code. First throws when
            // the dictionary is empty or the name is not in it, so GetAdministraties must have
            // run.
            string prefix = administraties.Where(x => (x.Value == this.Administratie)).First().Key; 
            query = "SELECT grootboek-nr, omschrijving FROM _go_grootboek_omschrijving WHERE subsystem = ?";

            using (var con = new OdbcConnection(ConnectionString))
            {
                con.Open();
                var cmd = new OdbcCommand(query, con);
                // ODBC binds the ? marker by position, so the parameter name is only a label.
                cmd.Parameters.AddWithValue("subsystem", prefix);
                var reader = cmd.ExecuteReader();
                while (reader.Read())
                {
                    rekeningschema.Add(new Rekening()
                    {
                        GrootboekNr = reader[0].ToString(),
                        Omschrijving = reader[1].ToString()
                    });
                }
                reader.Close();
            }
        }

        public override DataTable Inlezen(int periode, int jaar)
        {
            DataTable data = new DataTable();
            data.Columns.AddRange(new[]{
                                           new DataColumn("GrootboekNr",typeof(string)),
                                           new DataColumn("Omschrijving",typeof(string)),
                                           new DataColumn("Debet",typeof(string)),
                                           new DataColumn("Credit",typeof(string))
            });
            
            string prefix = administraties.Where(x => (x.Value == this.Administratie)).First().Key;

            // Column 0 is the account and columns 1 and 2 hold the opening debit and credit. After
            // that comes a debit/credit pair for each of 15 periods, so period n sits at columns
            // 2n+1 and 2n+2.
            string query = string.Format("SELECT grootboek-nr, begin-bal-db,  begin-bal-cr,  per-tot-dbx001x, per-tot-crx001x, per-tot-dbx002x, per-tot-crx002x, per-tot-dbx003x, per-tot-crx003x, per-tot-dbx004x, per-tot-crx004x, per-tot-dbx005x, per-tot-crx005x, per-tot-dbx006x, per-tot-crx006x, per-tot-dbx007x, per-tot-crx007x, per-tot-dbx008x, per-tot-crx008x, per-tot-dbx009x, per-tot-crx009x, per-tot-dbx010x, per-tot-crx010x, per-tot-dbx011x, per-tot-crx011x, per-tot-dbx012x, per-tot-crx012x, per-tot-dbx013x, per-tot-crx013x, per-tot-dbx014x, per-tot-crx014x, per-tot-dbx015x, per-tot-crx015x  FROM _gt_grootboek_periode_totalen WHERE subsystem = ? AND boekjaar = {0}", jaar);

            using (var con = new OdbcConnection(ConnectionString))
            {
                con.Open();
                var cmd = new OdbcCommand(query, con);
                cmd.Parameters.AddWithValue("subsystem", prefix);
                var reader = cmd.ExecuteReader();
                while (reader.Read())
                {
                    Conversierecord totaaltje = new Conversierecord();
                    totaaltje.GrootboekNr = reader[0].ToString();
                    string omschrijving = "";
                    // Accounts missing from rekeningschema get an empty description.
                    if(rekeningschema.Any(x => x.GrootboekNr == totaaltje.GrootboekNr)) omschrijving = rekeningschema.FirstOrDefault(x => x.GrootboekNr == totaaltje.GrootboekNr).Omschrijving;
                    
                    decimal saldo = new decimal(0);
                    // The balance starts as opening debit minus opening credit.
                    saldo += decimal.Parse(reader[1].ToString());
                    saldo -= decimal.Parse(reader[2].ToString());
                    // Adds each period's debit and subtracts its credit up to and including the
                    // requested period, so periode 3 reads columns 3 to 8. A periode above 15
                    // would index past the selected columns, and periode 0 gives the opening
                    // balance alone.
                    for (int i = 0; i < periode; i++)
                    {
                        saldo += decimal.Parse(reader[3 + i*2].ToString());
                        saldo -= decimal.Parse(reader[4 + i*2].ToString());
                    }
                    
                    // Positive balances go to debit and all others to credit as an absolute value.
                    // A balance of -250 gives debit "0" and credit "250", and zero gives "0" in
                    // both columns.
                    string debet = saldo > 0 ? saldo.ToString() : "0";
                    string credit = saldo > 0 ? "0" : Math.Abs(saldo).ToString();

                    // Every account row is added, including those with a zero balance.
                    data.Rows.Add(new[]
                                      {
                                          totaaltje.GrootboekNr,
                                          omschrijving,
                                          debet,
                                          credit
                                      });

                }
                reader.Close();
            }
            return data;
        }

        public override string Validate()
        {
            string error = null;
            // An empty DSN is reported before any connection is tried.
            if (string.IsNullOrEmpty(error) && string.IsNullOrEmpty(formulier.AGPTradeDSN))
            {
                error = "GeenAGPTradeServer";
            }

            if (string.IsNullOrEmpty(error))
            {
                try
                {
                    using (var con = new OdbcConnection(ConnectionString))
                    {
                        con.Open();
                        // A count over fil_filiaal checks that the DSN reaches a database with
                        // that table, not only that a connection opens. Any exception becomes
                        // GeenAGPTradeVerbinding and is logged.
                        var cmd = new OdbcCommand("SELECT COUNT(*) FROM fil_filiaal", con);
                        var res = cmd.ExecuteReader();
                    }
                }
                catch (Exception ex)
                {
                    error = "GeenAGPTradeVerbinding";
                    Logger.Write(ex);
                }
            }
            return error;
        }
        
        private void GetAdministraties()
        {
            // Cleared first, so a failed read leaves an empty or partial list rather than entries
            // from an earlier DSN.
            administraties.Clear();
            try
            {
                using (var con = new OdbcConnection(ConnectionString))
                {
                    con.Open();
                    // Rows with filid '000' supply the subsystem codes. A repeated code makes Add
                    // throw, which is caught and logged and ends the read with the entries added
                    // so far.
                    var cmd = new OdbcCommand("SELECT subsystem, naam FROM fil_filiaal WHERE filid = '000'", con);
                    var res = cmd.ExecuteReader();
                    while (res.Read())
                    {
                        var key = res[0].ToString().Trim();
                        var value = res[1].ToString().Trim();
                        // Subsystem "01" named "Shop" becomes key "01" with value "Shop (01)".
                        administraties.Add(key, string.Format("{0} ({1})",value,key));
                    }
                } 
            }
            catch (Exception ex)
            {
                Logger.Write(ex);
            }
        }        
        /// <summary>
        /// Account number and description read for one ledger account.
        /// </summary>
        private class Rekening
        {
            public string GrootboekNr { get; set; }
            public string Omschrijving { get; set; }
            public string Soort { get; set; }
        }

        /// <summary>
        /// Per-account record that Inlezen creates for each balance row it reads.
        /// </summary>
        private class Conversierecord
        {
            public int Jaar { get; set; }
            public int Periode { get; set; }
            public string GrootboekNr { get; set; }
            public decimal Saldo { get; set; }
        }

    }
}
