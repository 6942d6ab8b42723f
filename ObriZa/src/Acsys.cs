/*
 * Reads per-ledger-account balances from an Acsys database over ODBC for one selected
 * administration. The settings form is created lazily by Formulier, and its settings-changed event
 * runs Validate. When Validate returns no error code, the event reloads the administration list
 * through GetAdministraties and then calls AdministratiesChanged. The administraties dictionary
 * maps a "DSN/firm" key to a display name, and Inlezen turns the selected display name back into
 * that key to find the firm number. The connection string reads the form's fields, so Validate,
 * GetAdministraties and Inlezen need the form to have been created first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.Common;
using System.Windows.Forms;
using System.Data.Odbc;

using BelvaRix;
using ValbeVel;

namespace ObriZa
{
    public class Acsys : PakketKoppelingBase
    {
        /// <summary>
        /// Created on first access of Formulier and reset to null when the form is disposed, so the
        /// next access builds a fresh form.
        /// </summary>
        private ObriZa.Forms.FrmAcsys formulier = null;
        private string administratie;
        /// <summary>
        /// Key is "DSN/firm number" and value is "name (key)": DSN "ACS", code "12" and name "Demo"
        /// give key "ACS/12" and value "Demo (ACS/12)".
        /// </summary>
        private Dictionary<string, string> administraties = new Dictionary<string, string>();

        public override Form Formulier
        {
            get
            {
                if (formulier == null)
                {
                    formulier = new ObriZa.Forms.FrmAcsys();
                    formulier.Disposed += new EventHandler(formulier_Disposed);
                    formulier.OnSettingsChanged += new EventHandler(formulier_OnSettingsChanged);

                    if (!string.IsNullOrEmpty(Administratie))
                    {
                        // Recovers the DSN from a display name: in "Demo (ACS/12)" the text
                        // between the last '(' and the last '/' is "ACS".
                        int pos = Administratie.LastIndexOf('(');
                        int pos2 = Administratie.LastIndexOf('/');

                        if (pos != 0 && pos2 > pos)
                            formulier.AcsysDSN = Administratie.Substring(pos + 1, pos2 - pos - 1);
                    }                    
                }

                return formulier;
            }
        }

        void formulier_OnSettingsChanged(object sender, EventArgs e)
        {
            // Validate returns a message key or null, and a key is translated through Taalmodule
            // for this package.
            string error = Validate();
            if (!string.IsNullOrEmpty(error))
            {
                MessageBox.Show(Taalmodule.GetInstance().Melding(PakketID, error), string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1, 0);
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

        private string ConnectionString
        {
            // Built from the form's current fields on every access, so it reflects edits made
            // since the last call.
            get { return "DSN=" + formulier.AcsysDSN + ";UserID=" + formulier.Gebruikersnaam + ";Password=" + formulier.Wachtwoord + ";"; }
        }

        public override String Administratie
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

        public override Boolean Beschikbaar
        {
            // Available only when the license list contains the Acsys or the all-packages license
            // type.
            get { return SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.DBACSYS || t == SettingsDBKoppeling.LicentieType.DBALLES); }
        }

        public override Boolean? RequieresLogin
        {
            get { return null; }
        }

        public override List<String> Administraties
        {
            // Exposes only the display names, sorted alphabetically; Inlezen maps a chosen name
            // back to its key.
            get { return administraties.Values.OrderBy(naam => naam).ToList(); }
        }

        public override string FinancieelPakket
        {
            get { return "Acsys"; }
        }

        public override string PakketID
        {
            get { return "Acsys_db"; }
        }

        public override DataTable Inlezen(int periode, int jaar)
        {
            DataTable result = new DataTable();
            result.Columns.AddRange(new DataColumn[] { new DataColumn("GrootboekNr", typeof(String)), new DataColumn("Omschrijving", typeof(String)), new DataColumn("Debet", typeof(String)), new DataColumn("Credit", typeof(String)) });

            // The book-year column holds two digits, so 2023 becomes 23.
            int jaarVanPeriode = jaar % 100;
            int periodeTotMet = periode;

            // When periode equals KlantRelatie.AantalPeriodes.Key, the sum runs through period 14
            // instead of stopping at periode.
            if (KlantRelatie.AantalPeriodes.Key == periode)
                periodeTotMet = 14;

            // First throws when no stored display name equals Administratie, for example before
            // GetAdministraties has filled the dictionary.
            string administratieKey = administraties.First(a => a.Value.Equals(Administratie)).Key;
            String[] splittedAdministratieKey = administratieKey.Split('/');
            int firmaId = 0;
            
            // Key "ACS/12" gives firmaId 12; any other shape or a non-numeric part leaves 0.
            if (splittedAdministratieKey.Count() == 2)
                int.TryParse(splittedAdministratieKey[1], out firmaId);

            string sql = "SELECT t1.reknpd, t2.oms1rk, SUM(0 ";

            // Appends one debit-minus-credit term per period, so periode 2 yields "SUM(0 +
            // t1.dp01pd - t1.cp01pd + t1.dp02pd - t1.cp02pd )", a cumulative balance.
            for (int c = 1; c <= periodeTotMet; sql += "+ t1.dp" + c.ToString().PadLeft(2, '0') + "pd - t1.cp" + c.ToString().PadLeft(2, '0') + "pd ", c++) ;

            sql += ") FROM perdx t1 LEFT JOIN rkgax t2 ON t2.firmrk = t1.firmpd AND t2.typerk = t1.typepd AND t2.reknrk = t1.reknpd WHERE t1.firmpd = {0} AND t1.typepd = 'A' AND t1.bkjrpd = {1} AND t1.srtppd = 0 GROUP BY t1.reknpd, t2.oms1rk ORDER BY t1.reknpd";

            // Fills {0} with the firm number and {1} with the two-digit year.
            sql = string.Format(sql, firmaId, jaarVanPeriode);

            using (OdbcConnection con = new OdbcConnection(ConnectionString))
            {
                con.ConnectionTimeout = SettingsDBKoppeling.ODBCConnectionTimeout;
                con.Open();

                OdbcCommand cmd = new OdbcCommand(sql, con);
                cmd.CommandTimeout = SettingsDBKoppeling.ODBCCommandTimeout;
                OdbcDataReader r = cmd.ExecuteReader();

                while (r.Read())
                {
                    string grootboekrekening = r[0].ToString().Trim();
                    String omschrijving = r[1].ToString().Trim();
                    Decimal bedrag = new Decimal();
                    String saldoStr = r[2].ToString().Trim();
                    // An unparsable sum leaves bedrag at 0, so that row is dropped by the check
                    // below.
                    decimal.TryParse(saldoStr, out bedrag);
                    bedrag = Math.Round(bedrag, 2);

                    // A positive balance goes to debet and anything else goes to credit as its
                    // absolute value: -125.50 gives debet "0" and credit "125.50". Zero balances
                    // are skipped.
                    string debet = bedrag > 0 ? bedrag.ToString() : "0";
                    string credit = bedrag > 0 ? "0" : Math.Abs(bedrag).ToString();
                    
                    if (bedrag != 0)
                    {
                        result.Rows.Add(new Object[] { grootboekrekening, omschrijving, debet, credit });
                    }
                }
            }

            return result;
        }

        public override String Validate()
        {
            String error = null;

            // Without a DSN this returns "GeenAcsysServer" and never tries to connect.
            if (string.IsNullOrEmpty(error) && string.IsNullOrEmpty(formulier.AcsysDSN))
            {
                error = "GeenAcsysServer";
            }

            if (string.IsNullOrEmpty(error))
            {
                // Opens and closes a test connection; any exception is logged and reported as
                // "GeenAcsysVerbinding".
                try
                {
                    using (OdbcConnection con = new OdbcConnection(ConnectionString))
                    {
                        con.Open();
                        con.Close();
                    }
                }
                catch (Exception ex)
                {
                    Microsoft.Practices.EnterpriseLibrary.Logging.Logger.Write(ex);
                    error = "GeenAcsysVerbinding";
                }
            }

            return error;
        }
        
        private void GetAdministraties()
        {
            // Cleared first, so when the query fails the list stays empty because the catch below
            // swallows every exception.
            administraties.Clear();

            try
            {
                using (OdbcConnection con = new OdbcConnection(ConnectionString))
                {
                    con.ConnectionTimeout = SettingsDBKoppeling.ODBCConnectionTimeout;
                    con.Open();

                    OdbcCommand cmd = new OdbcCommand("SELECT reknrk, omscrk FROM rkgf", con);
                    cmd.CommandTimeout = SettingsDBKoppeling.ODBCCommandTimeout;
                    OdbcDataReader r = cmd.ExecuteReader();

                    while (r.Read())
                    {
                        String code = r[0].ToString().Trim();
                        String naam = r[1].ToString().Trim();

                        int ownerId = 0;
                        // A non-numeric account code becomes firm 0.
                        int.TryParse(code, out ownerId);

                        var key = string.Format("{0}/{1}", formulier.AcsysDSN, ownerId);

                        // Dictionary.Add throws on a duplicate key; the empty catch then ends the
                        // load and keeps the entries added before it.
                        administraties.Add(key, string.Format("{0} ({1})", naam, key));
                    }
                }
            }
            catch { }
        }
    }
}
