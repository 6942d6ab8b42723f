/*
 * Connects a bookkeeping package through an ODBC DSN, where each administration is a number that
 * is appended to the table names. The form is created lazily with the configured DSN. Its
 * settings-changed event validates the settings, then either shows the localized message or
 * reloads the administration list and notifies listeners. Inlezen runs two queries on one
 * connection, one for ledger accounts and one for summed mutations, then joins them in memory so
 * each mutated account gets its description.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using ValbeVel;
using ObriZa.Forms;
using ObriZa.Xgram;
using BelvaRix;

namespace ObriZa
{
  public class XGram : PakketKoppelingBase
  {
    private FrmXGram formulier;
    /// <summary>
    /// Key is the display text "number - description", which is what Administratie holds. Value is
    /// the administration number used as table-name suffix.
    /// </summary>
    private Dictionary<string, string> administraties = new Dictionary<string, string>();

    #region Properties

    public override Form Formulier
    {
      get
      {
        if (formulier == null)
        {
          formulier = new FrmXGram();
          formulier.Disposed += formulier_Disposed;
          formulier.OnSettingsChanged += formulier_OnSettingsChanged;
          
          formulier.XGramDSN = SettingsDBKoppeling.XgramDns;
        }

        return formulier;
      }
    }

    /// <summary>
    /// Validate returns a message key, which Taalmodule translates for this package before it is
    /// shown. Only a valid form triggers a reload.
    /// </summary>
    void formulier_OnSettingsChanged(object sender, EventArgs e)
    {
      string validatie = Validate();
      if (!string.IsNullOrEmpty(validatie))
      {
        MessageBox.Show(Taalmodule.GetInstance().Melding(PakketID, validatie), string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Stop);
      }
      else
      {
        GetAdministraties();
        AdministratiesChanged();
      }
    }

    private void formulier_Disposed(object sender, EventArgs e)
    {
      formulier = null;
    }

    /// <summary>
    /// Reads through Formulier, so the form is created if needed. UID and PWD are added only when a
    /// user name is given, so a password alone is never sent.
    /// </summary>
    private string ConnectionString
    {
      get
      {
        FrmXGram formulier = (FrmXGram)Formulier;
        string stringBuilder = "DSN=" + formulier.XGramDSN + ";";
        if (!string.IsNullOrEmpty(formulier.Gebruiker))
        {
          stringBuilder = stringBuilder + "UID=" + formulier.Gebruiker + ";";
          stringBuilder = stringBuilder + "PWD=" + formulier.Wachtwoord + ";";
        }

        stringBuilder = stringBuilder + "EnforceDouble=0;";

        return stringBuilder;
      }
    }

    public override bool Beschikbaar
    {
      get
      {
        return SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.DBXGRAM || t == SettingsDBKoppeling.LicentieType.DBALLES);
      }
    }

    public override bool? RequieresLogin
    {
      get { return null; }
    }

    /// <summary>
    /// The display texts (the dictionary keys), sorted.
    /// </summary>
    public override List<string> Administraties
    {
      get
      {
        return administraties.Keys.OrderBy(naam => naam).ToList();
      }
    }

    public override string FinancieelPakket
    {
      get
      {
        return "Xgram";
      }
    }

    public override string PakketID
    {
      get
      {
        return "Xgram_db";
      }
    }

    public override DataTable Inlezen(int periode, int jaar)
    {
      DataTable ret = new DataTable();
      ret.Columns.AddRange(new[] { new DataColumn("GrootboekNr", typeof(string)), new DataColumn("Omschrijving", typeof(string)), new DataColumn("Debet", typeof(string)), new DataColumn("Credit", typeof(string)) });

      // Throws KeyNotFoundException when Administratie is not a key, for example after a failed
      // reload emptied the list. The period is formatted with two digits, so period 3 is compared
      // as text '03', which sorts below '12'.
      string sqlGrootboeken = string.Format("SELECT FASGBR.GBR, FASGBR.OMS FROM FASGBR{0} FASGBR WHERE (FASGBR.BJR = '{1}')", administraties[Administratie], jaar);
      string sqlMutaties = string.Format("SELECT FABGBRM.GBR, SUM(FABGBRM.BDR_DEB), SUM(FABGBRM.BDR_CRE) FROM FABGBRM{0} FABGBRM WHERE (FABGBRM.BJR = '{1}' AND FABGBRM.PER <= '{2:00}') GROUP BY FABGBRM.GBR", administraties[Administratie], jaar, periode);

      List<Grootboek> grootboeken = new List<Grootboek>();
      List<Mutatie> mutaties = new List<Mutatie>();

      using (System.Data.Odbc.OdbcConnection conn = new System.Data.Odbc.OdbcConnection(ConnectionString))
      {
        // The optional ODBCUtil timeouts apply only when set; otherwise the connection and
        // commands keep their default values.
        if(ODBCUtil.ConnectionTimeout.HasValue)
        {
          conn.ConnectionTimeout = ODBCUtil.ConnectionTimeout.Value;
        }

        conn.Open();

        Logger.Write(string.Format("Inlezen Grootboek: {0}", sqlGrootboeken));

        System.Data.Odbc.OdbcCommand cmdGrootboek = new System.Data.Odbc.OdbcCommand(sqlGrootboeken, conn);
        if (ODBCUtil.CommandTimeout.HasValue)
        {
          cmdGrootboek.CommandTimeout = ODBCUtil.CommandTimeout.Value;
        }

        System.Data.Odbc.OdbcDataReader readerGrootboek = cmdGrootboek.ExecuteReader();
        while (readerGrootboek.Read())
        {
          grootboeken.Add(new Grootboek
          {
            Id = readerGrootboek[0].ToString().Trim(),
            Omschrijving = readerGrootboek[1].ToString().Trim(),
          });
        }

        Logger.Write(string.Format("Inlezen Mutaties: {0}", sqlMutaties));

        System.Data.Odbc.OdbcCommand cmdMutaties = new System.Data.Odbc.OdbcCommand(sqlMutaties, conn);
        if (ODBCUtil.CommandTimeout.HasValue)
        {
          cmdMutaties.CommandTimeout = ODBCUtil.CommandTimeout.Value;
        }

        System.Data.Odbc.OdbcDataReader readerMutaties = cmdMutaties.ExecuteReader();
        while (readerMutaties.Read())
        {
          mutaties.Add(new Mutatie
          {
            Grootboek_ID = readerMutaties[0].ToString().Trim(),
            Debet = readerMutaties[1].ToString().Trim(),
            Credit = readerMutaties[2].ToString().Trim(),
          });
        }

        Logger.Write("Combineren gegeves");

        // Only accounts with mutations produce rows. A mutation whose account is not in the ledger
        // list keeps its number as description.
        foreach (Mutatie mutatie in mutaties)
        {

          string nr = mutatie.Grootboek_ID;
          string omschr = mutatie.Grootboek_ID;

          Grootboek gbr = grootboeken.FirstOrDefault(g => g.Id.Equals(mutatie.Grootboek_ID));
          if (gbr != null)
          {
            omschr = gbr.Omschrijving;
          }

          // Leading zeros are stripped only from the output number, after the lookup has matched
          // on the unstripped id. An id made only of zeros becomes empty.
          if (formulier.VoorloopnullenWeghalen)
          {
            nr = nr.TrimStart(new char[] { '0' });
          }

          string debet = mutatie.Debet;
          string credit = mutatie.Credit;

          ret.Rows.Add(new[] { nr, omschr, debet, credit });
        }
      }

      return ret;
    }

    /// <summary>
    /// Reading Formulier creates the form if needed. Returns "GeenServer" as message key when no
    /// DSN is filled in.
    /// </summary>
    public override string Validate()
    {
      string ret = null;
      FrmXGram formulier = (FrmXGram)Formulier;

      if (string.IsNullOrEmpty(ret) && string.IsNullOrEmpty(formulier.XGramDSN))
      {
        ret = "GeenServer";
      }

      return ret;
    }

    /// <summary>
    /// Reads the administrations from the FASFAN table. Any error is caught without logging,
    /// leaving the dictionary empty or partly filled.
    /// </summary>
    private void GetAdministraties()
    {
      administraties.Clear();

      try
      {
        using (System.Data.Odbc.OdbcConnection conn = new System.Data.Odbc.OdbcConnection(ConnectionString))
        {
          conn.Open();

          System.Data.Odbc.OdbcCommand cmdGrootboek = new System.Data.Odbc.OdbcCommand("SELECT FASFAN.FAN, FASFAN.OMS FROM FASFAN FASFAN ", conn);

          System.Data.Odbc.OdbcDataReader readerGrootboek = cmdGrootboek.ExecuteReader();
          while (readerGrootboek.Read())
          {
            administraties.Add(string.Format("{0} - {1}", readerGrootboek[0], readerGrootboek[1]), readerGrootboek[0].ToString());
          }
        }
      }
      catch
      {
      }
    }

    #endregion
  }
}
