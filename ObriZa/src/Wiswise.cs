/*
 * Connects a bookkeeping package stored in SQL Server databases, where each non-system database on
 * the configured server counts as one administration. Inlezen reads cumulative ledger amounts from
 * the selected database and splits each signed amount into a debit or a credit column. The lazily
 * created form pushes credentials back through its settings-changed event, which reloads the
 * database list and notifies listeners. ConnectionString and GetAdministraties authenticate the
 * same way: a SQL login when both user name and password are given, integrated security otherwise.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using ValbeVel;
using ObriZa.Forms;
using BelvaRix;

namespace ObriZa
{
  public class Wiswise : SQLServerPakketkoppeling
  {
    private FrmWiswise formulier;
    /// <summary>
    /// Key and value are both the database name, so the selected Administratie doubles as the
    /// initial catalog.
    /// </summary>
    private Dictionary<string, string> administraties = new Dictionary<string, string>();

    public override Form Formulier
    {
      get
      {
        if (formulier == null)
        {
          formulier = new FrmWiswise();
          formulier.Disposed += formulier_Disposed;
          formulier.OnSettingsChanged += formulier_OnSettingsChanged;

          formulier.Gebruikersnaam = Username;
          formulier.Wachtwoord = Password;
        }

        return formulier;
      }
    }

    /// <summary>
    /// Credentials are stored before GetAdministraties runs because it builds its connection from
    /// them.
    /// </summary>
    void formulier_OnSettingsChanged(object sender, EventArgs e)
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

    /// <summary>
    /// Throws when no administration or no server is set. First throws InvalidOperationException
    /// when the selected name is not in the dictionary, for example before the list has been
    /// loaded.
    /// </summary>
    private string ConnectionString
    {
      get
      {
        if (string.IsNullOrEmpty(Administratie))
        {
          throw new Exception("Selecteer eerst een administratie");
        }

        if (string.IsNullOrEmpty(DBServer))
        {
          throw new Exception("Er is geen Sql-server opgegeven");
        }

        System.Data.SqlClient.SqlConnectionStringBuilder stringBuilder = new System.Data.SqlClient.SqlConnectionStringBuilder();
        stringBuilder.DataSource = DBServer;
        stringBuilder.InitialCatalog = administraties.First(a => a.Value.Equals(Administratie)).Key;
        stringBuilder.PersistSecurityInfo = true;
        // Both values are needed for SQL authentication. If either is empty, integrated security
        // is used and the other value is not sent.
        if (!string.IsNullOrEmpty(Username) && !string.IsNullOrEmpty(Password))
        {
          stringBuilder.UserID = Username;
          stringBuilder.Password = Password;
        }
        else
        {
          stringBuilder.IntegratedSecurity = true;
        }
        // The same SQLTimeout is used for connecting and, in Inlezen, for the command.
        stringBuilder.ConnectTimeout = SQLTimeout;

        return stringBuilder.ConnectionString;
      }
    }

    private string DBServer
    {
      get
      {
        return SettingsDBKoppeling.WishwiseSQLServer;
      }
    }

    #region Properties

    public override bool Beschikbaar
    {
      get
      {
        return SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.DBWISWISE || t == SettingsDBKoppeling.LicentieType.DBALLES);
      }
    }

    public override bool? RequieresLogin
    {
      get { return null; }
    }

    /// <summary>
    /// Sorted alphabetically, independent of the order the server returns the databases in.
    /// </summary>
    public override List<string> Administraties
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
        return "Wiswise";
      }
    }

    public override string PakketID
    {
      get
      {
        return "Wiswise_sql";
      }
    }

    public override DataTable Inlezen(int periode, int jaar)
    {
      DataTable ret = new DataTable();
      ret.Columns.AddRange(new[] { new DataColumn("GrootboekNr", typeof(string)), new DataColumn("Omschrijving", typeof(string)), new DataColumn("Debet", typeof(string)), new DataColumn("Credit", typeof(string)) });

      // When the requested period equals the configured number of periods, the next period number
      // is included too. For example, period 12 of 12 queries up to 13.
      if (KlantRelatie.AantalPeriodes.Key == periode)
      {
        periode += 1;
      }

      // Totals the signed transaction amounts per ledger account for the book year whose
      // description matches the year text, up to and including the period. The account number is
      // left-padded with zeros to four characters, so 42 becomes 0042.
      string sql = string.Format(
          @"SELECT replace(str(la.account_number, 4), ' ', '0') AS ledger_account_number 
     , la.ledger_description AS ledger_description 
     , SUM(lt.amount) AS amount 
FROM ledger_transaction lt 
     JOIN ledger_account la ON la.id = lt.account_number 
     JOIN day_book_line dbl ON dbl.id = lt.day_book_line 
     JOIN day_book_page dbp ON dbp.id = dbl.day_book_page 
     JOIN period p ON p.id = dbp.period 
     JOIN book_year y ON y.id = lt.book_year 
WHERE y.bookyear_description = '{0}' 
     AND p.period_number <= {1} 
GROUP BY la.account_number, la.ledger_description 
", jaar, periode);

      using (SqlConnection conn = new SqlConnection(ConnectionString))
      {
        conn.Open();
        SqlCommand cmd = new SqlCommand(sql, conn);
        cmd.CommandTimeout = SQLTimeout;

        var reader = cmd.ExecuteReader();

        while (reader.Read())
        {
          string gbrNr = reader[0].ToString().Trim();
          string gbrOmschrijving = reader[1].ToString().Trim();

          string stringBedrag = reader[2].ToString().Trim();
          string debet = "";
          string credit = "";

          // A positive amount goes to debit as returned. Zero or a negative amount goes to credit
          // with its sign flipped, so -150.00 becomes 150.00. When TekstNaarBedrag returns false,
          // both columns stay empty.
          decimal bedrag = 0.0m;
          if (TypeHelper.TekstNaarBedrag(stringBedrag, out bedrag))
          {
            if (bedrag > 0.0m)
            {
              debet = stringBedrag;
            }
            else
            {
              credit = (bedrag * -1).ToString();
            }
          }

          ret.Rows.Add(new[] { gbrNr, gbrOmschrijving, debet, credit });
        }
      }

      return ret;
    }

    /// <summary>
    /// Returns a message key when no server is configured, otherwise null.
    /// </summary>
    public override string Validate()
    {
      string ret = null;

      if (string.IsNullOrEmpty(DBServer))
      {
        ret = "GeenSQLServerOpgegeven";
      }

      return ret;
    }

    /// <summary>
    /// Lists the databases on the server by calling sp_databases on master, skipping the four
    /// system databases (each compared case-insensitively). Errors are shown over the form and
    /// logged, keeping whatever was added before the failure.
    /// </summary>
    private void GetAdministraties()
    {
      administraties.Clear();

      try
      {
        // Without a server the list simply stays empty.
        if (!string.IsNullOrEmpty(DBServer))
        {
          System.Data.SqlClient.SqlConnectionStringBuilder stringBuilder = new System.Data.SqlClient.SqlConnectionStringBuilder();
          stringBuilder.DataSource = DBServer;
          stringBuilder.InitialCatalog = "master";
          stringBuilder.PersistSecurityInfo = true;
          if (!string.IsNullOrEmpty(Username) && !string.IsNullOrEmpty(Password))
          {
            stringBuilder.UserID = Username;
            stringBuilder.Password = Password;
          }
          else
          {
            stringBuilder.IntegratedSecurity = true;
          }
          stringBuilder.ConnectTimeout = SQLTimeout;

          System.Data.SqlClient.SqlConnection conn = new SqlConnection(stringBuilder.ConnectionString);
          conn.Open();
          System.Data.SqlClient.SqlCommand cmd = new SqlCommand("sp_databases", conn);
          cmd.CommandTimeout = SQLTimeout;
          cmd.CommandType = CommandType.StoredProcedure;
          System.Data.SqlClient.SqlDataReader reader = cmd.ExecuteReader();

          while(reader.Read())
          {
            string db = reader[0].ToString();
            if (!db.Equals("master", StringComparison.InvariantCultureIgnoreCase)
              && !db.Equals("model", StringComparison.InvariantCultureIgnoreCase)
              && !db.Equals("msdb", StringComparison.InvariantCultureIgnoreCase)
              && !db.Equals("tempdb", StringComparison.InvariantCultureIgnoreCase))
            {
              administraties.Add(db, db);
            }
          }
        }
      }
      catch (Exception ex)
      {
        MessageBox.Show(Formulier, ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        Logger.Write(ex);
      }

      // Picks the first added database as the default only when nothing is selected yet, so an
      // existing choice is kept even if it is no longer listed.
      if (administraties.Count > 0 && string.IsNullOrEmpty(Administratie))
      {
        Administratie = administraties.Values.First();
      }
    }

    #endregion
  }
}
