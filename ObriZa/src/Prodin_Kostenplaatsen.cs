/*
 * Reads ledger balances from a Prodin company database over the BBj ODBC driver, split per cost
 * center, and returns them as a table of debit and credit amounts. The parameter form supplies the
 * server, user, password and central database. When those settings change they are validated with
 * a test connection, and the list of administrations is then rebuilt from the central database.
 * Each administration is keyed by the name of its own company database. The shared field database
 * decides which database ConnectionString_db points at, so it must be set before that connection
 * is opened; Inlezen maps the chosen display name back to that key.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BelvaRix;
using ValbeVel;
using System.Data;
using System.Data.Odbc;
using System.Windows.Forms;
using ObriZa.Forms;

namespace ObriZa
{
    /// <summary>
    /// ***Alleen gebruikt met DBPRODIN***
    ///
    /// Koppeling met Prodin pakket.
    ///
    /// Pakket:     Prodin
    /// </summary>
    public class Prodin_Kostenplaatsen : PakketKoppelingBaseKostenplaatsen
    {
        /// <summary>
        /// Maps a company database name ("ODBC_" plus the company code) to the display name "Naam
        /// (database)"; only GetAdministraties fills it.
        /// </summary>
        private Dictionary<string, string> administraties = new Dictionary<string, string>();
        /// <summary>
        /// Company database used by ConnectionString_db; GetAdministraties overwrites it while
        /// probing companies, and Inlezen sets it before reading.
        /// </summary>
        private string database;
        /// <summary>
        /// Holds the display name chosen from Administraties, not the database key; Inlezen looks
        /// up the key from it.
        /// </summary>
        private string administratie;
        //*************************************************************** Formulier met parameters **********************************************************

        private FrmProdin formulier = null;

        public override Form Formulier
        {
            get
            {
                // The form is created lazily once and reused until it is disposed.
                if (formulier == null)
                {
                    formulier = new FrmProdin();
                    // Clearing the reference on dispose makes the next access build a new form
                    // with its own handlers.
                    formulier.Disposed += new EventHandler(formulier_Disposed);
                    formulier.OnSettingsChanged += new EventHandler(formulier_OnSettingsChanged);
                }
                return formulier;
            }
        }

        private void formulier_OnSettingsChanged(object sender, EventArgs e)
        {
            // Validate returns a message key, which Taalmodule turns into text for this package.
            string foutmelding = Validate();
            if (!string.IsNullOrEmpty(foutmelding))
                MessageBox.Show(Taalmodule.GetInstance().Melding(PakketID, foutmelding), string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error);
            else
            {
                // The administration list is rebuilt, and listeners notified through
                // AdministratiesChanged, only after a successful validation.
                GetAdministraties();
                AdministratiesChanged();
            }
        }

        private void formulier_Disposed(object sender, EventArgs e)
        {
            formulier = null;
        }

        //***************************************************************************************************************************************************

        #region connectionstring

        private string ConnectionString_cdb
        {
            get
            {
                // Connection to the central database, which holds the company list in table
                // bedom01.
                return string.Format("Driver=BBj ODBC Driver;Server={0};User={1};Password={2};Database={3};", 
                    formulier.ProdinServer, formulier.ProdinGebruiker, formulier.ProdinWachtwoord, formulier.ProdinCentraleDatabase);
            }
        }

        private string ConnectionString_db
        {
            get
            {
                // Uses the same server and credentials as the central connection, but opens the
                // company database currently held in database.
                return string.Format("Driver=BBj ODBC Driver;Server={0};User={1};Password={2};Database={3};",
                     formulier.ProdinServer, formulier.ProdinGebruiker, formulier.ProdinWachtwoord, database);
            }
        }

        #endregion connectionstring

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

        public override bool Beschikbaar
        {
            get
            {
                // Available when the licence list contains DBPRODIN or DBALLES.
                return SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.DBPRODIN || t == SettingsDBKoppeling.LicentieType.DBALLES);
            }
        }

        /// <summary>
        /// Bepaalt of het pakket gebruikersnaam/wachtwoord heeft. Zoniet dan wordt het inlogscherm, ingetoond voordat het pakket met deze koppeling kan
        /// worden gebruikt, niet ingetoond.
        /// </summary>
        public override bool? RequieresLogin
        {
            get
            {
                return true;
            }
        }

        public override List<string> Administraties
        {
            get
            {
                // Returns only the display names, sorted alphabetically; the database keys stay
                // internal.
                return administraties.Values.OrderBy(naam => naam).ToList();
            }
        }

        public override string FinancieelPakket
        {
            get
            {
                return "Prodin";
            }
        }

        public override string PakketID
        {
            get
            {
                return "Prodin_db";
            }
        }


        /// <summary>
        /// Company code and name as read from bedom01 in the central database.
        /// </summary>
        public class Bedrijf
        {
            public string Code;
            public string Naam;
        }

        /// <summary>
        /// Returns one row per ledger account without cost center and one per account and cost
        /// center, with each amount split over Debet and Credit as strings.
        /// </summary>
        public override DataTable Inlezen(int periode, int jaar)
        {
            DataTable dtDataTable = new DataTable();
            dtDataTable.Columns.AddRange(new DataColumn[] { new DataColumn("GrootboekNr", typeof(string)), new DataColumn("Omschrijving", typeof(string)), new DataColumn("Kostenplaatscode", typeof(string)), new DataColumn("Kostenplaatsomschrijving", typeof(string)), new DataColumn("Debet", typeof(string)), new DataColumn("Credit", typeof(string)) });

            //******************************

            string eindDatum = jaar.ToString() + "00";
            // The first query covers jrper from jaar+"00" through jaar plus the two-digit period.
            // For periode 3 that is jaar+"00" to jaar+"03", so period 00 is included.
            string startDatum = jaar.ToString() + periode.ToString().PadLeft(2, '0');
            string jaar2 = jaar.ToString();
            // The cost center query filters the year on jrper and the period range "00" to the
            // padded period on fila4 separately.
            string eind = "00";
            string start = periode.ToString().PadLeft(2,'0');

            //******************************

            string s_sql = string.Format("SELECT t1.rknr, t2.oms, '', '', SUM(t1.bgbl_d) - SUM(t1.bgbl_c) + SUM(t1.bdr_d) - SUM(t1.bdr_c) " +
                "FROM g10rs00 t1 INNER JOIN g01st01 t2 ON t2.grreknr = t1.rknr WHERE t1.jrper >= '{0}' AND t1.jrper <= '{1}' AND t1.vlkd = '00' GROUP BY t1.rknr, t2.oms ",
                eindDatum, startDatum);

            //******************************
            //Kostenplaatsen

            string s_sql2 = string.Format("SELECT  t1.grreknr, t2.oms, t1.afdl, t3.oms, SUM(t1.bdrg_d - t1.bdrg_c) FROM g10ks00 t1 INNER JOIN g01st01 t2 ON t2.grreknr = t1.grreknr " +
                                         "INNER JOIN g10kp01 t3 ON t3.kstnpl = t1.afdl WHERE t1.jrper = '{0}' and t1.fila4 >= '{1}' and t1.fila4 <= '{2}' GROUP BY t1.grreknr, t2.oms, t1.afdl, t3.oms",
                                         jaar2, eind, start);

            //******************************

            database = administraties.First(a => a.Value.Equals(this.Administratie)).Key;

            // database was just set to the key whose display name equals Administratie; First
            // throws when no such entry exists, so Administraties must be loaded and one chosen
            // first.
            using (OdbcConnection con = new OdbcConnection(ConnectionString_db))
            {
                con.Open();

                // Five untyped columns, string by default, hold both result sets in one shape:
                // account, description, cost center code, cost center name and amount.
                DataTable dtDataTable2 = new DataTable();
                dtDataTable2.Columns.Add();
                dtDataTable2.Columns.Add();
                dtDataTable2.Columns.Add();
                dtDataTable2.Columns.Add();
                dtDataTable2.Columns.Add();

                // The first query sums both debit/credit pairs per account and returns empty
                // strings for the cost center fields, so these rows carry the account total.
                OdbcCommand cmd2 = new OdbcCommand(s_sql, con);
                OdbcDataReader rd2 = cmd2.ExecuteReader();
               // Null characters are removed from each field and the field is trimmed before
               // storing.
               while (rd2.Read())
                        dtDataTable2.Rows.Add(new object[] { rd2[0].ToString().Replace("\0", "").Trim(),
                                                            rd2[1].ToString().Replace("\0", "").Trim(),
                                                            rd2[2].ToString().Replace("\0", "").Trim(),
                                                            rd2[3].ToString().Replace("\0", "").Trim(),
                                                            rd2[4].ToString().Replace("\0", "").Trim() });



                // The second query sums per account and cost center, joining afdl to g10kp01 for
                // the name; its rows carry a non-empty cost center code.
                OdbcCommand cmd3 = new OdbcCommand(s_sql2, con);
                OdbcDataReader rd3 = cmd3.ExecuteReader();
                while (rd3.Read())
                    dtDataTable2.Rows.Add(new object[] { rd3[0].ToString().Replace("\0", "").Trim(),
                                                         rd3[1].ToString().Replace("\0", "").Trim(),
                                                         rd3[2].ToString().Replace("\0", "").Trim(),
                                                         rd3[3].ToString().Replace("\0", "").Trim(),
                                                         rd3[4].ToString().Replace("\0", "").Trim() });


                // Sorting on account, description and cost center puts each account's empty-code
                // total row before its cost center rows.
                var query = from k in dtDataTable2.AsEnumerable()
                            orderby k[0],
                            k[1],
                            k[2]
                            select k;
               
              
               
                foreach (var li in query.ToList())
                {
                    var GrootboekNr = li[0].ToString();
                    var omschrijving = li[1].ToString();
                    var kostenplaatscode = li[2].ToString();
                    var kosenplaatsnaam = li[3].ToString();
                    var rbedagsaldo = new decimal(0);
                    var rbedagsaldostr = li[4].ToString();
                    // A value that fails to parse leaves rbedagsaldo at zero; the amount is then
                    // rounded to two decimals.
                    decimal.TryParse(rbedagsaldostr, out rbedagsaldo);
                    rbedagsaldo = Math.Round(rbedagsaldo, 2);


                    // The total row is reduced by the sum of that account's cost center rows, so
                    // cost center amounts are not counted twice. Example: a total of 500 with cost
                    // centers of 200 and 100 leaves 200 on the row without cost center.
                    if (string.IsNullOrEmpty(kostenplaatscode))
                    {
                        // Each cost center amount is parsed and rounded the same way before
                        // summing; an account without cost center rows subtracts zero.
                        decimal kostenplaatssom = query.Where(x => x.Field<string>(0) == GrootboekNr && !(string.IsNullOrEmpty(x.Field<string>(2)))).Sum(x => { 
                            decimal bedrag_kp = new decimal(0); 
                            decimal.TryParse(x[4].ToString(), out bedrag_kp);
                            bedrag_kp = Math.Round(bedrag_kp, 2); return bedrag_kp; 
                        });
                        rbedagsaldo -= kostenplaatssom;
                    }

                    // Positive balances go to Debet; zero or negative balances go to Credit as an
                    // absolute value. A zero balance yields "0" in both, and the row is still
                    // added.
                    var debet = rbedagsaldo > 0 ? rbedagsaldo.ToString() : "0";
                    var credit = rbedagsaldo > 0 ? "0" : Math.Abs(rbedagsaldo).ToString();
                    // Substring(1) drops the first character of the account number.
                    dtDataTable.Rows.Add(new object[] { GrootboekNr.Substring(1),
                                                        omschrijving,
                                                        kostenplaatscode,
                                                        kosenplaatsnaam,
                                                        debet,
                                                        credit });

                }


            }

            //********************************

            return dtDataTable;
        }

        /// <summary>
        /// Controleert of alle gegevens juist zijn ingevuld
        /// </summary>
        /// <returns>de foutmelding, of null als alles juist is</returns>
        public override string Validate()
        {
            // Checks run in the order server, user, password, central database, each only while no
            // earlier check failed, so the first missing value is returned.
            string erreur = null;
            if (string.IsNullOrEmpty(erreur) && string.IsNullOrEmpty(formulier.ProdinServer))
            {
                erreur = "GeenProdinServer";
            }

            if (string.IsNullOrEmpty(erreur) && string.IsNullOrEmpty(formulier.ProdinGebruiker))
            {
                erreur = "GeenProdinGebruiker";
            }

            if (string.IsNullOrEmpty(erreur) && string.IsNullOrEmpty(formulier.ProdinWachtwoord))
            {
                erreur = "GeenProdinWachtwoord";
            }

            if (string.IsNullOrEmpty(erreur) && string.IsNullOrEmpty(formulier.ProdinCentraleDatabase))
            {
                erreur = "GeenProdinDatabase";
            }

            if (string.IsNullOrEmpty(erreur))
            {
                try
                {
                    // Opens and closes the central database as a connection test; any exception
                    // becomes GeenProdinVerbinding.
                    using (OdbcConnection con = new OdbcConnection(ConnectionString_cdb))
                    {
                        con.Open();
                        con.Close();
                    }
                }
                catch (Exception)
                {
                    erreur = "GeenProdinVerbinding";
                }
            }

            // Null means every check passed.
            return erreur;
        }

        /// <summary>
        /// Rebuilds administraties from scratch; a company is listed only if its own database can
        /// be opened and queried.
        /// </summary>
        private void GetAdministraties()
        {
            administraties.Clear();

            List<Bedrijf> BedrijvenInDB = new List<Bedrijf>();
            try
            {
                using (OdbcConnection con = new OdbcConnection(ConnectionString_cdb))
                {
                    con.Open();

                    // Reads all company codes and names from the central database; an error here
                    // is logged and leaves the company list empty.
                    OdbcCommand cmd = new OdbcCommand("SELECT bdrkd, oms FROM bedom01", con);
                    OdbcDataReader rd = cmd.ExecuteReader();
                    while (rd.Read())
                    {
                        Bedrijf b = new Bedrijf();
                        b.Code = rd[0].ToString().Trim();
                        b.Naam = rd[1].ToString().Trim();
                        BedrijvenInDB.Add(b);
                    }
                }
            }
            catch (Exception ex)
            {
                Microsoft.Practices.EnterpriseLibrary.Logging.Logger.Write(ex);                
            }

            
            foreach (Bedrijf b in BedrijvenInDB)
            {
                // Sets the shared field so ConnectionString_db targets this company; after the
                // loop it holds the last company probed.
                database = "ODBC_" + b.Code;

                try
                {
                    using (OdbcConnection con = new OdbcConnection(ConnectionString_db))
                    {
                        con.Open();

                        // Running the query against the company database serves as the
                        // reachability check; the company is added only if that succeeds.
                        OdbcCommand cmd = new OdbcCommand("SELECT bdrkd, oms FROM bedom01", con);
                        OdbcDataReader rd = cmd.ExecuteReader();
                        // A duplicate key throws inside the try and is logged like a connection
                        // failure, so the later duplicate is left out.
                        administraties.Add(database, string.Format("{0} ({1})",
                            b.Naam, database));
                    }
                }
                catch (Exception ex)
                {
                    // The failure is logged, the company is left out and the loop continues with
                    // the next one.
                    Microsoft.Practices.EnterpriseLibrary.Logging.Logger.Write(ex);
                }
            }
        }
    }
}
