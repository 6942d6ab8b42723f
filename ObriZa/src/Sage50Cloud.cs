/*
 * Reads a ledger's accounts and journal lines from an accounting database over ODBC and turns them
 * into per-account debit and credit balances for a chosen period. The settings form is created
 * lazily by Formulier, and ConnectionString reads the DSN, user and password from that form, so
 * Formulier must be read before any database call or Validate. VoorbereidenInlezen loads the
 * Rekeningen and Saldi fields, and Inlezen then aggregates them in memory, so it has to be called
 * second.
 */
using ObriZa.Forms;
using System;
using System.Data;
using System.Data.Odbc;
using System.Globalization;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Linq;
using ValbeVel;
using Microsoft.Practices.EnterpriseLibrary.Logging;


namespace ObriZa
{
	public class Sage50Cloud : PakketKoppelingBase
	{
		ObriZa.Forms.FrmSage50Cloud formulier;

		public override System.Windows.Forms.Form Formulier
		{
			get
			{
				// One form is reused until it is disposed; formulier_Disposed clears the field, so
				// the next read builds a new form seeded with the stored DSN.
				if (formulier == null)
				{
					formulier = new FrmSage50Cloud();
					formulier.Disposed += new EventHandler(formulier_Disposed);
					formulier.OnSettingsChanged +=new EventHandler(formulier_OnSettingsChanged);
                    formulier.Sage50CloudDSN = SettingsDBKoppeling.Sage50CloudDSN;
				}
				return formulier;
			}
		}

		/// <summary>
		/// An error code from Validate is shown as a translated message; otherwise the company list
		/// is reloaded and the change is announced.
		/// </summary>
		void formulier_OnSettingsChanged(object sender, EventArgs e)
		{
			string ret = Validate();
			if (!string.IsNullOrEmpty(ret))
			{
				MessageBox.Show(Taalmodule.GetInstance().Melding(PakketID, ret), string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Stop);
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
			get
			{
				// Built fresh on each read from the form's current values, so edits in the form
				// apply to the next connection.
				return "DSN=" + formulier.Sage50CloudDSN + ";UID=" + formulier.Gebruiker + ";PWD=" + formulier.Wachtwoord + ";";
			}
		}


		public override bool Beschikbaar
		{
			get
			{
                // Available when the licence list holds either this package's licence or the
                // all-packages licence.
                return SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.DBSAGE50CL || t== SettingsDBKoppeling.LicentieType.DBALLES);
			}
		}

		public override System.Nullable<bool> RequieresLogin
		{
			get
			{
				return null;
			}
		}

		/// <summary>
		/// The values are display names; Administraties returns them sorted by name.
		/// </summary>
		Dictionary<string, string> administraties = new Dictionary<string, string>();

		public override System.Collections.Generic.List<string> Administraties
		{
			get
			{
				return administraties.Values.OrderBy(naam => naam).ToList();
			}
		}

		public override string FinancieelPakket
		{
			get
			{
				return @"Sage 50Cloud";
			}		
		}

		public override string PakketID
		{
			get
			{
				return @"Sage50Cloud_db";
			}
		}

        public override void VoorbereidenInlezen(int maandstart, int jaarstart, int maandtm, int jaartm)
        {
            string datum = "";
            try
            {

                string sqlString = "";
                // Both lists are replaced on each call, so results from an earlier call are
                // discarded.
                Rekeningen = new List<Rekening>();
                Saldi = new List<Saldo>();
                using (OdbcConnection conn = new OdbcConnection(ConnectionString))
                {
                    conn.ConnectionTimeout = SettingsDBKoppeling.ODBCConnectionTimeout;
                    conn.Open();


                    sqlString = "SELECT account_ref, name, account_type FROM nominal_ledger";

                    OdbcCommand odbccommand = new OdbcCommand(sqlString, conn);
                    OdbcDataReader sqlreader;
                    using (odbccommand)
                    {
                        odbccommand.CommandTimeout = SettingsDBKoppeling.ODBCConnectionTimeout;
                        sqlreader = odbccommand.ExecuteReader();

                        while (sqlreader.Read())
                        {
                            string grootboeknr = sqlreader[0].ToString();
                            string namegrootboek = sqlreader[1].ToString();
                            // account_type must be integer text; int.Parse throws otherwise, and
                            // the catch below logs and rethrows it.
                            int rekeningtype = int.Parse(sqlreader[2].ToString());

                            Rekeningen.Add(new Rekening { Code = grootboeknr, Omschrijving = namegrootboek, Type = rekeningtype });
                        }
                    }


                    // With jaartm 2023 this selects every journal line dated up to '2023-12-31',
                    // from all earlier years as well.
                    sqlString = string.Format("SELECT date, account_ref, amount FROM audit_journal WHERE date <= '{0}'", string.Format("{0}-12-31", jaartm));

                    odbccommand = new OdbcCommand(sqlString, conn);
                    using (odbccommand)
                    {
                        odbccommand.CommandTimeout = SettingsDBKoppeling.ODBCConnectionTimeout;
                        sqlreader = odbccommand.ExecuteReader();

                        while (sqlreader.Read())
                        {
                            datum = sqlreader[0].ToString();
                            Saldo s = new Saldo()
                            {
                                Datum = sqlreader[0] is DateTime ? (DateTime)sqlreader[0] : DateTime.ParseExact(sqlreader[0].ToString(), "d-M-yyyy H:m:s", CultureInfo.InvariantCulture),
                                Code = sqlreader[1].ToString(),
                                Bedrag = decimal.Parse(sqlreader[2].ToString())
                            };
                            Saldi.Add(s);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception is logged and then rethrown with its stack trace, so the caller
                // still sees the failure.
                Logger.Write(ex);
                throw;
            }
        }

		/// <summary>
		/// Both are null until VoorbereidenInlezen runs, so Inlezen depends on it being called
		/// first.
		/// </summary>
		List<Rekening> Rekeningen = null;
		List<Saldo> Saldi = null;

		public override System.Data.DataTable Inlezen(int periode, int jaar)
		{
			DataTable dt = new DataTable();
			dt.Columns.AddRange(new DataColumn[]{
                new DataColumn("GrootboekNr", typeof(string)),
                new DataColumn("Omschrijving", typeof(string)),
                new DataColumn("Debet", typeof(string)),
                new DataColumn("Credit", typeof(string))
            });

			// Lines are joined to accounts by code, so lines without a matching account are
			// dropped. Accounts with Type up to 2 also keep every line from earlier years, while
			// all accounts keep months 1 to periode of jaar. With jaar 2024 and periode 3, a type
			// 1 account sums a 2022 line and a February 2024 line, but a type 5 account sums only
			// January to March 2024.
			var data = Saldi.Join(Rekeningen, x => x.Code, y => y.Code,(x,y) => new {x,y}).Where(a => (a.y.Type <= 2 && a.x.Datum.Year < jaar) || (a.x.Datum.Year == jaar && a.x.Datum.Month <= periode)).GroupBy(a => new {Code = a.x.Code, Omschrijving = a.y.Omschrijving}, a => a.x);
			var data2 = data.Select(g => new {Code = g.Key.Code, Omschrijving = g.Key.Omschrijving, Saldo = g.Sum(x => x.Bedrag)});
			foreach(var row in data2)
			{
				string code = row.Code;
				string omschrijving = row.Omschrijving;

				// A positive balance becomes the debit and a negative one the credit, as its
				// absolute value; -12.345 rounds to -12.34 (to even), giving debit "0" and credit
				// "12.34". A balance that rounds to zero adds no row.
				decimal saldo = Math.Round(row.Saldo, 2);
				string debet = (saldo > 0 ? saldo.ToString() : "0");
				string credit = (saldo > 0 ? "0" : Math.Abs(saldo).ToString());

				if(saldo != 0)
				{
					dt.Rows.Add(new object[] { code, omschrijving, debet, credit });
				}
			}


			return dt;
		}

		/// <summary>
		/// Only the first company row is read, and it is stored under an empty key. On an error the
		/// message is shown and the list stays empty, because it was cleared first.
		/// </summary>
		private void GetAdministraties()
		{
            administraties.Clear();
            try
            {
                using (OdbcConnection conn = new OdbcConnection(ConnectionString))
                {
                    conn.ConnectionTimeout = SettingsDBKoppeling.ODBCConnectionTimeout;
                    conn.Open();
                    string sqlString = "SELECT name FROM company";
                    using (OdbcCommand odbccommand = new OdbcCommand(sqlString, conn))
                    {
                        odbccommand.CommandTimeout = SettingsDBKoppeling.ODBCConnectionTimeout;

                        OdbcDataReader sqlreader = odbccommand.ExecuteReader();

                        if (sqlreader.Read())
                            administraties.Add("", sqlreader[0].ToString());
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
		}

		public override string Validate()
		{
			string ret = null;
			// Returns the message key "GeenServer" when no DSN is set, and null otherwise; callers
			// treat null or empty as valid.
			if (string.IsNullOrEmpty(ret) && string.IsNullOrEmpty(formulier.Sage50CloudDSN))
			{
				ret = "GeenServer";
			}
			return ret;
		}

		/// <summary>
		/// Type is compared with 2 in Inlezen to decide which accounts carry earlier years into the
		/// balance.
		/// </summary>
		private class Rekening
		{
			public string Code { get; set; }
			public string Omschrijving { get; set; }
			public int Type { get; set; }
		}

		private class Saldo
		{
			public DateTime Datum { get; set; }
			public string Code { get; set; }
			public decimal Bedrag { get; set; }
		}
	}
}
