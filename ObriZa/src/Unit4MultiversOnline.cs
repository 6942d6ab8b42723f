/*
 * Connects a bookkeeping package over ODBC. Settings from the form are copied into Username and
 * Password. The list of administrations is read from a central catalog database, and Inlezen then
 * reads cumulative ledger totals from the database of the chosen administration. The form is
 * created lazily by Formulier, and its settings-changed event drives GetAdministraties and
 * AdministratiesChanged. ConnectionString, Inlezen and Validate all dereference the formulier
 * field, so Formulier must have been read before any of them runs. The administraties dictionary
 * is shared between listing and connecting.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using ValbeVel;
using ObriZa.Forms;
using BelvaRix;

namespace ObriZa
{
  public class Unit4MultiversOnline : PakketKoppelingBase
  {
    private FrmUnit4MultiversOnline formulier;
    /// <summary>
    /// Maps a database name (key) to the display text "[name] description" (value). The value is
    /// what the user selects as Administratie, and AdministratieID maps it back to the key.
    /// </summary>
    private Dictionary<string, string> administraties = new Dictionary<string, string>();

    /// <summary>
    /// Builds the connection from the configured DSN, the service credentials (each only when
    /// filled in), the database found through AdministratieID and the ODBC password from the form.
    /// Throws when no administration is selected.
    /// </summary>
    private string ConnectionString
    {
      get
      {
        if(string.IsNullOrEmpty(Administratie))
        {
          throw new Exception("Selecteer eerst een administratie");
        }

        System.Data.Odbc.OdbcConnectionStringBuilder stringBuilder = new System.Data.Odbc.OdbcConnectionStringBuilder();
        stringBuilder.Dsn = SettingsDBKoppeling.MultiversOnlineODBCDsn;
        if(!string.IsNullOrEmpty(Username))
        {
          stringBuilder.Add("SVCUID", Username);
        }
        if(!string.IsNullOrEmpty(Password))
        {
          stringBuilder.Add("SVCPWD", Password);
        }
        stringBuilder.Add("DATABASE", AdministratieID);
        stringBuilder.Add("ODBCPWD", formulier.ODBCWachtwoord);

        return stringBuilder.ConnectionString;
      }
    }

    /// <summary>
    /// Reverse lookup from display text to database name. Returns null when the selected text is
    /// not in the dictionary, for example after a failed load cleared it.
    /// </summary>
    private string AdministratieID
    {
      get
      {
        return administraties.Where(admin => admin.Value.Equals(Administratie)).Select(admin => admin.Key).FirstOrDefault();
      }
    }

    #region Properties

    /// <summary>
    /// Available when the licence list holds this package's own licence type or the all-packages
    /// type.
    /// </summary>
    public override bool Beschikbaar
    {
      get
      {
        return SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.DBU4MLTONL || t == SettingsDBKoppeling.LicentieType.DBALLES);
      }
    }

    public override Form Formulier
    {
      get
      {
        // Created once and reused until disposed. formulier_Disposed resets the field, so the next
        // access builds a fresh form seeded with the current credentials.
        if (formulier == null)
        {
          formulier = new FrmUnit4MultiversOnline();
          formulier.Disposed += formulier_Disposed;
          formulier.OnSettingsChanged += formulier_OnSettingsChanged;

          formulier.Gebruikersnaam = Username;
          formulier.Wachtwoord = Password;
        }

        return formulier;
      }
    }

    /// <summary>
    /// Credentials are copied back first because GetAdministraties reads Username and Password.
    /// Without an ODBC password the list is emptied instead of queried, and listeners are notified
    /// in both cases.
    /// </summary>
    void formulier_OnSettingsChanged(object sender, EventArgs e)
    {
      Username = formulier.Gebruikersnaam;
      Password = formulier.Wachtwoord;
      if (string.IsNullOrEmpty(formulier.ODBCWachtwoord))
      {
        administraties = new Dictionary<string, string>();
      }
      else
      {
        GetAdministraties();
      }

      AdministratiesChanged();
    }

    private void formulier_Disposed(object sender, EventArgs e)
    {
      formulier = null;
    }

    public override bool? RequieresLogin
    {
      get { return null; }
    }

    /// <summary>
    /// Returns the display texts in dictionary enumeration order, or an empty list.
    /// </summary>
    public override List<string> Administraties
    {
      get
      {
        if (administraties != null && administraties.Count > 0)
        {
          return administraties.Values.ToList();
        }
        else return new List<string>();
      }
    }

    public override string FinancieelPakket
    {
      get
      {
        return "Unit4 Multivers Online";
      }
    }

    public override string PakketID
    {
      get
      {
        return "Unit4 Multivers Online";
      }
    }

    public override DataTable Inlezen(int periode, int jaar)
    {

      // A correction from the form shifts the requested year. When the text does not parse,
      // TryParse leaves 0 and the year is unchanged. For example, a correction of "1" turns year N
      // into N+1.
      int boekjaarcorrectie;
      Int32.TryParse(formulier.CorrectieBoekjaar, out boekjaarcorrectie);

      jaar += boekjaarcorrectie;

      // When the requested period equals the configured number of periods, one more period number
      // is included. For example, with 12 periods, periode 12 becomes 13 for the PERIODE<= filter.
      if (KlantRelatie.AantalPeriodes.Key == periode)
      {
        periode += 1;
      }

      DataTable ret = new DataTable();
      ret.Columns.AddRange(new[] { new DataColumn("GrootboekNr", typeof(string)), new DataColumn("Omschrijving", typeof(string)), new DataColumn("Debet", typeof(string)), new DataColumn("Credit", typeof(string)) });

      // Sums debit and credit per ledger account over all periods up to and including the
      // requested one. The ledger master of the same book year supplies the description, and rows
      // are ordered by account number.
      string sql =
        @"SELECT " +
        @"GRBPERIODETOTAAL.CDGRBREKENING , GROOTBOEK.OMSCHR , SUM(GRBPERIODETOTAAL.TOTDEBET) , SUM(GRBPERIODETOTAAL.TOTCREDIT) " +
          @"FROM	" +
          @"SYSADM.GRBPERIODETOTAAL GRBPERIODETOTAAL , SYSADM.GROOTBOEK GROOTBOEK " +
          @"WHERE " +
          @"GROOTBOEK.BOEKJAAR = GRBPERIODETOTAAL.BOEKJAAR AND GROOTBOEK.CDGRBREKENING = GRBPERIODETOTAAL.CDGRBREKENING AND GRBPERIODETOTAAL.PERIODE<={0} AND GRBPERIODETOTAAL.BOEKJAAR={1} " +
          @"GROUP BY GRBPERIODETOTAAL.CDGRBREKENING , GROOTBOEK.OMSCHR ORDER BY GRBPERIODETOTAAL.CDGRBREKENING ";

      sql = string.Format(sql, periode, jaar);

      using (System.Data.Odbc.OdbcConnection conn = new System.Data.Odbc.OdbcConnection(ConnectionString))
      {
        conn.Open();
        System.Data.Odbc.OdbcCommand cmd = new System.Data.Odbc.OdbcCommand(sql, conn);
        System.Data.Odbc.OdbcDataReader reader = cmd.ExecuteReader();

        while (reader.Read())
        {
          // Every column becomes trimmed text, so amounts stay strings to match the four string
          // columns of the result.
          ret.Rows.Add(new [] { reader[0].ToString().Trim(), reader[1].ToString().Trim(), reader[2].ToString().Trim(), reader[3].ToString().Trim() });
        }
      }

      return ret;
    }

    /// <summary>
    /// Returns a message key rather than text, or null when the ODBC password is filled in.
    /// </summary>
    public override string Validate()
    {
      string ret = null;

      if (string.IsNullOrEmpty(formulier.ODBCWachtwoord))
      {
        ret = "ODBCPassRequiered";
      }

      return ret;
    }

    /// <summary>
    /// Rebuilds the dictionary from the central administrations table. On any failure the error is
    /// logged and the dictionary is left empty, so callers see no administrations instead of an
    /// exception. The previous cursor is restored in finally.
    /// </summary>
    private void GetAdministraties()
    {
      administraties.Clear();

      Cursor wait = Cursor.Current;
      try
      {
        Cursor.Current = Cursors.WaitCursor;

        System.Data.Odbc.OdbcConnectionStringBuilder stringBuilder = new System.Data.Odbc.OdbcConnectionStringBuilder();
        stringBuilder.Dsn = SettingsDBKoppeling.MultiversOnlineODBCDsn;
        if (!string.IsNullOrEmpty(Username))
        {
          stringBuilder.Add("SVCUID", Username);
        }
        if (!string.IsNullOrEmpty(Password))
        {
          stringBuilder.Add("SVCPWD", Password);
        }
        // Connects to a fixed catalog database instead of an administration, because the
        // administrations are listed there.
        stringBuilder.Add("DATABASE", "MVLMAIN");
        stringBuilder.Add("ODBCPWD", "ODBC");

        string sql = 
          @"SELECT ADMINISTRATIES.OMSCHRIJVING, ADMINISTRATIES.DBNAME FROM PUBLIC.ADMINISTRATIES ADMINISTRATIES";

        using(System.Data.Odbc.OdbcConnection conn = new System.Data.Odbc.OdbcConnection(stringBuilder.ConnectionString))
        {
          conn.Open();
          System.Data.Odbc.OdbcCommand command = new System.Data.Odbc.OdbcCommand(sql, conn);
          System.Data.Odbc.OdbcDataReader reader = command.ExecuteReader();

          while (reader.Read())
          {
            // Keyed on the database name, so a duplicate name throws, which the catch turns into
            // an empty list.
            administraties.Add(reader[1].ToString(), string.Format("[{0}] {1}", reader[1], reader[0]));
          }
        }
      }
      catch (Exception ex)
      {
        Logger.Write(ex);
        administraties.Clear();
      }
      finally
      {
        Cursor.Current = wait;
      }
    }

    #endregion
  }
}
