/*
 * Reads a general-ledger trial balance from a JD Edwards database over ODBC. A settings form holds
 * the DSN, user and password, and ConnectionString reads them straight from the form, so the form
 * must exist before Validate, GetAdministraties or Inlezen runs. A settings change first validates
 * by opening a connection, then lists companies from f0010 under keys "DSN/company". Inlezen finds
 * the key for the selected display text, reads a boundary account, sums balances per object
 * account and subsidiary, and numbers subsidiaries through conversion items stored per client.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Odbc;
using System.Linq;
using System.Windows.Forms;
using ValbeVel;
using ObriZa.Forms;
using BelvaRix;
using SettingsDBKoppeling = ObriZa.SettingsDBKoppeling;
using Taalmodule = ValbeVel.Taalmodule;

namespace ObriZa
{
	public class Valdarix_JDEdwards : PakketKoppelingBase
	{
		private FrmJDEdwards formulier;
		public override Form Formulier
		{
			get
			{
				if (formulier == null)
				{
					formulier = new FrmJDEdwards();
					formulier.Disposed += formulier_Disposed;
					formulier.OnSettingsChanged += formulier_OnSettingsChanged;

					// Recovers the DSN from a saved display text "name (DSN/company)" as the text
					// between the last '(' and the last '/'. For example, "Name (DSN1/00100)"
					// gives "DSN1".
					if (!string.IsNullOrEmpty(Administratie))
					{
						var start = Administratie.LastIndexOf('(');
						var end = Administratie.LastIndexOf('/');
						if (start != 0 && end > start)
							formulier.JDEdwardsDSN = Administratie.Substring(start + 1, end - start - 1);
					}
				}

				return formulier;
			}
		}

		void formulier_OnSettingsChanged(object sender, EventArgs e)
		{
			// Validate returns a message key, which is shown localized; companies are reloaded
			// only when there is no key.
			var foutmelding = Validate();
			if (!string.IsNullOrEmpty(foutmelding))
			{
				MessageBox.Show(Taalmodule.GetInstance().Melding(PakketID, foutmelding), string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error);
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

		/// <summary>
		/// Key is "DSN/company"; value is the display text "name (DSN/company)".
		/// </summary>
		private readonly Dictionary<string, string> administraties = new Dictionary<string, string>();

		private string ConnectionString
		{
			get
			{
				return "DSN=" + formulier.JDEdwardsDSN + ";UID=" + formulier.JDEdwardsGebruikersnaam + ";PWD=" + formulier.JDEdwardsWachtwoord + ";";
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
		private string administratie;

		public override bool? RequieresLogin { get { return true; } }

		public override List<string> Administraties
		{
			get
			{
				return administraties.Values.OrderBy(naam => naam).ToList();
			}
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
			get
			{
				return SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.KMNGKJDED);
			}
		}

		public override DataTable Inlezen(int periode, int jaar)
		{
			var result = new DataTable();
			result.Columns.AddRange(new[] { new DataColumn("GrootboekNr", typeof(string)), new DataColumn("Omschrijving", typeof(string)), new DataColumn("Debet", typeof(string)), new DataColumn("Credit", typeof(string)) });

			const string pakketType = "JDEdwards_Subgroepen";
			var conversieItems = SettingsDBKoppeling.Opvragen_Conversieitems(KlantRelatie, pakketType);

			// First throws when the selected display text is not among the loaded companies.
			var dsnUDC = administraties.First(a => a.Value.Equals(Administratie)).Key;
			var dsnUDCSplit = dsnUDC.Split('/');
			var aantalPos = string.Empty;
			// The company code is the part after '/'; it stays empty unless the key splits into
			// exactly two parts.
			if (dsnUDCSplit.Count() == 2)
				aantalPos = dsnUDCSplit[1];

			// For jaar 2024 this gives 20 and 24, which filter gbctry and gbfy.
			int bedrijf = Int32.Parse(jaar.ToString().Substring(0, 2));
			int fiscalyear = jaar % 100;
			// Company '00000' holds the default, so the company's own value is read first when
			// both rows exist.
			string query = "SELECT kgobj FROM f0012 WHERE kgitem = 'GLG6' AND (kgco = '00000' OR kgco = ?) ORDER BY kgco DESC";
			// If no row is found it stays empty, and since no non-empty account sorts before "",
			// no opening balance is then added below.
			string startAccount = "";
			using (var verbinding = new OdbcConnection(ConnectionString))
			{
				verbinding.Open();
				var cmd = new OdbcCommand(query, verbinding);
				cmd.Parameters.AddWithValue("@kgco", aantalPos);
				OdbcDataReader odbcReader = cmd.ExecuteReader();

				if (odbcReader.Read())
					startAccount = odbcReader[0].ToString().Trim();
			}

			query = "SELECT t2.gmobj, t1.gbsub, t2.gmdl01, SUM(t1.gbapyc), SUM(";
			// Sums the period columns up to periode; periode 3 gives "SUM( + t1.gban01 + t1.gban02
			// + t1.gban03)", where the leading plus is a unary sign.
			for (int i = 1; i <= periode; i++)
			{
				query += " + t1.gban" + i.ToString("00");
			}
			query += ") FROM f0902 t1 JOIN f0901 t2 ON t2.gmaid = t1.gbaid JOIN f0025 t3 ON t3.lhlt = t1.gblt WHERE t1.gbco = ? AND t1.gbctry = {0} AND t1.gbfy = {1} AND t3.lhglga = '1' GROUP BY t2.gmobj, t1.gbsub, t2.gmdl01 ORDER BY t2.gmobj, t1.gbsub";
			query = string.Format(query, bedrijf, fiscalyear);

			using (var verbinding = new OdbcConnection(ConnectionString))
			{
				verbinding.Open();
				var cmd = new OdbcCommand(query, verbinding);
				cmd.Parameters.AddWithValue("@gbco", aantalPos);
				OdbcDataReader odbcReader = cmd.ExecuteReader();

				while (odbcReader.Read())
				{
					var grootboekNr = odbcReader[0].ToString().Trim();
					var subgroep = odbcReader[1].ToString().Trim();
					var omschrijving = odbcReader[2].ToString().Trim();

					if (!string.IsNullOrEmpty(subgroep))
					{
						// Subsidiaries map to stable numbers, and a new code gets count+1. For
						// example, account "1000" with item Nr 3 becomes "10000003".
						var conversieItem = conversieItems.FirstOrDefault(x => x.Code == subgroep);
						if (conversieItem == null)
						{
							conversieItem = new ConversieItem { Nr = conversieItems.Count() + 1, Code = subgroep };
							conversieItems.Add(conversieItem);
						}

						grootboekNr = grootboekNr + conversieItem.Nr.ToString("0000");
						omschrijving = subgroep + " - " + omschrijving;
					}

					Decimal begAmount = 0;
					var odbcBegAmount = odbcReader[3].ToString().Trim();
					// Stored values are divided by 100, so 12345 becomes 123.45. An unparsable
					// value leaves the amount 0.
					if (Decimal.TryParse(odbcBegAmount, out begAmount))
						begAmount = Math.Round(begAmount / 100, 2);

					Decimal periodAmount = 0;
					var odbcPeriodAmount = odbcReader[4].ToString().Trim();
					if (Decimal.TryParse(odbcPeriodAmount, out periodAmount))
						periodAmount = Math.Round(periodAmount / 100, 2);

					var amount = periodAmount;
					// Accounts that sort before startAccount add the opening balance to the period
					// movements; the others report period movements only.
					if (String.Compare(grootboekNr, startAccount) < 0)
						amount += begAmount;

					var debet = amount > 0 ? amount.ToString() : "0";
					var credit = amount > 0 ? "0" : Math.Abs(amount).ToString();

					// Accounts netting to zero produce no row.
					if (amount != 0)
					{
						result.Rows.Add(grootboekNr, omschrijving, debet, credit);
					}
				}
			}

			// Saved after reading so that newly numbered subsidiaries keep their numbers next
			// time. This step is skipped if reading throws.
			SettingsDBKoppeling.Opslaan_Conversieitems(KlantRelatie, conversieItems, pakketType);

			return result;
		}

		public override String Validate()
		{
			string foutmelding = null;

			// Checks for a DSN first, then proves the settings by opening and closing a
			// connection.
			if (string.IsNullOrEmpty(foutmelding) && string.IsNullOrEmpty(formulier.JDEdwardsDSN))
			{
				foutmelding = "GeenJDEdwardsServer";
			}

			if (string.IsNullOrEmpty(foutmelding))
			{
				try
				{
					using (var verbinding = new OdbcConnection(ConnectionString))
					{
						verbinding.Open();
						verbinding.Close();
					}
				}
				catch
				{
					foutmelding = "GeenJDEdwardsVerbinding";
				}
			}

			return foutmelding;
		}

		private void GetAdministraties()
		{
			administraties.Clear();

			// Any failure is swallowed, leaving only the companies read before it.
			try
			{
				using (var verbinding = new OdbcConnection(ConnectionString))
				{
					verbinding.Open();
					var cmd = new OdbcCommand("SELECT ccco, ccname FROM f0010", verbinding);
					OdbcDataReader odbcReader = cmd.ExecuteReader();

					while (odbcReader.Read())
					{
						var aantalPos = odbcReader[0].ToString().Trim();
						var bedrijfsNaam = odbcReader[1].ToString().Trim();
						var administratieNr = string.Format("{0}/{1}", formulier.JDEdwardsDSN, aantalPos);

						administraties.Add(administratieNr, string.Format("{0} ({1})", bedrijfsNaam, administratieNr));
					}
				}
			}
			catch
			{
			}
		}
	}
}
