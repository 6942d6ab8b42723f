/*
 * Reads ledger account balances up to a period from an ODBC data source and returns them as a
 * table with account number, description, debit and credit columns. The settings form writes the
 * user name and password back into the instance. Each settings change reloads the administration
 * list, which pairs every administration number with every company kind. Inlezen maps the selected
 * display name back to its "number/kind" key, splits the key into query filters and sums the
 * entries per account. The DSN comes from shared settings.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using System.Windows.Forms;
using System.Data.Odbc;
using System.Data;

using Newtonsoft.Json;

using ValbeVel;
using TorroNia;


namespace ObriZa
{
    public class Unit4Dias : PakketKoppelingBase
    {
        private Forms.FrmUnit4Dias formulier;

        /// <summary>
        /// Keys are "administration number/company kind" and values are display names "name
        /// kindDescription (number/kind)". Administratie holds a display name, and Administraties
        /// exposes only the values.
        /// </summary>
        private Dictionary<string, string> administraties = new Dictionary<string, string>();

        protected string AdministratieID
        {
            get
            {
                // Maps the selected display name back to its key. Each display name contains its
                // key, so at most one entry matches. The result is null when nothing matches, for
                // example when the list is empty.
                return administraties.Where(admin => admin.Value.Equals(this.Administratie)).Select(admin => admin.Key).FirstOrDefault();
            }
        }

        protected string ConnectionString
        {
            get
            {
                // An empty result means no DSN is configured, and GetAdministraties then loads
                // nothing.
                if (string.IsNullOrEmpty(SettingsDBKoppeling.DiasODBCDsn))
                {
                    return string.Empty;
                }
                OdbcConnectionStringBuilder odbcSb = new OdbcConnectionStringBuilder();
                odbcSb.Dsn = SettingsDBKoppeling.DiasODBCDsn;
                // The credentials are instance properties, which formulier_OnSettingsChanged
                // copies from the form.
                odbcSb.Add("UID", this.Username);
                odbcSb.Add("PWD", this.Password);
                return odbcSb.ConnectionString;
            }
        }

		public override bool Beschikbaar
		{
			get
			{
				// The link is available when the licence list holds either this package's own type
				// or the all-packages type.
				return SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.DBU4DIAS || t == SettingsDBKoppeling.LicentieType.DBALLES);
			}
		}

		public override Form Formulier
        {
            get
            {
                // The form is created once and reused. The Disposed handler clears the field, so
                // the next access builds a new form filled with the current credentials.
                if (formulier == null)
                {
                    formulier = new Forms.FrmUnit4Dias();
                    formulier.Disposed += new EventHandler(formulier_Disposed);
                    formulier.OnSettingsChanged += new EventHandler(formulier_OnSettingsChanged);
                    formulier.Gebruikersnaam = this.Username;
                    formulier.Wachtwoord = this.Password;
                }
                return formulier;
            }
        }

        private void formulier_OnSettingsChanged(object sender, EventArgs e)
        {
            this.Username = formulier.Gebruikersnaam;
            this.Password = formulier.Wachtwoord;

            // If either credential is missing, the list is replaced with an empty one and no
            // connection is tried. AdministratiesChanged is raised in both branches so listeners
            // refresh.
            if(string.IsNullOrEmpty(formulier.Gebruikersnaam) ||
                string.IsNullOrEmpty(formulier.Wachtwoord))
            {
                administraties = new Dictionary<string, string>();
            }
            else {
                GetAdministraties();
            }
            AdministratiesChanged();
        }

        private void formulier_Disposed(object sender, EventArgs e)
        {
            formulier = null;
        }

        public override bool? RequieresLogin
        {
			get { return (true); }
        }

        public override List<string> Administraties
        {
            // Only display names leave the class; keys are recovered through AdministratieID.
            get { return administraties.Select(admin => admin.Value).ToList(); }
        }

        public override string FinancieelPakket
        {
            get { return ("Unit4 Scenario (Dias)"); }
        }

        public override string PakketID
        {
            get 
            { 
                return ("Unit4 Scenario (Dias)");
            }
        }

        public override DataTable Inlezen(int periode, int jaar)
        {
            DataTable dtTable = new DataTable();
            dtTable.Columns.AddRange(new DataColumn[]
						            {
							            new DataColumn("GrootboekNr", typeof(string)),
							            new DataColumn("Omschrijving", typeof(string)),
							            new DataColumn("Debet", typeof(string)),
							            new DataColumn("Credit", typeof(string))
						            }
                                );
            // Fills the list when Inlezen runs before any settings change has loaded it.
            if (administraties.Count == 0)
            {
                GetAdministraties();
            }
            // The key format comes from GetAdministraties: parts[0] is the administration number
            // and parts[1] is the company kind.
            string[] parts = AdministratieID.Split('/');

            #region query vormen en uivoeren
            string adminstratie = parts[0];
            string aandsoort = parts[1];
            // The period range is cumulative from period 00 of the year. Periods are the year
            // followed by a two-digit period, so periode 4 of year J gives "J00" through "J04".
            string fromperiod = jaar.ToString() + "00";
            string toPeriod = jaar.ToString() + periode.ToString("00");

            // The administration value is placed directly into the SQL text; the company kind
            // value is placed as a quoted text value.
            string query = string.Format(
            //alle gbtransacties vastleggen tussen perioden
            "SELECT " +
            "t1.gb_rekening_nummer, " +
            "t2.omschrijving, " +
            "SUM(t1.bedrag_debet + t1.bedrag_credit) * -1 " + //netto werken en saldo negatief maken de plus creeert dan een min
            "FROM fgbkt t1 " +
            "JOIN fgbrs t2 " +
            "ON t2.fin_administratie_nu = t1.fin_administratie_nu " +
            "AND t2.boekjaar = t1.boekjaar " +
            "AND t2.gb_rekening_nummer = t1.gb_rekening_nummer " +
            "WHERE " +
            "t1.fin_administratie_nu = {0} " + // adminstratie nummer
            "AND t2.aand_soort_bedrijf = '{1}' " + // aand soort bedrijf GL.002 GL.007 ...
            "AND t1.boekperiode >= {2} " + // periode from
            "AND t1.boekperiode <= {3} " + // periode to
            "GROUP BY " +
            "t1.gb_rekening_nummer, t2.omschrijving " +
            "ORDER BY " +
            "t1.gb_rekening_nummer", adminstratie, aandsoort.Replace("'", "''"), fromperiod, toPeriod
            );

            using (OdbcConnection conn = new OdbcConnection(ConnectionString))
            {
                conn.Open();
                OdbcCommand dbCommando = new OdbcCommand(query, conn);
                OdbcDataReader reader = dbCommando.ExecuteReader();

                #region uitkomst wegschrijven
                // Each row holds the negated net of debit plus credit for one account, ordered by
                // account number.
                while (reader.Read())
                {
                    //grootboek
                    string grootboek = reader[0].ToString().Trim();
                    //omschrijving
                    string omschrijving = reader[1].ToString().Trim();

                    //bedrag bepalen deb of cred
                    decimal saldo = 0;
                    string saldoStr = reader[2].ToString().Trim();
                    // The parse uses the current culture. Unparsable or empty text leaves saldo at
                    // 0.
                    Decimal.TryParse(saldoStr, out saldo);
                    saldo = Math.Round(saldo, 2);

                    // A positive balance goes to Debet and anything else goes to Credit as its
                    // absolute value. A value of -150.456 rounds to -150.46, giving Debet "0" and
                    // Credit "150.46". A zero balance gives "0" in both columns.
                    string saldoPos = saldo > 0 ? saldo.ToString() : "0";
                    string saldoNeg = saldo > 0 ? "0" : Math.Abs(saldo).ToString();
                    dtTable.Rows.Add(grootboek, omschrijving, saldoPos, saldoNeg);
                }
                #endregion
            }
            #endregion

            return dtTable;
        }

        public override string Validate()
        {
            if (string.IsNullOrEmpty(SettingsDBKoppeling.DiasODBCDsn))
            {
                // Returns error keys rather than message text, and null means valid. The DSN is
                // checked before the account.
                return "Dias_ODBC_Requiered";
            }

            // The open form is checked when present; otherwise the stored user name is checked.
            if (string.IsNullOrEmpty(formulier != null ? formulier.Gebruikersnaam : this.Username))
            {
                return "AccountRequiered";
            }

            return null;
        }

        /// <summary>
        /// Administraties ophalen
        /// </summary>
        private void GetAdministraties()
        {
            // The list is cleared before the DSN check, so a missing DSN leaves the list empty.
            administraties.Clear();

            if (string.IsNullOrEmpty(this.ConnectionString))
            {
                return;
            }

            // Joining ON 1 = 1 is a cross join, so every administration is combined with every
            // company kind. For example, 3 administrations and 2 kinds give 6 entries.
            string query = "SELECT " +
            "t1.fin_administratie_nu, " +
            " t1.omschrijving, " +
            "t2.aand_soort_bedrijf, " +
            "t2.omschrijving " +
            "FROM fadmi t1 " +
            "JOIN adsbf t2 " +
            "ON 1 = 1 " +
            "ORDER BY " +
            " t1.fin_administratie_nu, " +
            " t2.aand_soort_bedrijf ";

            using (OdbcConnection conn = new OdbcConnection(this.ConnectionString))
            {
                conn.Open();
                OdbcCommand dbCommando = new OdbcCommand(query, conn);
                OdbcDataReader reader = dbCommando.ExecuteReader();

                while (reader.Read())
                {
                    string code = reader[0].ToString();
                    string bedrijfsnaam = reader[1].ToString();
                    string aandsoortbedrijf = reader[2].ToString();
                    string aandsoortomschrijving = reader[3].ToString();
                    //administratieNr / aand soort bedrijf
                    string administratieNr = string.Format("{0}/{1}", code, aandsoortbedrijf);
                    //naam administratie / aand soort bedrijf (omschrijving)
                    string administratieNaam = string.Format("{0} {1} ({2})", bedrijfsnaam, aandsoortomschrijving, administratieNr);
                    // Dictionary.Add throws ArgumentException if the same number/kind pair comes
                    // back twice.
                    administraties.Add(administratieNr, administratieNaam);
                }
            }
            // Selects a default only when nothing is selected yet. Display names always contain
            // "(number/kind)" and so are never empty, which makes this the first entry loaded.
            if (administraties.Count > 0 && String.IsNullOrEmpty(Administratie))
            {
                Administratie = administraties.First(a => !string.IsNullOrEmpty(a.Value)).Value;
            }
        }
    }
}
