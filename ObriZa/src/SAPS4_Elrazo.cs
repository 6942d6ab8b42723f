/*
 * Reads general-ledger balances for one period from an SAP S/4HANA database over ODBC and returns
 * them as a table of account number, description, debit and credit. After the form's settings pass
 * Validate, the T001 table in every schema is scanned to build administrations keyed as
 * schema/client/company code. Inlezen splits the selected administration's key back into those
 * parts to filter FAGLFLEXT totals, which are joined to SKAT for account names in the form's
 * language.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Odbc;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using ValbeVel;
using ObriZa.Forms;
using BelvaRix;

namespace ObriZa
{
  public class SAPS4_Elrazo : PakketKoppelingBase
  {
    private FrmSapS4Hana_Elrazo formulier;
    private string administratie;
    /// <summary>
    /// The key is schema/MANDT/BUKRS; the value is the display text "company (key)" that
    /// Administratie holds.
    /// </summary>
    private Dictionary<string, string> administraties = new Dictionary<string, string>();

    public override Form Formulier
    {
      get
      {
        if (formulier == null)
        {
          formulier = new FrmSapS4Hana_Elrazo();
          formulier.Disposed += new EventHandler(formulier_Disposed);
          formulier.OnSettingsChanged += new EventHandler(formulier_OnSettingsChanged);
        }
        return formulier;
      }
    }

    void formulier_OnSettingsChanged(object sender, EventArgs e)
    {
      // The administration list is reloaded only when validation returns no error code; otherwise
      // the localized message for that code is shown.
      var error = Validate();
      if (!string.IsNullOrEmpty(error))
      {
        MessageBox.Show(Taalmodule.GetInstance().Melding(PakketID, error), string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Hand);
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
        // Built from the DSN, user and password on the form, so the form must exist first.
        return "DSN=" + formulier.SapS4HanaDSN + ";UID=" + formulier.Gebruiker + 
                           ";PWD=" + formulier.Wachtwoord + ";";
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

    public override bool? RequieresLogin
    {
      get
      { 
        return true; 
      }
    }

    public override List<string> Administraties
    {
      get 
      { 
        return administraties.Values.OrderBy(naam => naam).ToList(); 
      }
    }

    #region IPakketkoppelingen Members

    public override string FinancieelPakket
    {
      get { return "Sap S4 Hana Elrazo"; }
    }

    public override string PakketID
    {
      get { return "SapS4Hana_Elrazo_db"; }
    }

    public override bool Beschikbaar
    {
      get 
      {
        return SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.OMNISAPS4H);
      }
    }

    public override DataTable Inlezen(int periode, int jaar)
    {
      DataTable boekhouding = new DataTable();
      boekhouding.Columns.AddRange(new DataColumn[] {new DataColumn("GrootboekNr", typeof (string)),
                                                       new DataColumn("Omschrijving", typeof (string)),
                                                       new DataColumn("Debet", typeof (string)),
                                                       new DataColumn("Credit", typeof (string))});
      // Maps the selected display text back to its key; First throws when no administration
      // matches it. A key that does not split into three parts gives an empty table.
      var key = administraties.First(a => a.Value.Equals(Administratie)).Key;
      var splt = key.Split('/');
      if (splt.Count() != 3)
      {
        return boekhouding;
      }
      string schema = splt[0], mandt = splt[1], bukrs = splt[2];
      //Controle periodes
      var maxperiode = periode;
      // For the last period number the sum runs through HSL16, taking in the columns after the
      // regular periods. Example: periode 3 of 12 sums HSLVT + HSL01 + HSL02 + HSL03, while
      // periode 12 sums HSLVT + HSL01 through HSL16.
      if (KlantRelatie.AantalPeriodes.Key == periode)
      {
        maxperiode = 16;
      }
      string select = "SELECT t1.RACCT,  t3.TXT50,  SUM( t1.HSLVT";
      for (int i = 1; i <= maxperiode; i++)
      {
        select += " + t1.HSL" + i.ToString("00");
      }
      select += " )"
                + "FROM {0}.FAGLFLEXT t1 "
                + "JOIN {0}.T001 t2 ON t2.MANDT = t1.RCLNT AND t2.BUKRS = t1.RBUKRS LEFT JOIN {0}.SKAT t3 ON t3.MANDT = t1.RCLNT AND t3.KTOPL = t2.KTOPL AND t3.SPRAS = '{4}' AND t3.SAKNR = t1.RACCT "
                + "WHERE t1.RCLNT = '{1}' AND t1.RBUKRS = '{2}' AND t1.RYEAR = {3} "
                + "GROUP BY t1.RACCT, t3.TXT50 "
                + "ORDER BY t1.RACCT";
      // Placeholders are schema, client, company code, year and the language code for SKAT's
      // account texts; the LEFT JOIN keeps accounts that have no text in that language.
      select = string.Format(select, schema, mandt, bukrs, jaar, formulier.Taal);

      using (OdbcConnection conn = new OdbcConnection(ConnectionString))
      {
        conn.Open();
        OdbcCommand cmd = new OdbcCommand(select, conn);
        OdbcDataReader reader = cmd.ExecuteReader();

        while (reader.Read())
        {
          var rekening = reader[0].ToString().Trim();
          var omschr = reader[1].ToString().Trim();
          var amount = new Decimal(0);
          var textamount = reader[2].ToString().Trim();
          // A value that does not parse leaves amount at 0. Positive amounts go to debet, zero and
          // negative ones go to credit as an absolute value, so zero gives 0 in both.
          Decimal.TryParse(textamount, out amount);
          amount = Math.Round(amount, 2);
          var debet = amount > 0 ? amount.ToString() : "0";
          var credit = amount > 0 ? "0" : Math.Abs(amount).ToString();
          int number = 0;
          // Accounts whose number is not an integer are skipped; parsing also drops leading zeros,
          // for example 0000400000 becomes 400000.
          if (!int.TryParse(rekening, out number))
          {
            continue;
          }
          boekhouding.Rows.Add(number.ToString(), omschr, debet, credit);
        }
      }
      return boekhouding;
    }

    /// <summary>
    /// Returns an error code when no DSN is set, or when user and password are both filled and a
    /// test connection with a schema query fails; with credentials missing, no connection is tried.
    /// </summary>
    public override string Validate()
    {
      string foutCode = null;
      if (string.IsNullOrEmpty(foutCode))
      {
        if (string.IsNullOrEmpty(formulier.SapS4HanaDSN))
        {
          foutCode = "GeenSAPS4_ElrazoServer";
        }
      }
      if (string.IsNullOrEmpty(foutCode))
      {
        if (!string.IsNullOrEmpty(formulier.Gebruiker) && !string.IsNullOrEmpty(formulier.Wachtwoord))
        {
          try
          {
            using (OdbcConnection conn = new OdbcConnection(ConnectionString))
            {
              conn.Open();
              OdbcCommand command = new OdbcCommand("SELECT schema_name FROM sys.schemas", conn);
              OdbcDataReader reader = command.ExecuteReader();
            }
          }
          catch
          {
            foutCode = "GeenSAPS4_ElrazoVerbinding";
          }
        }
      }
      return foutCode;
    }
    #endregion

    /// <summary>
    /// Every schema is tried, and schemas without a readable T001 table are skipped silently. A
    /// failure to connect or to list schemas is only logged and leaves whatever was loaded so far.
    /// </summary>
    private void GetAdministraties()
    {
      administraties.Clear();
      try
      {
        using (OdbcConnection conn = new OdbcConnection(ConnectionString))
        {
          conn.Open();
          OdbcCommand commandSchemas = new OdbcCommand("SELECT schema_name FROM sys.schemas", conn);
          OdbcDataReader readerSchemas = commandSchemas.ExecuteReader();
          while (readerSchemas.Read())
          {
            string schema = readerSchemas.GetString(0).Trim();
            try
            {
              OdbcCommand commandAdmins = new OdbcCommand($"SELECT MANDT, BUKRS, BUTXT FROM {schema}.T001", conn); 
              string key = "";
              string company = "";
              OdbcDataReader readerAdmins = commandAdmins.ExecuteReader();
              while (readerAdmins.Read())
              {
                string mandt = readerAdmins[0].ToString().Trim();
                string bukrs = readerAdmins[1].ToString().Trim();
                key = $"{schema}/{mandt}/{bukrs}";
                company = readerAdmins[2].ToString().Trim();
                administraties.Add(key, $"{company} ({key})");
              }
            }
            catch { }
          }
        }
      }
      catch (Exception ex)
      {
        Microsoft.Practices.EnterpriseLibrary.Logging.Logger.Write(ex);
      }
    }
  }
}
