/*
 * Reads ledger balances per account and business unit from a JD Edwards system through an ODBC
 * data source and returns them as a table of debit and credit amounts. The settings form is
 * created lazily and holds the DSN and credentials used by every connection, so the form must
 * exist before any query runs. After the settings change and pass validation, the list of
 * companies is reloaded from the data source. Inlezen finds the selected company, looks up a
 * threshold value, then sums the period columns for the requested number of periods. Subsidiary
 * codes are mapped to stable sequence numbers that are stored through SettingsDBKoppeling between
 * runs.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using ValbeVel;
using ObriZa.Forms;
using System.Data.Odbc;
using FBLicentieType = ObriZa.SettingsDBKoppeling.LicentieType;

namespace ObriZa
{
    /// <summary>
    /// JD Edwards werkt met economische eenheden
    /// </summary>
    public class Valdarix_JDEdwards_Kostenplaatsen : PakketKoppelingBaseKostenplaatsen
    {
        private FrmJDEdwards formulier;
        private string administratie;

        public override Form Formulier
        {
            get 
            {
                if (formulier == null)
                {
                    formulier = new FrmJDEdwards();
                    formulier.Disposed += new EventHandler(formulier_Disposed);
                    formulier.OnSettingsChanged += new EventHandler(formulier_OnSettingsChanged);

                    // The DSN is taken from the stored display name, between its last '(' and its
                    // last '/'. Example: "Bedrijf (DSN1/00100)" gives DSN1.
                    if (!string.IsNullOrEmpty(Administratie))
                    {
                        int pos = Administratie.LastIndexOf('(');
                        int slashpos = Administratie.LastIndexOf('/');
                        if (pos != 0 && slashpos > pos)
                            formulier.JDEdwardsDSN      = Administratie.Substring(pos+1, slashpos -pos -1);
                    }
                }
                return formulier;
            }
        }

        private void formulier_OnSettingsChanged(object sender, EventArgs e)
        {
            // Validate also opens a test connection, so the company list is reloaded only when the
            // data source can actually be reached. On failure, the message key is translated
            // through Taalmodule before it is shown.
            string melding = Validate();
            if (!string.IsNullOrEmpty(melding))
                MessageBox.Show(Taalmodule.GetInstance().Melding(PakketID, melding), string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Hand);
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
            // The connection string is built from the live form fields every time it is read, so
            // it depends on formulier being non-null.
            get { return string.Format("DSN={0};UID={1};PWD={2};", formulier.JDEdwardsDSN, formulier.JDEdwardsGebruikersnaam, formulier.JDEdwardsWachtwoord); }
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

        /// <summary>
        /// The key is "DSN/company number" and the value is "company name (key)". Example: key
        /// DSN1/00100 with value "Bedrijf (DSN1/00100)".
        /// </summary>
        private Dictionary<string, string> administraties = new Dictionary<string, string>();

        public override bool? RequieresLogin
        {
            get { return true; }
        }

        public override List<string> Administraties
        {
            get { return administraties.Values.OrderBy(naam=>naam).ToList(); }
        }

        public override string FinancieelPakket
        {
            get { return "JD Edwards Valdarix"; }
        }

        public override string PakketID
        {
            get { return "Valdarix_JDEdwards_db"; }
        }

        public override bool Beschikbaar
        {
            get { return SettingsDBKoppeling.Licentie.Any(t => t == FBLicentieType.KMNGKJDED); }
        }

        public override DataTable Inlezen(int periode, int jaar)
        {
            DataTable result = new DataTable();
            result.Columns.AddRange(new DataColumn[] {  new DataColumn("GrootboekNr", typeof(string)),
                                                        new DataColumn("Omschrijving", typeof(string)),
                                                        new DataColumn("Kostenplaatscode", typeof(string)),
                                                        new DataColumn("Kostenplaatsomschrijving", typeof(string)),
                                                        new DataColumn("Debet", typeof(string)),
                                                        new DataColumn("Credit", typeof(string))});

            //laad eerst de conversie items
            string itemCode = "JDEdwards_Subgroepen";
            List<ConversieItem> conversieItems = SettingsDBKoppeling.Opvragen_Conversieitems(KlantRelatie, itemCode);

            // The display name is mapped back to its key; First throws when no entry matches. The
            // company number is the part after the '/', and it stays empty when the key does not
            // split into exactly two parts.
            string  administratieNr = administraties.First(a => a.Value.Equals(Administratie)).Key;
            string[] admins = administratieNr.Split('/');
            string  economischeEenheid = "";
            if( admins.Count() == 2 )
                economischeEenheid = admins[1];

            // The year is split into its first two digits and the remainder. Example: 2023 gives
            // 20 for gbctry and 23 for gbfy.
            int jde_jaar = int.Parse(jaar.ToString().Substring(0,2));
            int jde_maand = jaar % 100;

            string query;
            string prevYearStartPeriod = "";
            //haal de start van het voorgaande boekjaar op
            query = @" SELECT kgobj FROM f0012 
                       WHERE  kgitem = 'GLG6'
                       AND (kgco = '00000' OR kgco = ?)
                       ORDER BY kgco DESC";

            using (OdbcConnection cn = new OdbcConnection(ConnectionString))
            {
                cn.Open();

                OdbcCommand cmd = new OdbcCommand(query, cn);
                // ODBC binds the '?' placeholders by position, so the parameter name has no
                // effect.
                cmd.Parameters.AddWithValue("@kgco", economischeEenheid);
                OdbcDataReader reader = cmd.ExecuteReader();

                if (reader.Read())
                    prevYearStartPeriod = reader[0].ToString().Trim();
            }

            query = "SELECT t2.gmobj, t1.gbsub, t2.gmdl01, t1.gbmcu, t4.mcdc, SUM(t1.gbapyc), SUM(";
            // One column per period is added to the second sum, up to and including periode.
            // Example: periode 3 gives SUM( + t1.gban01 + t1.gban02 + t1.gban03). Only ledger
            // types whose lhglga is '1' are included.
            for (int i = 1; i <= periode; i++)
                query += " + t1.gban" + i.ToString("00");
            query += ") FROM f0902 t1 JOIN f0901 t2 ON t2.gmaid = t1.gbaid JOIN f0025 t3 ON t3.lhlt = t1.gblt" + 
                        " LEFT JOIN f0006 t4 ON t4.mcmcu = t1.gbmcu" +
                        " WHERE t1.gbco = ? AND t1.gbctry = {0} AND t1.gbfy = {1} AND t3.lhglga = '1'"+
                        " GROUP BY t2.gmobj, t1.gbsub, t2.gmdl01, t1.gbmcu, t4.mcdc ORDER BY t2.gmobj, t1.gbsub, t1.gbmcu ";

            query = string.Format(query, jde_jaar, jde_maand);

            using (OdbcConnection cn = new OdbcConnection(ConnectionString))
            {
                cn.Open();

                OdbcCommand cmd = new OdbcCommand(query, cn);
                cmd.Parameters.AddWithValue("@gbco", economischeEenheid);
                OdbcDataReader reader = cmd.ExecuteReader();

                while (reader.Read())
                {
                    string grbnr = reader[0].ToString().Trim();
                    string subGrp = reader[1].ToString().Trim();
                    string grbomschr = reader[2].ToString().Trim();
                    string kprcode = reader[3].ToString().Trim();
                    // gedeelte van business unit code
                    string kprsubcode = reader[4].ToString().Trim();

                    if (!string.IsNullOrEmpty(subGrp))
                    {
                        // Each subsidiary code gets a number: either one stored earlier or the
                        // next free one, which is the count plus one. Example: with three stored
                        // items, a new code AB gets 4, so account 4000 becomes 40000004 and its
                        // description becomes "AB - ..." followed by the original text.
                        ConversieItem ci = conversieItems.FirstOrDefault(x => x.Code == subGrp);
                        if (ci == null)
                        {
                            ci = new ConversieItem { Nr = conversieItems.Count() + 1, Code = subGrp };
                            conversieItems.Add(ci);
                        }
                        grbnr += ci.Nr.ToString("0000");
                        grbomschr = subGrp + " - " + grbomschr;
                    }

                    // Codes a to d are the placeholders available to the KlantRelatie format
                    // patterns.
                    var lijst = new List<Opmaakgegeven>
                    {
                        new Opmaakgegeven {Code = "a", Waarde = grbnr},
                        new Opmaakgegeven {Code = "b", Waarde = grbomschr},
                        new Opmaakgegeven {Code = "c", Waarde = kprcode},
                        new Opmaakgegeven {Code = "d", Waarde = kprsubcode}
                    };

                    var rekeningnummer = DataUtilities.BepaalWaardeViaOpmaakExtra(KlantRelatie.OpmaakRekeningnummer, lijst);
                    var rekeningomschrijving = DataUtilities.BepaalWaardeViaOpmaakExtra(KlantRelatie.OpmaakRekeningomschrijving, lijst);
                    var kostenplaatsCode = DataUtilities.BepaalWaardeViaOpmaakExtra(KlantRelatie.OpmaakKostenplaatscode, lijst);
                    var kostenplaatsOmschrijving = DataUtilities.BepaalWaardeViaOpmaakExtra(KlantRelatie.OpmaakKostenplaatsomschrijving, lijst);

                    decimal jaarsubtotDebet = 0;
                    string jaarsubtotDebetTmp = reader[5].ToString().Trim();
                    Decimal.TryParse(jaarsubtotDebetTmp, out jaarsubtotDebet);
                    // Amounts are read as whole hundredths and converted to two decimals. Example:
                    // 123456 becomes 1234.56. A value that fails to parse counts as 0.
                    jaarsubtotDebet = Math.Round(jaarsubtotDebet / 100m, 2);
                    decimal periodeBedrag = 0;
                    string periodeBedragTmp = reader[6].ToString().Trim();
                    Decimal.TryParse(periodeBedragTmp, out periodeBedrag);
                    periodeBedrag = Math.Round(periodeBedrag / 100m, 2);
                    decimal subtotaal = periodeBedrag;
                    // The carried-forward amount is added only when the account number, including
                    // any appended subsidiary number, compares lower as a string than the value
                    // read from f0012.
                    if (string.Compare(grbnr, prevYearStartPeriod) < 0)
                        subtotaal = subtotaal + jaarsubtotDebet;

                    string debetBedrag  = subtotaal > 0 ? subtotaal.ToString() : "0";
                    // A positive subtotal is booked as debit and anything else as credit, shown as
                    // a positive number. Rows whose subtotal is zero are left out.
                    string creditBedrag = subtotaal > 0 ? "0" : Math.Abs(subtotaal).ToString();

                    if (subtotaal != 0)
                    {
                        result.Rows.Add(new object[] { rekeningnummer, rekeningomschrijving, kostenplaatsCode, 
                                                        kostenplaatsOmschrijving, debetBedrag, creditBedrag });
                    }
                }
            }

            //conversieitem opslaan
            SettingsDBKoppeling.Opslaan_Conversieitems(KlantRelatie, conversieItems, itemCode);

            return result;
        }

        public override string Validate()
        {
            string result = null;

            // The first check returns the missing-DSN key. When a DSN is set, opening and closing
            // a connection decides whether the no-connection key is returned.
            if (string.IsNullOrEmpty(result) && string.IsNullOrEmpty(formulier.JDEdwardsDSN))
            {
                result = "GeenJDEdwardsServer";
            }

            if (string.IsNullOrEmpty(result))
            {
                try
                {
                    using (OdbcConnection cn = new OdbcConnection(ConnectionString))
                    {
                        cn.Open();
                        cn.Close();
                    }
                }
                catch (Exception)
                {
                    result = "GeenJDEdwardsVerbinding";
                }

            }

            return result;
        }
        private void GetAdministraties()
        {
            administraties.Clear();
            try
            {
                using (OdbcConnection cn = new OdbcConnection(ConnectionString))
                {
                    cn.Open();

                    OdbcCommand cmd = new OdbcCommand("SELECT ccco, ccname FROM f0010", cn);
                    OdbcDataReader reader = cmd.ExecuteReader();
                    while (reader.Read())
                    {
                        string administratieNr = reader[0].ToString().Trim();
                        string administratieNm = reader[1].ToString().Trim();
                        string extended        = string.Format("{0}/{1}", formulier.JDEdwardsDSN, administratieNr);
                        // Each company becomes one entry, keyed by DSN and company number. Any
                        // exception, including a duplicate key, is swallowed below, which can
                        // leave the list partly filled.
                        administraties.Add(extended, string.Format("{0} ({1})", administratieNm, extended));
                    }
                }
            }
            catch {}
        }

    }
}
