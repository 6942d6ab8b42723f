/*
 * Reads general-ledger balances per account and cost center from a JD Edwards database over ODBC
 * and returns them as debit and credit rows in a DataTable. The settings form supplies the DSN,
 * user name and password. When those settings change, the connection is checked and the list of
 * administrations is reloaded from the database, then listeners are notified. Each administration
 * is keyed "DSN/company" and shown as "name (DSN/company)". Administratie holds that shown text,
 * and Inlezen maps it back to the key to get the company number. Formulier must have been read
 * before ConnectionString, Validate, GetAdministraties or Inlezen run, because they all read
 * fields of the form.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.Odbc;
using ObriZa.Forms;
using System.Windows.Forms;
using ValbeVel;

namespace ObriZa
{
    /// <summary>
    /// Koppeling met JD Edwards voor Beldadex
    /// </summary>
    public class Beldadex_JDEdwards_Kostenplaatsen : PakketKoppelingBaseKostenplaatsen
    {
        /// <summary>
        /// Created on first read of Formulier and reset to null when the form is disposed; all
        /// connection settings are read from it.
        /// </summary>
        private FrmJDEdwards formulier;
        /// <summary>
        /// Maps key "DSN/company" to display text "name (DSN/company)"; filled by GetAdministraties
        /// and emptied at the start of each reload.
        /// </summary>
        private Dictionary<string, string> administraties = new Dictionary<string, string>();
        private string administratie;

        #region PakketKoppelingBase implementatie

        public override System.Windows.Forms.Form Formulier
        {
            get
            {
                if (formulier == null)
                {
                    formulier = new FrmJDEdwards();
                    // Clearing the field on disposal makes the next read of Formulier build a
                    // fresh form instead of returning a disposed one.
                    formulier.Disposed += new System.EventHandler(formulier_Disposed);
                    formulier.OnSettingsChanged += new EventHandler(formulier_OnSettingsChanged);

                    // probeer DSN uit administratie te parsen
                    if (!string.IsNullOrEmpty(Administratie))
                    {
                        // get xxx from 'name (..../XXX)'
                        int startPos = Administratie.LastIndexOf('(');
                        // Example: for "Acme (JDE_X/00010)" the text between the last '(' and the
                        // last '/' is "JDE_X", which is put in the form as DSN.
                        int endPos = Administratie.LastIndexOf('/');
                        if (startPos != 0 && endPos > startPos)
                            formulier.JDEdwardsDSN = Administratie.Substring(startPos + 1,
                                endPos - startPos - 1);
                    }
                }
                return formulier;
            }
        }

        /// <summary>
        /// Raised by the form after its settings change. A non-empty result from Validate is a
        /// message key, translated through Taalmodule for this PakketID and shown as an error.
        /// </summary>
        private void formulier_OnSettingsChanged(object sender, EventArgs e)
        {
            // valideer
            string val = Validate();
            if (!string.IsNullOrEmpty(val))
            {
                // fout bij inloggen, toon aan gebruiker
                MessageBox.Show(Taalmodule.GetInstance().Melding(PakketID, val),
                    string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                // Reached only after Validate opened a connection successfully, so the company
                // query has working settings.
                GetAdministraties();

                // informeer klanten van wijziging
                AdministratiesChanged();
            }
        }

        void formulier_Disposed(object sender, System.EventArgs e)
        {
            formulier = null;
        }

        /// <summary>
        /// Only DSN, UID and PWD are set, taken from the form's current values at each read; the
        /// other keywords listed are left out.
        /// </summary>
        private string ConnectionString
        {
            get
            {
                // connection is als volgt
                // DSN[=dsnname]
                // [UID=username]
                // [PWD=password]
                // [ENG[=engine]]
                // [LIB[=lib1,lib2]]
                // [LANGUAGE=language]
                // [AllowDataCompression={0|1}]
                // [RecordBlocking={0|1}]

                return "DSN=" + formulier.JDEdwardsDSN + ";UID=" + formulier.JDEdwardsGebruikersnaam +
                    ";PWD=" + formulier.JDEdwardsWachtwoord + ";";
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
            // Exposes only the display texts, sorted by name; the keys stay private and are looked
            // up again in Inlezen.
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

        /// <summary>
        /// True only when the licence list contains SCHERPJDE.
        /// </summary>
        public override bool Beschikbaar
        {
            get
            {
                // alleen voor licentie JD Edwards
                return SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.SCHERPJDE);
            }
        }

        /// <summary>
        /// The data library is the DSN lowercased and trimmed, with "jde_" removed and "dta"
        /// appended, e.g. "JDE_ABC" gives "abcdta". The library then feeds two queries: first the
        /// cutoff account, then the summed balances.
        /// </summary>
        public override DataTable Inlezen(int periode, int jaar)
        {
            // schoon DSN op -> huisnummer is DSN tot eerste underscore
            string datalib = formulier.JDEdwardsDSN.ToLower().Trim().Replace("jde_", "") + "dta";

            DataTable dataTable = new DataTable();

            // definieer kolommen
            dataTable.Columns.AddRange(new DataColumn[]
            {
                new DataColumn("GrootboekNr", typeof(string)),
                new DataColumn("Omschrijving", typeof(string)), //'Omschrijving 
                new DataColumn("Kostenplaatscode", typeof(string)), //'Kostenplaatscode (of leeg als niet op kostenplaats)
                new DataColumn("Kostenplaatsomschrijving", typeof(string)), //'Omschrijving behorende bij kostenplaatscode
                new DataColumn("Debet", typeof(string)), //'Debetbedrag
                new DataColumn("Credit", typeof(string)), //'Creditbedrag
            });

            // First throws when no entry has Administratie as its value, e.g. if the list was
            // reloaded without it. Key "JDE_ABC/00010" splits into DSN and "00010"; with any other
            // number of parts coNumber stays empty.
            string[] values = administraties.First(a => a.Value.Equals(Administratie)).Key.Split('/');
            string coNumber = "";
            if (values.Count() == 2)
                coNumber = values[1]; // eerste deel = DSN, 2e deel = CO nr

            // converteer jaar naar CYY
            int century = int.Parse(jaar.ToString().Substring(0, 2));
            // Example: jaar 2024 gives century 20 from the first two digits and year 24; they are
            // matched against gbctry and gbfy.
            int year = jaar % 100;

            // haal op wat resultaatrekening is
            string query = string.Format(
                "SELECT kgobj FROM {0}.f0012 WHERE kgitem = 'GLG6' AND (kgco = '00000' OR kgco = ?) ORDER BY CASE WHEN kgco = '00000' THEN 1 ELSE 0 END",
                datalib);
            string resultaatrekening = "";
            using (OdbcConnection conn = new OdbcConnection(ConnectionString))
            {
                conn.Open();
                OdbcCommand command = new OdbcCommand(query, conn);
                // ODBC binds parameters by position to the '?' markers, so the name given here is
                // not matched against the query text.
                command.Parameters.AddWithValue("@kgco", coNumber);
                OdbcDataReader reader = command.ExecuteReader();
                // Only the first row is used; the chosen company's own row sorts before that of
                // company 00000. If nothing matches, resultaatrekening stays empty and no row gets
                // the opening balance added.
                if (reader.Read())
                    resultaatrekening = reader[0].ToString().Trim();
            }
            // einde resultaatrekening ophalen

            // Lees vanuit database (per administratie)
            query = "SELECT t2.gmobj, t2.gmdl01, t1.gbmcu, t4.mcdc, SUM(t1.gbapyc), SUM(";
            // Builds the movement sum over periods 1 to periode, e.g. periode 3 gives "SUM( +
            // t1.gban01 + t1.gban02 + t1.gban03)"; the leading plus is unary.
            for (int i = 1; i <= periode; i++)
            {
                query += " + t1.gban" + i.ToString("00");
            }

            query += ") FROM {3}.f0902 t1 JOIN {3}.f0901 t2 ON t2.gmaid = t1.gbaid JOIN {3}.f0025 t3 ON t3.lhlt = t1.gblt ";
            query += "LEFT JOIN {3}.f0006 t4 ON t4.mcmcu = t1.gbmcu ";
            // Only ledger types whose f0025 row has lhglga '1' are counted; the company is bound
            // through the '?' parameter.
            query += "WHERE t1.gbco = ? AND t1.gbctry = {1} AND t1.gbfy = {2} AND t3.lhglga = '1' ";
            query += "GROUP BY t2.gmobj, t2.gmdl01, t1.gbmcu, t4.mcdc ORDER BY t2.gmobj, t1.gbmcu ";

            // Placeholders {1}, {2} and {3} receive century, year and data library.
            query = string.Format(query, coNumber, century, year, datalib);

            using (OdbcConnection conn = new OdbcConnection(ConnectionString))
            {
                conn.Open();
                OdbcCommand command = new OdbcCommand(query, conn);
                command.Parameters.AddWithValue("@gbco", coNumber);
                OdbcDataReader reader = command.ExecuteReader();
                // One row per account and cost center, ordered by account and then cost center,
                // because of the GROUP BY and ORDER BY.
                while (reader.Read())
                {
                    string boekrek = reader[0].ToString().Trim();
                    string omschrijving = reader[1].ToString().Trim();
                    string kplCode = reader[2].ToString().Trim();
                    string kplOmschr = reader[3].ToString().Trim();

                    // n.b. bedragen zijn met 2 decimalen maar worden geleverd als
                    // 1 groot geheel getal
                    decimal startsaldo = new decimal(0);
                    string startsaldoString = reader[4].ToString().Trim();
                    decimal.TryParse(startsaldoString, out startsaldo);
                    // Amounts arrive as whole numbers in cents: 123456 becomes 1234.56. If
                    // TryParse fails, the value is 0.
                    startsaldo = Math.Round(startsaldo / new decimal(100), 2);

                    decimal periodesaldo = new decimal(0);
                    string periodesaldoString = reader[5].ToString().Trim();
                    decimal.TryParse(periodesaldoString, out periodesaldo);
                    periodesaldo = Math.Round(periodesaldo / new decimal(100), 2);

                    decimal saldo = periodesaldo;
                    // Accounts that sort before the cutoff account get their opening balance
                    // added, and the rest show only the period movement. Example: with cutoff
                    // "8000", "4000" gets it and "9000" does not. With an empty cutoff no account
                    // compares lower, so none get it.
                    if (string.Compare(boekrek, resultaatrekening) < 0)
                        saldo += startsaldo;

                    // A positive balance goes to Debet and anything else to Credit as an absolute
                    // value: -50.25 gives Debet "0" and Credit "50.25". Amounts are written as
                    // strings with decimal.ToString.
                    string debet = saldo > new decimal(0) ? saldo.ToString() : "0";
                    string credit = saldo > new decimal(0) ? "0" : Math.Abs(saldo).ToString();

                    // leeg bedrag? niks aan doen
                    if (saldo != new decimal(0))
                    {
                        // voeg toe aan datatable
                        dataTable.Rows.Add(boekrek,
                            omschrijving,
                            kplCode,
                            kplOmschr,
                            debet,
                            credit);
                    }
                }
            }

            return dataTable;
        }

        /// <summary>
        /// Returns null when a DSN is set and a connection opens; otherwise it returns the message
        /// key shown by formulier_OnSettingsChanged.
        /// </summary>
        public override string Validate()
        {
            string voorwaarde = null;
            if (string.IsNullOrEmpty(voorwaarde) && string.IsNullOrEmpty(formulier.JDEdwardsDSN))
            {
                voorwaarde = "GeenJDEdwardsServer";
            }

            if (string.IsNullOrEmpty(voorwaarde))
            {
                // probeer verbinding met database te leggen
                try
                {
                    using (OdbcConnection conn = new OdbcConnection(ConnectionString))
                    {
                        conn.Open();
                        conn.Close();
                    }
                }
                catch (Exception)
                {
                    // Any exception while opening maps to the same key, and the exception itself
                    // is discarded.
                    voorwaarde = "GeenJDEdwardsVerbinding";
                }
            }
            return voorwaarde;
        }
        #endregion

        private void GetAdministraties()
        {
            string datalib = formulier.JDEdwardsDSN.ToLower().Trim().Replace("jde_", "") + "dta";

            // Cleared before connecting, so a failed connection leaves the list empty rather than
            // holding the previous entries.
            administraties.Clear();
                       
            // open connectie
            try
            {
                using (OdbcConnection conn = new OdbcConnection(ConnectionString))
                {
                    conn.Open();
                
                    OdbcCommand command = new OdbcCommand(string.Format("SELECT ccco, ccname FROM {0}.f0010", datalib), conn);
                    OdbcDataReader reader = command.ExecuteReader();
                    while (reader.Read())
                    {
                        string id = reader[0].ToString().Trim();
                        string naam = reader[1].ToString().Trim();

                        // maak key
                        string key = string.Format("{0}/{1}", formulier.JDEdwardsDSN, id);

                        // Add throws on a duplicate key. The catch below swallows it and keeps the
                        // entries read up to that point.
                        administraties.Add(key, string.Format("{0} ({1})", naam, key));
                    }
                }
            }
            catch
            {
                // toegang tot db niet mogelijk, laat administraties leeg...
                // Validate() wordt aangeroepen zodat error gemeld wordt
            }
        }
    }
}
