/*
 * Reads per-account balances from a Proteus accounting database over ODBC and lists its divisions
 * for selection. The connection uses the DSN chosen on the settings form plus the stored
 * credentials. When the form reports changed settings, GetAdministraties reloads the division map
 * and listeners are notified. Inlezen then sums booking history for the selected division and year
 * up to the requested period into a Debet/Credit table.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Odbc;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using BelvaRix;
using ObriZa.Forms;
using static ObriZa.SettingsDBKoppeling;

namespace ObriZa
{
    public class Proteus : PakketKoppelingBase
	{
		/// <summary>
		/// Maps the division number used in queries to its display text.
		/// </summary>
		private Dictionary<string, string> administraties = new Dictionary<string, string>();
		private FrmProteus formulier;

		public Proteus()
		{
		}

		#region Properties
		/// <summary>
		/// Looks up the division number whose display text equals the selected Administratie; null
		/// when none matches.
		/// </summary>
		protected string AdministratieID
		{
			get
			{
				return administraties.Where(admin => admin.Value.Equals(Administratie)).Select(admin => admin.Key).FirstOrDefault();
			}
		}
		protected string ConnectionString
		{
			get
			{
				OdbcConnectionStringBuilder builder = new OdbcConnectionStringBuilder();
				// Going through Formulier creates the form when it does not exist yet, so the DSN
				// always comes from a form instance.
				builder.Dsn = ((FrmProteus)Formulier).DSN;
				builder.Add("UID", Username);
				builder.Add("PWD", Password);
				return builder.ConnectionString;
			}
		}
		public override Boolean Beschikbaar
		{
			get
			{
				return SettingsDBKoppeling.Licentie.Any(t => t == LicentieType.DBPROTEUS  || t == LicentieType.DBALLES);
			}
		}
		public override Form Formulier
		{
			get
			{
				if (formulier == null)
				{
					formulier = new FrmProteus();
					formulier.Disposed += formulier_Disposed;
					formulier.OnSettingsChanged += formulier_OnSettingsChanged;
					formulier.Gebruikersnaam = Username;
					formulier.Wachtwoord = Password;
				}
				return formulier;
			}
		}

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

		public override bool? RequieresLogin
		{
			get
			{
				return true;
			}
		}

		// Lijst met de administraties die wordt opgebouwd aan de hand van terugkomende info van de connection-string naar de Proteus database
		public override List<string> Administraties
		{
			get
			{
				return administraties.Select(admin => admin.Value).ToList();
			}
		}

		// Selecteert het boekhoudpakket dat met deze plug-in wordt aangesproken
		public override string FinancieelPakket
		{
			get
			{
				return "Proteus";
			}
		}

		public override string PakketID
		{
			get
			{
				return "Proteus_odbc";
			}
		}
		#endregion

		/// <summary>
		/// Importeert het saldo per grootboekrekening voor de opgegeven administratie op de opgegeven datum.  
		/// </summary>
		/// <param name="periode">De peilperiode voor het saldo</param>
		/// <param name="jaar">Het peiljaar voor het saldo</param>
		/// <returns>Een tabel met daarin per record het grootboek, de beschrijving, het debet- en creditsaldo.</returns>
		public override DataTable Inlezen(int periode, int jaar)
		{
			DataTable result = new DataTable();
			result.Columns.AddRange(new DataColumn[] { new DataColumn("GrootboekNr", typeof(string)),
			                                          new DataColumn("Omschrijving", typeof(string)), 
			                                          new DataColumn("Debet", typeof(string)), 
			                                          new DataColumn("Credit", typeof(string)) });
			string selectedAdmin = AdministratieID;
			int peilPeriode = periode;
			// When the requested period equals the customer's period count, the query runs up to
			// bookperiod 13, so bookings in period 13 are included as well.
			if(periode == KlantRelatie.AantalPeriodes.Key)
				peilPeriode = 13;
			
			// The ? is a positional ODBC parameter bound to the division below; year and period
			// are formatted into the text.
			string querySaldo = string.Format("SELECT t2.accountno, t2.name, SUM(t1.amount) " + 
			                                  "FROM bookhistory t1 " + 
			                                  "JOIN account t2 ON t2.objectid = t1.account " + 
			                                  "WHERE t1.division = ? " + 
			                                  "AND t1.bookyear = {0} " + 
			                                  "AND t1.bookperiod <= {1} " + 
			                                  "GROUP BY t2.accountno, t2.name", 
			                                  jaar, peilPeriode);
			OdbcConnection cnSaldo = new OdbcConnection(ConnectionString);
			try
			{
				cnSaldo.Open();
				OdbcCommand cmdSaldo = new OdbcCommand(querySaldo, cnSaldo);
				// A null division is sent as DBNull.
				cmdSaldo.Parameters.AddWithValue("division", (object)selectedAdmin ?? DBNull.Value);

		        OdbcDataReader rdSaldo = cmdSaldo.ExecuteReader();
		        while (rdSaldo.Read())
		        {
		            string grootboekNr = rdSaldo[0].ToString().Trim();
					string omschrijving = rdSaldo[1].ToString().Trim();
                    decimal bedrag = 0;
                    string bedragS = rdSaldo[2].ToString().Trim();
                    // An amount that fails to parse leaves bedrag at 0, giving a row with 0 on
                    // both sides.
                    decimal.TryParse(bedragS, out bedrag);
					bedrag = Math.Round(bedrag, 2);
					// Zero and negative sums go to Credit as an absolute value; -50.456 rounds to
					// 50.46 credit.
					string debetBedrag = bedrag > 0 ? bedrag.ToString() : "0";
		            string creditBedrag = bedrag > 0 ? "0" : Math.Abs(bedrag).ToString();
                    result.Rows.Add(new object[] { grootboekNr, omschrijving, debetBedrag, creditBedrag });
		        }
			}
			finally
			{
				// The connection is disposed even when the query throws; the exception still
				// propagates to the caller.
				cnSaldo.Dispose();
			}
		    return result;
		}

		public override string Validate()
		{
			// Returns a key naming the missing DSN, or null when one is set.
			if (string.IsNullOrEmpty(formulier.DSN))
			{
				return ("Proteus_ODBC_Requiered");
			}

			return null;
		}

		#region Help methods
		/// <summary>
		/// Haalt de informatie over de administraties uit de Proteus database en zet deze in een dictionary
		/// </summary>
		private void GetAdministraties()
		{
			// Any failure is logged and leaves whatever entries were added before it.
			try
			{
				administraties.Clear();
				if (String.IsNullOrEmpty(ConnectionString))
				{
					return;
				}
				string query = "SELECT divisionno, divisionname FROM admindivision";
				OdbcConnection cn = new OdbcConnection(ConnectionString);
				try
				{
					cn.Open();
					OdbcCommand cmd = new OdbcCommand(query, cn);
					OdbcDataReader rd = cmd.ExecuteReader();
					while (rd.Read())
					{
						var divisieNr = rd[0].ToString();
						var divisieNaam = rd[1].ToString();
						// Display text is the name followed by the number in brackets, e.g. "Sales
						// (2)".
						var omschrijving = string.Format("{0} ({1})", divisieNaam, divisieNr);
						administraties.Add(divisieNr, omschrijving);
					}
				}
				finally
				{
					cn.Dispose();
				}
				// With no divisions found, organization names linked to administrations are used
				// instead.
				if (administraties.Count == 0)
				{
					query = "SELECT t2.name FROM administration t1 JOIN organization t2 on t2.objectid = t1.organization";
					cn = new OdbcConnection(ConnectionString);
					try
					{
						cn.Open();
						OdbcCommand cmd = new OdbcCommand(query, cn);
						OdbcDataReader rd = cmd.ExecuteReader();
						while (rd.Read())
						{
							var divisieNaam = rd[0].ToString();
							var omschrijving = string.Format("{0}", divisieNaam);
							// These entries all get key "0", which is what AdministratieID then
							// passes as the division.
							administraties.Add("0", omschrijving);
						}
					}
					finally
					{
						cn.Dispose();
					}
				}
			}
			catch (Exception ex)
			{
				Logger.Write(ex);
			}
		}
		#endregion
	}
}
