/*
 * Reads general-ledger balances for one period from a Microsoft Dynamics NAV SQL Server database
 * and returns them as a table of account number, description, debit and credit. The settings form
 * is created lazily. Its settings and database events refill the administrations dictionary from
 * the server's Company tables and raise AdministratiesChanged. Inlezen first derives the
 * fiscal-year start and the period end from the company's Accounting Period table, lets the
 * client's own period list override them, and then sums G/L entries up to that end date. Server
 * and Database are read from the form, so Formulier must have been created before any connection
 * string is built.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;

using ValbeVel;
using ObriZa.Forms;
using ObriZa.Microsoft_Dynamics_Nav;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using BelvaRix;

namespace ObriZa
{
  public class Melbelor_MS_Dyn_Nav : SQLServerPakketkoppeling
  {
    private FrmMS_Dyn_Nav formulier;
    /// <summary>
    /// Maps each company found, keyed by its database and company data, to the display text shown
    /// in the administration list; Administratie holds one of these display texts.
    /// </summary>
    private Dictionary<MS_Dyn_Nav_Administatie, string> administraties = new Dictionary<MS_Dyn_Nav_Administatie, string>();

    /// <summary>
    /// Finds the entry whose display text equals the selected Administratie and whose database is
    /// the one chosen on the form; yields null when no such pair exists, for example before
    /// GetAdministraties has run.
    /// </summary>
    private MS_Dyn_Nav_Administatie AdministratieID
    {
      get
      {
        return administraties
                      .Where(admin => admin.Value.Equals(Administratie) && admin.Key.Database.Equals(Database))
                      .Select(admin => admin.Key)
                      .FirstOrDefault();
      }
    }

    #region PakketKoppelingBase

    /// <summary>
    /// Created on first access. The handlers wired here keep the credentials and the administration
    /// list in step with the form, and the Disposed handler lets the next access build a fresh
    /// form.
    /// </summary>
    public override Form Formulier
    {
      get
      {
        if (formulier == null)
        {
          formulier = new FrmMS_Dyn_Nav();
          formulier.Disposed += new EventHandler(formulier_Disposed);
          formulier.OnSettingsChanged += new EventHandler(formulier_OnSettingsChanged);
          formulier.OnDatabaseChanged += new EventHandler(formulier_OnDatabaseChanged);
          formulier.Gebruikersnaam = Username;
          formulier.Wachtwoord = Password;
        }
        return formulier;
      }
    }

    void formulier_OnDatabaseChanged(object sender, EventArgs e)
    {
      // Only the database choice changed, so the cached list is not reloaded; Administraties
      // re-filters it by the new database.
      AdministratiesChanged();
    }

    void formulier_OnSettingsChanged(object sender, EventArgs e)
    {
      // Credentials are copied back before reloading because the connection strings built during
      // the reload read them.
      Username = formulier.Gebruikersnaam;
      Password = formulier.Wachtwoord;
      GetAdministraties();
      AdministratiesChanged();
    }

    void formulier_Disposed(object sender, EventArgs e)
    {
      formulier = null;
    }

    #endregion

    #region SQLServerPakketkoppeling

    /// <summary>
    /// Fails before any connection attempt when no administration or server is chosen; Inlezen
    /// relies on this, since its company table prefix comes from AdministratieID.
    /// </summary>
    private string ConnectionString
    {
      get
      {
        if (string.IsNullOrEmpty(Administratie))
        {
          throw new Exception("Selecteer eerst een administratie");
        }

        if (string.IsNullOrEmpty(Server))
        {
          throw new Exception("Er is geen Sql-server opgegeven");
        }

        return GetConnectionString(Server, Database, Username, Password);
      }
    }

    private string Server
    {
      get { return formulier.SQLServer; }
    }

    private string Database
    {
      get { return formulier.Database; }
    }

    #endregion

    #region PakketKoppelingBase

    public override bool Beschikbaar
    {
      get { return SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.NOLDUSNAV); }
    }

    public override bool? RequieresLogin
    {
      get { return null; }
    }

    public override List<string> Administraties
    {
      get
      {
        // Restricts the cached companies to the database selected on the form and sorts their
        // display texts alphabetically.
        var tempadmin = administraties
                                  .Where(admin => admin.Key.Database.Equals(Database))
                                  .Select(admin => admin.Value);
        return tempadmin.OrderBy(naam => naam).ToList();
      }
    }

    #endregion

    public override string FinancieelPakket
    {
      get { return "Microsoft Navision Melbelor"; }
    }

    public override string PakketID
    {
      get { return "MS_Dyn_Nav_Melbelor"; }
    }

    /// <summary>
    /// Returns one row per G/L account with the balance through the end of period periode of year
    /// jaar, placed in Debet or Credit by its sign.
    /// </summary>
    public override DataTable Inlezen(int periode, int jaar)
    {
      DataTable boekhouding = new DataTable();
      boekhouding.Columns.AddRange(new DataColumn[]
                                       {
                                         new DataColumn("GrootboekNr", typeof (string)),
                                         new DataColumn("Omschrijving", typeof (string)),
                                         new DataColumn("Debet", typeof (string)),
                                         new DataColumn("Credit", typeof (string))
                                       });
      // Fetches the accounting periods from the year before jaar through the year after it, in
      // date order, with their New Fiscal Year flag.
      string select = string.Format("SELECT [Starting Date]" +
                                    "        ,[New Fiscal Year] FROM   [{0}$Accounting Period] WHERE Year([Starting Date]) >= {1} AND Year([Starting Date]) <= {2} ORDER BY [Starting Date] ",
                                    AdministratieID.BedrijfsnaamDB, jaar - 1, jaar + 1);

      // vanaf ends up as the first day after the wanted period (the balance query subtracts one
      // day from it), and totem as the start of fiscal year jaar.
      DateTime? vanaf = null, totem = null;

      int foundperiod = 0;
      bool newyear = false;
      var laatstedatum = DateTime.MinValue;


			try
			{
				var conn = new SqlConnection(ConnectionString);
				using (conn)
				{
					conn.Open();

					var cmd = new SqlCommand(select, conn) { CommandTimeout = SQLTimeout };
					var reader = cmd.ExecuteReader();
					while (reader.Read())
					{
						var date = Convert.ToDateTime(reader[0]);
						laatstedatum = date;
						// newyear still holds the previous row's flag here, so counting starts at
						// the row after the fiscal-year start of jaar and continues through later
						// rows. Example with monthly periods and jaar 2023: the 1 January 2023 row
						// sets totem, February gives foundperiod 1, so periode 1 yields vanaf 1
						// February and an end date of 31 January.
						if (foundperiod > 0 || (newyear && date.Year == jaar))
						{
							foundperiod++;
						}
						if (foundperiod == periode)
						{
							vanaf = date;
						}
						newyear = Convert.ToBoolean(reader[1]);
						// Only flags met before counting starts set totem, so the start of jaar
						// replaces the one for jaar - 1, and later year starts are ignored.
						if (newyear && foundperiod == 0)
						{
							totem = date;
						}
					}
					conn.Close();
				}
				if (!vanaf.HasValue)
				{
					// The table ends right after the wanted period's start, which is then
					// laatstedatum, so the next start is extrapolated from the period length.
					// Example: monthly periods, periode 12 of 2023, last row 1 December 2023 gives
					// vanaf 1 January 2024.
					if (foundperiod > 0 && foundperiod == periode - 1)
					{
						switch (KlantRelatie.AantalPeriodes.Key)
						{
							case (int)PeriodeTypes.KWARTAAL:
								vanaf = laatstedatum.AddMonths(3);
								break;
							case (int)PeriodeTypes.MAND:
								vanaf = laatstedatum.AddMonths(1);
								break;
							case (int)PeriodeTypes.PER_4WEKEN:
								vanaf = laatstedatum.AddDays(28);
								break;
							default:
								vanaf = DateTime.MinValue;
								break;
						}
					}
					else
					{
						throw new DBException(new Exception(string.Format("Periode niet gevonden in periodetabel. Periode: {0} Jaar: {1}", periode, jaar)), "Bepalen_Periode");
					}

					// totem is only checked when vanaf was not found in the table.
					if (!totem.HasValue)
					{
						throw new DBException(new Exception(string.Format("Kan begin van het boekjaar niet bepalen. Jaar: {0}", jaar)), "Bepalen_Start_Boekjaar");
					}
				}
			}
			catch (Exception ex)
			{
				// Every failure, including the DBExceptions thrown above, is rewrapped under
				// Bepalen_Periode.
				throw new DBException(ex, "Bepalen_Periode");
			}


			// When the client's own period list has this period, its dates replace the ones
			// derived from Navision: totem becomes the start of period 1 and vanaf the day after
			// the period's end date.
			var periodes = DataUtilities.Opvragen_Periodes(KlantRelatie);
      var periode1 = periodes.FirstOrDefault(x => x.Jaar == jaar && x.Periode == periode);
      if (periode1 != null)
      {
        // For the last period number, the last listed period of that year supplies the end date,
        // so any later entries for the year extend it.
        if (periode == KlantRelatie.AantalPeriodes.Key)
        {
          periode1 = periodes.Where(x => x.Jaar == jaar).Last();
        }
        var periode0 = periodes.FirstOrDefault(x => x.Jaar == jaar && x.Periode == 1);
        if (periode0 != null)
        {
          totem = periode0.Vanaf;
          vanaf = periode1.TM.AddDays(1);
        }
      }

      // Accounts whose Income_Balance is 1 get no lower bound, because the entry date is compared
      // with itself, so they sum all history; other accounts sum only from totem. The upper bound
      // is the day before vanaf at 23:59:59.
      string selectSaldi =
        string.Format(
          "SELECT [{0}$G_L Account].[No_] AS [GrootboekNr]" +
          "        ,[{0}$G_L Account].[Name] AS [Omschrijving]" +
          "        ,SUM([{0}$G_L Entry].[Amount]) AS [Saldo] " +
          "FROM   [{0}$G_L Entry] " +
          "JOIN   [{0}$G_L Account] ON [{0}$G_L Entry].[G_L Account No_] = [{0}$G_L Account].[No_] " +
          "WHERE  [{0}$G_L Entry].[Posting Date] >= CASE [{0}$G_L Account].[Income_Balance] " +
          "WHEN 1 THEN [{0}$G_L Entry].[Posting Date] ELSE	CONVERT(Datetime, '{2:yyyy-MM-dd}', 121) END " +
          "       AND [{0}$G_L Entry].[Posting Date] < CONVERT(Datetime, '{1:yyyy-MM-dd} 23:59:59', 121) " +
          "GROUP BY [{0}$G_L Account].[No_], [{0}$G_L Account].[Name] " +
          "ORDER BY [{0}$G_L Account].[No_]",
          AdministratieID.BedrijfsnaamDB, vanaf.Value.AddDays(-1), totem.Value);


			var conn2 = new SqlConnection(ConnectionString);
			using (conn2)
			{
				conn2.Open();
				var cmdsaldi = new SqlCommand(selectSaldi, conn2) { CommandTimeout = SQLTimeout };
				var readersaldi = cmdsaldi.ExecuteReader();
				while (readersaldi.Read())
				{
					// Positive sums go to Debet, negative sums go to Credit as a positive number,
					// and zero gives 0 in both; for example -1234.567 becomes Debet 0 and Credit
					// 1234.57.
					var amount = DataConverter.ConvertTextToAmount(readersaldi.GetSqlDecimal(2).ToString());
					boekhouding.Rows.Add(readersaldi[0].ToString().Trim(),
															readersaldi[1].ToString().Trim(),
															amount > 0 ? Math.Round(amount, 2).ToString() : (0).ToString(),
															amount < 0 ? (Math.Round(amount, 2) * -1).ToString() : (0).ToString());
				}
			}
			return boekhouding;
    }

    /// <summary>
    /// Returns an error code key when no server is set, null otherwise.
    /// </summary>
    public override string Validate()
    {
      string foutCode = null;
      if (string.IsNullOrEmpty(Server))
      {
        foutCode = "GeenMSDynamicsNavServer";
      }
      return foutCode;
    }

    /// <summary>
    /// Reloads the administrations from the server. With no database chosen, every non-system
    /// database is probed for a Company table, and the ones that answer become the form's database
    /// list. With a database chosen, only its companies are read.
    /// </summary>
    private void GetAdministraties()
    {
      administraties.Clear();
      try
      {
        if (!string.IsNullOrEmpty(Server) && string.IsNullOrEmpty(Database))
        {
          using (var conn = new SqlConnection(GetConnectionString(Server, "master", Username, Password)))
          {
            conn.Open();
            var cmd = new SqlCommand("sp_databases", conn) { CommandTimeout = SQLTimeout };
            cmd.CommandType = CommandType.StoredProcedure;
            var reader = cmd.ExecuteReader();
            var databases = new List<string>();
            while (reader.Read())
            {
              var databasename = reader[0].ToString();
              // The four SQL Server system databases are skipped.
              if (!(databasename.Equals("master", StringComparison.InvariantCultureIgnoreCase) ||
                    databasename.Equals("model", StringComparison.InvariantCultureIgnoreCase) ||
                    databasename.Equals("msdb", StringComparison.InvariantCultureIgnoreCase) ||
                    databasename.Equals("tempdb", StringComparison.InvariantCultureIgnoreCase)
                ))
              {
                try
                {
                  string bedrijfsnaam = string.Empty;
                  string administratieNummer = string.Empty;
                  using (var connLanguage = new SqlConnection(GetConnectionString(Server, databasename, Username, Password)))
                  {
                    if (connLanguage.State == ConnectionState.Closed)
                    {
                      connLanguage.Open();
                    }
                    var commandLanguage = new SqlCommand("SELECT * FROM Company", connLanguage) { CommandTimeout = SQLTimeout };
                    var readerLanguage = commandLanguage.ExecuteReader();
                    // A database is listed only once its Company query has executed; databases
                    // where opening or querying fails are logged and left out.
                    databases.Add(databasename);
                    while (readerLanguage.Read())
                    {
                      bedrijfsnaam = readerLanguage["Name"].ToString().Trim();
                      try
                      {
                        // The Relatienr_ column is optional; when reading it fails, the number
                        // from the previous company row, or empty, is kept.
                        administratieNummer = readerLanguage["Relatienr_"].ToString().Trim();
                      }
                      catch
                      {
                      }
                      var nieuweAdministratie = new MS_Dyn_Nav_Administatie()
                      {
                        AdministratieNummer = administratieNummer,
                        Bedrijfsnaam = bedrijfsnaam,
                        Database = databasename,
                      };
                      administraties.Add(nieuweAdministratie, nieuweAdministratie.ToString());
                    }
                  }
                }
                catch (Exception ex)
                {
                  Logger.Write(ex);
                }
              }
            }
            formulier.Databases = databases;
          }
        }
        if (!string.IsNullOrEmpty(Database))
        {
          string bedrijfsnaam = string.Empty;
          string administratieNummer = string.Empty;
          using (var conn = new SqlConnection(GetConnectionString(Server, Database, Username, Password)))
          {
            if (conn.State == ConnectionState.Closed)
            {
              conn.Open();
            }
            var command = new SqlCommand("SELECT * FROM Company", conn) { CommandTimeout = SQLTimeout };
            var reader = command.ExecuteReader();
            while (reader.Read())
            {
              bedrijfsnaam = reader["Name"].ToString().Trim();
              try
              {
                administratieNummer = reader["Relatienr_"].ToString().Trim();
              }
              catch
              {
              }
              var nieuweAdministratie = new MS_Dyn_Nav_Administatie()
              {
                AdministratieNummer = administratieNummer,
                Bedrijfsnaam = bedrijfsnaam,
                Database = Database,
              };
              administraties.Add(nieuweAdministratie, nieuweAdministratie.ToString());
            }
          }
        }
      }
      catch (Exception exception)
      {
        // Errors outside the per-database loop are shown on the form and logged; whatever was
        // loaded before the error stays in the dictionary.
        MessageBox.Show(Formulier, exception.Message, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        Logger.Write(exception);
      }
      // The default is the first listed company of the selected database.
      if (Administraties.Count > 0 && string.IsNullOrEmpty(Administratie))
      {
        Administratie = Administraties.First<string>();
      }
    }

    /// <summary>
    /// Returns null when server or database is empty. SQL authentication is used when both the
    /// Username and Password properties are filled, otherwise Windows integrated security.
    /// PersistSecurityInfo keeps the password in the connection's ConnectionString after opening.
    /// </summary>
    private string GetConnectionString(string server, string database, string username = null, string password = null)
    {
      if (string.IsNullOrEmpty(server) || string.IsNullOrEmpty(database))
      {
        return null;
      }
      // Initialize the connection string builder for the
      // underlying provider.
      var sqlsb = new SqlConnectionStringBuilder();

      // Set the properties for the data source.
      sqlsb.DataSource = server;
      sqlsb.InitialCatalog = database;
      sqlsb.PersistSecurityInfo = true;

      if (!string.IsNullOrEmpty(Username) && !string.IsNullOrEmpty(Password))
      {
        sqlsb.UserID = Username;
        sqlsb.Password = Password;
      }
      else
      {
        sqlsb.IntegratedSecurity = true;
      }
      sqlsb.ConnectTimeout = SQLTimeout;

      // Build the SqlConnection connection string.
      return sqlsb.ConnectionString;
    }
  }
}
