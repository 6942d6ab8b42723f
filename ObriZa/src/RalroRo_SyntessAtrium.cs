/*
 * Reads ledger balances for one administration from a local Firebird database of the Syntess
 * Atrium package and returns them as a journal table of account number, description, debit and
 * credit. The connection string is built from the user name, password and database path entered on
 * the settings form. When settings change, Validate checks those fields and tests a connection.
 * Only on success are the administrations reloaded, either from journal relations or from
 * administration records, depending on the form's Dagboekrelaties setting. Inlezen uses the same
 * setting to pick its query: it sums journal amounts per ledger account over a period-code range,
 * optionally filtered on box number, and normalises the account numbers.
 */
using System;
using System.Collections.Generic;
using System.Data;
using BelvaRix;
using System.Windows.Forms;
using ObriZa.Forms;
using System.Linq;
using ValbeVel;
using FirebirdSql.Data.FirebirdClient;

namespace ObriZa
{
    public class RalroRo_SyntessAtrium : PakketKoppelingBase
    {
        private FrmSyntessAtrium_RalroRo formulier;
        private Dictionary<string, string> administraties = new Dictionary<string, string>();

        private string ConnectionString
        {
            get
            {
                // Rebuilt from the form fields on every access, always for localhost port 3050
                // with pooling on, so edited credentials take effect on the next connection.
                return "User=" + formulier.Gebruikersnaam + ";Password=" + formulier.Wachtwoord + ";Database=" + formulier.Database + ";DataSource=localhost;Port=3050;Dialect=3;Charset=NONE;Role=;Connection lifetime=15;Pooling=true;MinPoolSize=0;MaxPoolSize=50;Packet Size=8192;ServerType=0";
            }
        }

        public override bool Beschikbaar
        {
            get
            {
                return SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.VSTFSSYNTA);
            }
        }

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
                // Only the display names are exposed, sorted; Inlezen maps the selected one back
                // to its id.
                return administraties.Values.OrderBy(naam => naam).ToList();
            }
        }

        public override Form Formulier
        {
            get
            {
                if (formulier == null)
                {
                    formulier = new FrmSyntessAtrium_RalroRo();
                    formulier.Disposed += new EventHandler(formulier_Disposed);
                    formulier.OnSettingsChanged += new EventHandler(formulier_settingsChanged);
                }
                return formulier;
            }
        }

        void formulier_settingsChanged(object sender, EventArgs e)
        {
            // When validation fails, the message key is translated and shown, and the
            // administration list is left as it was.
            string meldingaf = Validate();
            if (!string.IsNullOrEmpty(meldingaf))
            {
                MessageBox.Show(Taalmodule.GetInstance().Melding(PakketID, meldingaf), string.Empty,
                    System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand,
                    System.Windows.Forms.MessageBoxDefaultButton.Button1, 0);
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

        public override string FinancieelPakket
        {
            get
            {
                return "Syntess Atrium VST Fire Solutions";
            }
        }

        public override string PakketID
        {
            get
            {
                return "SyntessAtrium_fdb";
            }
        }

        //Inlezen van de gegevens vanuit het de database wordt in stand gehouden.
        public override DataTable Inlezen(int periode, int jaar)
        {
            DataTable dtJournaal = new DataTable();
            dtJournaal.Columns.AddRange(new[] {
                new DataColumn("GrootboekNr", typeof(string)),
                new DataColumn("Omschrijving", typeof(string)),
                new DataColumn("Debet", typeof(string)),
                new DataColumn("Credit", typeof(string))
            });

            // First throws when no entry's display name equals Administratie, e.g. before any list
            // was loaded.
            string admnr = administraties.First(a => a.Value.Equals(Administratie)).Key;
            string datum_startperiode = jaar.ToString() + "00";
            // Period codes are compared as text after concatenating year code and period code,
            // e.g. jaar 2024 and periode 3 give "202400" to "202403"; this matches only when the
            // database codes concatenate in that same form.
            string datum_eindperiode = jaar.ToString() + periode.ToString().PadLeft(2, '0');
            if (KlantRelatie.AantalPeriodes.Key == periode) datum_eindperiode = jaar.ToString() + "99"; //periode 13  of 14 in Ixmevel als het de laatse verwerkte periode is

            string boxnr = "";

            //Het box_nr wordt niet gebruikt.
            //Daarom zal deze optie standaard uit staan in de instellingen.
            //Daarom zal een gebruiker die geen box_nr gedeclareerd kan krijgen dit veld in LanlerixSystem.exe gewoon leeg laten.
            //Lanlerix zal aan de hand hiervan bepalen welke lijn van de select in werking moet worden gesteld.

            if (formulier.Boxnr > 0)
            {
                // Inserted into the {0} slot of both queries; the @boxnr parameter is added only
                // under the same Boxnr > 0 test, so text and parameters stay in step.
                boxnr = "AND tab1.box_nr = @boxnr";
            }

            string Sql = "";
            if (formulier.Dagboekrelaties)
            {
                // With journal relations, @admnr is matched against the journal's dagbrel_gc_id
                // through at_dagboek; in the other query it is matched against the session's
                // adminis_gc_id. In both, Saldo counts 'D' amounts as positive and all others as
                // negative.
                Sql = string.Format("SELECT tab2.gc_code AS GrootboekNr, tab2.gc_omschrijving AS Omschrijving, SUM(IIF(tab1.debet_credit = 'D', tab1.bedrag, tab1.bedrag * -1)) AS Saldo " +
                                    "FROM at_journaal tab1 " +
                                    "JOIN at_rubriek tab2 ON tab2.gc_id = tab1.rubriek_gc_id " +
                                    "JOIN at_sessie tab4 ON tab4.gc_id = tab1.sessie_gc_id " +
                                    "JOIN at_periode tab5 ON tab5.gc_id = tab4.periode_gc_id " +
                                    "JOIN at_boekjaar tab6 ON tab6.gc_id = tab5.boekjaar_gc_id " +
                                    "JOIN at_dagboek tab7 ON tab7.gc_id = tab4.dagboek_gc_id " +
                                    "WHERE tab7.dagbrel_gc_id = @admnr AND tab6.gc_code || tab5.code >= @startperiode AND tab6.gc_code || tab5.code <= @eindperiode {0} " +
                                    "GROUP BY tab2.gc_code, tab2.gc_omschrijving " +
                                    "ORDER BY tab2.gc_code, tab2.gc_omschrijving", boxnr);
            }
            else
            {
                Sql = string.Format("SELECT tab2.gc_code AS GrootboekNr, tab2.gc_omschrijving AS Omschrijving, SUM(IIF(tab1.debet_credit = 'D', tab1.bedrag, tab1.bedrag * -1)) AS Saldo " +
                                    "FROM at_journaal tab1 " +
                                    "JOIN at_rubriek tab2 ON tab2.gc_id = tab1.rubriek_gc_id " +
                                    "JOIN at_sessie tab4 ON tab4.gc_id = tab1.sessie_gc_id " +
                                    "JOIN at_periode tab5 ON tab5.gc_id = tab4.periode_gc_id " +
                                    "JOIN at_boekjaar tab6 ON tab6.gc_id = tab5.boekjaar_gc_id " +
                                    "WHERE tab4.adminis_gc_id = @admnr AND tab6.gc_code || tab5.code >= @startperiode AND tab6.gc_code || tab5.code <= @eindperiode {0} " +
                                    "GROUP BY tab2.gc_code, tab2.gc_omschrijving " +
                                    "ORDER BY tab2.gc_code, tab2.gc_omschrijving", boxnr);
            }

            // The connection is closed at the end of the method; an exception while reading leaves
            // it open.
            FbConnection connection = new FbConnection(ConnectionString);
            connection.Open();
            FbCommand command = new FbCommand(Sql, connection);
            command.Parameters.AddWithValue("@admnr", admnr);
            command.Parameters.AddWithValue("@startperiode", datum_startperiode);
            command.Parameters.AddWithValue("@eindperiode", datum_eindperiode);
            if (formulier.Boxnr > 0)
            {
                command.Parameters.AddWithValue("@boxnr", formulier.Boxnr);
            }
            FbDataReader reader = command.ExecuteReader();

            while (reader.Read())
            {
                // Account codes are normalised by ControleerGrootboekNummer before use.
                string normnr = ControleerGrootboekNummer(reader["GrootboekNr"].ToString());
                string omschrijving = reader["Omschrijving"].ToString();
                string saldo = reader["Saldo"].ToString();
                int igrootboek = 0;
                int.TryParse(normnr, out igrootboek);
                decimal decimalsaldo = 0;
                // A Saldo that doesn't parse in the current culture stays 0 and the row is dropped
                // further on.
                decimal.TryParse(saldo, out decimalsaldo);

                //ROund because (0,2999999999999999999999999999996 > 0)
                decimalsaldo = Math.Round(decimalsaldo, 2);

                decimal debet = decimalsaldo > 0 ? decimalsaldo : 0;       //In database negative saldos zijn het bedrag te v/h ander grootboektype.
                decimal credit = decimalsaldo > 0 ? 0 : Math.Abs(decimalsaldo); //In database positieve saldos zijn het bedrag te d/h ander grootboektype.

                //Stuur een rij alleen door als het niet om 0-bedragen gaat
                if (debet + credit != 0)
                {
                    // Rounding comes first, so e.g. -0.004 becomes 0 and the account is left out.
                    dtJournaal.Rows.Add(normnr, omschrijving, debet.ToString(), credit.ToString());
                }
            }

            connection.Close();

            return dtJournaal;
        }

        public override string Validate()
        {
            // The checks run in a fixed order (database, user, password, connection), and only the
            // first failing one sets its message key; null means all passed.
            string meldingaf = null;

            if (string.IsNullOrEmpty(meldingaf))
            {
                if (string.IsNullOrEmpty(formulier.Database))
                {
                    meldingaf = "GeenSyntessDatabase";
                }
            }

            if (string.IsNullOrEmpty(meldingaf))
            {
                if (string.IsNullOrEmpty(formulier.Gebruikersnaam))
                {
                    meldingaf = "GeenSyntessGebruiker";
                }
            }

            if (string.IsNullOrEmpty(meldingaf))
            {
                if (string.IsNullOrEmpty(formulier.Wachtwoord))
                {
                    meldingaf = "GeenSyntessWachtwoord";
                }
            }

            if (string.IsNullOrEmpty(meldingaf))
            {
                try
                {
                    // Opening and closing a connection is the only way a reachable database and
                    // valid credentials are confirmed; any exception maps to
                    // "GeenSyntessVerbinding".
                    using (FbConnection connection = new FbConnection(ConnectionString))
                    {
                        connection.Open();
                        connection.Close();
                    }
                }
                catch
                {
                    meldingaf = "GeenSyntessVerbinding";
                }
            }

            return meldingaf;
        }

        /// <summary>
        /// Retrieve list of entities from database.
        /// </summary>
        /// <returns></returns>
        private void GetAdministraties()
        {
            // Cleared first, so a failed load leaves an empty list behind the DBException.
            administraties.Clear();
            try
            {
                FbConnection connection = new FbConnection(ConnectionString);
                connection.Open();

                string Sql = "";

                if (formulier.Dagboekrelaties) //Een dagboekrelatie kan op meer dan 1 administratie worden ingevoerd.
                {
                    //Administraties moeten zijn als de dagboeken.
                    Sql = "select gc_id, gc_omschrijving from at_dagbrel";
                }
                else
                {
                    // Without journal relations, each administration is named after its linked
                    // relation record.
                    Sql = "SELECT tab1.gc_id, tab2.gc_omschrijving FROM at_adminis tab1 JOIN at_relatie tab2 ON tab2.gc_id = tab1.relatie_gc_id";
                }

                FbCommand command = new FbCommand(Sql, connection);
                FbDataReader reader = command.ExecuteReader();

                while (reader.Read())
                {
                    string key = reader[0].ToString().Trim();
                    string value = reader[1].ToString().Trim();
                    // A duplicate trimmed id makes Add throw, and that ends up as the DBException
                    // below.
                    administraties.Add(key, string.Format("{0} ({1})", value, key));
                }

                connection.Close();
            }
            catch (Exception exc)
            {
                // Any failure, including a failed connection, is rethrown as a DBException
                // carrying the message key "FoutSyntessInloggen".
                throw new DBException(new Exception(exc.Message), "FoutSyntessInloggen");
            }
        }

        private string ControleerGrootboekNummer(string Grootboeknummer)
        {
            string tmpGrootboeknr = Grootboeknummer;
            // A leading non-digit is dropped; an empty code makes the [0] index throw.
            if (!Char.IsDigit(tmpGrootboeknr[0]))
            {
                tmpGrootboeknr = tmpGrootboeknr.Substring(1); //vb. 4-4110 wordt 44110
            }

            if (tmpGrootboeknr.Contains('-') || tmpGrootboeknr.Contains('.'))
            {
                tmpGrootboeknr = tmpGrootboeknr.Replace("-", "");
                tmpGrootboeknr = tmpGrootboeknr.Replace(".", "");
                // Dashes and dots are removed, and "P" becomes "15" only when a dash or dot was
                // present, e.g. "A1.2P" becomes "1.2P", then "12P", then "1215".
                tmpGrootboeknr = tmpGrootboeknr.Replace("P", 15.ToString());
            }

            return tmpGrootboeknr;
        }
    }
}
