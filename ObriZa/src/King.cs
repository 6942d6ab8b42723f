/*
 * Reads ledger balances from a King administration through ODBC. Administrations are names of ODBC
 * data sources whose driver name contains "King", gathered from the user and machine registries,
 * with a fallback to ODBCUtil.DriverManagerDSN when the registry gives none. Inlezen connects to
 * the chosen data source with the credentials from the lazily created FrmKing form and adds
 * provisional and/or final balances per account according to that form's two flags. The form must
 * have been created through Formulier before Inlezen runs, since the connection string and the
 * balance choice are read from it.
 */
using ObriZa;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Odbc;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using ObriZa.Forms;
using BelvaRix;

namespace ObriZa
{
    /// <summary>
    /// Leest gegevens uit King via ODBC
    /// </summary>
    public class King : PakketKoppelingBase
    {
        private FrmKing formulier;

        /// <summary>
        /// Returns a format pattern filled in Inlezen with data source, user and password; without
        /// a user name only the DSN is used, e.g. "DSN={0}" with "KingAdmin" gives "DSN=KingAdmin",
        /// and string.Format ignores the extra arguments.
        /// </summary>
        private string ConnectionString
        {
            get {
				if (string.IsNullOrEmpty(formulier.Gebruikersnaam))
					return "DSN={0}";
				else
					return "DSN={0};UID={1};Pwd={2};"; 
			}
        }

		private string SysteemDatabase
		{
			get { return string.Empty; }
		}

        public override bool Beschikbaar
        {
			// True when the license list holds DBKING or DBALLES.
			get { return SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.DBKING || t == SettingsDBKoppeling.LicentieType.DBALLES); }
        }
		
		public override bool? RequieresLogin
		{
			get { return true; }
		}

        public override Form Formulier
        {
            get
            {
                // Created on first access; the Disposed handler clears the field, so the next
                // access after closing builds a fresh form with both handlers attached again.
                if (formulier == null)
                {
                    this.formulier = new FrmKing();
                    this.formulier.Disposed += new EventHandler(formulier_Disposed);
                    this.formulier.OnSettingsChanged += new EventHandler(formulier_settingsChanged);
                }
                return formulier;
            }
        }

        void formulier_settingsChanged(object sender, EventArgs e)
        {
            // Passes a settings change on the form on to AdministratiesChanged.
            AdministratiesChanged();
        }

        void formulier_Disposed(object sender, EventArgs e)
        {
            formulier = null;
        }

        /// <summary>
        /// Recomputed from the registry on every read, including the side effect in
        /// GetAdministraties.
        /// </summary>
        public override List<string> Administraties
        {
            get { return GetAdministraties(); }
        }

        private List<string> GetAdministraties()
        {
            // User data sources come first; system ones are appended only when the exact same name
            // is not already present, so user ["A"] and system ["A","B"] give ["A","B"].
            List<string> administraties = GetUserDataSourceNames();
            List<string> systemAdministraties = GetSystemDataSourceNames();
            for (int i = 0; i < systemAdministraties.Count; i++)
            {
                string sourceName = systemAdministraties[i];
                if (!administraties.Contains(sourceName))
                {
                    administraties.Add(sourceName);
                }
            }
            // When no administration is chosen yet, the first one found becomes the choice, so
            // reading the list can change Administratie.
            if (administraties.Count > 0 && string.IsNullOrEmpty(Administratie))
            {
                Administratie = administraties.First();
				
            }
            return administraties;
        }

        public override string FinancieelPakket
        {
            get { return "King"; }
        }

        public override string PakketID
        {
            get { return "King_db"; }
        }
		
		public override DataTable Inlezen(int periode, int jaar)
		{
			DataTable grootboekrekeningen = new DataTable();
            grootboekrekeningen.Columns.AddRange(
                new DataColumn[]
            {
                new DataColumn("GrootboekNr", typeof(string)),
                new DataColumn("Omschrijving", typeof(string)),
                new DataColumn("Debet", typeof(string)),
                new DataColumn("Credit", typeof(string))
            });

			// Selects periods 0 up to and including the given period, and any boekjaar whose code
			// starts with the year's digits; provisional and final debit and credit come back
			// separately so the loop can choose which to add.
			string sql = string.Format(
                @"SELECT tabRekeningSchema.RksNummer AS GrootboekNr,
                         tabRekeningSchema.RksNaam AS Omschrijving,
                         tabRekeningSaldo.SaldoDebetBasisVoorlopig AS Debet,
                         tabRekeningSaldo.SaldoDebetBasisDefinitief AS DebetDefinitief,
                         tabRekeningSaldo.SaldoCreditBasisVoorlopig AS Credit, 
                         tabRekeningSaldo.SaldoCreditBasisDefinitief AS CreditDefinitief
                    FROM KingSystem.tabBoekjaar tabBoekjaar
                    JOIN KingSystem.tabRekeningSaldo tabRekeningSaldo
                      ON tabBoekjaar.BjGID = tabRekeningSaldo.RekSaldoBjGID
                    JOIN KingSystem.tabRekeningSchema tabRekeningSchema
                      ON tabRekeningSaldo.RekSaldoRksGID = tabRekeningSchema.RksGID
                   WHERE ((tabRekeningSaldo.RekSaldoPerNr Between 0 And {0}) AND (tabBoekjaar.Code like '{1}%'))
                   ORDER BY tabRekeningSchema.RksNummer ",
                periode,
                jaar
                );

            using(OdbcConnection conn = new OdbcConnection(string.Format(ConnectionString, Administratie, formulier.Gebruikersnaam, formulier.Wachtwoord))){
                conn.Open();

                OdbcCommand command = new OdbcCommand(sql, conn);
                OdbcDataReader reader = command.ExecuteReader();
                while (reader.Read())
                {
                    string grootboekNr = reader["GrootboekNr"].ToString();
                    string omschrijving = reader["Omschrijving"].ToString();
                    decimal debet = 0.0M;
                    decimal credit = 0.0M;
                    // Cuts the description at the first '/', e.g. "Kas/Bank" becomes "Kas"; a '/'
                    // at the very start is kept because the index must be above 0.
                    if (omschrijving.IndexOf('/') > 0) omschrijving = omschrijving.Substring(0, omschrijving.IndexOf('/'));
					// Both flags may be set, and then the amounts add up: provisional debit 100
					// and final debit 50 give 150; with neither set both amounts stay 0.
					if (formulier.VoorlopigeGegevens)
                    {
                        debet += TypeHelper.TekstNaarBedrag(reader["Debet"].ToString());
                        credit += TypeHelper.TekstNaarBedrag(reader["Credit"].ToString());
                    }
                    if (formulier.DefinitieveGegevens)
                    {
                        debet += TypeHelper.TekstNaarBedrag(reader["DebetDefinitief"].ToString());
                        credit += TypeHelper.TekstNaarBedrag(reader["CreditDefinitief"].ToString());
                    }
                    // Amounts go into string columns through decimal.ToString(), so their format
                    // follows the current culture.
                    grootboekrekeningen.Rows.Add(new Object[]{
                        grootboekNr,
                        omschrijving,
                        debet.ToString(),
                        credit.ToString()});
                }
            }
		
			return grootboekrekeningen;
		}
		
		/// <summary>
		/// Controle of er nauw waardes zijn ingevoerd.
		/// </summary>
		/// <returns>Mogelijke melding</returns>
		public override string Validate()
		{
			// Null means there is no message to report.
			return null;
		}
		
		#region ODBC
		public static List<string> GetSystemDataSourceNames()
		{
			List<string> sourceNames = new List<string>();
			// Walks HKLM\Software\ODBC\ODBC.INI\ODBC Data Sources, where each value name is a DSN
			// and its data the driver name; a missing key on the way leaves the list empty.
			RegistryKey key = Registry.LocalMachine.OpenSubKey("Software");
			if (key != null)
			{
				key = key.OpenSubKey("ODBC");
				if (key != null)
				{
					key = key.OpenSubKey("ODBC.INI");
					if (key != null)
					{
						key = key.OpenSubKey("ODBC Data Sources");
						if (key != null)
						{
							int i;
							string[] valueNames = key.GetValueNames();
							string driverName;
							for (i = 0; i < valueNames.Length; i++)
							{
								// Zoek naar KingDB Driver ODBC
								string name = valueNames[i];
								driverName = (key.GetValue(name) != null ? key.GetValue(name).ToString() : string.Empty);
								// The match on "King" is case-sensitive and may be anywhere in the
								// driver name.
								if (!string.IsNullOrEmpty(driverName) && driverName.Contains("King"))
                                { 
                                    sourceNames.Add(name);
                                }
							}
						}
						try { key.Close(); }
						catch { }
					}
				}
			}
            // Only when the registry gave no match is ODBCUtil.DriverManagerDSN asked, with true
            // here and false in the user variant, keeping keys whose value contains "King".
            if (sourceNames.Count == 0) sourceNames.AddRange(ODBCUtil.DriverManagerDSN(true).Where(d => d.Value.Contains("King")).Select(d => d.Key));
            return sourceNames;
		}

        public static List<string> GetUserDataSourceNames()
        {
            List<string> sourceNames = new List<string>();
            // Same search as the system variant, but under HKEY_CURRENT_USER.
            RegistryKey key = Registry.CurrentUser.OpenSubKey("Software");
            if (key != null)
            {
                key = key.OpenSubKey("ODBC");
                if (key != null)
                {
                    key = key.OpenSubKey("ODBC.INI");
                    if (key != null)
                    {
                        key = key.OpenSubKey("ODBC Data Sources");
                        if (key != null)
                        {
                            int i;
                            string[] valueNames = key.GetValueNames();
                            string driverName;
                            for (i = 0; i < valueNames.Length; i++)
                            {
                                // Zoek naar KingDB Driver ODBC
                                string name = valueNames[i];
                                driverName = (key.GetValue(name) != null ? key.GetValue(name).ToString() : string.Empty);
                                if (!string.IsNullOrEmpty(driverName) && driverName.Contains("King"))
                                {
                                    sourceNames.Add(name);
                                }
                            }
                        }
                        try { key.Close(); }
                        catch { }
                    }
                }
            }
            if (sourceNames.Count == 0) sourceNames.AddRange(ODBCUtil.DriverManagerDSN(false).Where(d => d.Value.Contains("King")).Select(d => d.Key));
            return sourceNames;
        }

		#endregion
    }
}
