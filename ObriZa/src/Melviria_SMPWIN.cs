/*
 * Connects to the Melviria SMPWIN financial package, whose administrations each live in their own
 * Access database, listed in one system database. Formulier lazily creates the settings form and
 * loads the administration list from the system database path that form holds. A settings change
 * reloads the list and calls AdministratiesChanged, and disposing the form clears both. Inlezen
 * uses the chosen name and a year to find a database file and reads ledger balances from it.
 */
using ValbeVel;
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace ObriZa
{
	public class Melviria_SMPWIN : PakketKoppelingBase
	{
		Forms.FrmMelviriaSMPWIN formulier;
		List<MelviriaSMPWIN.SMPWINAdministratie> _administraties;

		/// <summary>
		/// Returns a Jet format string with a {0} placeholder, which Inlezen fills with the
		/// selected administration's database file. It throws a DBException when no administration
		/// or no system database path is set.
		/// </summary>
		private string ConnectionString
		{
			get
			{
				if (String.IsNullOrEmpty(this.Administratie)) {
					throw new DBException(null, "Geen_Administratie");
                }

				if (String.IsNullOrEmpty(this.SysteemDatabase))
				{
					throw new DBException(null, "SMPWIN_Systeemdb");
				}

				//Standaard Jet 4.0 OLEDB-verbinding
				return @"Provider=Microsoft.Jet.OLEDB.4.0;Data Source='{0}';User Id=admin;Password=;";
			}
		}

		private string SysteemDatabase
		{
			get { return this.formulier.SysteemDB; }
		}

		public override bool? RequieresLogin
		{
			get { return false; }
		}

		public override Form Formulier
		{
			get
			{
				// The form, its event handlers and the administration list are set up together
				// once. formulier_Disposed resets them, so the next access builds a fresh form.
				if (this.formulier == null)
				{
					this.formulier = new Forms.FrmMelviriaSMPWIN();
					this.formulier.Disposed += formulier_Disposed;
					this.formulier.OnSettingsChanged += formulier_settingsChanged;
					this._administraties = this.GetAdministraties();
				}
				return this.formulier;
			}
		}

		void formulier_settingsChanged(object sender, EventArgs e)
		{
			this._administraties = this.GetAdministraties();
			this.AdministratiesChanged();
		}

		void formulier_Disposed(object sender, EventArgs e)
		{
			this._administraties = null;
			this.formulier = null;
		}

		public override List<string> Administraties
		{
			get
			{
				if (this._administraties == null)
				{
					return new List<string>();
				}
				else
				{
					// The system table has one row per administration and year, so Distinct
					// reduces the years to one entry per name.
					var query = this._administraties.Select(admin => admin.Administratienaam);
					return query.Distinct().ToList();
				}
			}
		}

		public override string FinancieelPakket
		{
			get { return "Melviria SMPWIN"; }
		}

		public override string PakketID
		{
			get { return "Melviria_SMPWIN"; }
		}

		public override bool Beschikbaar
		{
			get
			{
				return SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.DBNOCORESW
					|| t == SettingsDBKoppeling.LicentieType.DBALLES);
			}
		}

		public override System.Data.DataTable Inlezen(int periode, int jaar)
		{
			System.Data.DataTable teRetourneren = new System.Data.DataTable();
			teRetourneren.Columns.AddRange(new System.Data.DataColumn[]
					{new System.Data.DataColumn("GrootboekNr", typeof(string)),
						new System.Data.DataColumn("Omschrijving", typeof(string)),
						new System.Data.DataColumn("Debet", typeof(string)),
						new System.Data.DataColumn("Credit", typeof(string))});
			// Name and year together pick one entry; for example, name Alpha with year 2021 uses
			// that year's DatabaseBestand.
			var administratie = this._administraties.FirstOrDefault(a =>a.Administratienaam.Equals(this.Administratie) && a.Jaar.Equals(jaar));

			if(administratie == null) {
				throw new DBException(null, "Administratie_Jaar_NotFound");
			} else {
				// The inner query totals each ledger account over all mutations up to and
				// including the period, as rounded debit minus rounded credit. The outer query
				// drops zero balances, puts a positive balance in Debet, and puts a negative one,
				// with its sign flipped, in Credit. For example, debit 150.00 and credit 200.00
				// give a saldo of -50, so Debet is 0 and Credit is 50.
				string sql = "SELECT Grootboeknr, Omschrijving, IIF([saldo]>0,saldo,0) as Debet, IIF([saldo]>0,0,saldo*-1) as Credit FROM ( " +
							"SELECT GRDMUT.MUTGRBNR AS Grootboeknr, GRDSTM.STMOMSCHR AS Omschrijving, " +
							"ROUND(SUM(GRDMUT.MUTDEBET), 2) - ROUND(SUM(GRDMUT.MUTCREDIT), 2) AS saldo " +
							"FROM (GRDMUT INNER JOIN GRDSTM ON GRDMUT.MUTGRBNR = GRDSTM.STMNR) " +
							"WHERE (GRDMUT.MUTBKPER <= @Periode ) " +
							"GROUP BY GRDMUT.MUTGRBNR, GRDSTM.STMOMSCHR) " +
							"TBL WHERE saldo <> 0";

				using(OleDbConnection conn = new OleDbConnection(String.Format(this.ConnectionString, administratie.DatabaseBestand))) {

					conn.Open();

					OleDbCommand command = new OleDbCommand(sql, conn);
					command.Parameters.AddWithValue("@Periode", periode);

					OleDbDataReader reader = command.ExecuteReader();

					while(reader.Read()) {
						teRetourneren.Rows.Add(new object[] {reader[0].ToString(), reader[1].ToString(),
							Math.Round((double)reader[2], 2).ToString(), Math.Round((double)reader[3], 2).ToString()});
					}
				}
			}
			return teRetourneren;
		}

		public override string Validate()
		{
			// Returns null when the path is set and the file exists; otherwise it returns a
			// message key for the check that failed.
			string teRetourneren = null;
			if(String.IsNullOrEmpty(this.SysteemDatabase)) {
				teRetourneren = "GeenMelviriaSysteemDatabaseOpgegeven";
			} else if(!File.Exists(this.SysteemDatabase)) {
				teRetourneren = "PadMelviriaSysteemDatabaseOnjuist";
			}
			return teRetourneren;
		}

		private List<MelviriaSMPWIN.SMPWINAdministratie> GetAdministraties()
		{
			List<MelviriaSMPWIN.SMPWINAdministratie> administraties = new List<MelviriaSMPWIN.SMPWINAdministratie>();

			if (!String.IsNullOrEmpty(this.SysteemDatabase))
			{
				if (File.Exists(this.SysteemDatabase))
				{
					//Connectiestring
					string connectionString = String.Format(@"Provider=Microsoft.Jet.OLEDB.4.0;Data Source={0};" +
						"User Id=admin;Password=;",
						this.SysteemDatabase);

					string sql = @"SELECT        DATNAAM, DATJAAR, DBSLOC FROM          ALDDAT ORDER BY DATNAAM, DATJAAR DESC ";

					//Verbinding aanmaken
					using (OleDbConnection conn = new OleDbConnection(connectionString))
					{
						//Connectie openen
						conn.Open();

						//Command aanmaken
						OleDbCommand command = new OleDbCommand(sql, conn);

						//DataReader aanmaken
						OleDbDataReader reader = command.ExecuteReader();

						//Administraties toevoegen
						while (reader.Read())
						{
							// Rows arrive sorted by name and then newest year first, and each row
							// becomes one entry.
							MelviriaSMPWIN.SMPWINAdministratie administratie = new MelviriaSMPWIN.SMPWINAdministratie {
								Administratienaam = reader[0].ToString(),
								Jaar = Convert.ToInt32(reader[1]),
								DatabaseBestand = reader[2].ToString()
							};
							administraties.Add(administratie);
						}
						reader.Close();
					}
				}
				else
				{
					// A stored path that no longer exists shows an error dialog and returns an
					// empty list instead of throwing.
					string melding = Taalmodule.GetInstance().Foutmelding(this.formulier.NaamFormulier, "Systeemdatabase_NotFound");
					MessageBox.Show(melding, String.Empty, MessageBoxButtons.OK, MessageBoxIcon.Hand);
				}
			}

			// When no administration is selected yet, the first name in the query's order becomes
			// the default; an existing choice is kept.
			if (administraties.Count > 0 && String.IsNullOrEmpty(this.Administratie))
			{
				this.Administratie = administraties.First().Administratienaam;
			}

			return administraties;
		}
	}
}
