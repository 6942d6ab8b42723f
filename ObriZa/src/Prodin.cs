/*
 * Reads general-ledger balances for one Prodin company over the BBj ODBC driver. The user's
 * server, credentials and central database are taken from the Prodin settings form.
 * GetAdministraties lists companies from the central database, probes each per-company database
 * named "ODBC_" plus the company code, and keeps the ones that respond. Inlezen looks up the
 * selected company's database name and sums its ledger records from period 00 through the
 * requested period. The shared database field decides which database ConnectionString_db points
 * at, so it must be set before that string is read.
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
using MelveVik;

namespace ObriZa
{
    public class Prodin : PakketKoppelingBase
    {
        /// <summary>
        /// Created lazily by Formulier and cleared on dispose. Validate and both connection strings
        /// read from it, so they need the form to exist.
        /// </summary>
        private FrmProdin formulier;

        public override Form Formulier
        {
            get
            {
                if (formulier == null)
                {
                    formulier = new FrmProdin();
                    formulier.Disposed += formulier_Disposed;
                    formulier.OnSettingsChanged += formulier_OnSettingsChanged;
                }
                return formulier;
            }
        }

        /// <summary>
        /// Validation errors are shown through Taalmodule as a localized message for this package,
        /// and the company list is then left as it was. Only settings that pass, including a test
        /// connection, trigger a rescan.
        /// </summary>
        private void formulier_OnSettingsChanged(object sender, EventArgs e)
        {
            string lFout = Validate();

            if (!string.IsNullOrEmpty( lFout))
                MessageBox.Show(Taalmodule.GetInstance().Melding(PakketID, lFout),string.Empty, MessageBoxButtons.OK,MessageBoxIcon.Stop,MessageBoxDefaultButton.Button1,0);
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

        /// <summary>
        /// Connection to the central database named on the form, built by simple concatenation of
        /// the form's fields.
        /// </summary>
        private string ConnectionString_cdb
        {
            get
            {
                return string.Format(
                    "{0}{1}{2}{3}{4}{5}{6}{7}{8}{9}{10}{11}{12}"
                    , "Driver=BBj ODBC Driver;"
                    , "Server=", formulier.ProdinServer, ";"
                    , "User=", formulier.ProdinGebruiker, ";"
                    , "Password=", formulier.ProdinWachtwoord, ";"
                    , "Database=", formulier.ProdinCentraleDatabase, ";"
                );
            }
        }

        /// <summary>
        /// Same as the central string except that Database comes from the database field, which is
        /// read at the moment this property is evaluated.
        /// </summary>
        private string ConnectionString_db
        {
            get
            {
                return string.Format(
                    "{0}{1}{2}{3}{4}{5}{6}{7}{8}{9}{10}{11}{12}"
                    , "Driver=BBj ODBC Driver;"
                    , "Server=", formulier.ProdinServer, ";"
                    , "User=", formulier.ProdinGebruiker, ";"
                    , "Password=", formulier.ProdinWachtwoord, ";"
                    , "Database=", database, ";"
                );
            }
        }

        /// <summary>
        /// Set in turn to each probed company database during GetAdministraties, and to the
        /// selected company's database in Inlezen.
        /// </summary>
        private string database;
        private string administratie;

        public override string Administratie
        {
            get { return administratie; }
            set { administratie = value; }
        }

        public override bool Beschikbaar
        {
            get { return SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.DBPRODIN || t == SettingsDBKoppeling.LicentieType.DBALLES); }
        }

        public override bool? RequieresLogin
        {
            get { return true; }
        }

        public override List<string> Administraties
        {
            get
            {
                return administraties.Values.OrderBy(naam => naam).ToList();
            }
        }

        public override string FinancieelPakket
        {
            get { return "Prodin"; }
        }

        public override string PakketID
        {
            get { return "Prodin_db"; }
        }

        /// <summary>
        /// Returns one row per account with a non-zero balance: positive amounts go in Debet, and
        /// negative amounts go in Credit as their absolute value.
        /// </summary>
        public override DataTable Inlezen(int periode, int jaar)
        {
            var dt = new DataTable();
            dt.Columns.AddRange(new[] { new DataColumn("GrootboekNr", typeof(string)), new DataColumn("Omschrijving", typeof(string)), new DataColumn("Debet", typeof(string)), new DataColumn("Credit", typeof(string)) });
            // Year and period are joined as text, for example jaar 2023 and periode 3 give the
            // range "202300" to "202303". That range is compared against jrper as strings, and
            // only records with vlkd '00' are included.
            var begintijd = jaar.ToString() + "00";
            var eindtijd = jaar.ToString() + periode.ToString().PadLeft(2, '0');

            var queryBalans = string.Format(
                "SELECT t2.grreknr, t2.oms, SUM(t1.bgbl_d) - SUM(t1.bgbl_c) + SUM(t1.bdr_d) - SUM(t1.bdr_c) FROM g10rs00 t1 INNER JOIN g01st01 t2 ON t2.grreknr = t1.rknr WHERE t1.jrper >= '{0}' AND t1.jrper <= '{1}' AND t1.vlkd = '00' GROUP BY t2.grreknr, t2.oms "
                , begintijd, eindtijd
            );

            // First throws when no dictionary value equals the selected Administratie, so a
            // company must be selected from the current list.
            database = administraties.First(a => a.Value.Equals(Administratie)).Key;

            using (OdbcConnection conn = new OdbcConnection(ConnectionString_db))
            {
                conn.Open();
                OdbcCommand dbCmd = new OdbcCommand(queryBalans, conn);
                OdbcDataReader balansReader = dbCmd.ExecuteReader();

                while (balansReader.Read())
                {
                    // NUL characters are stripped before the first character of the account number
                    // is dropped, for example "X1000" becomes "1000".
                    var rekeningnummer = balansReader[0].ToString().Trim().Replace("\0", "").Substring(1);
                    var rekeningnaam = balansReader[1].ToString().Trim().Replace("\0", "");
                    decimal saldo = 0;
                    var saldostr = balansReader[2].ToString().Trim().Replace("\0", "");
                    // If parsing fails the balance stays 0, and the row is skipped below instead
                    // of raising an error.
                    decimal.TryParse(saldostr, out saldo);
                    saldo = Math.Round(saldo,2);

                    // Example: -250.456 rounds to -250.46, giving Debet "0" and Credit "250.46".
                    var debet = saldo > 0 ? saldo.ToString() : "0";
                    var credit = saldo > 0 ? "0" : Math.Abs(saldo).ToString();

                    if (saldo != 0)
                        dt.Rows.Add(rekeningnummer, rekeningnaam, debet, credit);
                }
            }
            return dt;
        }

        /// <summary>
        /// Checks server, user, password and central database in that order and returns the key of
        /// the first one that is empty. If all four are filled, it tries to open the central
        /// connection and returns "GeenProdinVerbinding" on any failure. It returns null when
        /// everything passes.
        /// </summary>
        public override string Validate()
        {
            string lResult = null;

            if (string.IsNullOrEmpty(lResult) && string.IsNullOrEmpty(formulier.ProdinServer))
                lResult = "GeenProdinServer";

            if (string.IsNullOrEmpty(lResult) && string.IsNullOrEmpty(formulier.ProdinGebruiker))
                lResult = "GeenProdinGebruiker";

            if (string.IsNullOrEmpty(lResult) && string.IsNullOrEmpty(formulier.ProdinWachtwoord))
                lResult = "GeenProdinWachtwoord";

            if (string.IsNullOrEmpty(lResult) && string.IsNullOrEmpty(formulier.ProdinCentraleDatabase))
                lResult = "GeenProdinDatabase";

            if (string.IsNullOrEmpty(lResult))
            {
                try
                {
                    using (OdbcConnection conn = new OdbcConnection(ConnectionString_cdb))
                    {
                        conn.Open();
                        conn.Close();
                    }
                }
                catch (Exception)
                {
                    lResult = "GeenProdinVerbinding";
                }
            }

            return lResult;
        }

        /// <summary>
        /// Key is the per-company database name, such as "ODBC_" plus the code. Value is the
        /// display text "Name (database)" used by Administraties and Administratie.
        /// </summary>
        private Dictionary<string, string> administraties = new Dictionary<string, string>();

        /// <summary>
        /// Works in two steps: first all companies are collected from the central database, then
        /// each company's own database is probed. Errors are logged in both steps, so an
        /// unreachable central database simply yields an empty list.
        /// </summary>
        private void GetAdministraties()
        {
            administraties.Clear();

            List<Bedrijf> bedrijven = new List<Bedrijf>();
            try
            {
                using (OdbcConnection conn = new OdbcConnection(ConnectionString_cdb))
                {
                    conn.Open();
                    var lQuery = new OdbcCommand("SELECT bdrkd, oms FROM bedom01", conn);
                    var dtr = lQuery.ExecuteReader();

                    while (dtr.Read())
                    {
                        Bedrijf lBedrijf = new Bedrijf();
                        lBedrijf.Code = dtr[0].ToString().Trim();
                        lBedrijf.Naam = dtr[1].ToString().Trim();
                        bedrijven.Add(lBedrijf);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Write(ex);
            }

            foreach (Bedrijf bedrijf in bedrijven)
            {
                Bedrijf lBedrijf = bedrijf;
                // Must be set before ConnectionString_db is read on the next lines. After the loop
                // it is left holding the last company tried.
                database = "ODBC_" + lBedrijf.Code;

                try
                {
                    using (OdbcConnection conn = new OdbcConnection(ConnectionString_db))
                    {
                        conn.Open();
                        // The query runs only as a reachability check: a company is added only
                        // when its database opens and accepts this command.
                        var lQuery = new OdbcCommand("SELECT bdrkd, oms FROM bedom01", conn);
                        var dtr = lQuery.ExecuteReader();

                        // A company code that appears twice makes Add throw. That exception is
                        // caught below and logged, and the earlier entry is kept.
                        administraties.Add(database, string.Format("{0} ({1})", lBedrijf.Naam, database));
                    }
                }
                catch (Exception ex)
                {
                    Logger.Write(ex);
                }
            }
        }

        /// <summary>
        /// Holds one row from the central company table: Code forms the per-company database name,
        /// and Naam is shown in the list.
        /// </summary>
        public class Bedrijf
        {
            public string Code;
            public string Naam;
        }
    }
}
