/*
 * Reads account totals from a Sage BOB database over ODBC, using the DSN chosen in the settings
 * form as the connection string. When the form reports changed settings, Validate checks the DSN
 * and opens a test connection, and only if both pass is the company list refreshed and
 * AdministratiesChanged raised. The form is built lazily and the cached reference is dropped on
 * disposal, so the next Formulier read creates a new one. ConnectionString, Validate and
 * GetAdministraties read the form field directly, so Formulier must have been fetched before they
 * run.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using System.Data.Odbc;
using ValbeVel;
using BelvaRix;
using ObriZa.Forms;
using static ObriZa.SettingsDBKoppeling;

namespace ObriZa
{
  public class SageBOB : PakketKoppelingBase
  {
    private FrmSageBOB formulier;
    private string administratie;
    private Dictionary<String, String> administraties = new Dictionary<string, string>();

    #region PakketKoppeling members

    public override Form Formulier
    {
      get
      {
        if (formulier == null)
        {
          formulier = new FrmSageBOB();
          formulier.Disposed += formulier_Disposed;
          formulier.OnSettingsChanged += formulier_OnSettingsChanged;
        }
        return formulier;
      }
    }

    private void formulier_OnSettingsChanged(Object sender, EventArgs e)
    {
      String melding = Validate();
      if (!String.IsNullOrEmpty(melding))
      {
        // Validate returns a message key, which Taalmodule turns into the text shown for this
        // package.
        MessageBox.Show(Taalmodule.GetInstance().Melding(PakketID, melding), 
                        String.Empty, 
                        MessageBoxButtons.OK, 
                        MessageBoxIcon.Hand, 
                        MessageBoxDefaultButton.Button1, 
                        0);        
      }
      else
      {
        GetAdministraties();
        AdministratiesChanged();
      }
    }

    private void formulier_Disposed(Object sender, EventArgs e)
    {
      formulier = null;
    }

    /// <summary>
    /// A DSN named Boekhouding gives "DSN=Boekhouding;".
    /// </summary>
    private String ConnectionString => "DSN=" + formulier.SageBOBDSN + ";";

    public override String Administratie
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

    public override bool? RequieresLogin => true;

    /// <summary>
    /// Values are sorted on each read, so the dictionary's own order does not matter.
    /// </summary>
    public override List<String> Administraties => administraties.Values.OrderBy(naam => naam).ToList();

    public override String FinancieelPakket => "Sage BOB";

    public override String PakketID => "SageBOB_db";

    public override Boolean Beschikbaar => Licentie.Any(t => t == LicentieType.DBSAGEBOB || t == LicentieType.DBALLES);

    public override DataTable Inlezen(Int32 periode, Int32 jaar)
    {
      DataTable tabel = new DataTable();
      tabel.Columns.AddRange(new DataColumn[] { new DataColumn("GrootboekNr", typeof(String)),
                                                new DataColumn("Omschrijving", typeof(String)), 
                                                new DataColumn("Debet", typeof(String)), 
                                                new DataColumn("Credit", typeof(String))});

      // Months 1 through periode of year jaar are summed, so each account's total runs from the
      // start of the year and does not cover a single month.
      string sqlCommand = string.Format("SELECT t1.tid, t2.heading2, SUM(t1.tdebit - t1.Tcredit) FROM ac_apert t1 JOIN ac_accoun t2 ON t2.aid = t1.tid WHERE t1.tyear = {0} AND t1.tmonth <= {1} GROUP BY t1.tid, t2.heading2", jaar, periode);

      using (OdbcConnection con = new OdbcConnection(ConnectionString))
      {
        con.Open();

        OdbcCommand cmd = new OdbcCommand(sqlCommand, con);
        OdbcDataReader dataReader = cmd.ExecuteReader();
        while (dataReader.Read())
        {
          string grootboekNr = dataReader[0].ToString().Trim();
          string omschrijving = dataReader[1].ToString().Trim();

          decimal totaal = 0;
          string bedrag = dataReader[2].ToString().Trim();
          // When parsing fails, totaal stays 0, and the check below skips the row.
          decimal.TryParse(bedrag, out totaal);
          totaal = Math.Round(totaal, 2);

          // A positive net goes to debit and anything else to credit as its absolute value; for
          // example, -12.5 gives debet "0" and credit "12.5".
          string debet = (totaal > 0) ? totaal.ToString() : "0";
          string credit = (totaal > 0) ? "0" : Math.Abs(totaal).ToString();

          // Accounts that net to zero are left out of the table.
          if (totaal != 0)
          {
            tabel.Rows.Add(grootboekNr, omschrijving, debet, credit);
          }
        }
      }

      return tabel;
    }

    public override string Validate()
    {
      string melding = null;

      // Server controleren
      if (String.IsNullOrEmpty(melding) && String.IsNullOrEmpty(formulier.SageBOBDSN))
      {
        melding = "GeenSageBOBServer";
      }

      // Verbinding controleren
      if (String.IsNullOrEmpty(melding))
      {
        // Any failure to open the connection is reported with the same key.
        try
        {
          using (OdbcConnection con = new OdbcConnection(ConnectionString))
          {
            con.Open();
            con.Close();
          }
        }
        catch
        {
          melding = "GeenSageBOBVerbinding";
        }
      }

      return melding;
    }

    #endregion

    #region Publieke methoden

    #endregion

    #region Private methoden

    private void GetAdministraties()
    {
      // Clearing first means a failed query leaves an empty list, because the catch below adds
      // nothing.
      administraties.Clear();
      try
      {
        using (OdbcConnection con = new OdbcConnection(ConnectionString))
        {
          con.Open();

          OdbcCommand cmd = new OdbcCommand("SELECT * FROM ac_config", con);
          OdbcDataReader dataReader = cmd.ExecuteReader();
          // At most one entry is added, named after the DSN itself, and only when ac_config
          // returns at least one row.
          if (dataReader.Read()) administraties.Add(formulier.SageBOBDSN, formulier.SageBOBDSN);
        }
      }
      catch
      {
      }
    }

    #endregion
  }
}
