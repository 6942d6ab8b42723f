/*
 * Reads ledger balances per account and cost center from a Syntess Atrium Firebird database and
 * returns them as debit and credit rows. It connects either directly through the Firebird client
 * or, when the form has an ODBC DSN filled in, through ODBC. Depending on the form's
 * Dagboekrelaties setting, administrations come from day-book relations or from administrations,
 * and the same setting chooses the filter column in Inlezen, so both must run under the same
 * setting. When the form reports changed settings, Validate tests a connection, and only then does
 * GetAdministraties reload the list. The display name chosen in Administratie is mapped back to
 * its gc_id key before querying.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BelvaRix;
using ValbeVel;
using System.Data;
using System.Windows.Forms;
using ObriZa.Forms;
using FirebirdSql.Data.FirebirdClient;
using System.Data.Odbc;

namespace ObriZa
{
    /// <summary>
    /// ***Alleen gebruikt met DBSYNTATR***
    /// 
    /// Koppeling met Syntess Atrium (ammortisement) pakket.
    /// 
    /// Pakket:     Syntess Atrium (amortisementsplan)
    /// </summary>
    public class Syntess_Atrium_Kostenplaatsen : PakketKoppelingBaseKostenplaatsen
    {


        /// <summary>
        /// Maps gc_id, as text, to the display name "naam (gc_id)"; Inlezen places the key directly
        /// into its SQL filter.
        /// </summary>
        private Dictionary<string, string> administraties = new Dictionary<string, string>();
        //*************************************************************** Formulier met parameters **********************************************************

        private FrmSyntessAtrium formulier = null;

        private string ConnectionString
        {
            get
            {
                // Direct Firebird connection to a server on localhost, port 3050, with pooling;
                // the database path and credentials come from the form.
                return string.Format("User={0};Password={1};Database={2};DataSource=localhost;Port=3050;Dialect=3;Charset=NONE;Role=;" +
                                     "Connection lifetime=15;Pooling=true;MinPoolSize=0;MaxPoolSize=50;Packet Size=8192;ServerType=0",
                                     formulier.Gebruikersnaam, formulier.Wachtwoord, formulier.Database);
            }
        }

        private string ConnectionStringDSN
        {
            get
            {
                // ODBC connection used instead of the Firebird client whenever ODBCDSN is
                // non-empty; it passes the same user, password and database name.
                return string.Format("DSN={0};UID={1};PWD={2};DBNAME={3}",
                                     formulier.ODBCDSN, formulier.Gebruikersnaam, formulier.Wachtwoord, formulier.Database);

            }
        }

        //***********************************************************************************************

        public override bool Beschikbaar
        {
            get
            {
                // Available when the licence list contains DBSYNTATR or DBALLES.
                return SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.DBSYNTATR || t == SettingsDBKoppeling.LicentieType.DBALLES);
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
                // Returns only the display names, in alphabetical order; the gc_id keys are not
                // exposed.
                return administraties.Values.OrderBy(naam => naam).ToList();
            }
        }

        //********************************************************************************************************************

        public override Form Formulier
        {
            get
            {
                // The form is created lazily; after disposal the handler clears the field, so the
                // next access creates a new form with fresh handlers.
                if (formulier == null)
                {
                    formulier = new FrmSyntessAtrium();
                    formulier.Disposed += new EventHandler(formulier_Disposed);
                    formulier.OnSettingsChanged += new EventHandler(formulier_settingsChanged);
                }
                return formulier;
            }
        }

        private void formulier_settingsChanged(object sender, EventArgs e)
        {
            // Only a valid configuration leads to reloading the administrations; otherwise the
            // translated message for the returned key is shown.
            string foutmelding = Validate();
            if (!string.IsNullOrEmpty(foutmelding))
                MessageBox.Show(Taalmodule.GetInstance().Melding(PakketID, foutmelding), string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error);
            else
            {
                // GetAdministraties can throw a DBException, which leaves this handler before
                // AdministratiesChanged runs.
                GetAdministraties();
                AdministratiesChanged();
            }
        }

        private void formulier_Disposed(object sender, EventArgs e)
        {
            formulier = null;
        }

        //****************************************************************************************************************************

        public override string FinancieelPakket
        {
            get
            {
                return "Syntess Atrium";
            }
        }

        public override string PakketID
        {
            get
            {
                return "SyntessAtrium_fdb";
            }
        }

        public override DataTable Inlezen(int periode, int jaar)
        {
            DataTable dtDataTable = new DataTable();
            // All result columns hold strings; Debet and Credit are written with decimal ToString
            // in the current culture.
            dtDataTable.Columns.AddRange(new DataColumn[] { new DataColumn("GrootboekNr", typeof(string)), new DataColumn("Omschrijving", typeof(string)), new DataColumn("Kostenplaatscode", typeof(string)), new DataColumn("Kostenplaatsomschrijving", typeof(string)), new DataColumn("Debet", typeof(string)), new DataColumn("Credit", typeof(string)) });



            //******************************

            string administratieid = administraties.First(a => a.Value.Equals(this.Administratie)).Key;  

            // The range compares boekjaar code followed by period code, from jaar+"00" to jaar
            // plus the two-digit period. For periode 3 that is jaar+"00" to jaar+"03".
            string StartDatum = jaar.ToString() + "00";
            string EindDatum = jaar.ToString() + periode.ToString().PadLeft(2, '0');

            // When periode equals the number of periods in KlantRelatie.AantalPeriodes.Key, the
            // end moves to jaar+"99", so period codes that sort after the last regular period in
            // that year also match.
            if (KlantRelatie.AantalPeriodes.Key == periode)
                EindDatum = jaar.ToString() + "99";


            string s_sql ="";
            // With Dagboekrelaties, journal lines are filtered through the session's day book on
            // its day-book relation; otherwise on the session's administration. Either way the id
            // is the key loaded by GetAdministraties under the same setting.
            if (formulier.Dagboekrelaties)
            {
                // Debit lines count as positive and all others as negative, summed per account and
                // cost center; the LEFT JOIN keeps journal lines without a cost center, which come
                // back with a null code and name.
                s_sql = string.Format(" SELECT tab2.gc_code AS GrootboekNr "
                                     + ", tab2.gc_omschrijving AS Omschrijving "
                                     + ", tab3.gc_code AS Kostenplaatscode "
                                     + ", tab3.gc_omschrijving AS Kostenplaatsomschrijving "
                                     + ", SUM(IIF(tab1.debet_credit = 'D', tab1.bedrag, tab1.bedrag * -1)) AS Saldo "
                                     + "FROM at_journaal tab1 "
                                     + "JOIN at_rubriek tab2 ON tab2.gc_id = tab1.rubriek_gc_id "
                                     + "LEFT JOIN at_kostplts tab3 ON tab3.gc_id = tab1.kostplts_gc_id "
                            + "JOIN at_sessie tab4 ON tab4.gc_id = tab1.sessie_gc_id "
                                     + "JOIN at_periode tab5 ON tab5.gc_id = tab4.periode_gc_id "
                                     + "JOIN at_boekjaar tab6 ON tab6.gc_id = tab5.boekjaar_gc_id "
                            + "JOIN at_dagboek tab7 ON tab7.gc_id = tab4.dagboek_gc_id " 
                                     + "WHERE tab7.dagbrel_gc_id = {0}"
                                     + " AND tab6.gc_code ||tab5.code >= '{1}' "
                                     + " AND tab6.gc_code || tab5.code <= '{2}' "
                                     + "GROUP BY tab2.gc_code "
                                     + ", tab2.gc_omschrijving "
                                     + ", tab3.gc_code "
                                     + ", tab3.gc_omschrijving "
                                     + "ORDER BY tab2.gc_code "
                                     + ", tab2.gc_omschrijving "
                                     + ", tab3.gc_code "
                                     + ", tab3.gc_omschrijving ", administratieid, StartDatum, EindDatum); 
            }
            else
            {
                s_sql = string.Format(" SELECT tab2.gc_code AS GrootboekNr "
                                     + ", tab2.gc_omschrijving AS Omschrijving "
                                     + ", tab3.gc_code AS Kostenplaatscode "
                                     + ", tab3.gc_omschrijving AS Kostenplaatsomschrijving "
                                     + ", SUM(IIF(tab1.debet_credit = 'D', tab1.bedrag, tab1.bedrag * -1)) AS Saldo "
                                     + "FROM at_journaal tab1 "
                                     + "JOIN at_rubriek tab2 ON tab2.gc_id = tab1.rubriek_gc_id "
                                     + "LEFT JOIN at_kostplts tab3 ON tab3.gc_id = tab1.kostplts_gc_id "
                            + "JOIN at_sessie tab4 ON tab4.gc_id = tab1.sessie_gc_id "
                                     + "JOIN at_periode tab5 ON tab5.gc_id = tab4.periode_gc_id "
                                     + "JOIN at_boekjaar tab6 ON tab6.gc_id = tab5.boekjaar_gc_id "
                                     + "WHERE tab4.adminis_gc_id = {0}"
                                     + " AND tab6.gc_code ||tab5.code >= '{1}' "
                                     + " AND tab6.gc_code || tab5.code <= '{2}' "
                                     + "GROUP BY tab2.gc_code "
                                     + ", tab2.gc_omschrijving "
                                     + ", tab3.gc_code "
                                     + ", tab3.gc_omschrijving "
                                     + "ORDER BY tab2.gc_code "
                                     + ", tab2.gc_omschrijving "
                                     + ", tab3.gc_code "
                                     + ", tab3.gc_omschrijving ", administratieid, StartDatum, EindDatum);
            }

            //******************************
            //******************************

        
               
                if (string.IsNullOrEmpty(formulier.ODBCDSN))
                {
                    // Firebird path, used when no DSN is set; the ODBC branch below handles rows
                    // in the same way.
                    using (FbConnection con = new FbConnection(this.ConnectionString))
                    {
                        con.Open();

                        FbCommand cmd = new FbCommand(s_sql, con);
                        FbDataReader reader = cmd.ExecuteReader();
                        while (reader.Read())
                        {
                            // Account numbers are normalised by ControleerGrootboekNummer; a null
                            // cost center reads as an empty string through ToString.
                            var GrootboekNr = ControleerGrootboekNummer(reader["GrootboekNr"].ToString());
                            var Omschrijving = reader["Omschrijving"].ToString();
                            var Kostenplaatscode = reader["Kostenplaatscode"].ToString();
                            var Kostenplaatsomschrijving = reader["Kostenplaatsomschrijving"].ToString();
                            var Saldostr = reader["Saldo"].ToString();

                            int Grootboekintid = 0;
                            int.TryParse(GrootboekNr, out Grootboekintid);

                            var Saldo = new decimal(0);
                            // An unparsable Saldo stays zero, and the value is rounded to two
                            // decimals. Example: -12.346 becomes -12.35, giving Debet "0" and
                            // Credit "12.35".
                            decimal.TryParse(Saldostr, out Saldo);
                            Saldo = Math.Round(Saldo, 2);

                            var debet = Saldo > 0 ? Saldo : 0;
                            var credit = Saldo > 0 ? 0 : Math.Abs(Saldo);
                            // Rows whose rounded balance is zero are left out of the result.
                            if (debet + credit != 0)
                            {
                                dtDataTable.Rows.Add(new object[] { GrootboekNr, Omschrijving, Kostenplaatscode, Kostenplaatsomschrijving, debet.ToString(), credit.ToString() });
                            }

                        }
                    }
                }
                else
                {
                // ODBC path through the DSN, with the same column names and row handling as the
                // Firebird branch.
                using(OdbcConnection odbcCon = new OdbcConnection(ConnectionStringDSN))
                {
                    odbcCon.Open();

                    OdbcCommand cmd = new OdbcCommand(s_sql, odbcCon);
                    OdbcDataReader reader = cmd.ExecuteReader();
                    while (reader.Read())
                    {
                        // Same account normalisation as the Firebird branch; null cost center
                        // values become empty strings.
                        var GrootboekNr = ControleerGrootboekNummer(reader["GrootboekNr"].ToString());
                        var Omschrijving = reader["Omschrijving"].ToString();
                        var Kostenplaatscode = reader["Kostenplaatscode"].ToString();
                        var Kostenplaatsomschrijving = reader["Kostenplaatsomschrijving"].ToString();
                        var Saldostr = reader["Saldo"].ToString();

                        int Grootboekintid = 0;
                        int.TryParse(GrootboekNr, out Grootboekintid);

                        var Saldo = new decimal(0);
                        decimal.TryParse(Saldostr, out Saldo);
                        // Same parsing and rounding as above: an unparsable value becomes zero
                        // before the debit/credit split.
                        Saldo = Math.Round(Saldo, 2);

                        var debet = Saldo > 0 ? Saldo : 0;
                        var credit = Saldo > 0 ? 0 : Math.Abs(Saldo);
                        // Zero-balance rows are skipped here too.
                        if (debet + credit != 0)
                        {
                            dtDataTable.Rows.Add(new object[] { GrootboekNr, Omschrijving, Kostenplaatscode, Kostenplaatsomschrijving, debet.ToString(), credit.ToString() });
                        }

                    }
                }
                }

                // Rows keep the order of the SQL ORDER BY on account and cost center.
                return dtDataTable;
        }

        /// <summary>
        /// Controleert of alle gegevens juist zijn ingevuld
        /// </summary>
        /// <returns>de foutmelding, of null als alles juist is</returns>
        public override string Validate()
        {
            // Either a database path or an ODBC DSN is enough; after that a user name and password
            // are required, and each check runs only while no error has been found.
            string erreur = null;
            if (string.IsNullOrEmpty(erreur) && string.IsNullOrEmpty(formulier.Database) && string.IsNullOrEmpty(erreur) && string.IsNullOrEmpty(formulier.ODBCDSN))
            {
                erreur = "GeenSyntessDatabase";
            }

            if (string.IsNullOrEmpty(erreur) && string.IsNullOrEmpty(formulier.Gebruikersnaam))
            {
                erreur = "GeenSyntessGebruiker";
            }

            if (string.IsNullOrEmpty(erreur) && string.IsNullOrEmpty(formulier.Wachtwoord))
            {
                erreur = "GeenSyntessWachtwoord";
            }

            if (string.IsNullOrEmpty(erreur))
            {
                try
                {
                    // The test connection makes the same choice as the rest of the class: Firebird
                    // without a DSN, ODBC with one.
                    if (string.IsNullOrEmpty(formulier.ODBCDSN))
                    {
                        using (FbConnection connection = new FbConnection(this.ConnectionString))
                        {
                            connection.Open();
                            connection.Close();
                        }
                    }
                    else
                    {
                        OdbcConnection odbcCon = new OdbcConnection(ConnectionStringDSN);
                        odbcCon.Open();
                        odbcCon.Close();
                    }


                }
                catch (Exception ex)
                {
                    // Connection errors are logged and reported as GeenSyntessVerbinding; null is
                    // returned when every check passes.
                    Microsoft.Practices.EnterpriseLibrary.Logging.Logger.Write(ex);
                    erreur = "GeenSyntessVerbinding";
                }
            }

            return erreur;
        }


        private void GetAdministraties()
        {
            // The list is cleared first, so after a failure only the entries read before the error
            // remain.
            administraties.Clear();
            try
            {
                string sql = "";
                // With Dagboekrelaties the list shows day-book relations from at_dagbrel;
                // otherwise it shows administrations, named after their relation's description.
                if (formulier.Dagboekrelaties)
                {
                    sql = "select gc_id, gc_omschrijving from at_dagbrel";
                }
                else
                {
                    sql = "SELECT tab1.gc_id, tab2.gc_omschrijving FROM at_adminis tab1 JOIN at_relatie tab2 ON tab2.gc_id = tab1.relatie_gc_id";
                }

                if (string.IsNullOrEmpty(formulier.ODBCDSN))
                {
                    using (FbConnection con = new FbConnection(this.ConnectionString))
                    {
                        con.Open();

                        FbCommand cmd = new FbCommand(sql, con);
                        FbDataReader rd = cmd.ExecuteReader();
                        while (rd.Read())
                        {
                            var code = rd[0].ToString().Trim();
                            var naam = rd[1].ToString().Trim();

                            // The key is the trimmed gc_id; a repeated id makes Add throw, which
                            // ends up in the catch below.
                            administraties.Add(code, string.Format("{0} ({1})",
                                naam, code));
                        }


                    }

                }
                else
                {
                    using (OdbcConnection odbcCon = new OdbcConnection(ConnectionStringDSN))
                    {
                        odbcCon.Open();

                        OdbcCommand cmd = new OdbcCommand(sql, odbcCon);
                        OdbcDataReader rd = cmd.ExecuteReader();
                        while (rd.Read())
                        {
                            var code = rd[0].ToString().Trim();
                            var naam = rd[1].ToString().Trim();

                            // ODBC variant of the same fill, keyed and named the same way.
                            administraties.Add(code, string.Format("{0} ({1})",
                                naam, code));
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                // Any error is logged and rethrown as a DBException with message key
                // FoutSyntessInloggen.
                Microsoft.Practices.EnterpriseLibrary.Logging.Logger.Write(ex);
                throw new DBException(new Exception(ex.Message), "FoutSyntessInloggen");
            }


        }

        /// <summary>
        /// Controleert het Grootboekveld
        /// </summary>
        /// <param name="Grootboeknummer">het meegegeven nummer</param>
        /// <returns>het geretourneerde nummer</returns>
        private string ControleerGrootboekNummer(string Grootboeknummer)
        {
            // Removes one leading non-digit character and then every '-' and '.'. For example,
            // "A12-3.4" becomes "1234" and "12.30" becomes "1230"; only the first character is
            // checked, so "AB1" becomes "B1".
            string value = Grootboeknummer;
            if (!Char.IsDigit(value[0]))
                value = value.Substring(1);

            if (value.Contains("-") || value.Contains("."))
            {
                value = value.Replace("-", "");
                value = value.Replace(".", "");
            }

            return value;
        }
    }
}
