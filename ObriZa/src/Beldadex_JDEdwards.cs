/*
 * Reads account totals from a JD Edwards database over ODBC, using a DSN and credentials held on
 * the settings form. The Formulier getter creates that form and pre-fills its DSN from the stored
 * administration text. When the settings change, Validate tests the connection; if it passes,
 * GetAdministraties lists the companies and the new list is announced. Inlezen maps the selected
 * description back to its "DSN/company" key and sums the period columns per account into
 * debit/credit rows. ConnectionString, Validate, GetAdministraties and Inlezen all read the form's
 * fields, so the form must exist when they run.
 */
using ObriZa.Forms;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using ValbeVel;
using BelvaRix;
using SettingsDB = ObriZa.SettingsDBKoppeling;

namespace ObriZa
{
    public class Beldadex_JDEdwards : PakketKoppelingBase
    {
        /// <summary>
        /// Created lazily by Formulier and set back to null when the form is disposed, so the next
        /// Formulier access builds a fresh one.
        /// </summary>
        private FrmJDEdwards formulier;
        /// <summary>
        /// Holds the selected description as listed in Administraties, for example "Name
        /// (MYDSN/00100)". Inlezen finds the matching key by comparing this text with the
        /// dictionary values.
        /// </summary>
        private string administratie;

        public override Form Formulier
        {
            get
            {
                if (formulier == null)
                {
                    formulier = new FrmJDEdwards();
                    formulier.Disposed += formulier_Disposed;
                    formulier.OnSettingsChanged += formulier_OnSettingsChanged;

                    // Recovers the DSN from the text between the last '(' and the last '/'. For
                    // "Name (MYDSN/00100)", x points at '(' and y at '/', which gives "MYDSN".
                    // When the '/' does not come after the '(', nothing is filled in.
                    if (!string.IsNullOrEmpty(Administratie))
                    {
                        int x = Administratie.LastIndexOf('(');
                        int y = Administratie.LastIndexOf('/');
                        if (x != 0 && y > x)
                            formulier.JDEdwardsDSN = Administratie.Substring(x + 1, y - x - 1);
                    }
                }
                return formulier;
            }
        }

        void formulier_OnSettingsChanged(object sender, EventArgs e)
        {
            // Validate returns a message key or null; the key is translated together with PakketID
            // before it is shown.
            string melding = Validate();
            if (!string.IsNullOrEmpty(melding))
            {
                MessageBox.Show(Taalmodule.GetInstance().Melding(PakketID, melding), string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }
            else
            {
                // The company list is rebuilt only after the connection test passes, so a failing
                // DSN leaves the previous list in place.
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
                // Built from the form's current fields on every read, so edits on the form apply
                // to the next connection; the form must exist.
                return "DSN=" + formulier.JDEdwardsDSN + ";UID=" + formulier.JDEdwardsGebruikersnaam + ";PWD=" + formulier.JDEdwardsWachtwoord + ";";
            }
        }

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
            // Only descriptions are exposed, sorted; the keys are reached again only by matching a
            // description.
            get { return administraties.Values.OrderBy(naam => naam).ToList(); }
        }

        public override string FinancieelPakket
        {
            get { return "JD Edwards Beldadex"; }
        }

        public override string PakketID
        {
            get { return "Beldadex_JDEdwards_db"; }
        }

        public override bool Beschikbaar
        {
            get
            {
                return SettingsDB.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.SCHERPJDE);
            }
        }

        public override DataTable Inlezen(int periode, int jaar)
        {
            // Derives the table library from the DSN: "JDE_Prod" becomes "prod" and then
            // "proddta". GetAdministraties uses the same rule, so both query the same library.
            var bibliotheek = formulier.JDEdwardsDSN.ToLower().Trim().Replace("jde_", "") + "dta";

            DataTable gegevens = new DataTable();
            gegevens.Columns.AddRange(new DataColumn[] {
                new DataColumn("GrootboekNr", typeof(string)),
                new DataColumn("Omschrijving", typeof(string)),
                new DataColumn("Debet", typeof(string)),
                new DataColumn("Credit", typeof(string)),
            });

            //Administratie bestaat uit datasource/administratieID
            var coupleID = administraties.First(a => a.Value.Equals(Administratie)).Key;
            // First throws when no description equals Administratie. A key that does not split
            // into exactly two parts leaves administratieID empty.
            var adminInfo = coupleID.Split('/');
            string administratieID = "";
            if (adminInfo.Count() == 2)
                administratieID = adminInfo[1];

            //En tenslotte het boekjaar uitpluizen ipv 2015 -> 20 & 15
            var jaarInts = int.Parse(jaar.ToString().Substring(0, 2));
            var jaarForUrl = jaar % 100;

            // Company-specific rows sort before the '00000' row, so the single Read takes the
            // company's value when there is one and otherwise falls back to '00000'. With no row
            // at all, resultaatGrootboek stays empty.
            var saldisql = string.Format("SELECT kgobj FROM {1}.f0012 WHERE kgitem = 'GLG6' AND (kgco = '00000' OR kgco = ?) ORDER BY CASE WHEN kgco = '00000' THEN 1 ELSE 0 END", administratieID, bibliotheek);
            var resultaatGrootboek = "";
            using (var conn = new System.Data.Odbc.OdbcConnection(ConnectionString))
            {
                conn.Open();
                var comm = new System.Data.Odbc.OdbcCommand(saldisql, conn);
                comm.Parameters.AddWithValue("kgco", administratieID);
                var reader = comm.ExecuteReader();
                if (reader.Read())
                    resultaatGrootboek = reader[0].ToString().Trim();
            }

            // The period columns are chained inside one SUM; periode 3 yields "SUM( + t1.gban01 +
            // t1.gban02 + t1.gban03)".
            saldisql = "SELECT t2.gmobj, t2.gmdl01, SUM(t1.gbapyc), SUM("; //grootboeknr en naam (resp. glt-waarden voor overgang LH/BT)
            for (int x = 1; x <= periode; x++)
            {
                saldisql += " + t1.gban" + x.ToString("00");
            }
            saldisql += ") FROM {3}.f0902 t1 " + "JOIN {3}.f0901 t2 ON t2.gmaid = t1.gbaid " + "JOIN {3}.f0025 t3 ON t3.lhlt = t1.gblt WHERE t1.gbco = ? AND t1.gbctry = {1} AND t1.gbfy = {2} AND t3.lhglga = '1' "
                + "GROUP BY t2.gmobj, t2.gmdl01 ORDER BY t2.gmobj ";

            // {3} is the library, and {1} and {2} are the two halves of the year, so 2015 gives
            // gbctry = 20 and gbfy = 15. The company is bound to the positional '?' parameter.
            saldisql = string.Format(saldisql, administratieID, jaarInts, jaarForUrl, bibliotheek);

            using (var conn = new System.Data.Odbc.OdbcConnection(ConnectionString))
            {
                conn.Open();
                var comm = new System.Data.Odbc.OdbcCommand(saldisql, conn);
                comm.Parameters.AddWithValue("gbco", administratieID);
                var reader = comm.ExecuteReader();
                while (reader.Read())
                {
                    string grootboeknummer = reader[0].ToString().Trim();
                    string omschrijving = reader[1].ToString().Trim();
                    decimal saldoBegin = 0;
                    var saldoBeginString = reader[2].ToString().Trim();
                    decimal.TryParse(saldoBeginString, out saldoBegin);
                    // Stored amounts are divided by 100 and rounded to two places, so 12345
                    // becomes 123.45. A value that does not parse stays 0.
                    saldoBegin = Math.Round(saldoBegin / 100, 2);

                    decimal saldoPeriode = 0;
                    var saldoPeriodeString = reader[3].ToString().Trim();
                    decimal.TryParse(saldoPeriodeString, out saldoPeriode);
                    saldoPeriode = Math.Round(saldoPeriode / 100, 2);

                    decimal saldo = saldoPeriode;
                    // The opening balance is added only for accounts whose number sorts before
                    // resultaatGrootboek under culture-aware comparison. With "8000", account
                    // "4000" gets opening plus period amounts, while "9000" gets period amounts
                    // only. An empty resultaatGrootboek means no account gets it.
                    if (string.Compare(grootboeknummer, resultaatGrootboek) < 0)
                        saldo += saldoBegin;

                    // A positive saldo goes to Debet, and any other value goes to Credit as its
                    // absolute value. 150.25 gives "150.25"/"0", and -40 gives "0"/"40". The text
                    // uses the current culture's number format.
                    var debet = saldo > 0 ? saldo.ToString() : "0";
                    var credit = saldo > 0 ? "0" : Math.Abs(saldo).ToString();

                    // Accounts that net to zero are left out of the result.
                    if (saldo != 0)
                        gegevens.Rows.Add(grootboeknummer, omschrijving, debet, credit);
                }
            }
            return gegevens;
        }

        public override string Validate()
        {
            // The checks run in order, and each later one runs only while no message has been set.
            // A null result means everything passed.
            string melding = null;

            if (string.IsNullOrEmpty(melding) && string.IsNullOrEmpty(formulier.JDEdwardsDSN))
            {
                melding = "GeenJDEdwardsServer";
            }

            if (string.IsNullOrEmpty(melding))
            {
                try
                {
                    // Opening and closing a connection is the whole test; any exception maps to
                    // the connection message key.
                    using (var con = new System.Data.Odbc.OdbcConnection(ConnectionString))
                    {
                        con.Open();
                        con.Close();
                    }
                }
                catch (Exception)
                {
                    melding = "GeenJDEdwardsVerbinding";
                }
            }

            return melding;
        }

        private void GetAdministraties()
        {
            var bibliotheek = formulier.JDEdwardsDSN.ToLower().Trim().Replace("jde_", "") + "dta";
            // The list is cleared before connecting, so a failure leaves it empty or partly
            // filled.
            administraties.Clear();
            // Any exception ends the scan silently with the entries read so far, including Add
            // rejecting a duplicate key.
            try
            {
                using (var conn = new System.Data.Odbc.OdbcConnection(ConnectionString))
                {
                    conn.Open();
                    var comm = new System.Data.Odbc.OdbcCommand(string.Format("SELECT ccco, ccname FROM {0}.f0010", bibliotheek), conn);
                    var reader = comm.ExecuteReader();
                    while (reader.Read())
                    {
                        var admin = reader[0].ToString().Trim();
                        var adminOmschrijving = reader[1].ToString().Trim();
                        // The key "DSN/company" is what Inlezen splits on '/'. The value adds the
                        // company name, for example "Head office (MYDSN/00100)", which the
                        // Formulier getter can parse back into the DSN.
                        var key = string.Format("{0}/{1}", formulier.JDEdwardsDSN, admin);
                        administraties.Add(key, string.Format("{0} ({1})", adminOmschrijving, key));
                    }
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Maps "DSN/company" keys to display descriptions; GetAdministraties fills it and Inlezen
        /// reads it.
        /// </summary>
        private Dictionary<string, string> administraties = new Dictionary<string, string>();
    }
}
