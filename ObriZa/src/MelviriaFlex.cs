/*
 * Reads net ledger balances over an ODBC data source name (DSN), using the DSN, user and password
 * entered on a lazily built settings form. When the settings change, Validate checks those fields;
 * if it returns no message key, GetAdministraties stores the DSN in the map and
 * AdministratiesChanged is raised. Inlezen sums debit minus credit per ledger up to a given year
 * and period and splits each total into debit or credit strings.
 */
#region

using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Odbc;
using System.Linq;
using System.Windows.Forms;
using ValbeVel;
using ObriZa.Forms;

#endregion

namespace ObriZa
{
    /// <summary>
    /// Melviria Flex link over an ODBC DSN, where the DSN itself is the only administration.
    /// </summary>
    public class MelviriaFlex : PakketKoppelingBase
    {
        /// <summary>
        /// ConnectionString, Validate and GetAdministraties read this field directly, so Formulier
        /// must have been read first; otherwise they throw NullReferenceException.
        /// </summary>
        private FrmMelviriaFlex formulier;
        private string administratie;

        public override Form Formulier
        {
            get
            {
                if (formulier == null)
                {
                    formulier = new FrmMelviriaFlex();
                    formulier.Disposed += formulier_Disposed;
                    formulier.OnSettingsChanged += formulier_OnSettingsChanged;
                    // A stored administration is copied back into the DSN field, because the
                    // administration value and the DSN are the same string.
                    if (!string.IsNullOrEmpty(Administratie))
                    {
                        formulier.MelviriaFlexDSN = Administratie;
                    }
                }
                return formulier;
            }
        }

        private void formulier_OnSettingsChanged(object sender, EventArgs e)
        {
            // A non-empty message key is translated through Taalmodule for this PakketID and
            // shown; in that case the map is left as it was.
            var melding = Validate();
            if (!string.IsNullOrEmpty(melding))
            {
                MessageBox.Show(Taalmodule.GetInstance().Melding(PakketID, melding), string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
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

        private string ConnectionString
        {
            get
            {
                // Rebuilt from the current form fields on every read; an empty user or password
                // gives an empty UID or PWD value.
                return "DSN=" + formulier.MelviriaFlexDSN + ";UID=" + formulier.Gebruiker + ";PWD=" + formulier.Wachtwoord + ";";
            }
        }

        /// <summary>
        /// Key and value are both the DSN, so the map holds at most one entry.
        /// </summary>
        private readonly Dictionary<string, string> administraties = new Dictionary<string, string>();

        public override string Administratie
        {
            get { return administratie; }
            set { administratie = value; }
        }

        public override bool Beschikbaar
        {
            get
            {
                // Available with either of the two licence types tested.
                return SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.DBNOCOREFL || t == SettingsDBKoppeling.LicentieType.DBALLES);
            }
        }

        public override bool? RequieresLogin
        {
            get { return true; }
        }

        public override List<string> Administraties
        {
            get { return administraties.Values.OrderBy(naam => naam).ToList(); }
        }

        public override string FinancieelPakket
        {
            get { return "Melviria Flex"; }
        }

        public override string PakketID
        {
            get { return "MelviriaFlex_db"; }
        }

        public override DataTable Inlezen(int periode, int jaar)
        {
            var ret = new DataTable();
            ret.Columns.AddRange(new[]
            {
                new DataColumn("GrootboekNr", typeof (string)),
                new DataColumn("Omschrijving", typeof (string)),
                new DataColumn("Debet", typeof (string)),
                new DataColumn("Credit", typeof (string)),
            });

            // Covers every year before jaar in full, plus jaar up to and including periode, for
            // all ledgers alike; the database rounds each sum to 2 decimals. For example, jaar 5
            // and periode 3 take years below 5 and periods up to 3 of year 5.
            var query = string.Format("SELECT t3.grb_number, t3.grb_description,  ROUND(SUM (t1.br_debet - t1.br_credit), 2) " +
                                      "FROM tbl_boekstuksub t1 JOIN tbl_boekstuk t2 ON t2.bs_id = t1.br_boekstuk_ref " +
                                      "JOIN tbl_grootboekrek t3 ON t3.grb_id = t1.br_grootboek_ref " +
                                      "WHERE (t2.bs_boekjaar < {0} OR (t2.bs_boekjaar = {0} AND t1.br_periode <= {1})) " +
                                      "GROUP BY t3.grb_number, t3.grb_description " +
                                      " ORDER BY t3.grb_number, t3.grb_description ", jaar, periode);

            using (var Connection = new OdbcConnection(ConnectionString))
            {
                Connection.Open();

                OdbcCommand cmdDatabase = new OdbcCommand(query, Connection);
                OdbcDataReader myReader = cmdDatabase.ExecuteReader();

                while (myReader.Read())
                {
                    var grootboekcode = myReader[0].ToString().Trim();
                    var grootboeknaam = myReader[1].ToString().Trim();
                    var bedrag = (decimal)0;
                    var saldo = myReader[2].ToString().Trim();
                    // An unparseable or null sum leaves bedrag at 0, so that row is dropped. A
                    // positive sum goes to Debet and the rest to Credit as an absolute value, so
                    // -40.5 gives Debet "0" and Credit "40.5".
                    Decimal.TryParse(saldo, out bedrag);
                    bedrag = Math.Round(bedrag, 2);
                    var debet = bedrag > 0 ? bedrag.ToString() : "0";
                    var credit = bedrag > 0 ? "0" : Math.Abs(bedrag).ToString();
                    if (bedrag != 0)
                    {
                        ret.Rows.Add(grootboekcode, grootboeknaam, debet, credit);
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// Returns a message key or null. A missing DSN gives GeenMelviriaFlexServer. The
        /// connection test runs only when both user and password are filled in, so with either left
        /// blank a DSN passes without being contacted.
        /// </summary>
        public override string Validate()
        {
            var melding = default(string);

            if (string.IsNullOrEmpty(melding) && string.IsNullOrEmpty(formulier.MelviriaFlexDSN))
                melding = "GeenMelviriaFlexServer";

            if (string.IsNullOrEmpty(melding) && !string.IsNullOrEmpty(formulier.Gebruiker) && !string.IsNullOrEmpty(formulier.Wachtwoord))
            {
                try
                {
                    using (var Connection = new OdbcConnection(ConnectionString))
                    {
                        Connection.Open();

                        // Any failure while opening the connection or running this query maps to
                        // GeenMelviriaFlexVerbinding; the query result itself is not read.
                        var cmdDatabase = new OdbcCommand("SELECT gb_naam FROM tbl_gebouw_naw", Connection);
                        var myReader = cmdDatabase.ExecuteReader();
                    }
                }
                catch
                {
                    melding = "GeenMelviriaFlexVerbinding";
                }
            }

            return melding;
        }

        /// <summary>
        /// The DSN is added only after the connection opens and the test query runs; any exception
        /// is swallowed, leaving the map empty and Administraties as an empty list.
        /// </summary>
        private void GetAdministraties()
        {
            administraties.Clear();
            try
            {
                using (var Connection = new OdbcConnection(ConnectionString))
                {
                    Connection.Open();

                    var cmdDatabase = new OdbcCommand("SELECT gb_naam FROM tbl_gebouw_naw", Connection);
                    var myReader = cmdDatabase.ExecuteReader();

                    administraties.Add(formulier.MelviriaFlexDSN, formulier.MelviriaFlexDSN);
                }
            }
            catch
            {
            }
        }
    }
}
