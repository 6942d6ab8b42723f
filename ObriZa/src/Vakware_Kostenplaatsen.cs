/*
 * Reads account and cost-centre balances from a financial package over ODBC into a six-column
 * DataTable of strings. The DSN and credentials live on the lazily created settings form. Its
 * OnSettingsChanged handler first validates by opening a test connection, then refills
 * administraties and raises AdministratiesChanged. Administration keys have the form
 * "DSN/companycode": the display text carries the DSN back into a recreated form, and Inlezen
 * takes the company code from the key. ConnectionString reads formulier directly, so Formulier
 * must have been accessed before Validate, GetAdministraties or Inlezen run.
 */
using System;
using System.Collections.Generic;
using System.Data.Odbc;
using System.Linq;
using System.Windows.Forms;
using ObriZa.Forms;
using ValbeVel;
using BelvaRix;

namespace ObriZa
{
	public class Vakware_Kostenplaatsen : PakketKoppelingBaseKostenplaatsen
	{
		/// <summary>
		/// Maps the key "DSN/code" to the display text "name (DSN/code)".
		/// </summary>
		private Dictionary<string, string> administraties = new Dictionary<string, string>();
		private FrmVakware formulier;
		/// <summary>
		/// Backing field for the overridden Administratie; holds a display text, not a key.
		/// </summary>
		private string administratie;

		/// <summary>
		/// Te laden formulier voor de gegevens
		/// </summary>
		public override Form Formulier
		{
			get
			{
				if (formulier == null)
				{
					formulier = new FrmVakware();
					formulier.Disposed += new EventHandler(formulier_Disposed);
					formulier.OnSettingsChanged += new EventHandler(formulier_OnSettingsChanged);

					if (!string.IsNullOrEmpty(Administratie))
					{
						// Recovers the DSN from the display text, taking the part between the last
						// '(' and the last '/'. For "Shop (VW/3)", i is 5 and j is 8, so
						// Substring(6, 2) gives "VW". When no '/' follows the '(', the DSN is left
						// unset.
						int i = Administratie.LastIndexOf('(');
						int j = Administratie.LastIndexOf('/');

						if (i != 0 && j > i)
							formulier.VakwareDSN = Administratie.Substring(i + 1, j - i - 1);
					}
				}

				return formulier;
			}
		}

		void formulier_OnSettingsChanged(object sender, EventArgs e)
		{
			// A failed check shows the localized message and returns, leaving the current
			// administration list as it is.
			string error = Validate();
			if (!string.IsNullOrEmpty(error))
			{
				MessageBox.Show(Taalmodule.GetInstance().Melding(PakketID, error),
					string.Empty,
					MessageBoxButtons.OK,
					MessageBoxIcon.Error,
					MessageBoxDefaultButton.Button1);

				return;
			}

			GetAdministraties();
			AdministratiesChanged();
		}

		void formulier_Disposed(object sender, EventArgs e)
		{
			formulier = null;
		}

		/// <summary>
		/// De connectionstring om met Vakware te kunnen connecten
		/// </summary>
		private string ConnectionString
		{
			get
			{
				// Without a username, only the DSN is passed and no UID or PWD is added.
				if (string.IsNullOrEmpty(formulier.Gebruikersnaam))
				{
					return "DSN=" + formulier.VakwareDSN + ";";
				}

				return "DSN=" + formulier.VakwareDSN + ";UID=" + formulier.Gebruikersnaam + ";PWD=" + formulier.Wachtwoord + ";";
			}
		}

		/// <summary>
		/// De geselecteerde administratie
		/// </summary>
		public override string Administratie
		{
			get { return administratie; }
			set { administratie = value; }
		}

		/// <summary>
		/// Is een login vereist
		/// </summary>
		public override bool? RequieresLogin
		{
			get { return true; }
		}

		/// <summary>
		/// De lijst met administraties zetten
		/// </summary>
		public override List<string> Administraties
		{
			// Sorted by display text using the default, culture-sensitive string comparer.
			get { return administraties.Values.OrderBy(naam => naam).ToList(); }
		}

		/// <summary>
		/// Het gekoppelde pakket wordt opgegeven 
		/// </summary>
		public override string FinancieelPakket
		{
			get { return "Vakware"; }
		}

		/// <summary>
		/// De ID van de gekoppelde pakket wordt opgegeven 
		/// </summary>
		public override string PakketID
		{
			get { return "Vakware_db"; }
		}

		/// <summary>
		/// Lanlerix toestaan deze koppeling te besturen
		/// </summary>
		public override bool Beschikbaar
		{
			get
			{
				return SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.DBVAKWARE || t == SettingsDBKoppeling.LicentieType.DBALLES);
			}
		}

		/// <summary>
		/// Inlezen van gegevens van Vakware
		/// </summary>
		/// <param name="periode">Huidige periode</param>
		/// <param name="jaar">Huidige jaar</param>
		/// <returns>De ingelezen gegevens</returns>
		public override System.Data.DataTable Inlezen(int periode, int jaar)
		{
			var retTable = new System.Data.DataTable();
			retTable.Columns.AddRange(new System.Data.DataColumn[] 
			{
				new System.Data.DataColumn("GrootboekNr", typeof (string)),
				new System.Data.DataColumn("Omschrijving", typeof(string)),
				new System.Data.DataColumn("Kostenplaatscode", typeof(string)),
				new System.Data.DataColumn("Kostenplaatsomschrijving", typeof(string)),
				new System.Data.DataColumn("Debet", typeof(string)),
				new System.Data.DataColumn("Credit", typeof(string)),
			});

			// First throws InvalidOperationException when no entry matches Administratie, for
			// example before GetAdministraties has filled the dictionary.
			string bedrijfCode = administraties.First(a => a.Value.Equals(Administratie)).Key;
			string[] codes = bedrijfCode.Split(new char[] { '/' });

			string bedrijf = string.Empty;
			// The company code is the part after the slash, so "VW/3" gives "3". Any other shape
			// leaves it empty.
			if (codes.Count() == 2)
				bedrijf = codes[1];

			// Sets the upper bound for the period filter. When periode equals
			// KlantRelatie.AantalPeriodes.Key, the bound becomes 14, so periods above periode are
			// included as well.
			int aantalPeriodes = periode;
			if (periode == KlantRelatie.AantalPeriodes.Key)
				aantalPeriodes = 14;

			// Three parts are unioned, then summed per account and cost centre. Accounts with code
			// 'B' are summed without a cost centre. The other accounts are split by cost centre
			// through booking and cost lines, using cost-line amounts where they exist and
			// register amounts otherwise. Opening balances per account are added for the year. For
			// example, a 'B' account with opening balance 100 and net mutations 50 yields one row
			// of 150.
			var sqlSelect = "SELECT t.reknr, t.rekoms, t.kplcode, t.kploms, SUM(t.bedrag) FROM "
							+ "(SELECT t2.bok_rekening AS reknr, t2.bok_omschrijving AS rekoms, '' AS kplcode, '' AS kploms, SUM(t1.bov_debet - t1.bov_credit) AS bedrag "
							+ "FROM dba.boek_runreg t1 "
							+ "JOIN dba.boek_grbk t2 ON t2.root_id  = t1.refto_bov_bok "
							+ "JOIN dba.boek_run t3 ON t3.root_id = t1.refto_bov_bor "
							+ "JOIN dba.boek_per t4 ON t4.root_id = t3.refto_bor_bop "
							+ "JOIN dba.boek_jaar t5 ON t5.root_id = t4.refto_bop_boj "
							+ "WHERE t1.org_bedrijf = ? AND t5.boj_boekjr = {0} AND t4.bop_periode <= {1} AND t2.bok_rek_kode = 'B' " +
							"GROUP BY t2.bok_rekening, t2.bok_omschrijving " +

							"UNION ALL " +

							"SELECT t2.bok_rekening AS reknr, t2.bok_omschrijving AS rekoms, ISNULL(t8.bkr_code, '') AS kplcode, ISNULL(t8.bkr_omschrijving, '') AS kploms, SUM(ISNULL(t7.bkk_debet, t1.bov_debet) - ISNULL(t7.bkk_credit,t1.bov_credit)) AS bedrag "+
							"FROM dba.boek_runreg t1 " +
							"JOIN dba.boek_grbk t2 ON t2.root_id  = t1.refto_bov_bok " +
							"JOIN dba.boek_run t3 ON t3.root_id = t1.refto_bov_bor " +
							"JOIN dba.boek_per t4 ON t4.root_id = t3.refto_bor_bop " +
							"JOIN dba.boek_jaar t5 ON t5.root_id = t4.refto_bop_boj " +
							"LEFT JOIN dba.boek_bregel t6 ON t6.root_id = t1.refto_bov_bkl " +
							"LEFT JOIN dba.boek_kost_regel t7 ON t7.refto_bkk_bkl = t6.root_id " +
							"LEFT JOIN dba.boek_kost_drager t8 ON t8.root_id = t7.refto_bkk_bkr " +
							"WHERE t1.org_bedrijf = ? AND t5.boj_boekjr = {0} AND t4.bop_periode <= {1} AND t2.bok_rek_kode <> 'B' " +
							"GROUP BY t2.bok_rekening, t2.bok_omschrijving, t8.bkr_code, t8.bkr_omschrijving " +

							"UNION ALL " +

							"SELECT t1.bok_rekening AS reknr, t1.bok_omschrijving AS rekoms, '' AS kplcode, '' AS kploms, t1.bok_begbal AS bedrag " +
							"FROM dba.boek_grbk t1 " +
							"JOIN dba.boek_jaar t2 ON t2.root_id = t1.refto_bok_boj " +
							"WHERE t1.org_bedrijf = ? AND t2.boj_boekjr = {0}) t " +
							"GROUP BY t.reknr, t.rekoms, t.kplcode, t.kploms " +
							"ORDER BY t.reknr, t.kplcode";

			// {0} is the year and {1} the period bound, both inserted as integers; the company is
			// bound through the ? placeholders.
			var sql = string.Format(sqlSelect, jaar, aantalPeriodes);

			using (OdbcConnection db = new OdbcConnection(ConnectionString))
			{
				db.Open();

				OdbcCommand cmd = new OdbcCommand(sql, db);
				// One value for each ? placeholder, one per union part, in the order they appear.
				cmd.Parameters.AddWithValue("?", bedrijf);
				cmd.Parameters.AddWithValue("?", bedrijf);
				cmd.Parameters.AddWithValue("?", bedrijf);
				OdbcDataReader reader = cmd.ExecuteReader();
				while (reader.Read())
				{
					string reknr = reader[0].ToString().Trim();
					string rekoms = reader[1].ToString().Trim();
					string kgp = reader[2].ToString().Trim();
					string kgpoms = reader[3].ToString().Trim();
					string dim1 = string.Empty;
					string dim2 = string.Empty;
					string tempReknr = DataUtilities.BepaalWaardeViaOpmaak(KlantRelatie.OpmaakRekeningnummer, reknr, rekoms, kgp, kgpoms, dim1, dim2);
					string tempRekoms = DataUtilities.BepaalWaardeViaOpmaak(KlantRelatie.OpmaakRekeningomschrijving, reknr, rekoms, kgp, kgpoms, dim1, dim2);
					string tempKplcode = DataUtilities.BepaalWaardeViaOpmaak(KlantRelatie.OpmaakKostenplaatscode, reknr, rekoms, kgp, kgpoms, dim1, dim2);
					string tempKplomschr = DataUtilities.BepaalWaardeViaOpmaak(KlantRelatie.OpmaakKostenplaatsomschrijving, reknr, rekoms, kgp, kgpoms, dim1, dim2);

					decimal bedrag = 0;
					string bedrag1 = reader[4].ToString().Trim();
					bool result = decimal.TryParse(bedrag1, out bedrag);
					bedrag = Math.Round(bedrag, 2);

					// Positive amounts go to Debet and the rest to Credit as an absolute value,
					// after banker's rounding to two decimals; -12.5 gives Debet "0" and Credit
					// 12.5.
					var debet = (bedrag > 0 ? bedrag.ToString() : "0");
					var credit = (bedrag > 0 ? "0" : Math.Abs(bedrag).ToString());

					retTable.Rows.Add(tempReknr, tempRekoms, tempKplcode, tempKplomschr, debet, credit);
				}
			}

			return retTable;
		}

		/// <summary>
		/// Valideert of de ingestelde DSN, gebruikersnaam en wachtwoord werkt
		/// </summary>
		/// <returns>Sleutel van bericht</returns>
		public override string Validate()
		{
			// The first failing check decides the result. A missing DSN gives "GeenVakwareServer";
			// otherwise a test connection is opened, and any exception gives
			// "GeenVakwareVerbinding". Null means valid.
			string result = null;
			if (string.IsNullOrEmpty(result) && string.IsNullOrEmpty(formulier.VakwareDSN))
			{
				result = "GeenVakwareServer";
			}

			// Test ODBC
			if (string.IsNullOrEmpty(result))
			{
				try
				{
					using (OdbcConnection connection = new OdbcConnection(ConnectionString))
					{
						connection.Open();
						connection.Close();
					}
				}
				catch (Exception)
				{
					result = "GeenVakwareVerbinding";
				}
			}

			return result;
		}

		/// <summary>
		/// Uitlezen administraties en deze in de dictionary zetten
		/// </summary>
		private void GetAdministraties()
		{
			// Clearing first means a failed connection leaves an empty list. Exceptions are
			// swallowed, so entries added before a failure stay. Only companies with ebd_passief =
			// 0 are read.
			administraties.Clear();

			try
			{
				using (OdbcConnection connection = new OdbcConnection(ConnectionString))
				{
					connection.Open();
					OdbcCommand cmd = new OdbcCommand("SELECT root_bedrijf, ebd_naam FROM dba.eigen_bdr where ebd_passief = 0", connection);
					OdbcDataReader reader = cmd.ExecuteReader();
					while (reader.Read())
					{
						string code = reader[0].ToString().Trim();
						string naam = reader[1].ToString().Trim();
						// The DSN prefix in the key lets Formulier restore the DSN from the
						// display text later.
						var adminCode = string.Format("{0}/{1}", formulier.VakwareDSN, code);
						administraties.Add(adminCode, string.Format("{0} ({1})", naam, adminCode));
					}
				}
			}
			catch
			{
			}
		}
	}
}
