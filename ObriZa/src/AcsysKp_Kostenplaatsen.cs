/*
 * Reads ledger balances and cost-center allocations from an Acsys database over ODBC and turns
 * them into a debit/credit table keyed by account and cost center. The settings form is created
 * lazily through Formulier and supplies the DSN, credentials and dimension, so it must exist
 * before Validate, GetAdministraties or Inlezen read it. When the form reports changed settings,
 * the connection is tested, the list of administrations is reloaded from the database and the base
 * class is notified. Inlezen then runs one query for account totals and one for per-dimension
 * amounts, and merges them. It subtracts allocated amounts from each account total and stores any
 * new cost-center numbers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using System.Data.Odbc;
using ObriZa.Forms;
using ValbeVel;
using BelvaRix;
using Microsoft.Practices.EnterpriseLibrary.Logging;


namespace ObriZa
{
    public class AcsysKp_Kostenplaatsen : PakketKoppelingBaseKostenplaatsen
    {
        /// <summary>
        /// Created on first access to Formulier and reset to null when the form is disposed, so the
        /// next access builds a fresh form.
        /// </summary>
        FrmAcsys_Kostenplaatsen formulier = null;

        /// <summary>
        /// Maps the key "DSN/kenmerk" to the display name "naam (DSN/kenmerk)". Filled by
        /// GetAdministraties, and searched by display value in Inlezen to recover the key.
        /// </summary>
        private Dictionary<string, string> administraties = new Dictionary<string, string>();

        string administratie = null;

        public override Form Formulier
        {
            get
            {
                if (formulier == null)
                {
                    formulier = new FrmAcsys_Kostenplaatsen();
                    formulier.Disposed += new EventHandler(formulier_Disposed);
                    formulier.OnSettingsChanged += new EventHandler(formulier_OnSettingsChanged);

                    // Restores the DSN from a previously chosen administration name. The text
                    // between the last '(' and the last '/' is taken, so "Firma (ACS/3)" gives
                    // "ACS".
                    if (!string.IsNullOrEmpty(Administratie))
                    {
                        int start = Administratie.LastIndexOf('(');
                        int einde = Administratie.LastIndexOf('/');

                        if (start != 0 && einde > start)
                            formulier.AcsysDSN = Administratie.Substring(start + 1, einde - start - 1);
                    }

                }

                return formulier;
            }
        }

        private void formulier_OnSettingsChanged(object sender, EventArgs e)
        {
            // Validate returns a message key rather than text; the key is translated through
            // Taalmodule for this PakketID before it is shown.
            string error = Validate();
            if (!string.IsNullOrEmpty(error))
            {
                MessageBox.Show(Taalmodule.GetInstance().Melding(PakketID, error), string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, 0);
            }
            else
            {
                // The administrations are reloaded only after the connection test succeeded, and
                // base listeners are told afterwards so they read the new list.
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
            // Built from the current form fields on every call, so it throws if the form has not
            // been created yet.
            get { return "DSN=" + formulier.AcsysDSN + ";UserID=" + formulier.Gebruikersnaam + ";Password=" + formulier.Wachtwoord + ";"; }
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

        public override bool Beschikbaar
        {
            get
            {
                // Available when the licence list holds either the Acsys cost-center licence or
                // the all-packages licence.
                return SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.DBACSYSKP || t == SettingsDBKoppeling.LicentieType.DBALLES);
            }
        }

        public override bool? RequieresLogin
        {
            get
            {
                return null;
            }
        }

        public override List<string> Administraties
        {
            get
            {
                // Returns display names only, sorted alphabetically; the keys stay internal.
                return administraties.Values.OrderBy(naam => naam).ToList();
            }
        }

        public override string FinancieelPakket
        {
            get { return "Acsys Kostenplaatsen"; }
        }

        public override string PakketID
        {
            get { return "AcsysKp_db"; }
        }

        public override DataTable Inlezen(int periode, int jaar)
        {
            // Existing cost-center numbering for this client, extended below when a new code
            // appears and saved again at the end.
            List<KostenplaatsItem> kostenplaatsen = SettingsDBKoppeling.Opvragen_Kostenplaatscodes(KlantRelatie);

            DataTable retval = new DataTable();
            retval.Columns.AddRange(new DataColumn[] {
                new DataColumn("GrootboekNr", typeof(string)), 
                new DataColumn("Omschrijving", typeof(string)),
                new DataColumn("Kostenplaatscode", typeof(string)), 
                new DataColumn("Kostenplaatsomschrijving", typeof(string)),
                new DataColumn("Debet", typeof(string)), 
                new DataColumn("Credit", typeof(string))});

            // The database stores two-digit book years, so 2024 becomes 24.
            int jaartal = jaar % 100;

            int periodelocal = periode;
            // When the requested period equals the client's configured number of periods, the sum
            // runs through column 14 instead of stopping at that period.
            if (KlantRelatie.AantalPeriodes.Key == periode)
                periodelocal = 14;

            // Throws if no administration matches the current display name. A key without exactly
            // one '/' leaves kenmerk at 0.
            string administratienr = administraties.First(a => a.Value.Equals(Administratie)).Key;
            string[] split = administratienr.Split(new char[] { '/' });
            int kenmerk = 0;
            if (split.Count() == 2)
                int.TryParse(split[1], out kenmerk);

            string query = "SELECT t1.reknpd, t2.oms1rk, '', '', SUM(0 ";
            // Appends one debit-minus-credit term per period. With periodelocal 2 this gives
            // "SUM(0 + t1.dp01pd - t1.cp01pd + t1.dp02pd - t1.cp02pd )", which is the cumulative
            // balance up to that period. Empty strings fill the cost-center columns.
            for (int per = 1; per <= periodelocal; per++)
            {
                query += "+ t1.dp" + per.ToString().PadLeft(2, '0') + "pd - t1.cp" + per.ToString().PadLeft(2, '0') + "pd ";
            }
            query += ") FROM perdx t1 " +
                     "LEFT JOIN rkgax t2 ON t2.firmrk = t1.firmpd AND t2.typerk = t1.typepd AND t2.reknrk = t1.reknpd " +
                     "WHERE t1.firmpd = {0} AND t1.typepd = 'A' AND t1.bkjrpd = {1} AND t1.srtppd = 0 GROUP BY t1.reknpd, t2.oms1rk ORDER BY t1.reknpd";
            query = string.Format(query, kenmerk, jaartal);

            // Per-account, per-dimension-value amounts through the same period, limited to
            // accounts whose blnsrk flag is 'N'. Without a chosen dimension, all dimension codes
            // except 'VA' are included. Otherwise the code is bound to the '?' placeholder below.
            string query_AJ = string.Format("SELECT t1.reknab, t2.oms1rk, t1.dmwdab, t3.fonmdm, SUM(t1.netsab) FROM bewdm1 t1 " +
                                            "LEFT JOIN rkgax t2 ON t2.firmrk = t1.firmab AND t2.typerk = t1.typeab AND t2.reknrk = t1.reknab " +
                                            "LEFT JOIN rkdmx t3 ON t3.firmdm = t1.firmab AND t3.dmkddm = t1.dmkdab AND t3.dmwddm = t1.dmwdab " +
                                            "WHERE t1.firmab = {0} AND t1.typeab = 'A' AND t1.bkjrab = {1} AND t2.blnsrk ='N'  AND t1.perdab <= {2} AND " +
                                            (string.IsNullOrEmpty(formulier.Dimensie) ? "t1.dmkdab <> 'VA' " : "t1.dmkdab = ? ") +
                                            "GROUP BY t1.reknab,t2.oms1rk,t1.dmwdab,t3.fonmdm ORDER BY t1.reknab,t1.dmwdab",
                                            kenmerk, jaartal, periodelocal);

            using (OdbcConnection conn = new OdbcConnection(ConnectionString))
            {
                conn.ConnectionTimeout = SettingsDBKoppeling.ODBCConnectionTimeout;
                conn.Open();

                // Five untyped columns hold rows from both queries: account, description,
                // cost-center code, cost-center name, amount. Rows from the first query have an
                // empty code.
                var s_Table = new System.Data.DataTable();
                s_Table.Columns.Add();
                s_Table.Columns.Add();
                s_Table.Columns.Add();
                s_Table.Columns.Add();
                s_Table.Columns.Add();

                OdbcCommand command = new OdbcCommand(query, conn);
                command.CommandTimeout = SettingsDBKoppeling.ODBCCommandTimeout;
                OdbcDataReader reader = command.ExecuteReader();
                while (reader.Read())
                {
                    s_Table.Rows.Add(new object[]{
                                            reader[0].ToString().Replace("\0", "").Trim(),//Nr.
                                            reader[1].ToString().Replace("\0", "").Trim(), //Omsch.
                                            reader[2].ToString().Replace("\0", "").Trim(), //Kostenplaatscode
                                            reader[3].ToString().Replace("\0","").Trim(),//KostenplaatsOmschrijving
                                            reader[4].ToString().Replace("\0", "").Trim()//Debet
                                    }
                    );
                }

                OdbcCommand command_AJ = new OdbcCommand(query_AJ, conn);
                command_AJ.CommandTimeout = SettingsDBKoppeling.ODBCCommandTimeout;
                if (!string.IsNullOrEmpty(formulier.Dimensie))
                    command_AJ.Parameters.AddWithValue("dimensie", formulier.Dimensie);
                OdbcDataReader reader_AJ = command_AJ.ExecuteReader();
                while (reader_AJ.Read())
                {
                    s_Table.Rows.Add(new object[]{
                                            reader_AJ[0].ToString().Replace("\0", "").Trim(),//Nr.
                                            reader_AJ[1].ToString().Replace("\0", "").Trim(), //Omsch.
                                            reader_AJ[2].ToString().Replace("\0", "").Trim(), //Kostenplaatscode
                                            reader_AJ[3].ToString().Replace("\0","").Trim(),//KostenplaatsOmschrijving
                                            reader_AJ[4].ToString().Replace("\0", "").Trim()//Debet
                                    }
                    );
                }

                // Deferred query: each enumeration re-sorts the current row values, so the second
                // loop sees the changes made in the first.
                var items = s_Table.AsEnumerable()
                           .OrderBy(k => k[0])
                           .ThenBy(k => k[1])
                           .ThenBy(k => k[2]);

                if (formulier.KostenplaatscodeTabel)
                {
                    // Rows without a cost-center code are account totals and keep their
                    // description.
                    foreach (DataRow rdr in items.ToList())
                    {
                        if (string.IsNullOrEmpty(rdr[2].ToString()))
                            continue;

                        rdr[1] = rdr[2].ToString() + " - " + rdr[1].ToString();

                        // Looks up the code in the stored list. Unknown codes get the next number
                        // after the list size, so with 5 stored items the next new code becomes Nr
                        // 6.
                        KostenplaatsItem item = kostenplaatsen.FirstOrDefault(x => x.Code == rdr[2].ToString());
                        if (item == null)
                        {
                            item = new KostenplaatsItem()
                            {
                                Nr = kostenplaatsen.Count() + 1,
                                Code = rdr[2].ToString()
                            };

                            kostenplaatsen.Add(item);
                        }

                        // Marks the row as "0006@|@CODE" so the loop below can move the number
                        // into the account and keep the bare code.
                        rdr[2] = item.Nr.ToString("0000") + "@|@" + rdr[2];
                    }
                }

                foreach (DataRow rdr in items.ToList())
                {
                    string sbNummer = rdr[0].ToString();
                    string sOmschrijving = rdr[1].ToString();
                    string sKpCode = rdr[2].ToString();
                    string sKpNaam = rdr[3].ToString();

                    decimal bedrag = 0;
                    string strDebet = rdr[4].ToString();
                    // An unparsable amount stays 0 and the row is then skipped. Amounts are
                    // rounded to two decimals before any subtraction.
                    decimal.TryParse(strDebet, out bedrag);
                    bedrag = Decimal.Round(bedrag, 2);

                    if (string.IsNullOrEmpty(sKpCode))
                    {
                        // For an account total, subtracts the rounded amounts already assigned to
                        // cost centers of the same account. A total of 1000.00 with allocations of
                        // 600.00 and 300.00 leaves 100.00 for the unallocated row.
                        var bedragResult = items.Where(x => x.Field<string>(0) == sbNummer && !string.IsNullOrEmpty(x.Field<string>(2))).Sum(x => { decimal val = 0; decimal.TryParse(x[4].ToString(), out val); val = Decimal.Round(val, 2); return val; });
                        bedrag -= bedragResult;
                    }

                    // Positive amounts go to debit; zero or negative amounts go to credit as an
                    // absolute value.
                    string debet = bedrag > 0 ? bedrag.ToString() : "0";
                    string credit = bedrag > 0 ? "0" : Math.Abs(bedrag).ToString();

                    // Grootboekrekening kan prefix bevatten
                    if (sKpCode.Split(new string[] { "@|@" }, StringSplitOptions.None).Count() > 1)
                    {
                        // Account "4000" with code "0006@|@KP1" becomes account "40000006" and
                        // code "KP1".
                        sbNummer += sKpCode.Split(new string[] { "@|@" }, StringSplitOptions.None).First();
                        sKpCode = sKpCode.Split(new string[] { "@|@" }, StringSplitOptions.None).Last();
                    }
                    else
                    {
                        // Without the marker, the raw code is appended to the account number.
                        // Account totals have an empty code and keep their plain number.
                        sbNummer += sKpCode;
                    }

                    // Zero results, including fully allocated totals, produce no output row.
                    if (bedrag != 0)
                        retval.Rows.Add(new object[] {
                            sbNummer, 
                            sOmschrijving, 
                            sKpCode, 
                            sKpNaam, 
                            debet, 
                            credit});
                }
            }

            // Runs after the connection is closed and stores the list, which now includes any
            // newly numbered codes.
            SettingsDBKoppeling.Opslaan_Kostenplaatscodes(KlantRelatie, kostenplaatsen);

            return retval;
        }

        public override string Validate()
        {
            // Null means valid. Otherwise the value is a message key, checked in order: a missing
            // DSN first, then a failed connection.
            string retval = null;

            if (string.IsNullOrEmpty(retval))
            {
                if (string.IsNullOrEmpty(formulier.AcsysDSN))
                {
                    retval = "GeenAcsysServer";
                }
            }

            if (string.IsNullOrEmpty(retval))
            {
                try
                {
                    // Opens and closes a connection purely as a test. Any exception is logged and
                    // reported as the connection-failure key.
                    using (OdbcConnection conn = new OdbcConnection(ConnectionString))
                    {
                        conn.ConnectionTimeout = SettingsDBKoppeling.ODBCConnectionTimeout;
                        conn.Open();
                        conn.Close();
                    }
                }
                catch (Exception ex)
                {
                    Logger.Write(ex);
                    retval = "GeenAcsysVerbinding";
                }
            }

            return retval;
        }

        private void GetAdministraties()
        {
            // The old list is cleared first, so a failed load leaves it empty or partly filled.
            administraties.Clear();
            try
            {
                using (OdbcConnection conn = new OdbcConnection(ConnectionString))
                {
                    conn.ConnectionTimeout = SettingsDBKoppeling.ODBCConnectionTimeout;
                    conn.Open();

                    // Each row of rkgf is read as an administration number and a name.
                    OdbcCommand command = new OdbcCommand("SELECT reknrk, omscrk FROM rkgf", conn);
                    command.CommandTimeout = SettingsDBKoppeling.ODBCCommandTimeout;
                    OdbcDataReader reader = command.ExecuteReader();
                    while (reader.Read())
                    {
                        string nummer = reader[0].ToString().Trim();
                        string naam = reader[1].ToString().Trim();

                        int kenmerk = 0;
                        // A non-numeric number becomes kenmerk 0.
                        int.TryParse(nummer, out kenmerk);
                        string administratienr = string.Format("{0}/{1}", formulier.AcsysDSN, kenmerk);

                        // Dictionary.Add throws on a repeated key. The empty catch below then
                        // stops loading, and only the entries added before it remain.
                        administraties.Add(administratienr, string.Format("{0} ({1})", naam, administratienr));
                    }
                }
            }
            catch
            {
            }
        }
    }
}
