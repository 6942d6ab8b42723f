using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Windows.Forms;
using ValbeVel;
using BelvaRix;
using ObriZa.Forms;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using EldaNix;
using static ObriZa.SettingsDBKoppeling;


namespace ObriZa
{
  public class EldaNix_MS_Dyn_Nav : PakketKoppelingBase
  {
    private FrmNavisionEldaNix formulier;
    Dictionary<string, string> administraties = new Dictionary<string, string>();

    protected string AdministratieID => 
      administraties.Where(admin => admin.Value.Equals(Administratie)).Select(admin => admin.Key).FirstOrDefault();

    #region PakketKoppeling members

    public override Boolean Beschikbaar => Licentie.Any(t => t == LicentieType.STARRENAV);

    public override Form Formulier
    {
      get
      {
        if (formulier == null)
        {
          formulier = new FrmNavisionEldaNix();
          formulier.Disposed += formulier_Disposed;
          formulier.OnSettingsChanged += formulier_OnSettingsChanged;
        }
        return formulier;
      }
    }

    private void formulier_OnSettingsChanged(Object sender, EventArgs e)
    {
      if (String.IsNullOrEmpty(formulier.URL))
      {
        administraties = new Dictionary<string, string>();
      }
      else
      {
        GetAdministraties();
      }
      AdministratiesChanged();
    }

    private void formulier_Disposed(Object sender, EventArgs e)
    {
      formulier = null;
    }

    public override bool? RequieresLogin => true;

    public override List<String> Administraties => administraties.Select(admin => admin.Value).ToList();

    public override String FinancieelPakket => "Microsoft Navision Van der Starre";

    public override String PakketID => "EldaNix_MS_Dyn_Nav";

    public override DataTable Inlezen(Int32 periode, Int32 jaar)
    {
      DataTable tabel = new DataTable();
      tabel.Columns.AddRange(new DataColumn[] { new DataColumn("GrootboekNr", typeof(String)),
                                                new DataColumn("Omschrijving", typeof(String)), 
                                                new DataColumn("Debet", typeof(String)), 
                                                new DataColumn("Credit", typeof(String))});

      Int32 begin = KlantRelatie.StartPeriode + 1;
      Int32 beginjaar = jaar;

      Int32 eind = begin + (periode - 1);
      Int32 eindjaar = beginjaar;

      if (eind > KlantRelatie.AantalPeriodes.Key)
      {
        eind -= KlantRelatie.AantalPeriodes.Key;
        eindjaar++;
      }

      Int32 dagen = DateTime.DaysInMonth(eindjaar, eind);

      try
      {
        ChartOfAccounts_Service Service = new ChartOfAccounts_Service();
        Service.Url = String.Concat(formulier.URL, Uri.EscapeDataString(Administratie), "/Page/ChartOfAccounts");
        Service.UseDefaultCredentials = true;

        string dateFilter = String.Format("1-{0}-{1}..{2}-{3}-{4}", begin, beginjaar, dagen, eind, eindjaar);

        List<ChartOfAccounts_Filter> filters = new List<ChartOfAccounts_Filter>();
        ChartOfAccounts_Filter dateFltr = new ChartOfAccounts_Filter();
        dateFltr.Field = ChartOfAccounts_Fields.Date_Filter;
        dateFltr.Criteria = dateFilter;
        filters.Add(dateFltr);

        ChartOfAccounts[] retResult = Service.ReadMultiple(filters.ToArray(), null, 0);
        foreach (ChartOfAccounts chartOfAccount in retResult)
        {
          decimal account = 0;
          if (chartOfAccount.Income_Balance == Income_Balance.Balance_Sheet)
            account = chartOfAccount.Balance_at_Date;
          else
            account = chartOfAccount.Net_Change;

          string debet = (account > 0) ? account.ToString() : "0";
          string credit = (account > 0) ? "0" : Math.Abs(account).ToString();
          
          tabel.Rows.Add(chartOfAccount.No, chartOfAccount.Name, debet, credit);
        }
      }
      catch (Exception ex)
      {
#if DEBUG
        System.Diagnostics.Debugger.Break();
#endif
        MessageBox.Show(Formulier, ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        Logger.Write(ex);
      }

      return tabel;
    }

    public override string Validate()
    {
      if (String.IsNullOrEmpty(formulier.URL)) return "UrlRequiered";

      return null;
    }

    #endregion

    #region Publieke methoden

    #endregion

    #region Private methoden

    private void GetAdministraties()
    {
      administraties = new Dictionary<string, string>();
      SystemService Service = new SystemService();
      Service.Url = formulier.URL + "SystemService";
      Service.UseDefaultCredentials = true;
      try
      {
        string[] retCompanies = Service.Companies();
        foreach (string strCompany in retCompanies)
        {
          administraties.Add(strCompany, strCompany);
        }

        // Administraties sorteren.
        administraties = administraties.OrderBy(x => x.Value).ToDictionary(x => x.Key, x => x.Value);
        if (administraties.Count > 0 && String.IsNullOrEmpty(Administratie))
        {
          Administratie = administraties.First(a => !String.IsNullOrEmpty(a.Value)).Value;
        }
      }

      catch (Exception e)
      {
#if DEBUG
        System.Diagnostics.Debugger.Break();
#endif
        MessageBox.Show(Formulier, e.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        Logger.Write(e);
      }
    }

    #endregion
  }
}
