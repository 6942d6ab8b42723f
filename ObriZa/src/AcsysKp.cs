/*
 * Reads ledger balances up to a chosen period from an Acsys database over ODBC and returns them as
 * a four-column table of account, description, debit and credit, with account totals split by cost
 * centre. The settings form is created lazily by Formulier. Its settings-changed event checks the
 * DSN connection, then loads the administrations from the rkgf table into a dictionary keyed
 * "DSN/number". Inlezen maps the selected Administratie display value back to that key to get the
 * firm number, runs a ledger query and a cost-centre query, merges them, and saves any newly
 * numbered cost-centre codes. ConnectionString, Validate and Inlezen read fields of the form, so
 * Formulier must have been accessed before they are called.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Odbc;
using System.Linq;
using ValbeVel;
using System.Windows.Forms;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using BelvaRix;
using ObriZa.Forms;

namespace ObriZa
{
	/// <summary>
	/// Koppeling voor Acsys Kostenplaatsen boekhoudpakket
	/// </summary>
	/// <remarks>
	/// 
	/// Algemeen:
	/// Acsys-server heeft een bestand firm.dbf met daarin alle administraties(=firmas) op de server. Firma nr 0 geldt niet!
	/// Per Administratie is er een DSN in het netwerk gemaakt, waarvan de fysieke locatie de locatie is waar de administratietabellen staan.
	/// Deze tabellen hebben allemaal dezelfde bestandsnaam, rkgf.bdf
	/// </remarks>
	public class AcsysKp : PakketKoppelingBase
	{
		
		#region |  Local vars  |
		/// <summary>
		/// Set back to null when the form is disposed, so the next Formulier get builds and wires a
		/// fresh form.
		/// </summary>
		private FrmAcsys_Kostenplaatsen formulier;
		/// <summary>
		/// The key is "DSN/firmnumber" and the value is "description (DSN/firmnumber)".
		/// Administratie holds one of these values, not a key.
		/// </summary>
		private Dictionary<string, string> administraties = new Dictionary<string, string>(); // lijst van beschikbare administraties en de bijbehorende filename (fysieke locatie)
		private string administratie = null; // administratie die door systeem geselecteerd is 
		#endregion

		#region |  Eigenschappen  |
		/// <summary>
		/// De calling form van Pakket HOuderbinding console
		/// </summary>
		/// <value></value>
		/// <returns></returns>
		public override Form Formulier
		{
			get
			{
				if (formulier == null)
				{
					formulier = new FrmAcsys_Kostenplaatsen();
					formulier.Disposed += formulier_Disposed;
					formulier.OnSettingsChanged += formulier_OnSettingsChanged;
					if (!string.IsNullOrEmpty(Administratie))
					{
						// Takes the DSN from a stored display value such as "Main (ACSYS1/3)". The
						// last '(' is at 5 and the last '/' is at 12, so Substring(6, 6) gives
						// "ACSYS1". The DSN is only set when the '/' comes after the '('.
						int i1 = Administratie.LastIndexOf('(');
						int i2 = Administratie.LastIndexOf('/');
						if (i1 != 0 && i2 > i1) formulier.AcsysDSN = Administratie.Substring(i1 + 1, i2 - i1 - 1);
					}
				}
				return formulier;
			}
		}

		private void formulier_OnSettingsChanged(object sender, EventArgs e)
		{
			// Validate returns null on success or a message key, which Taalmodule turns into text.
			// The administration list is only reloaded and announced when the connection test
			// passes.
			string vMelding = Validate();
			if (!String.IsNullOrEmpty(vMelding))
			{//  Foutmelding geven als systeemverificatie niet akkoord is
				MessageBox.Show(Taalmodule.GetInstance().Melding(PakketID, vMelding), string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			else
			{
				GetAdministraties();
				AdministratiesChanged();
			}
		}

		private void formulier_Disposed(object sender, EventArgs e)
		{
			this.formulier = null;
		}

		private string ConnectionString
		{
			get
			{
				// Rebuilt on every read from the current form fields, so a null formulier makes
				// this throw.
				return "DSN=" + formulier.AcsysDSN + ";UserID=" + formulier.Gebruikersnaam + ";Password=" + formulier.Wachtwoord + ";";
			}
		}
		public override string Administratie
		{
			get { return administratie; }
			set { administratie = value; }
		}

		public override bool Beschikbaar
		{
			// Available when the licence list contains either the Acsys cost-centre type or the
			// all-packages type.
			get { return SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.DBACSYSKP || t == SettingsDBKoppeling.LicentieType.DBALLES); }
		}

		public override bool? RequieresLogin
		{
			get { return null; }
		}

		public override List<string> Administraties
		{
			// Returns the display values sorted alphabetically. Administratie is later matched
			// against these values.
			get { return administraties.Values.OrderBy(naam => naam).ToList(); }
		}

		public override string FinancieelPakket
		{
			get { return "Acsys Kostenplaatsen"; }
		}

		public override string PakketID
		{
			get { return "AcsysKp_db"; }
		}
		#endregion

		#region |  Publieke Methodes  |

		public override DataTable Inlezen(int periode, int jaar)
		{
			// The client's existing code numbering is loaded first so known cost-centre codes keep
			// their numbers. Codes added below are saved at the end.
			List<KostenplaatsItem> kostenplaatsrecords = SettingsDBKoppeling.Opvragen_Kostenplaatscodes(KlantRelatie);
			DataTable result = new DataTable();
			result.Columns.AddRange(new DataColumn[] {
                new DataColumn("GrootboekNr", typeof (string)),
                new DataColumn("Omschrijving", typeof(string)),
                new DataColumn("Debet", typeof(string)),
                new DataColumn("Credit", typeof(string))
            });
			// Acsys stores a two-digit year; for example, 2024 becomes 24.
			int iJaar = jaar % 100; //bepaal jaar (format: uu)
			int iPeriode = periode;
			// When the requested period equals the client's period count, for example 12 of 12, it
			// is raised to 14. The sums then run through column dp14/cp14, and the cost-centre
			// query uses perdab <= 14.
			if (KlantRelatie.AantalPeriodes.Key == periode) iPeriode = 14;
			// First throws when Administratie matches no stored value. For the key "ACSYS1/3" the
			// firm number is 3; any other shape leaves it at 0.
			string[] splitID = administraties.First(a => a.Value.Equals(Administratie)).Key.Split(new char[] { '/' });
			int iAdministratieNr = 0;
			if (splitID.Count() == 2) int.TryParse(splitID[1], out iAdministratieNr);
			//  SQL-coomando maken voor de perioden (alle 12 + 1 columns rekeningnr,omschrijving en Kostenplaats)
			string gbook = "SELECT t1.reknpd, t2.oms1rk, '', '', SUM(0 ";
			// Appends "+ t1.dpNNpd - t1.cpNNpd" for each period. With iPeriode 2 the sum becomes
			// SUM(0 + t1.dp01pd - t1.cp01pd + t1.dp02pd - t1.cp02pd ). The two empty literals pad
			// the result to five columns, and an empty cost centre marks the row as an account
			// total.
			for (int p = 1; p <= iPeriode; p++)
			{
				gbook += "+ t1.dp" + p.ToString().PadLeft(2, '0') + "pd - t1.cp" + p.ToString().PadLeft(2, '0') + "pd ";
			}
			gbook += ") FROM perdx t1 LEFT JOIN rkgax t2 ON t2.firmrk = t1.firmpd AND t2.typerk = t1.typepd AND t2.reknrk = t1.reknpd WHERE t1.firmpd = {0} AND t1.typepd = 'A' AND t1.bkjrpd = {1} AND t1.srtppd = 0 GROUP BY t1.reknpd, t2.oms1rk ORDER BY t1.reknpd";
			//  placeholders invullen (nl vervang  {0} en {1} met waarden die in de Format worden opgegeven)
			gbook = string.Format(gbook, iAdministratieNr, iJaar);
			// Sums netsab per account and dimension value through iPeriode, for non-balance
			// accounts only (blnsrk = 'N'). With no dimension set on the form, dimension 'VA' is
			// excluded; otherwise only the given dimension is read, with its quotes doubled.
			string kstnPl = string.Format("SELECT t1.reknab, t2.oms1rk, t1.dmwdab, t3.fonmdm, SUM(t1.netsab) " +
											"FROM bewdm1 t1 " +
											"LEFT JOIN rkgax t2 ON t2.firmrk = t1.firmab AND t2.typerk = t1.typeab AND t2.reknrk = t1.reknab " +
											"LEFT JOIN rkdmx t3 ON t3.firmdm = t1.firmab AND t3.dmkddm = t1.dmkdab AND t3.dmwddm = t1.dmwdab " +
											"WHERE t1.firmab = {0} AND t1.typeab = 'A' AND t1.bkjrab = {1} AND t2.blnsrk ='N' " +
												" AND t1.perdab <= {2} AND " +
												(string.IsNullOrEmpty(formulier.Dimensie) ? "t1.dmkdab <> 'VA' " : string.Format("t1.dmkdab = '{0}' ", formulier.Dimensie.Replace("'", "''"))) +
											"GROUP BY t1.reknab,t2.oms1rk,t1.dmwdab,t3.fonmdm ORDER BY t1.reknab,t1.dmwdab", iAdministratieNr, iJaar, iPeriode);
			using (OdbcConnection cn = new OdbcConnection(ConnectionString))
			{
				try
				{
					cn.ConnectionTimeout = SettingsDBKoppeling.ODBCConnectionTimeout;
					cn.Open();
					// Five untyped columns hold the rows of both queries in the same shape:
					// account, description, cost centre, dimension text and balance.
					DataTable resultTable = new DataTable(); // tabel aanmaken met alle nodige resultaten, hierna gaan we dit omwerken
					resultTable.Columns.Add();
					resultTable.Columns.Add();
					resultTable.Columns.Add();
					resultTable.Columns.Add();
					resultTable.Columns.Add();
					OdbcCommand cmd = new OdbcCommand(gbook, cn) { CommandTimeout = SettingsDBKoppeling.ODBCCommandTimeout };
					OdbcDataReader rdr = cmd.ExecuteReader();
					while (rdr.Read())
					{
						// NUL characters are removed before trimming, because padded fields can
						// come back with embedded '\0'.
						resultTable.Rows.Add(new object[] {
							rdr[0].ToString().Replace("\0", "").Trim(),
							rdr[1].ToString().Replace("\0", "").Trim(),
							rdr[2].ToString().Replace("\0", "").Trim(),
							rdr[3].ToString().Replace("\0", "").Trim(),
							rdr[4].ToString().Replace("\0", "").Trim()
						});
					}
					cmd = new OdbcCommand(kstnPl, cn) { CommandTimeout = SettingsDBKoppeling.ODBCCommandTimeout };
					rdr = cmd.ExecuteReader();
					while (rdr.Read())
					{
						resultTable.Rows.Add(new object[] {
							rdr[0].ToString().Replace("\0", "").Trim(),
							rdr[1].ToString().Replace("\0", "").Trim(),
							rdr[2].ToString().Replace("\0", "").Trim(),
							rdr[3].ToString().Replace("\0", "").Trim(),
							rdr[4].ToString().Replace("\0", "").Trim()
						});
					}
					// This is a deferred query, so each ToList and the Where inside the second
					// loop sort again. They therefore see the values the code-table loop changed.
					var resultRows = resultTable.AsEnumerable()
						.OrderBy(k => k[0]).ThenBy(k => k[1]).ThenBy(k => k[2]); // sorteer resultaat nog even
					// When enabled, each cost-centre row gets "code - " before its description,
					// and its cost centre becomes "NNNN@|@code". A code not yet in the list gets
					// Nr = count + 1; with 6 known codes, a new "K12" becomes "0007@|@K12".
					if (formulier.KostenplaatscodeTabel) //aanmaken lijst met codes indien gewenst
					{
						foreach (var row in resultRows.ToList())
						{
							// Account total rows have an empty cost centre and are left unchanged.
							if (string.IsNullOrEmpty(row[2].ToString())) continue;
							row[1] = row[2].ToString() + " - " + row[1].ToString();
							KostenplaatsItem k = kostenplaatsrecords.FirstOrDefault(x => x.Code == (string)row[2]);
							if (k == null)
							{
								k = new KostenplaatsItem()
								{
									Nr = kostenplaatsrecords.Count() + 1,
									Code = row[2].ToString()
								};
								kostenplaatsrecords.Add(k);
							}
							row[2] = k.Nr.ToString("0000") + "@|@" + row[2];
						}
					}
					foreach (var row in resultRows.ToList())
					{
						decimal dSaldo = new decimal(0);
						string GrootboekNr = row[0].ToString();
						string Oms = row[1].ToString();
						string Kostenplaats = row[2].ToString();
						string DMID = row[3].ToString();
						string Saldo = row[4].ToString();
						// An unparsable balance stays 0.
						decimal.TryParse(Saldo, out dSaldo);
						dSaldo = Math.Round(dSaldo, 2);
						
						// Subtracts the cost-centre rows of the same account from its total, so
						// only the part not booked on a cost centre remains. For example, a total
						// of 1000 with cost centres 600 and 300 leaves 100.
						if (string.IsNullOrEmpty(Kostenplaats)) // kostenplaatshoofdrekening! niet downloaden maar de som van de onderliggende kostenplaatsen aftrekken... 
														 // gait eigenlijk alleen om het op te tellen met meerdere kps op gelijke rekening
						{
							decimal dKps = resultRows.Where(x => x.Field<string>(0) == GrootboekNr && !string.IsNullOrEmpty(x.Field<string>(2))).Sum(x =>
							{
								decimal dKp = new decimal(0);
								decimal.TryParse(x[4].ToString(), out dKp);
								return Math.Round(dKp, 2);
							});
							dSaldo -= dKps;
						}
						// A positive balance goes to Debet. Zero or negative goes to Credit as its
						// absolute value.
						string Debet = dSaldo > 0 ? dSaldo.ToString() : "0";
						string Credit = dSaldo > 0 ? "0" : Math.Abs(dSaldo).ToString();
						
						// With the code-table prefix, the four-digit number is appended to the
						// account: "8000" and "0007@|@K12" give "80000007". Otherwise the raw
						// cost-centre code is appended, and an empty one leaves the account number
						// unchanged.
						string[] splitid = Kostenplaats.Split(new string[] { "@|@" }, StringSplitOptions.None);
						if (splitid.Count() > 1)
						{
							GrootboekNr += splitid.First();
							Kostenplaats = splitid.Last();
						}
						else
						{
							GrootboekNr += Kostenplaats;
						}
						// Rows with a zero balance are left out of the result.
						if (dSaldo != 0) result.Rows.Add(new object[] { GrootboekNr, Oms, Debet, Credit });
					}
				}
				finally
				{
					cn?.Dispose();
				}
			}
			// Only reached when reading succeeds, because the finally block has no catch and
			// exceptions pass to the caller.
			SettingsDBKoppeling.Opslaan_Kostenplaatscodes(KlantRelatie, kostenplaatsrecords);
			return result;

		}

		/// <summary>
		/// Controleer koppeling
		/// </summary>
		/// <returns></returns>
		public override string Validate()
		{
			// Returns "GeenAcsysServer" when no DSN is set, or "GeenAcsysVerbinding" when opening
			// a test connection throws. The exception is logged.
			string result = null;
			if (string.IsNullOrEmpty(result) && string.IsNullOrEmpty(formulier.AcsysDSN))
			{
				result = "GeenAcsysServer";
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
				catch (Exception ex)
				{
					Logger.Write(ex);
					result = "GeenAcsysVerbinding";
				}
			}
			return result;
		}

		#endregion

		#region |  Private Methodes  |

		private void GetAdministraties()
		{
			// The list is cleared first. Any exception is swallowed by the empty catch, which
			// leaves the list empty or partly filled with no message.
			administraties.Clear();
			try
			{
				using (OdbcConnection cn = new OdbcConnection(ConnectionString))
				{
					cn.ConnectionTimeout = SettingsDBKoppeling.ODBCConnectionTimeout;
					cn.Open();
					// Each rkgf row is a firm. A non-numeric number parses to 0. With DSN
					// "ACSYS1", number "3" and description "Main", the key is "ACSYS1/3" and the
					// value is "Main (ACSYS1/3)". A duplicate key makes Add throw, and the empty
					// catch then ends the load early.
					OdbcCommand cmd = new OdbcCommand("SELECT reknrk, omscrk FROM rkgf", cn) { CommandTimeout = SettingsDBKoppeling.ODBCCommandTimeout };
					OdbcDataReader rdr = cmd.ExecuteReader();
					while (rdr.Read())
					{
						string sTemp = rdr[0].ToString().Trim();
						string sOmschrijving = rdr[1].ToString().Trim();
						int result = 0;
						int.TryParse(sTemp, out result);
						var edpID = string.Format("{0}/{1}", formulier.AcsysDSN, result);
						var sID = string.Format("{0} ({1})", sOmschrijving, edpID);
						administraties.Add(edpID, sID);
					}
				} // using cn
			}
			catch
			{
			}
		}
		#endregion
	}
}
