/*
 * Reads signed ledger balances per account and cost centre from a Firebird database on localhost
 * and returns them as debit/credit rows for one administration and a range of periods. Connection
 * settings live on a settings form that is created on first access to Formulier. When those
 * settings change, the handler validates them by opening a connection, then reloads the
 * administration list and raises AdministratiesChanged. Inlezen maps the chosen display name back
 * to a database id through the administraties dictionary, so the list must have been loaded first.
 * Dagboekrelaties switches both the list query and the filter in Inlezen between journal relations
 * and administrations.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using FirebirdSql.Data.FirebirdClient;
using System.Data;
using ObriZa.Forms;
using ValbeVel;
using BelvaRix;

namespace ObriZa
{
    public class RalroRo_Syntess_Atrium_Kostenplaatsen : PakketKoppelingBaseKostenplaatsen
    {
        /// <summary>
        /// Keys are trimmed gc_id values from the database and values are "description (id)"
        /// display strings; only GetAdministraties fills it, and Inlezen searches the values to
        /// find the key.
        /// </summary>
        private Dictionary<string, string> administraties = new Dictionary<string, string>();
        /// <summary>
        /// ConnectionString, Validate, Inlezen and GetAdministraties all dereference this field, so
        /// Formulier must have been read before any of them runs.
        /// </summary>
        private FrmSyntessAtrium_RalroRo formulier;
        private string ConnectionString
        {
            get
            {
                // Rebuilt on every read from the form's current user, password and database path,
                // so edits on the form take effect on the next connection.
                return 
                    "User=" + formulier.Gebruikersnaam +
                    ";Password=" + formulier.Wachtwoord + 
                    ";Database=" + formulier.Database + 
                    ";DataSource=localhost" + 
                    ";Port=3050;Dialect=3" + 
                    ";Charset=NONE;Role=;Connection lifetime=15" + 
                    ";Pooling=true;MinPoolSize=0;MaxPoolSize=50" + 
                    ";Packet Size=8192;ServerType=0"; 
            }
        }

        public override Boolean Beschikbaar
        {
           
            // The package counts as available only when the licence list contains VSTFSSYNTA.
            get { return SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.VSTFSSYNTA); }
        }

        public override bool? RequieresLogin
        {
            
            get { return true; }
        }

        public override List<string> Administraties
        {
            get
            {
                // Sorted alphabetically by display string and rebuilt on every read.
                return administraties.Values.OrderBy(naam => naam).ToList();
            }
        }

        public override Form Formulier
        {
            get
            {
                // formulier_Disposed sets the field back to null, so a disposed form is replaced
                // by a new one here, and each new instance gets its own event subscriptions.
                if (formulier == null)
                {
                    formulier = new FrmSyntessAtrium_RalroRo();
                    formulier.Disposed += formulier_Disposed;
                    formulier.OnSettingsChanged += new EventHandler(formulier_settingsChanged); 
                }

                return formulier;
            }
        }

        /// <summary>
        /// Invalid settings produce a localized message keyed by the validation code. Valid
        /// settings reload the list, and a DBException from GetAdministraties propagates out of
        /// this handler.
        /// </summary>
        void formulier_settingsChanged(object sender, EventArgs e)
        {
            string validateResult = Validate();

            if (!string.IsNullOrEmpty(validateResult))
            {
                MessageBox.Show(Taalmodule.GetInstance().Melding(PakketID, validateResult), string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            else
            {
                GetAdministraties();
                AdministratiesChanged();
            }            
        }

        void formulier_Disposed(object sender, EventArgs e)
        {
            // Dropping the reference makes the next Formulier read build a fresh form.
            formulier = null;
        }

        public override String FinancieelPakket
        {
            get { return "Syntess Atrium VST Fire Solution"; }
        }

        public override String PakketID
        {
            get { return "SyntessAtrium_fdb"; }
        }

        public override DataTable Inlezen(int periode, int jaar)
        {
            DataTable ret = new DataTable();
            ret.Columns.AddRange(new DataColumn[] { 
                new DataColumn("GrootboekNr", typeof(string)),
                new DataColumn("Omschrijving", typeof(string)),
                new DataColumn("Kostenplaatscode", typeof(string)),
                new DataColumn("Kostenplaatsomschrijving", typeof(string)),
                new DataColumn("Debet", typeof(string)),
                new DataColumn("Credit", typeof(string))});

            // First throws InvalidOperationException when no display string equals Administratie,
            // for example when the list has not been loaded.
            string administratiesNr = administraties.First(a => a.Value.Equals(Administratie)).Key;

            // Periods are compared as text made of the book year code followed by the period code.
            // For periode 3 the range runs from the year followed by "00" to the year followed by
            // "03".
            string van = jaar.ToString() + "00";
            string tot = jaar.ToString() + periode.ToString().PadLeft(2,'0');

            // For the last configured period the upper bound becomes the year followed by "99", so
            // any higher period code within that year is also included.
            if (KlantRelatie.AantalPeriodes.Key == periode)
                tot = jaar.ToString() + "99";

            string boxnr = "";
            // A box filter is added in the {2} slot only when Boxnr is positive; zero or a
            // negative value leaves the slot empty.
            if (formulier.Boxnr > 0)
                boxnr = "AND tab1.box_nr = " + formulier.Boxnr.ToString();

            String query = "";

            // This branch filters on the journal's dagbrel id through the at_dagboek join; the
            // other filters on the session's adminis id. Both produce the same columns.
            if (formulier.Dagboekrelaties)
            {
                // The SUM with IIF adds debit amounts and subtracts all others, giving a signed
                // balance. The LEFT JOIN keeps entries without a cost centre, which come out with
                // empty code and description.
                query = string.Format("SELECT " +
                                   "tab2.gc_code AS GrootboekNr " +
                                   ", tab2.gc_omschrijving AS Omschrijving " +
                                   ", tab3.gc_code AS Kostenplaatscode " +
                                   ", tab3.gc_omschrijving AS Kostenplaatsomschrijving " +
                                   ", SUM(IIF(tab1.debet_credit = 'D', tab1.bedrag, tab1.bedrag * -1)) AS Saldo " +
                               "FROM at_journaal tab1 " +
                               "JOIN at_rubriek tab2 ON tab2.gc_id = tab1.rubriek_gc_id " +
                               "LEFT JOIN at_kostplts tab3 ON tab3.gc_id = tab1.kostplts_gc_id " +
                               "JOIN at_sessie tab4 ON tab4.gc_id = tab1.sessie_gc_id " +
                               "JOIN at_periode tab5 ON tab5.gc_id = tab4.periode_gc_id " +
                               "JOIN at_boekjaar tab6 ON tab6.gc_id = tab5.boekjaar_gc_id " +
                               "JOIN at_dagboek tab7 ON tab7.gc_id = tab4.dagboek_gc_id " +
                               "WHERE tab7.dagbrel_gc_id = @administratie " +
                                   "AND tab6.gc_code || tab5.code >= '{0}' " +
                                   "AND tab6.gc_code || tab5.code <= '{1}' {2} " +
                               "GROUP BY " +
                                   "tab2.gc_code " +
                                   ", tab2.gc_omschrijving " +
                                   ", tab3.gc_code " +
                                   ", tab3.gc_omschrijving " +                                   
                               "ORDER BY " +
                                   "tab2.gc_code " +
                                   ", tab2.gc_omschrijving " +
                                   ", tab3.gc_code " +
                                   ", tab3.gc_omschrijving ",
                                   van,
                                   tot,            
                                   boxnr           
                                );

            }
            else
            {
                query = string.Format("SELECT " +
                                       "tab2.gc_code AS GrootboekNr " +
                                       ", tab2.gc_omschrijving AS Omschrijving " +
                                       ", tab3.gc_code AS Kostenplaatscode " +
                                       ", tab3.gc_omschrijving AS Kostenplaatsomschrijving " +
                                       ", SUM(IIF(tab1.debet_credit = 'D', tab1.bedrag, tab1.bedrag * -1)) AS Saldo " +
                                   "FROM at_journaal tab1 " +
                                   "JOIN at_rubriek tab2 ON tab2.gc_id = tab1.rubriek_gc_id " +
                                   "LEFT JOIN at_kostplts tab3 ON tab3.gc_id = tab1.kostplts_gc_id " +
                                   "JOIN at_sessie tab4 ON tab4.gc_id = tab1.sessie_gc_id " +
                                   "JOIN at_periode tab5 ON tab5.gc_id = tab4.periode_gc_id " +
                                   "JOIN at_boekjaar tab6 ON tab6.gc_id = tab5.boekjaar_gc_id " +
                                   "WHERE tab4.adminis_gc_id = @administratie " +
                                    "AND tab6.gc_code || tab5.code >= '{0}' " +
                                    "AND tab6.gc_code || tab5.code <= '{1}' {2} " +
                                   "GROUP BY " +
                                       "tab2.gc_code " +
                                       ", tab2.gc_omschrijving " +
                                       ", tab3.gc_code " +
                                       ", tab3.gc_omschrijving " +  
                                   "ORDER BY " +
                                       "tab2.gc_code " +
                                       ", tab2.gc_omschrijving " +
                                       ", tab3.gc_code " +
                                       ", tab3.gc_omschrijving ",
                                    van,
                                    tot,
                                    boxnr
                                );
            }

            FbConnection MyDBConnection;
            MyDBConnection = new FbConnection(ConnectionString);
            MyDBConnection.Open();

            FbCommand MyFBCommand = new FbCommand(query, MyDBConnection);
            // Binds the dictionary key, that is the database id, to both query variants.
            MyFBCommand.Parameters.AddWithValue("@administratie", administratiesNr);
            FbDataReader reader = MyFBCommand.ExecuteReader();
            while (reader.Read())
            {
                // Account numbers are normalized before they are written out.
                string grootboekNummer = ControleerGrootboekNummer(reader["GrootboekNr"].ToString());
                string omschrijving = reader["Omschrijving"].ToString();
                string kostenplaatscode = reader["Kostenplaatscode"].ToString();
                string kostenplaatsomschrijving = reader["Kostenplaatsomschrijving"].ToString();
                
                string strBedrag = reader["Saldo"].ToString();

                int grootboeknummer = 0;
                int.TryParse(grootboekNummer, out grootboeknummer);

                decimal saldo = 0;
                // Unparseable text leaves saldo at 0, and the zero check below drops such rows.
                // Example: -12.345 rounds to -12.34 under the default to-even rounding, giving
                // Debet 0 and Credit 12.34.
                decimal.TryParse(strBedrag, out saldo);
                saldo = Math.Round(saldo, 2);

                decimal debet = saldo > 0 ? saldo : 0;
                decimal credit = saldo > 0 ? 0 : Math.Abs(saldo);

                // Rows whose balance rounds to zero are left out of the result.
                if ( debet + credit != 0 )
                    ret.Rows.Add(grootboekNummer, omschrijving, kostenplaatscode, kostenplaatsomschrijving, debet.ToString(), credit.ToString());
            }
            MyDBConnection.Close();

            return ret;
        }

        /// <summary>
        /// Checks database, user and password in that order and stops at the first one that is
        /// missing. It then tries to open a connection and returns a message key, or null when
        /// every check passes.
        /// </summary>
        public override string Validate()
        {
            string ret = null;
            if (string.IsNullOrEmpty(ret) && 
                string.IsNullOrEmpty(formulier.Database))
            {
                ret = "GeenSyntessDatabase";
            }
            if (string.IsNullOrEmpty(ret) && 
                string.IsNullOrEmpty(formulier.Gebruikersnaam))
            {
                ret = "GeenSyntessGebruiker";
            }
            if (string.IsNullOrEmpty(ret) && 
                string.IsNullOrEmpty(formulier.Wachtwoord))
            {
                ret = "GeenSyntessWachtwoord";
            }
            if (string.IsNullOrEmpty(ret))
            {
                try
                {
                    using (var conn = new FbConnection(ConnectionString))
                    {
                        conn.Open();
                        conn.Close();
                    }
                }
                catch (Exception)
                {
                    // Any failure to open maps to the same key, and the exception details are
                    // discarded.
                    ret = "GeenSyntessVerbinding";
                }
            }
            return ret;
        }

        private void GetAdministraties()
        {
            // The dictionary is cleared before querying, so a failure leaves it empty.
            administraties.Clear();
            try
            {
                var conn = new FbConnection(ConnectionString);
                conn.Open();

                String query = "";

                if (formulier.Dagboekrelaties)
                {
                    // Journal relations are listed directly; administrations take their name from
                    // the linked relation record.
                    query = "select gc_id, gc_omschrijving from at_dagbrel";
                }
                else
                {
                    query = "SELECT tab1.gc_id, tab2.gc_omschrijving FROM at_adminis tab1 JOIN at_relatie tab2 ON tab2.gc_id = tab1.relatie_gc_id";
                }

                FbCommand MyFBCommand = new FbCommand(query, conn);
                FbDataReader reader = MyFBCommand.ExecuteReader();
                while (reader.Read())
                {
                    var key = reader[0].ToString().Trim();
                    var description = reader[1].ToString().Trim();
                    // Add throws on a duplicate key, and the catch turns that into a DBException.
                    administraties.Add(key, string.Format("{0} ({1})", description, key));
                }
                conn.Close();

            }
            catch (Exception e)
            {
                // Every failure is rewrapped with the key FoutSyntessInloggen, and only the
                // original message is kept.
                throw new DBException(new Exception(e.Message), "FoutSyntessInloggen");
            }
        }

        /// <summary>
        /// Strips one leading non-digit character and removes every '-' and '.', so "A12-34.5"
        /// becomes "12345". The input must be non-empty because the first character is read
        /// directly.
        /// </summary>
        private string ControleerGrootboekNummer(string Grootboeknummer)
        {
            string newGrootboek = Grootboeknummer;

            if (!char.IsDigit(newGrootboek[0]))
            {
                newGrootboek = newGrootboek.Substring(1);
            }

            if (newGrootboek.Contains('-') || newGrootboek.Contains('.'))
            {
                newGrootboek = newGrootboek.Replace("-", "");
                newGrootboek = newGrootboek.Replace(".", "");
            }

            return newGrootboek;
        }
    }
}
