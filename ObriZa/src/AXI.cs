/*
 * Connects the application to AXI company databases over ODBC and reads cumulative ledger balances
 * into a four-column trial balance. Each company has a key of the form "DSN/company" and is shown
 * to the user as "name (DSN/company)". Formulier parses the DSN back out of that display text, and
 * Inlezen parses the company code out of the key. When the settings form reports a change,
 * Validate tries to open a connection, and on success GetAdministraties reloads the company list.
 * Database access reads DSN and credentials from the open form.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Odbc;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using ValbeVel;
using ObriZa.Forms;
using BelvaRix;

namespace ObriZa
{
	public class AXI : PakketKoppelingBase
	{
		private FrmAXI formulier;
		public override Form Formulier
		{
			get
			{
				if (formulier == null)
				{
					formulier = new FrmAXI();
					formulier.Disposed += new EventHandler(formulier_Disposed);
					formulier.OnSettingsChanged += formulier_OnSettingsChanged;
					if (!string.IsNullOrEmpty(Administratie))
					{
						// Takes the text between the last '(' and the last '/', so "Shop
						// (AXIPROD/10)" preloads the DSN field with "AXIPROD".
						var startPos = Administratie.LastIndexOf('(');
						var eindPos = Administratie.LastIndexOf('/');
						if (startPos != 0 && eindPos > startPos)
						    formulier.AXIDSN = Administratie.Substring(startPos + 1, eindPos - startPos - 1);
					}
				}
				return formulier;
			}
		}

		void formulier_OnSettingsChanged(object sender, EventArgs e)
		{
			var fouten = Validate();
			if (!string.IsNullOrEmpty(fouten))
			{
				MessageBox.Show(Taalmodule.GetInstance().Melding(PakketID, fouten), string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
			else
			{
                GetAdministraties();
				AdministratiesChanged();
			}
		}

		void formulier_Disposed(object sender, EventArgs e)
		{
			// Clearing the field on dispose makes the next Formulier access build a fresh form.
			formulier = null;
		}
		private string ConnectionString
		{
			get
			{
                return "DSN=" + formulier.AXIDSN +
                    ";UID=" + formulier.Gebruikersnaam +
                    ";PWD=" + formulier.Wachtwoord + ";";
			}
		}

		private string administratie;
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
        public override bool Beschikbaar
        {
            get
            {
                // Available when the licence list holds the AXI database licence or the licence
                // for all packages.
                return SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.DBAXI || t == SettingsDBKoppeling.LicentieType.DBALLES);
            }
        }
        public override bool? RequieresLogin
        {
            get { return null; }
        }

        private Dictionary<string, string> administraties = new Dictionary<string, string>();
        public override List<string> Administraties
		{
			get
			{
			    // Sorted alphabetically by display text.
			    return administraties.Values.OrderBy(naam => naam).ToList();
			}
		}

		public override string FinancieelPakket
		{
			get { return "AXI"; }
		}

		public override string PakketID
		{
			get { return "AXI_db"; }
		}
        
		public override DataTable Inlezen(int periode, int jaar)
		{
			DataTable data = new DataTable();
			data.Columns.AddRange(new[]{
                                           new DataColumn("GrootboekNr",typeof(string)),
                                           new DataColumn("Omschrijving",typeof(string)),
                                           new DataColumn("Debet",typeof(string)),
                                           new DataColumn("Credit",typeof(string))
			});
		    // First throws when the chosen name is not in the list, so GetAdministraties must have
		    // filled it. The key "AXIPROD/10" yields company code "10". A key without exactly one
		    // '/' leaves the code empty.
		    string prefix = administraties.Where(a => a.Value.Equals(Administratie)).First().Key;
		    string[] split = prefix.Split(new []{'/'});
            string bedrijf = "";
            if(split.Count() == 2) bedrijf = split[1];

		    // When periode equals the count in KlantRelatie.AantalPeriodes, the filter is widened
		    // to period 13. The period is padded to two digits because boekperiode is compared as
		    // text: "03" <= "12" orders like the numbers, while "3" would sort after "12".
		    var periodeTotKlant = periode;
            if (periode == KlantRelatie.AantalPeriodes.Key) periodeTotKlant = 13;

			// Haal alle saldi per rekening op van de gevraagde periode
			string query = string.Format("SELECT t1.grootboek, t2.grootboek_naam, SUM(t1.bedrag_bm) FROM grootboek_transacties_tot t1 JOIN grootboek_gegevens t2 ON t2.bedrijf = t1.bedrijf AND t1.grootboek = t2.grootboek JOIN boekjaar_gegevens t3 ON t3.bedrijf = t1.bedrijf AND t1.boekjaar = t3.boekjaar WHERE t1.bedrijf = ? AND EXTRACT(YEAR FROM t3.boekjaar_begin_datum) = {0} AND t1.boekperiode <= '{1}' GROUP BY t1.grootboek, t2.grootboek_naam ORDER BY t1.grootboek", jaar, periodeTotKlant.ToString("00"));
			
            using (var con = new OdbcConnection(ConnectionString))
            {
                // Connection and command timeouts come from the shared settings, so slow servers
                // are governed in one place.
                con.ConnectionTimeout = SettingsDBKoppeling.ODBCConnectionTimeout;
                con.Open();
                var cmd = new OdbcCommand(query, con);
                cmd.CommandTimeout = SettingsDBKoppeling.ODBCCommandTimeout;
                // Bound by position to the single ? that filters t1.bedrijf.
                cmd.Parameters.AddWithValue("bedrijf", bedrijf);
                var reader = cmd.ExecuteReader();
				while (reader.Read())
				{
				    string grootboek = reader[0].ToString().Trim();
                    string grootboekNaam = reader[1].ToString().Trim(); 
                    decimal saldo = new decimal(0);
                    string saldoString = reader[2].ToString().Trim();
                    // An empty or unparsable sum leaves saldo at 0, so the row is skipped below.
                    decimal.TryParse(saldoString, out saldo);
                    // Rounded to cents with the default rounding: 12.345 becomes 12.34.
                    saldo = Math.Round(saldo, 2);
                    string debet = saldo > 0 ? saldo.ToString() : "0";
                    string credit = saldo > 0 ? "0" : Math.Abs(saldo).ToString();

                    // Accounts whose rounded balance is zero are left out. A positive balance goes
                    // to debit, and a negative one goes to credit as its absolute value.
                    if(saldo != new decimal(0))
                    {
					    data.Rows.Add(new[]
                                          {
                                              grootboek,
                                              grootboekNaam,
                                              debet,
                                              credit
                                          });
                    }
				}
			}
			return data;
		}

		public override string Validate()
		{
			string error = null;
			// An empty DSN is reported before any connection is tried.
			if (string.IsNullOrEmpty(error) && string.IsNullOrEmpty(formulier.AXIDSN))
			{
				error = "GeenAXIServer";
			}

			if (string.IsNullOrEmpty(error))
			{
				try
				{
					using (var con = new OdbcConnection(ConnectionString))
					{
						// Only opening the connection is tested; no query is run. A failure is
						// logged and returns GeenAXIVerbinding.
						con.Open();
						con.Close();
					}
				}
				catch (Exception ex)
				{
                    Logger.Write(ex);
					error = "GeenAXIVerbinding";
				}
			}
			return error;
		}

		private void GetAdministraties()
		{
            // Cleared first, so a failed read does not keep companies from an earlier DSN.
            administraties.Clear();
            // Any failure, including a repeated key, is swallowed without logging and leaves only
            // the companies added so far.
            try
            {
                using (var con = new OdbcConnection(ConnectionString))
                {
                    con.ConnectionTimeout = SettingsDBKoppeling.ODBCConnectionTimeout;
                    con.Open();
                    var cmd = new OdbcCommand("SELECT bedrijf, bedrijf_naam FROM bedrijf_gegevens", con);
                    cmd.CommandTimeout = SettingsDBKoppeling.ODBCCommandTimeout;
                    var res = cmd.ExecuteReader();
                    while (res.Read())
                    {
                        var key = res[0].ToString().Trim();
                        var value = res[1].ToString().Trim();
                        // The form's DSN "AXIPROD" and company "10" give key "AXIPROD/10" and
                        // value "Shop (AXIPROD/10)". Formulier and Inlezen both parse this format.
                        var keyString = string.Format("{0}/{1}", formulier.AXIDSN, key);
                        administraties.Add(keyString, string.Format("{0} ({1})", value, keyString));
                    }
                }
            }
		    catch
		    {
		    }
		}

	}

}
