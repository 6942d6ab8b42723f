/*
 * Reads cumulative budget totals from a King accounting database over ODBC and returns them as a
 * ledger table with separate debit and credit columns. The selectable administrations are ODBC
 * data source names from the current user's and the machine's registry whose driver text contains
 * "King", with a driver-manager listing as a fallback when the registry yields none. The settings
 * form is created lazily by Formulier, and its settings-changed event forwards to
 * AdministratiesChanged. Inlezen reads the username and password from that form, so Formulier must
 * have been read, and the form not disposed, before Inlezen is called.
 */
using Microsoft.Win32;
using ValbeVel;
using ObriZa.Forms;
using BelvaRix;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Odbc;
using System.Linq;
using System.Windows.Forms;

namespace ObriZa
{
    public class DeBunschoter_King_Budget : PakketKoppelingBaseBudget
    {
        /// <summary>
        /// Set on the first read of Formulier and reset to null when the form is disposed;
        /// ConnectionString and Inlezen dereference it without a null check.
        /// </summary>
        private FrmKing formulier;

        private string ConnectionString
        {
            get
            {
                // A format template, filled in with DSN, user and password by Inlezen; without a
                // username the DSN's own settings are used.
                if (string.IsNullOrEmpty(formulier.Gebruikersnaam)) return "DSN={0}"; else return "DSN={0};UID={1};Pwd={2};";
            }
        }

        private string SysteemDatabase
        {
            get { return string.Empty; }
        }

        public override bool? RequieresLogin
        {
            get
            {
                return true;
            }
        }

        public override Form Formulier
        {
            get
            {
                if (formulier == null)
                {
                    formulier = new FrmKing();
                    // Clearing the field on dispose makes the next Formulier read build a fresh
                    // form with its handlers attached again.
                    formulier.Disposed += new EventHandler(formulier_Disposed);
                    formulier.OnSettingsChanged += new EventHandler(formulier_settingsChanged);
                }
                return formulier;
            }
        }

        void formulier_settingsChanged(object sender, EventArgs e)
        {
            // Passes a settings change on the form to the base class notification, with no extra
            // work here.
            AdministratiesChanged();
        }

        void formulier_Disposed(object sender, EventArgs e)
        {
            formulier = null;
        }

        public override List<string> Administraties
        {
            get
            {
                return GetAdministraties();
            }
        }

        /// <summary>
        /// Runs on every read of Administraties, so the registry is queried again each time.
        /// Example: user DSNs [A, B] and system DSNs [B, C] give [A, B, C]. The duplicate check
        /// uses List.Contains, which compares strings case-sensitively, so "King1" and "king1"
        /// would both be kept.
        /// </summary>
        private List<string> GetAdministraties()
        {
            // gebruiker ODBC
            var userODBClist = GetUserDataSourceNames();

            // system ODBC
            var systemODBClist = GetSystemDataSourceNames();

            // samenvoegen
            for (int i = 0; i < systemODBClist.Count; i++)
            {
                var systemItem = systemODBClist[i];
                // User DSNs come first and keep their order; a system DSN is only added if no user
                // DSN has the same name.
                if (!userODBClist.Contains(systemItem))
                {
                    userODBClist.Add(systemItem);
                }
            }
            // Reading Administraties also sets a default selection when none is set yet.
            if (userODBClist.Count > 0 && String.IsNullOrEmpty(Administratie)) Administratie = userODBClist.First();
            
            return userODBClist;
        }
        public override string FinancieelPakket
        {
            get { return "King (De Bunschoter)"; }
        }

        public override string PakketID
        {
            get { return "King_db"; }
        }

        public override bool Beschikbaar
        {
            get
            {
                // The package is only offered when the license list holds the DEBUNSKING entry.
                return SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.DEBUNSKING);
            }
        }

        /// <summary>
        /// Returns one row per combined balance code. Amounts are stored as strings, rounded to two
        /// decimals and split into debit and credit columns.
        /// </summary>
        public override DataTable Inlezen(int periode, int jaar)
        {
            DataTable dt = new DataTable();
            dt.Columns.AddRange(new DataColumn[] { 
                new DataColumn("GrootboekNr", typeof(string)), 
                new DataColumn("Omschrijving", typeof(string)),
                new DataColumn("Kostenplaatscode", typeof(string)),
                new DataColumn("Kostenplaatsomschrijving", typeof(string)),
                new DataColumn("Debet", typeof(string)), 
                new DataColumn("Credit", typeof(string))
            });

            // Totals all budget amounts of the fiscal year with code jaar up to and including
            // period periode, per combined rubriek, paragraaf and subparagraaf code.
            string sql = string.Format(@"SELECT t3.rubriek + t3.paragraaf + t3.subparagraaf, t3.omsbalanscodedetails, SUM(budbedrag) FROM kingsystem.tabbudgetbedrag t1 JOIN kingsystem.tabbudget t2 ON t2.budgetgid = t1.budbedrbudgetgid JOIN kingsystem.tabbalanscodedetail t3 ON t3.blgid = t2.budblgid JOIN kingsystem.tabboekjaar t4 ON t4.bjgid = t1.budbedrbjgid WHERE t4.code = {0} AND t1.budbedrpernr <= {1} GROUP BY t3.rubriek + t3.paragraaf + t3.subparagraaf, t3.omsbalanscodedetails ORDER BY t3.rubriek + t3.paragraaf + t3.subparagraaf", jaar, periode);
            // Administratie is used as the DSN name. When there is no username the template only
            // has {0}, and string.Format ignores the extra credential arguments.
            using (OdbcConnection conn = new OdbcConnection(string.Format(ConnectionString,Administratie,formulier.Gebruikersnaam,formulier.Wachtwoord)))
            {
                conn.Open();

                OdbcCommand cmd = new OdbcCommand(sql, conn);
                OdbcDataReader rdr = cmd.ExecuteReader();
                while (rdr.Read())
                {
                    // A DBNull column value turns into an empty string through ToString, and then
                    // no "001" prefix can match.
                    var grootboeknummerTekst = rdr[0].ToString();

                    var omschrijving = rdr[1].ToString();

                    var kostenplaatsTekst = "";
                    var kostenplaatsOmschrijving = "";

                    decimal bedrag = 0;
                    // A value that cannot be parsed counts as 0 rather than failing the import.
                    decimal.TryParse(rdr[2].ToString(), out bedrag);
                    // Math.Round uses banker's rounding by default. Example: 2.345 becomes 2.34
                    // and 2.355 becomes 2.36.
                    bedrag = Math.Round(bedrag, 2);
                    // Amounts on codes starting with "001" have their sign flipped before the
                    // debit/credit split.
                    if (grootboeknummerTekst.StartsWith("001")) bedrag *= -1;
                    // Example: a summed value of 200 on a code starting with "001" becomes -200,
                    // giving debet "0" and credit "200". Both strings are formatted with the
                    // current culture's decimal separator.
                    string debet = bedrag > 0 ? bedrag.ToString() : "0";
                    // Zero and negative amounts go to credit as absolute values, so a zero amount
                    // gives "0" in both columns.
                    string credit = bedrag > 0 ? "0" : Math.Abs(bedrag).ToString();

                    //grootboek
                    string grootboeknummer = DataUtilities.BepaalWaardeViaOpmaak(KlantRelatie.OpmaakRekeningnummer, grootboeknummerTekst, omschrijving , kostenplaatsTekst, kostenplaatsOmschrijving, "", "");
                    string grootboekomschrijving = DataUtilities.BepaalWaardeViaOpmaak(KlantRelatie.OpmaakRekeningomschrijving, grootboeknummerTekst, omschrijving, kostenplaatsTekst, kostenplaatsOmschrijving, "", "");

                    //kostenplaats
                    string kostenplaatscode = DataUtilities.BepaalWaardeViaOpmaak(KlantRelatie.OpmaakKostenplaatscode, grootboeknummerTekst, omschrijving, kostenplaatsTekst, kostenplaatsOmschrijving, "", "");
                    string kostenplaatsomschrijving = DataUtilities.BepaalWaardeViaOpmaak(KlantRelatie.OpmaakKostenplaatsomschrijving, grootboeknummerTekst, omschrijving, kostenplaatsTekst, kostenplaatsOmschrijving, "", "");

                    // Rows are added in the order of the query's ORDER BY on the combined code.
                    dt.Rows.Add(grootboeknummer, grootboekomschrijving, kostenplaatscode, kostenplaatsomschrijving, debet, credit);
                }
            }

            return dt;
        }

        public override string Validate()
        {
            // Null means no warning, because this package does no settings check.
            return null;
        }

        /// <summary>
        /// Reads HKLM Software\ODBC\ODBC.INI\ODBC Data Sources, where each value name is a DSN and
        /// its data is the driver text. The name is returned, not the driver.
        /// </summary>
        public static List<string> GetSystemDataSourceNames()
        {
            List<string> lijst = new List<string>();
            // Only the 32-bit or 64-bit registry view of the running process is read, as chosen by
            // Windows.
            RegistryKey swKey = Registry.LocalMachine.OpenSubKey("Software");
            if (swKey != null)
            {
                swKey = swKey.OpenSubKey("ODBC");
                if (swKey != null)
                {
                    swKey = swKey.OpenSubKey("ODBC.INI");
                    if (swKey != null)
                    {
                        swKey = swKey.OpenSubKey("ODBC Data Sources");
                        if (swKey != null)
                        {
                            foreach (string odbcKeyName in swKey.GetValueNames())
                            {
                                string waarde = swKey.GetValue(odbcKeyName) != null ? swKey.GetValue(odbcKeyName).ToString() : string.Empty;
                                // Only data sources whose driver description contains "King" are
                                // listed.
                                if (!string.IsNullOrEmpty(waarde) && waarde.Contains("King"))
                                {
                                    lijst.Add(odbcKeyName);
                                }
                            }
                        }
                        try
                        {
                            // Only the last opened key is closed; the parent keys are left to the
                            // garbage collector.
                            swKey.Close();
                        }
                        catch { }
                    }
                }
            }
            // The fallback is consulted only when the registry gave no match, and that includes a
            // missing key anywhere along the path. It passes true here and false in
            // GetUserDataSourceNames, and it uses the same case-sensitive "King" filter on each
            // entry's value.
            if (lijst.Count == 0) lijst.AddRange(ODBCUtil.DriverManagerDSN(true).Where(d => d.Value.Contains("King")).Select(d => d.Key));
            return lijst;
        }

        /// <summary>
        /// Works like GetSystemDataSourceNames but starts from HKEY_CURRENT_USER. GetAdministraties
        /// uses its result as the base list, so user DSNs come first in the merged list.
        /// </summary>
        public static List<string> GetUserDataSourceNames()
        {
            List<string> lijst = new List<string>();
            RegistryKey swKey = Registry.CurrentUser.OpenSubKey("Software");
            if (swKey != null)
            {
                swKey = swKey.OpenSubKey("ODBC");
                if (swKey != null)
                {
                    swKey = swKey.OpenSubKey("ODBC.INI");
                    if (swKey != null)
                    {
                        swKey = swKey.OpenSubKey("ODBC Data Sources");
                        if (swKey != null)
                        {
                            foreach (string odbcKeyName in swKey.GetValueNames())
                            {
                                string waarde = swKey.GetValue(odbcKeyName) != null ? swKey.GetValue(odbcKeyName).ToString() : string.Empty;
                                if (!string.IsNullOrEmpty(waarde) && waarde.Contains("King"))
                                {
                                    lijst.Add(odbcKeyName);
                                }
                            }
                        }
                        // As in the system variant, only the deepest key that was opened gets
                        // closed, and an exception on closing is swallowed.
                        try
                        {
                            swKey.Close();
                        }
                        catch { }
                    }
                }
            }
            // With no user DSN found, the driver manager is asked with false. An empty result from
            // that is passed on as an empty list.
            if (lijst.Count == 0) lijst.AddRange(ODBCUtil.DriverManagerDSN(false).Where(d => d.Value.Contains("King")).Select(d => d.Key));
            return lijst;
        }
    }
}
