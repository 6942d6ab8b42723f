/*
 * Reads cost-centre balances from a financial package over ODBC into a six-column DataTable, and
 * keeps the list of administrations the user can choose from. The settings form is created lazily
 * by Formulier and raises OnSettingsChanged. That handler copies the credentials, refills the
 * administraties dictionary through GetAdministraties and calls AdministratiesChanged.
 * AdministratieID maps the selected display text in Administratie back to its dictionary key,
 * which Inlezen binds as the company code. When the form's Vestiging option is on, keys take the
 * form "company/element" and Inlezen runs its query one element level lower, filtered on that
 * level-1 element.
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
	public class Unit4Financials_Kostenplaatsen : PakketKoppelingBaseKostenplaatsen
	{
		/// <summary>
		/// Maps each administration key to the display text "name (key)". The key is a plain
		/// company code, or "company/element" when Vestiging is on. Only the display texts reach
		/// Administraties and Administratie.
		/// </summary>
		private Dictionary<string, string> administraties = new Dictionary<string, string>();
		/// <summary>
		/// Cached settings form, reset to null on Disposed so that Formulier builds a fresh one on
		/// the next access.
		/// </summary>
		private FrmUnit4Financials formulier;

		/// <summary>
		/// Selecteer de administratie waaruit data opgehaald moeten worden
		/// </summary>
		protected string AdministratieID
		{
			get
			{
				// Reverse lookup by display text: returns the key of the first entry whose value
				// equals Administratie, or null when nothing matches, for example while the
				// dictionary is empty. Callers replace null with string.Empty.
				return administraties.Where(admin => admin.Value.Equals(Administratie)).Select(admin => admin.Key).FirstOrDefault();
			}
		}

		/// <summary>
		/// Connectionstring maken om te kunnen connecten met Unit4Financials
		/// </summary>
		protected string ConnectionString
		{
			get
			{
				// Without a DSN nothing can be reached; GetAdministraties tests for this empty
				// result and skips querying.
				if (string.IsNullOrEmpty(SettingsDBKoppeling.Unit4FinancialsODBCDsn))
				{
					return string.Empty;
				}

				// The builder takes care of quoting the username and password values inside the
				// connection string.
				var builder = new OdbcConnectionStringBuilder();
				builder.Dsn = SettingsDBKoppeling.Unit4FinancialsODBCDsn;
				builder.Add("UID", Username);
				builder.Add("PWD", Password);

				return builder.ConnectionString;
			}
		}

		/// <summary>
		/// Lanlerix toestaan deze koppeling te besturen
		/// </summary>
		public override bool Beschikbaar
		{
			get
			{
				// True when the licence list holds either the package-specific licence type or the
				// all-packages type.
				return SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.DBU4FINANC || t == SettingsDBKoppeling.LicentieType.DBALLES);
			}
		}

		/// <summary>
		/// Te laden formulier voor mogelijkheden instellen
		/// </summary>
		public override Form Formulier
		{
			get
			{
				if (formulier == null)
				{
					// The form receives the current credentials only here, at creation; later
					// edits come back through OnSettingsChanged.
					formulier = new FrmUnit4Financials();
					formulier.Disposed += new EventHandler(formulier_Disposed);
					formulier.OnSettingsChanged += new EventHandler(formulier_OnSettingsChanged);
					formulier.Gebruikersnaam = Username;
					formulier.Wachtwoord = Password;
				}

				return formulier;
			}
		}

		/// <summary>
		/// Copies the credentials from the form into Username and Password. If either is empty, the
		/// dictionary is replaced by an empty one and no connection is attempted.
		/// AdministratiesChanged is raised in both branches so listeners reload the list.
		/// </summary>
		void formulier_OnSettingsChanged(object sender, EventArgs e)
		{
			Username = formulier.Gebruikersnaam;
			Password = formulier.Wachtwoord;

			if (string.IsNullOrEmpty(formulier.Gebruikersnaam) || string.IsNullOrEmpty(formulier.Wachtwoord))
			{
				administraties = new Dictionary<string, string>();
			}
			else
			{
				GetAdministraties();
			}

			AdministratiesChanged();
		}

		void formulier_Disposed(object sender, EventArgs e)
		{
			formulier = null;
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
			get
			{
				// Exposes only the display texts; the matching key is recovered later through
				// AdministratieID.
				return administraties.Select(admin => admin.Value).ToList();
			}
		}

		/// <summary>
		/// Het gekoppelde pakket wordt opgegeven 
		/// </summary>
		public override string FinancieelPakket
		{
			get { return "Unit4 Financials"; }
		}

		/// <summary>
		/// De ID van de gekoppelde pakket wordt opgegeven 
		/// </summary>
		public override string PakketID
		{
			get { return "Unit4_Financials_db"; }
		}

		/// <summary>
		/// Inlezen van gegevens van Unit4Financials
		/// </summary>
		/// <param name="periode">Huidige periode</param>
		/// <param name="jaar">Huidige jaar</param>
		/// <returns>De ingelezen gegevens</returns>
		public override System.Data.DataTable Inlezen(int periode, int jaar)
		{
			var table = new System.Data.DataTable();
			table.Columns.AddRange(new System.Data.DataColumn[] 
			{
				new System.Data.DataColumn("GrootboekNr", typeof(string)),
				new System.Data.DataColumn("Omschrijving", typeof(string)),
				new System.Data.DataColumn("Kostenplaatscode", typeof(string)),
				new System.Data.DataColumn("Kostenplaatsomschrijving", typeof(string)),
				new System.Data.DataColumn("Debet", typeof(string)),
				new System.Data.DataColumn("Credit", typeof(string)),
			});

			// Default query: el1 becomes the account fields and el2 the cost-centre fields.
			// full_value is summed per pair for one company and year, over every period up to and
			// including periode, limited to repbasis 0, the chosen currency and the company's
			// actual balance code. The LEFT JOIN keeps balances whose el2 has no level-2 name row;
			// their cost-centre description comes back empty.
			string sqlSelect = "SELECT t1.el1, t3.name, t1.el2, t4.name, SUM(t1.full_value) " +
							   "FROM oas_balance t1 " +
							   "JOIN oas_company t2 ON t2.code = t1.cmpcode " +
							   "JOIN oas_element t3 ON t3.cmpcode = t1.cmpcode AND t3.code = t1.el1 AND t3.elmlevel = 1 " +
							   "LEFT JOIN oas_element t4 ON t4.cmpcode = t1.cmpcode AND t4.code = t1.el2 AND t4.elmlevel = 2 " +
							   "WHERE t1.cmpcode = ? AND t1.yr = ? AND t1.period <= ? AND t1.repbasis = 0 AND t1.curcode = ? AND t1.balcode = t2.actual " +
							   "GROUP BY t1.el1, t3.name, t1.el2, t4.name " +
							   "ORDER BY t1.el1, t1.el2";

			string sql = sqlSelect;
			// Reading Formulier creates the form if none exists, so Valuta and Vestiging always
			// come from a live form.
			FrmUnit4Financials instellingen = (FrmUnit4Financials)Formulier;
			// The order must match the ? placeholders: company, year, period, currency.
			var parameters = new List<object> { AdministratieID ?? string.Empty, jaar, periode, instellingen.Valuta ?? string.Empty };

			// Weergeven per vestiging
			if (instellingen.Vestiging)
			{
				// With Vestiging on, the key must be "company/element". For example "01/200" gives
				// admCode "01" and admElmLvl1 "200". A key without exactly one slash, including an
				// empty one, returns the empty table without querying.
				var admCodes = (AdministratieID ?? string.Empty).Split(new char[] { '/' });
				if (admCodes.Count() != 2)
				{
					return table;
				}

				var admCode = admCodes[0];
				var admElmLvl1 = admCodes[1];

				// Same query shifted one level: el2 feeds the account fields and el3 the
				// cost-centre fields, restricted by a fifth parameter to the chosen level-1
				// element.
				sqlSelect = "SELECT t1.el2, t3.name, t1.el3, t4.name, SUM(t1.full_value) " +
							   "FROM oas_balance t1 " +
							   "JOIN oas_company t2 ON t2.code = t1.cmpcode " +
							   "JOIN oas_element t3 ON t3.cmpcode = t1.cmpcode AND t3.code = t1.el2 AND t3.elmlevel = 2 " +
							   "LEFT JOIN oas_element t4 ON t4.cmpcode = t1.cmpcode AND t4.code = t1.el3 AND t4.elmlevel = 3 " +
							   "WHERE t1.cmpcode = ? AND t1.yr = ? AND t1.period <= ? AND t1.repbasis = 0 AND t1.curcode = ? AND t1.balcode = t2.actual AND t1.el1 = ? " +
							   "GROUP BY t1.el2, t3.name, t1.el3, t4.name " +
							   "ORDER BY t1.el2, t1.el3";

				sql = sqlSelect;
				parameters = new List<object> { admCode, jaar, periode, instellingen.Valuta ?? string.Empty, admElmLvl1 };
			}

			using (OdbcConnection db = new OdbcConnection(ConnectionString))
			{
				db.Open();

				var cmd = new OdbcCommand(sql, db);
				foreach (var waarde in parameters)
				{
					// ODBC binds parameters by position, so only the order in which they are added
					// matters, not the "?" name.
					cmd.Parameters.AddWithValue("?", waarde);
				}

				OdbcDataReader reader = cmd.ExecuteReader();
				while (reader.Read())
				{
					string reknr = reader[0].ToString().Trim();
					string rekoms = reader[1].ToString().Trim();
					string kgp = reader[2].ToString().Trim();
					string kgpoms = reader[3].ToString().Trim();

					decimal bedrag = 0;
					// A NULL sum becomes an empty string, so TryParse fails and bedrag stays 0;
					// parsing uses the current culture.
					bool result = decimal.TryParse(reader[4].ToString().Trim(), out bedrag);
					bedrag = Math.Round(bedrag, 2);

					// Positive amounts go to Debet, while zero and negative amounts go to Credit
					// as an absolute value. For example 125.456 gives Debet 125.46 and Credit "0",
					// and -40 gives Debet "0" and Credit 40. Math.Round defaults to banker's
					// rounding, so 0.125 becomes 0.12.
					var debet = (bedrag > 0 ? bedrag.ToString() : "0");
					var credit = (bedrag > 0 ? "0" : Math.Abs(bedrag).ToString());

					// Each output text is built from the four raw fields using the format that
					// KlantRelatie sets for that column; the last two arguments are always empty
					// here.
					string tempReknr = DataUtilities.BepaalWaardeViaOpmaak(KlantRelatie.OpmaakRekeningnummer, reknr, rekoms, kgp, kgpoms, string.Empty, string.Empty);
					string tempRekoms = DataUtilities.BepaalWaardeViaOpmaak(KlantRelatie.OpmaakRekeningomschrijving, reknr, rekoms, kgp, kgpoms, string.Empty, string.Empty);
					string tempKplcode = DataUtilities.BepaalWaardeViaOpmaak(KlantRelatie.OpmaakKostenplaatscode, reknr, rekoms, kgp, kgpoms, string.Empty, string.Empty);
					string tempKplomschr = DataUtilities.BepaalWaardeViaOpmaak(KlantRelatie.OpmaakKostenplaatsomschrijving, reknr, rekoms, kgp, kgpoms, string.Empty, string.Empty);

					table.Rows.Add(tempReknr, tempRekoms, tempKplcode, tempKplomschr, debet, credit);
				}
			}

			return table;
		}

		/// <summary>
		/// Valideert of de DSN en gebruikersnaam zijn ingesteld
		/// </summary>
		/// <returns>Sleutel van bericht</returns>
		public override string Validate()
		{
			// Returns a message key, and null means valid. The DSN is checked before the username.
			// The username is taken from the open form if there is one, otherwise from the stored
			// Username.
			if (string.IsNullOrEmpty(SettingsDBKoppeling.Unit4FinancialsODBCDsn))
			{
				return "Financials_ODBC_Requiered";
			}
			else if (string.IsNullOrEmpty(formulier != null ? formulier.Gebruikersnaam : Username))
			{
				return "AccountRequiered";
			}

			return null;
		}
		/// <summary>
		/// Rebuilds the dictionary from oas_company. Without Vestiging, each company becomes one
		/// entry keyed by its code. With Vestiging, only the named level-1 elements of each company
		/// become entries, keyed "company/element". Each element query opens a second connection
		/// while the company reader is still open. This method reads formulier directly and is
		/// reached only from the form's settings event.
		/// </summary>
		private void GetAdministraties()
		{
			administraties.Clear();

			if (string.IsNullOrEmpty(ConnectionString))
			{
				return;
			}

			var sql = "SELECT code, name FROM oas_company ORDER BY name";
			using (OdbcConnection db = new OdbcConnection(ConnectionString))
			{
				db.Open();

				OdbcCommand cmd = new OdbcCommand(sql, db);
				OdbcDataReader reader = cmd.ExecuteReader();
				while (reader.Read())
				{
					string code = reader[0].ToString();
					string naam = reader[1].ToString();
					
					if (!formulier.Vestiging)
					{
						administraties.Add(code, string.Format("{0} ({1})", naam, code));
						continue;
					}

					var sqlElement = "SELECT code, name FROM oas_element WHERE cmpcode = ? AND elmlevel = 1";
					using (OdbcConnection dbElement = new OdbcConnection(ConnectionString))
					{
						dbElement.Open();

						OdbcCommand cmdElement = new OdbcCommand(sqlElement, dbElement);
						cmdElement.Parameters.AddWithValue("?", code);
						OdbcDataReader readerElement = cmdElement.ExecuteReader();
						while (readerElement.Read())
						{
							string elementCode = readerElement[0].ToString();
							string elementNaam = readerElement[1].ToString();

							string adminCode = code + "/" + elementCode;
							string adminNaam = elementNaam;

							// Elements whose name is blank or whitespace are skipped.
							if (!string.IsNullOrEmpty(elementNaam.Trim()))
								administraties.Add(adminCode, string.Format("{0} ({1})", adminNaam, adminCode));
						}
					}
				}
			}

			// If nothing is selected yet, the first entry in enumeration order is chosen; every
			// value has the form "name (code)", so the non-empty test matches the first entry.
			if (administraties.Count > 0 && string.IsNullOrEmpty(Administratie))
				Administratie = administraties.First(a => !string.IsNullOrEmpty(a.Value)).Value;
		}
	}
}
