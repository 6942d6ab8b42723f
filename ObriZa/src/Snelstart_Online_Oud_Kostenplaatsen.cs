/*
 * Reads per-account totals for one period from a SQL Server database whose connection settings
 * come from a login through a COM gateway. When the lazily built form reports changed settings,
 * its credentials are stored in the base Username and Password. The gateway login then refills the
 * administraties dictionary, and the base is notified. ConnectionStringSQL connects to the first
 * entry of that dictionary, so Inlezen fails until a login has produced one. InlezenSQL reads the
 * book-year start, derives the period end with BepaalEinddatum and runs one grouped query over
 * that range.
 */
using Microsoft.Practices.EnterpriseLibrary.Logging;
using ValbeVel;
using ObriZa.Forms;
using ObriZa.SnelStart;
using BelvaRix;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;

namespace ObriZa
{
	public class Snelstart_Online_Oud_Kostenplaatsen : SQLServerPakketkoppelingKostenplaatsen
	{
		/// <summary>
		/// Reset to null when the form is disposed, so the next read of Formulier builds a fresh
		/// form filled with the stored credentials.
		/// </summary>
		private FrmSnelstartOnline formulier = null;

		/// <summary>
		/// GetAdministraties puts in at most one entry, and only the first key is used for the
		/// connection.
		/// </summary>
		private Dictionary<SnelStartAdministratie, string> administraties = new Dictionary<SnelStartAdministratie, string>();

		public override Form Formulier
		{
			get
			{
				if (formulier == null)
				{
					formulier = new FrmSnelstartOnline();
					formulier.Disposed += formulier_Disposed;
					formulier.OnSettingsChanged += formulier_OnSettingsChanged;

					formulier.Gebruikersnaam = Username;
					formulier.Wachtwoord = Password;
				}

				return formulier;
			}
		}

		/// <summary>
		/// Credentials are stored before the gateway login, and AdministratiesChanged runs only
		/// after the dictionary has been rebuilt.
		/// </summary>
		private void formulier_OnSettingsChanged(object sender, EventArgs e)
		{
			Username = formulier.Gebruikersnaam;
			Password = formulier.Wachtwoord;

			GetAdministraties();

			AdministratiesChanged();
		}

		private void formulier_Disposed(object sender, EventArgs e)
		{
			formulier = null;
		}

		private string ConnectionStringSQL
		{
			get
			{
				// An empty dictionary means no successful login yet, for example a failed login or
				// an exception while reading its settings.
				if (administraties == null || administraties.Count <= 0)
					throw new Exception("Selecteer eerst een administratie.");

				var administratie = administraties.Keys.First();

				SqlConnectionStringBuilder scsb = new SqlConnectionStringBuilder();
				scsb.DataSource = administratie.Server;
				scsb.InitialCatalog = administratie.Database;
				scsb.PersistSecurityInfo = true;

				if (administratie.DBType == DatabaseType.Online)
				{
					scsb.Encrypt = true;
				}

				if (administratie.UseWindowsCredentials)
				{
					scsb.IntegratedSecurity = true;
				}
				else
				{
					scsb.UserID = administratie.Username;
					scsb.Password = administratie.Password;
				}

				scsb.ConnectTimeout = SQLTimeout;

				return scsb.ConnectionString;
			}
		}

		public override bool Beschikbaar
		{
			get { return SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.DBSNLSTRTO || t == SettingsDBKoppeling.LicentieType.DBALLES); }
		}

		public override bool? RequieresLogin
		{
			get { return true; }
		}

		public override List<string> Administraties
		{
			get { return new List<string>(administraties.Values); }
		}

		public override string FinancieelPakket
		{
			get { return "SnelStart Online (Oud)"; }
		}

		public override string PakketID
		{
			get { return "snelstart_online_oud"; }
		}

		public override DataTable Inlezen(int periode, int jaar)
		{
			return InlezenSQL(periode, jaar);
		}

		public override string Validate()
		{
			return null;
		}

		private void GetAdministraties()
		{
			// Cleared first, so a failed login leaves no administration and ConnectionStringSQL
			// will throw.
			administraties.Clear();

			var curcursor = Cursor.Current;
			Cursor.Current = Cursors.WaitCursor;

			var giGWaySnelStart = new Interop.SnelStartGateWay.clsGWaySnelStart() as Interop.SnelStartGateWay._clsGWaySnelStart;

			// The login reads the form's current values and its LogOutOtherDevices choice, so the
			// form must exist when this runs.
			Interop.SnelStartGateWay.LoginResult loginResult = giGWaySnelStart.Login(formulier.Gebruikersnaam, formulier.Wachtwoord, formulier.LogOutOtherDevices);
			try
			{
				if (loginResult.Succeeded)
				{
					var loginSettings = giGWaySnelStart.prpGWayLoginSettingsGet;

					if (loginSettings != null)
					{
						try
						{
							var administratie = new SnelStartAdministratie
							{
								Server = loginSettings.prpGWayDbSqlServerNameGet,
								Database = loginSettings.prpGWayDbAdministratieNaamGet,
								Username = loginSettings.prpGWayDbSqlUserNameGet,
								Password = loginSettings.prpGWayDbSqlPasswordGet,
								UseWindowsCredentials = loginSettings.prpGWayDbSqlConnectTypeWindowsGet
							};

							// A positive online id marks an Online administration named by its
							// online name; otherwise a server name containing "(localdb)" gives
							// Lokaal and any other gives Netwerk.
							if (loginSettings.OnlineAdministrationIdGet > 0)
							{
								administratie.AdministratieNaam = loginSettings.OnlineAdministrationNameGet;
								administratie.DBType = DatabaseType.Online;
							}
							else
							{
								administratie.AdministratieNaam = loginSettings.prpGWayDbAdministratieNaamGet;
								if (loginSettings.prpGWayDbSqlServerNameGet.Contains("(localdb)"))
									administratie.DBType = DatabaseType.Lokaal;
								else
									administratie.DBType = DatabaseType.Netwerk;
							}

							administraties.Add(administratie, administratie.ToString());
						}
						catch (Exception ex)
						{
							// Errors while building the entry are logged and swallowed, leaving
							// the dictionary empty.
							Logger.Write(ex);
						}
					}
				}
			}
			finally
			{
				Cursor.Current = curcursor;
			}

			giGWaySnelStart.LogOut();
		}

		private DataTable InlezenSQL(int periode, int jaar)
		{
			var result = new DataTable();
			result.Columns.AddRange(new[] {
										  new DataColumn("GrootboekNr", typeof(string)),
										  new DataColumn("Omschrijving", typeof(string)),
			                              new DataColumn("Kostenplaatscode", typeof(string)),
			                              new DataColumn("Kostenplaatsomschrijving", typeof(string)),
										  new DataColumn("Debet", typeof(string)),
										  new DataColumn("Credit", typeof(string))});

			// Only month and day of this setting are used; the year comes from the jaar argument.
			string sqlStr_Boekjaar = "SELECT fldBoekDatumVanaf FROM tblInstelling";

			// Starts from every active tblGrootboek row, so one with no journal lines in the range
			// still appears once, with an empty Kostenplaats part and 0 in both columns. Each
			// account and Kostenplaats pair is netted to one side: debit 100 and credit 30 give
			// Debet 70 and Credit 0.
			string sqlStr = "Select G.fldNummer AS GrootboekNr," +
					"    G.fldOmschrijving AS Omschrijving," +
					"    K.fldNummer AS Kostenplaatsnr, \t" +
					"   K.fldOmschrijving as KostenplaattOmschrijving,"+
					"    CONVERT(varchar, CASE WHEN SUM(JPR.fldDebet) - SUM(JPR.fldCredit) > 0 THEN SUM(JPR.fldDebet) - SUM(JPR.fldCredit) ELSE 0 END) AS Debet," +
					"    CONVERT(varchar, CASE WHEN SUM(JPR.fldCredit) - SUM(JPR.fldDebet) > 0 THEN SUM(JPR.fldCredit) - SUM(JPR.fldDebet) ELSE 0 END) AS Credit" +
					" FROM tblGrootboek G" +
					"    LEFT JOIN (" +
					"        SELECT JR.fldGrootboekID, JR.fldKostenplaatsID, JR.fldDebet, JR.fldCredit" +
					"        FROM tblJournaalpostRegel JR" +
					"            JOIN tblJournaalpost JP ON JR.fldJournaalpostID = JP.fldJournaalpostID" +
					"                AND JP.fldDatum BETWEEN Convert(Datetime, @Begindatum, 121) AND Convert(Datetime, @Einddatum, 121)" +
					"    ) JPR ON G.fldGrootboekID = JPR.fldGrootboekID" +
					"    LEFT JOIN tblKostenplaats K on JPR.fldKostenplaatsID = K.fldKostenplaatsID" +
					" WHERE G.fldNonactief = 0" +
					" GROUP BY G.fldNummer, G.fldOmschrijving, K.fldNummer, K.fldOmschrijving"+
					" ORDER BY GrootboekNr, Kostenplaatsnr";


			DateTime? boekDatumVanaf = null;

			using (SqlConnection con = new SqlConnection(ConnectionStringSQL))
			{
				con.Open();

				var cmd_Boekjaar = new SqlCommand(sqlStr_Boekjaar, con) { CommandTimeout = (int)SQLTimeout };
				using (var reader = cmd_Boekjaar.ExecuteReader())
				{
					while (reader.Read())
					{
						// If the table holds several rows, the last one wins.
						boekDatumVanaf = Convert.ToDateTime(reader[0]);
					}
					reader.Close();
				}

				if (boekDatumVanaf == null)
				{
					con.Close();
					throw new DBException(new Exception(string.Format("De begindatum van het boekjaar {0} kan niet worden bepaald", jaar)), "FoutBeginBoekjaar");
				}

				// Example: a stored 1 April and jaar 2024 give a range starting 2024-04-01.
				boekDatumVanaf = new DateTime(jaar, boekDatumVanaf.Value.Month, boekDatumVanaf.Value.Day);

				var boekDatumTot = BepaalEinddatum(periode, boekDatumVanaf);

				var cmd = new SqlCommand(sqlStr, con) { CommandTimeout = (int)SQLTimeout };
				// Dates go in as yyyy-MM-dd strings, which the query converts with style 121; the
				// range always starts at the book-year start, so totals are cumulative up to the
				// period end.
				cmd.Parameters.AddWithValue("@Begindatum", boekDatumVanaf.Value.ToString("yyyy-MM-dd"));
				cmd.Parameters.AddWithValue("@Einddatum", boekDatumTot.ToString("yyyy-MM-dd"));

				using (var reader = cmd.ExecuteReader())
				{
					while (reader.Read())
					{
						// Values are copied by position, so the query's column order must match
						// the six DataTable columns, whatever the query aliases say.
						result.Rows.Add(new object[] { reader[0].ToString(), reader[1].ToString(), reader[2].ToString(),reader[3].ToString(), reader[4].ToString(), reader[5].ToString() });
					}
					reader.Close();
				}

				con.Close();
			}

			return result;
		}

		private DateTime BepaalEinddatum(int periode, DateTime? begin)
		{
			DateTime result, einddatumMax;
			DateTime d;

			// einddatumMax is the last day of the book year: a start of 2024-04-01 gives
			// 2025-03-31.
			d = begin.Value;
			d = d.AddMonths(12);
			einddatumMax = d.AddDays(-1);

			switch (KlantRelatie.AantalPeriodes.Key)
			{
				// 28 days per period, then moved to a Sunday: starts from Monday to Thursday go
				// back to the Sunday before, starts from Friday to Sunday go forward to the next
				// one. Example: a Wednesday start of 2025-01-01 with periode 1 gives Tuesday
				// 2025-01-28, moved back 2 days to Sunday 2025-01-26.
				case (int)AantalPeriodes.Periodes13:
					d = begin.Value;
					d = d.AddDays(28 * periode);
					result = d.AddDays(-1);

					d = begin.Value;
					if (d.DayOfWeek == DayOfWeek.Sunday)
						result = result.AddDays(1);
					else if (begin.Value.DayOfWeek >= DayOfWeek.Friday)
						result = result.AddDays(8 - (int)begin.Value.DayOfWeek);
					else
						result = result.AddDays(1 - ((int)begin.Value.DayOfWeek));

					break;
				// Three months per period: a start of 2024-01-01 with periode 2 gives 2024-06-30.
				case (int)AantalPeriodes.Kwartalen:
					d = begin.Value;
					d = d.AddMonths(3 * periode);
					result = d.AddDays(-1);
					break;
				// Seven days per period, then moved back to a Sunday; a Sunday start ends on a
				// Saturday, so it moves 6 days back.
				case (int)AantalPeriodes.Weken:
					d = begin.Value;
					d = d.AddDays(7 * periode);
					result = d.AddDays(-1);

					d = begin.Value;
					if (d.DayOfWeek == DayOfWeek.Sunday)
						result = result.AddDays(-6);
					else
						result = result.AddDays(1 - ((int)begin.Value.DayOfWeek));

					break;
				// Any other setting counts in months: a start of 2024-04-01 with periode 3 gives
				// 2024-06-30.
				default:
					d = begin.Value;
					d = d.AddMonths(periode);
					result = d.AddDays(-1);
					break;
			}

			// The end is capped at einddatumMax when it would pass the book year, or when periode
			// equals KlantRelatie.AantalPeriodes.Key.
			if (KlantRelatie.AantalPeriodes.Key == periode || result > einddatumMax)
				result = einddatumMax;

			return result;
		}
	}
}
