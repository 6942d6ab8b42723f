/*
 * Reads net ledger balances per combined ledger-and-department code over ODBC. A lazily built
 * settings form supplies engine, server, database, file, user and password to ConnectionString.
 * When the settings change, Validate runs; if it returns no message key, GetAdministraties reads
 * code and name from zadministratie into the map and AdministratiesChanged is raised.
 * Administratie holds a display text, which Inlezen maps back to the code and passes to its query
 * as a parameter.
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
    public class PeltavoBouwOffice : PakketKoppelingBase
    {
        /// <summary>
        /// ConnectionString, Validate and GetAdministraties read this field directly, so Formulier
        /// must have been read first.
        /// </summary>
        private FrmBouwOffice formulier;
        private string administratie;

        public override Form Formulier
        {
            get
            {
                if (formulier == null)
                {
                    formulier = new FrmBouwOffice();
                    formulier.Disposed += formulier_Disposed;
                    formulier.OnSettingsChanged += formulier_OnSettingsChanged;
                }
                return formulier;
            }
        }

        private void formulier_OnSettingsChanged(object sender, EventArgs e)
        {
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
                // Rebuilt from the form fields on every read, with the values joined in verbatim;
                // an empty field leaves an empty key, such as "DBF=;".
                return "Driver={SQL Anywhere 11};ENG=" + formulier.BouwOfficeEngine + ";UID=" + formulier.BouwOfficeGebruiker + ";PWD=" + formulier.BouwOfficeWachtwoord + ";DBN=" + formulier.BouwOfficeDatabase + ";DBF=" + formulier.BouwOfficeDatabaseBestand + ";LINKS=tcpip(HOST=" + formulier.BouwOfficeServer + ");";
            }
        }

        /// <summary>
        /// Administration code to display text "name (code)".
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
                // Available only with the single licence type tested here.
                return SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.KUINBOUWOF);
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
            get { return "BouwOffice incl. afdelingscode"; }
        }

        public override string PakketID
        {
            get { return "BouwOffice_afdelingscode_db"; }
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

            // Finds the code whose display value equals Administratie; First throws
            // InvalidOperationException when none matches, for example while the map is empty.
            var administratiecode = administraties.First(a => a.Value.Equals(Administratie)).Key;

            // Year and period are formatted into the SQL, while the administration code goes in as
            // the positional ODBC parameter "?". The opening balance rows (period 0 of the same
            // year and ledger) are taken in beside the mutation rows, without a department code,
            // so each is summed once, on the ledger code itself.
            var query = string.Format("SELECT t1.grootboekcode + t1.afdelingcode, t2.omschrijving, SUM(t1.bedragdebet) - SUM(t1.bedragcredit) as Saldo " +
                                      "FROM (SELECT administratiecode, grootboekcode, afdelingcode, boekjaar, boekingsperiode, bedragdebet, bedragcredit FROM zmutatie " +
                                      "UNION ALL SELECT administratiecode, grootboekcode, '', boekjaar, boekingsperiode, bedragdebet, bedragcredit FROM zgrootboeksaldo WHERE boekingsperiode = 0) t1 " +
                                      "JOIN zgrootboek t2 ON t2.administratiecode = t1.administratiecode AND t2.code = t1.grootboekcode " +
                                      "WHERE t1.administratiecode = ? AND t1.boekjaar = {0} AND t1.boekingsperiode >= 0 AND t1.boekingsperiode <= {1} " +
                                      "GROUP BY t1.grootboekcode + t1.afdelingcode, t2.omschrijving " +
                                      "ORDER BY t1.grootboekcode + t1.afdelingcode, t2.omschrijving ", jaar, periode);
            // Grouping on the joined code gives separate rows for one ledger with and without a
            // department: ledger 8000 with department 10 yields "800010", and its opening balance
            // yields "8000". Only jaar is read, from period 0 up to periode.
            using (var Connection = new OdbcConnection(ConnectionString))
            {
                Connection.Open();

                OdbcCommand cmdDatabase = new OdbcCommand(query, Connection);
                // OdbcCommand binds parameters by position, so the name given here is ignored and
                // the value fills the single "?".
                cmdDatabase.Parameters.AddWithValue("@administratiecode", administratiecode);
                OdbcDataReader myReader = cmdDatabase.ExecuteReader();

                while (myReader.Read())
                {
                    // NUL characters are removed from each field after trimming, so the codes,
                    // names and saldo text contain none.
                    var grootboekcode = myReader[0].ToString().Trim().Replace("\0", "");
                    var grootboeknaam = myReader[1].ToString().Trim().Replace("\0", "");
                    var bedrag = (decimal)0;
                    var saldo = myReader[2].ToString().Trim().Replace("\0", "");
                    // An unparseable sum leaves bedrag at 0 and drops the row. After rounding to 2
                    // decimals, a positive balance goes to Debet and the rest to Credit as an
                    // absolute value; for example, -12.345 rounds to -12.34 under banker's
                    // rounding and gives Credit "12.34".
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
        /// Checks engine, user and password in that order and returns the key of the first one
        /// missing. Only when all three are set does it open and close a test connection, mapping
        /// any failure to GeenBouwOfficeVerbinding.
        /// </summary>
        public override string Validate()
        {
            var melding = default(string);

            if (string.IsNullOrEmpty(melding) && string.IsNullOrEmpty(formulier.BouwOfficeEngine))
                melding = "GeenBouwOfficeEngine";

            if (string.IsNullOrEmpty(melding) && string.IsNullOrEmpty(formulier.BouwOfficeGebruiker))
                melding = "GeenBouwOfficeGebruiker";

            if (string.IsNullOrEmpty(melding) && string.IsNullOrEmpty(formulier.BouwOfficeWachtwoord))
                melding = "GeenBouwOfficeWachtwoord";

            if (string.IsNullOrEmpty(melding))
            {
                try
                {
                    using (var Connection = new OdbcConnection(ConnectionString))
                    {
                        Connection.Open();
                        Connection.Close();
                    }
                }
                catch (Exception)
                {
                    melding = "GeenBouwOfficeVerbinding";
                }
            }

            return melding;
        }

        /// <summary>
        /// Any failure is swallowed, leaving the map empty or holding the rows read so far; a
        /// duplicate code in zadministratie makes Add throw and ends the loop the same way.
        /// </summary>
        private void GetAdministraties()
        {
            administraties.Clear();
            try
            {
                using (var Connection = new OdbcConnection(ConnectionString))
                {
                    Connection.Open();

                    var cmdDatabase = new OdbcCommand("select code, omschrijving from zadministratie", Connection);
                    var myReader = cmdDatabase.ExecuteReader();

                    while (myReader.Read())
                    {
                        var code = myReader[0].ToString().Trim();
                        var naam = myReader[1].ToString().Trim();
                        administraties.Add(code, $"{naam} ({code})");
                    }
                }
            }
            catch
            {
            }
        }
    }
}
