/*
 * Reads ledger balances from a Firebird database through a settings form and returns them as a
 * four-column table of account number, description, debit and credit. The Formulier getter creates
 * the form once and subscribes to its events. A settings change runs Validate, which checks the
 * required fields and then makes a test connection. If that succeeds, GetAdministraties and
 * AdministratiesChanged run. Inlezen and the connection string read their values from the form, so
 * Formulier must have been accessed first.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using FirebirdSql.Data.FirebirdClient;
using ValbeVel;
using ObriZa.Forms;

namespace ObriZa
{
    /// <summary>Koppeling to Melviria Interclean</summary>
    public class MelviriaInterclean : PakketKoppelingBase
    {
        #region Propertes

        /// <summary>
        /// Built fresh on every access from the form's current database, user and password, so
        /// edits in the form apply to the next connection without any cache.
        /// </summary>
        private string ConnectionString
        {
            get
            {
                return "User=" + formulier.Gebruikersnaam
                        + ";Password=" + formulier.Wachtwoord
                        + ";Database=" + formulier.Database
                        + ";DataSource=localhost;Port=3050;Dialect=3;Charset=NONE;Role=;Connection lifetime=15;Pooling=true;MinPoolSize=0;MaxPoolSize=50;Packet Size=8192;ServerType=0";
            }
        }

        /// <summary>Antwoordt de vraag of de koppeling beschikbaar is</summary>
        public override bool Beschikbaar
        {
            get
            {
                // The package is usable when the licence list holds this package's own licence
                // type or the all-packages type.
                return SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.DBNOCOREIC || t == SettingsDBKoppeling.LicentieType.DBALLES);
            }
        }

        /// <inheritdoc />
        public override bool? RequieresLogin
        {
            get
            {
                return true;
            }
        }

        /// <inheritdoc />
        public override List<string> Administraties
        {
            get
            {
                // The list shows the dictionary values sorted by name, not the keys. Here the key
                // is the database path and the value is a display name.
                return administraties.Values.OrderBy(naam => naam).ToList();
            }
        }

        private Dictionary<string, string> administraties = new Dictionary<string, string>();
        private FrmMelviriaInterclean formulier;

        /// <summary>Formulier met instellingen pakketkoppeling</summary>
        public override System.Windows.Forms.Form Formulier
        {
            get
            {
                // The form is built lazily and only once. The Disposed handler clears the field,
                // so the next access builds a new form and subscribes again.
                if (formulier == null)
                {
                    formulier = new FrmMelviriaInterclean();

                    formulier.Disposed += formulier_Disposed;
                    formulier.OnSettingsChanged += formulier_settingsChanged;
                }

                return formulier;
            }
        }

        private void formulier_settingsChanged(object sender, EventArgs e)
        {
            // Validate returns null on success, or an error key that Taalmodule turns into a
            // message for this PakketID.
            var validate = Validate();

            if (!string.IsNullOrEmpty(validate))
            {
                System.Windows.Forms.MessageBox.Show(Taalmodule.GetInstance().Melding(PakketID, validate), string.Empty, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
            else
            {
                GetAdministraties();
                AdministratiesChanged();
            }
        }

        private void formulier_Disposed(object sender, EventArgs e)
        {
            formulier = null;
        }

        #endregion

        #region Public procedures

        /// <inheritdoc />
        public override string FinancieelPakket
        {
            get
            {
                return "Melviria Interclean";
            }
        }

        /// <inheritdoc />
        public override string PakketID
        {
            get
            {
                return "MelviriaInterclean_ib";
            }
        }

        /// <inheritdoc />
        public override DataTable Inlezen(int periode, int jaar)
        {
            // Every package returns the same four string columns, so callers can treat the tables
            // alike.
            var resultaat = new DataTable();

            resultaat.Columns.AddRange(new[]
                                           {
                                               new DataColumn("GrootboekNr", typeof (string)),
                                               new DataColumn("Omschrijving", typeof (string)),
                                               new DataColumn("Debet", typeof (string)),
                                               new DataColumn("Credit", typeof (string)),
                                           });
            // Sums debit minus credit per ledger account over all earlier booking years plus the
            // requested year up to and including periode, giving a cumulative balance. For
            // example, jaar J with periode 3 includes every row of years before J and the rows of
            // J with period 3 or lower.
            string sqlquery = string.Format("SELECT t3.grb_number, t3.grb_description, "
                                            + " ROUND(SUM (t1.br_debet - t1.br_credit), 2) FROM tbl_boekstuksub t1 "
                                            + "JOIN tbl_boekstuk t2 ON t2.bs_id = t1.br_boekstuk_ref "
                                            + " JOIN tbl_grootboekrek t3 ON t3.grb_id = t1.br_grootboek_ref "
                                            + " WHERE (t2.bs_boekjaar < {0} OR (t2.bs_boekjaar = {0} AND t1.br_periode <= {1})) "
                                            + " GROUP BY t3.grb_number, t3.grb_description "
                                            + " ORDER BY t3.grb_number, t3.grb_description ", jaar, periode);

            using (var connectie = new FbConnection(ConnectionString))
            {
                connectie.Open();
                var commando = new FbCommand(sqlquery, connectie);
                var datareader = commando.ExecuteReader();

                while (datareader.Read())
                {
                    var grootboeknr = datareader[0].ToString().Trim();
                    var omschrijving = datareader[1].ToString().Trim();
                    decimal bedrag = 0;

                    var str = datareader[2].ToString().Trim();
                    // If the value does not parse, bedrag stays 0 and the row is left out below.
                    // Parsing uses the current culture.
                    decimal.TryParse(str, out bedrag);

                    bedrag = Math.Round(bedrag, 2);

                    // A positive balance goes to Debet and a negative one to Credit as an absolute
                    // value. For example, -125.50 gives Debet "0" and Credit "125.50", formatted
                    // in the current culture.
                    var debet = bedrag > 0 ? bedrag.ToString() : "0";
                    var credit = bedrag > 0 ? "0" : Math.Abs(bedrag).ToString();

                    // Accounts whose balance rounds to zero are not returned.
                    if (bedrag != 0)
                    {
                        resultaat.Rows.Add(grootboeknr, omschrijving, debet, credit);
                    }
                }
            }

            return resultaat;
        }

        /// <inheritdoc />
        public override string Validate()
        {
            string foutmelding = null;

            // Each check runs only while no error has been found, so the first missing field
            // decides the key that is returned.
            if (string.IsNullOrEmpty(foutmelding) && string.IsNullOrEmpty(formulier.Database))
            {
                foutmelding = "GeenDatabase";
            }

            if (string.IsNullOrEmpty(foutmelding) && string.IsNullOrEmpty(formulier.Gebruikersnaam))
            {
                foutmelding = "GeenGebruiker";
            }

            if (string.IsNullOrEmpty(foutmelding) && string.IsNullOrEmpty(formulier.Wachtwoord))
            {
                foutmelding = "GeenWachtwoord";
            }

            if (string.IsNullOrEmpty(foutmelding))
            {
                try
                {
                    // An open and close proves that the credentials and database path work before
                    // administrations are loaded. Any exception becomes the key GeenVerbinding.
                    using (var connection = new FbConnection(ConnectionString))
                    {
                        connection.Open();
                        connection.Close();
                    }
                }
                catch (Exception)
                {
                    foutmelding = "GeenVerbinding";
                }
            }

            return foutmelding;
        }

        private void GetAdministraties()
        {
            // Clearing first means a failed connection leaves the list empty rather than stale.
            administraties.Clear();

            try
            {
                using (var connectie = new FbConnection(ConnectionString))
                {
                    connectie.Open();

                    var commando = new FbCommand("SELECT gb_naam FROM tbl_gebouw_naw", connectie);
                    var datareader = commando.ExecuteReader();
                    // Reached only when the connection and the query ran without an exception. It
                    // registers the configured database under a fixed display name, so the list
                    // holds at most one entry.
                    administraties.Add(formulier.Database, "Legitieme database");
                }
            }
            catch
            {
                // controle heeft al gewaarschuwd
            }
        }

        #endregion Public procedures
    }
}
