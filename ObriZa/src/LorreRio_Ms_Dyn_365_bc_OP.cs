/*
 * Links a Dynamics 365 Business Central web API to the package framework: it lists the available
 * companies and reads a company's trial balance into a four-column table. The lazily built
 * settings form supplies the API URL and bearer token, and each request depends on it. When the
 * form reports changed settings, the company list is reloaded from the API. Inlezen then resolves
 * the selected Administratie name to a company id, queries trial balances for a date range and
 * turns each posting line into debit and credit strings.
 */
using static ObriZa.SettingsDBKoppeling;
using ObriZa.Dynamics365Services;
using ObriZa.Forms;
using BelvaRix;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using Newtonsoft.Json;
using System.IO;


namespace ObriZa
{
  public class LorreRio_Ms_Dyn_365_bc_OP : PakketKoppelingBase
  {
    protected FrmMs_Dyn_365_bc_OP_LorreRio formulier;

    /// <summary>
    /// Looks up the key whose display name equals Administratie. If no name matches it yields null,
    /// and if names repeat it takes the first one in dictionary enumeration order.
    /// </summary>
    private MS_Dyn_365bc_Administratie AdministratieID
    {
      get { return administraties.Where(admin => admin.Value.Equals(Administratie)).Select(admin => admin.Key).FirstOrDefault(); }
    }

    public override Form Formulier
    {
      get
      {
        // The form is created only on first access. The Disposed handler clears the field, so the
        // next access builds a fresh form with its handlers attached again.
        if (formulier == null)
        {
          formulier = new FrmMs_Dyn_365_bc_OP_LorreRio();
          formulier.Disposed += formulier_Disposed;
          formulier.OnSettingsChanged += formulier_OnSettingsChanged;
        }
        return formulier;
      }
    }


    protected void formulier_OnSettingsChanged(object sender, EventArgs e)
    {
      // The company list is rebuilt before AdministratiesChanged is called, so anything reacting
      // to that call sees the new names.
      GetAdministraties();
      AdministratiesChanged();
    }

    protected void formulier_Disposed(object sender, EventArgs e)
    {
      formulier = null;
    }

    public override bool? RequieresLogin
    {
      get { return true; }
    }

    public override List<string> Administraties
    {
      get
      {
        // Exposes only the company names, sorted, while the ids stay internal and are recovered
        // through AdministratieID.
        return administraties.OrderBy(admin => admin.Value).Select(admin => admin.Value).ToList();
      }
    }

    public override string FinancieelPakket
    {
      get { return "Microsoft Dynamics 365 bc LorreRio" ;}
    }

    public override string PakketID
    {
      get { return "LorreRio_Ms_Dyn_365_bc_api"; }
    }

    public override bool Beschikbaar
    {
      get { return Licentie.Any(t => t == LicentieType.WATONDYNOP); }
    }

    public override DataTable Inlezen(int periode, int jaar)
    {
      var result = new DataTable();
      result.Columns.AddRange(new[] { new DataColumn("GrootboekNr", typeof(string)), new DataColumn("Omschrijving", typeof(string)), new DataColumn("Debet", typeof(string)), new DataColumn("Credit", typeof(string)) });

      DateTime? startdatum = null, einddatum = null;
      // With at most 12 periods, the range runs from the first day of the year to the last day of
      // month periode. For example, periode 2 in a leap year ends on day 29. periode must be 1 to
      // 12, or the DateTime constructor throws.
      if (KlantRelatie.AantalPeriodes.Key <= 12)
      {
        startdatum = new DateTime(jaar, 1, 1);
        einddatum = new DateTime(jaar, periode, DateTime.DaysInMonth(jaar, periode));
      }
      else
      {
        // Other period counts are delegated to a helper that fills both dates through ref.
        BepaalDatumsVanuitPeriode(KlantRelatie, periode, jaar, ref startdatum, ref einddatum);
      }

      string requestUrl =
                  string.Format(
                      "{0}/companies({1})/trialBalances?$filter=dateFilter ge {2} and dateFilter le {3}",
                      formulier.ApiUrl, AdministratieID.CompanyId, startdatum.Value.ToString("yyyy-MM-dd"), 
                      einddatum.Value.ToString("yyyy-MM-dd"));
      HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(requestUrl);
      httpWebRequest.Method = "GET";
      httpWebRequest.Headers.Add("Authorization", "Bearer " + formulier.AccessToken);
      using (HttpWebResponse response = (HttpWebResponse)httpWebRequest.GetResponse())
      {
        if (response.StatusCode != HttpStatusCode.OK)
        {
          Logger.Write(response.StatusDescription);
          throw new Exception(response.StatusDescription);
        }

        var streamreader = new StreamReader(response.GetResponseStream(), System.Text.Encoding.UTF8);
        string buffer = streamreader.ReadToEnd();
        var trialBalance = JsonConvert.DeserializeObject<TrialBalance>(buffer);
        foreach (var trialBalanceLine in trialBalance.value)
        {
          // Only lines of type "Posting" are kept; all other account types are skipped.
          if (trialBalanceLine.accountType != "Posting") { continue; }

          var saldo = DataConverter.ConvertTextToAmount(trialBalanceLine.balanceAtDateDebit) - DataConverter.ConvertTextToAmount(trialBalanceLine.balanceAtDateCredit);
          // Account numbers whose first character sorts at or after '4' use the period totals
          // instead of the balance at date. The comparison is by character code, so letters also
          // qualify.
          if ((trialBalanceLine.number.Length > 0) && (trialBalanceLine.number[0] >= '4')) { saldo = DataConverter.ConvertTextToAmount(trialBalanceLine.totalDebit) - DataConverter.ConvertTextToAmount(trialBalanceLine.totalCredit); } 
          // A positive saldo goes to debit, and anything else goes to credit as its absolute
          // value. For example, debit 100 and credit 30 give saldo 70, which becomes debet "70"
          // and credit "0". A saldo of zero yields "0" in both columns.
          string debet = saldo> 0 ? saldo.ToString() : "0";
          string credit = saldo > 0 ? "0" : Math.Abs(saldo).ToString();
          result.Rows.Add(trialBalanceLine.number, trialBalanceLine.display, debet, credit);
        }
      }

      return result;
    }

    public override string Validate()
    {
      return null;
    }

    /// <summary>
    /// Shapes that Json.NET fills by property name from the API responses. Amounts stay strings
    /// here and are converted in Inlezen.
    /// </summary>
    public class Companies
    {
      public string odatacontext { get; set; }
      public Company[] value { get; set; }
    }

    public class Company
    {
      public string id { get; set; }
      public string systemVersion { get; set; }
      public int timestamp { get; set; }
      public string name { get; set; }
      public string displayName { get; set; }
      public string businessProfileId { get; set; }
      public DateTime systemCreatedAt { get; set; }
      public string systemCreatedBy { get; set; }
      public DateTime systemModifiedAt { get; set; }
      public string systemModifiedBy { get; set; }
    }

    public class TrialBalance
    {
      public string odatacontext { get; set; }
      public TrialBalanceLine[] value { get; set; }
    }

    public class TrialBalanceLine
    {
      public string odataetag { get; set; }
      public string accountId { get; set; }
      public string number { get; set; }
      public string accountType { get; set; }
      public string display { get; set; }
      public string totalDebit { get; set; }
      public string totalCredit { get; set; }
      public string balanceAtDateDebit { get; set; }
      public string balanceAtDateCredit { get; set; }
      public string dateFilter { get; set; }
    }

    private Dictionary<MS_Dyn_365bc_Administratie, string> administraties = new Dictionary<MS_Dyn_365bc_Administratie, string>();

    private void GetAdministraties()
    {
      // The dictionary is replaced first, so a failed token check or request leaves an empty list
      // rather than stale companies.
      administraties = new Dictionary<MS_Dyn_365bc_Administratie, string>();
      if (!formulier.ControleerAccessToken())
      {
        return;
        }

      try
      {
        string requestUrl =
                    string.Format(
                        "{0}/companies",
                        formulier.ApiUrl);
        HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(requestUrl);
        httpWebRequest.Method = "GET";
        httpWebRequest.Headers.Add("Authorization", "Bearer " + formulier.AccessToken);
        using (HttpWebResponse response = (HttpWebResponse)httpWebRequest.GetResponse())
        {
          if (response.StatusCode != HttpStatusCode.OK)
          {
            Logger.Write(response.StatusDescription);
            throw new Exception(response.StatusDescription);
          }

          var streamreader = new StreamReader(response.GetResponseStream(), System.Text.Encoding.UTF8);
          string buffer = streamreader.ReadToEnd();
          var companies = JsonConvert.DeserializeObject<Companies>(buffer);
          foreach (var company in companies.value)
          {
            // The API company id is stored in the key and the company name is used as the visible
            // value.
            MS_Dyn_365bc_Administratie admin = new MS_Dyn_365bc_Administratie() { CompanyId = company.id };
            administraties.Add(admin, company.name);
          }
        }
      }
      catch (Exception ex)
      {
        // Errors are logged and not rethrown, so callers simply see whatever companies were added
        // before the failure.
        Logger.Write(ex);
      }
    }
  }
}
