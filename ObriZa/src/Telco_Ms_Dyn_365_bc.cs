using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Windows.Forms;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using Newtonsoft.Json;
using ObriZa.Dynamics365Services;
using ObriZa.Forms;
using BelvaRix;

namespace ObriZa {
  /// <summary>
  /// Pakketkoppeling voor Microsoft Dynamics 365 BC
  /// </summary>
  public class Telco_Ms_Dyn_365_bc : PakketKoppelingBase {
    protected FrmMs_Dyn_365_bc_OP_BA formulier;

    /// <summary>
    /// Maps each company to the name shown to the user; it stays null until GetAdministraties runs,
    /// so Administraties and AdministratieID fail before the settings form has raised a change.
    /// </summary>
    private Dictionary<MS_Dyn_365bc_Administratie, string> administraties = null;

    /// <summary>
    /// Looks a company up by its display name, so two companies with the same display name cannot
    /// both be told apart here.
    /// </summary>
    private MS_Dyn_365bc_Administratie AdministratieID => administraties.Where(admin => admin.Value.Equals(Administratie)).Select(admin => admin.Key).FirstOrDefault();

    /// <summary>
    /// Geeft het winform terug dat aan de gebruiker getoond wordt in de instellingen van Lanlerix.
    /// Op dit winform kan de gebruiker de inloggegevens invullen die nodig zijn via IConnection de pakket api
    /// </summary>
    public override Form Formulier {
      get {
        // The form is made lazily and rebuilt after disposal; Inlezen and GetAdministraties read
        // ServerUrl from it, so they need this getter to have run first.
        if (formulier == null) {
          formulier = new FrmMs_Dyn_365_bc_OP_BA();
          formulier.Disposed += formulier_Disposed;
          formulier.OnSettingsChanged += formulier_OnSettingsChanged;
        }

        return formulier;
      }
    }

    /// <summary>
    /// Wanneer er wijzigingen worden doorgegeven vanuit het windows form
    /// dan wordt dit opgeumpt.
    /// </summary>
    /// <remarks>
    /// Ook worden de administraties opgeschoond
    /// </remarks>
    protected void formulier_OnSettingsChanged(object sender, EventArgs e) {
      // The company list is reloaded before listeners are told, so they read the new list.
      GetAdministraties();
      AdministratiesChanged();
    }

    /// <summary>
    /// Bij het disposen van het formulier
    /// </summary>
    protected void formulier_Disposed(object sender, EventArgs e) {
      // Clearing the field lets the next Formulier call build a fresh form instead of returning a
      // disposed one.
      formulier = null;
    }

    /// <summary>
    /// Bij de aanroep naar dit pakket is eerst login vereist, dus er moet login getoond worden.
    /// </summary>
    public override bool? RequieresLogin => true;

    /// <summary>
    /// Maakt de lijst met administraties op. De naam van de administraties is in dit geval het ID van de administratie gelinkt aan het bedrijf.
    /// </summary>
    public override List<string> Administraties { get { return administraties.OrderBy(admin => admin.Value).Select(admin => admin.Value).ToList(); } }

    /// <summary>
    /// De benaming van het pakket
    /// </summary>
    public override string FinancieelPakket => "Microsoft Dynamics 365 bc Telco";

    /// <summary>
    /// De unieke PakketID van de IConnection OP_BA, op deze naam zoekt IConnection dit pakket
    /// </summary>
    public override string PakketID => "Telco_Ms_Dyn_365_bc_api";

    /// <summary>
    /// Geeft aan of deze pakketkoppeling in de gebruikte licentie zit
    /// </summary>
    public override bool Beschikbaar => SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.TELCOMSDYN);

    /// <summary>
    /// Methode om de balanslijst in te lezen.
    /// Maakt een datatabel op met grootboekrekeningen
    /// de Administratie wordt bepaald door de parameters.
    /// </summary>
    public override DataTable Inlezen(int periode, int jaar) {
      // All four columns hold text, including the amounts, so callers get strings such as "1250.5"
      // and "0".
      DataTable output = new DataTable();
      output.Columns.AddRange(new[] {
                                    new DataColumn("GrootboekNr", typeof(string)),
                                    new DataColumn("Omschrijving", typeof(string)),
                                    new DataColumn("Debet", typeof(string)),
                                    new DataColumn("Credit", typeof(string))
                                  });
      try {
        // The range always starts on 1 January, so each figure is year to date up to the end of
        // the given month; for periode 3 in 2024 that is 2024-01-01 to 2024-03-31.
        DateTime van = new DateTime(jaar, 1, 1);
        // A periode outside 1 to 12 throws here and lands in the catch, which returns an empty
        // table.
        DateTime tot = new DateTime(jaar, periode, DateTime.DaysInMonth(jaar, periode));

        string requestUri = $"{formulier.ServerUrl}/ExcelTemplateTrialBalance?$filter=dateFilter ge {van:yyyy-MM-dd} and dateFilter le {tot:yyyy-MM-dd}";
        HttpWebRequest request = (HttpWebRequest)WebRequest.Create(requestUri);
        request.Method = "GET";
        formulier.ToevoegenHeader(request);
        HttpWebResponse response = (HttpWebResponse)request.GetResponse();
        using (response) {
          if (response.StatusCode != HttpStatusCode.OK) {
            Logger.Write(response.StatusDescription);
            throw new Exception(response.StatusDescription);
          }

          StreamReader sr = new StreamReader(response.GetResponseStream(), Encoding.UTF8);
          TrialBalance balans = JsonConvert.DeserializeObject<TrialBalance>(sr.ReadToEnd());

          foreach(var balanslijn in balans.value) {
            // Only posting accounts are kept; heading and total lines would count their amounts
            // twice.
            if (balanslijn.accountType != "Posting") continue;

            var saldo = balanslijn.balanceAtDateDebit.ConvertTextToAmount() - balanslijn.balanceAtDateCredit.ConvertTextToAmount();
            // Accounts whose number starts with '4' or higher use the movement totals for the
            // period; lower numbers use the balance at the date.
            if ((balanslijn.number.Length > 0) && (balanslijn.number[0] >= '4')) {
              saldo = balanslijn.totalDebit.ConvertTextToAmount() - balanslijn.totalCredit.ConvertTextToAmount();
            }

            // A positive balance goes to debit, anything else to credit as its absolute value;
            // zero gives "0" in both columns.
            string debet = saldo > 0 ? saldo.ToString() : "0";
            string credit = saldo > 0 ? "0" : Math.Abs(saldo).ToString();
            long number = 0;
            // A number that does not parse stays 0, so non-numeric account numbers are dropped
            // below.
            long.TryParse(balanslijn.number, out number);

            if (number != 0) {
              output.Rows.Add(balanslijn.number, balanslijn.display, debet, credit);
            }
          }
        }
      } catch (Exception ex) {
        Logger.Write(ex);
      }
      return output;
    }

    /// <summary>
    /// Validatie is nog niet geimplementeerd
    /// </summary>
    public override string Validate() {
      return null;
    }

    /// <summary>
    /// Maakt de lijst met beschikbare administraties op.
    /// De administratienamen zijn de ID's van de administraties.
    /// </summary>
    private void GetAdministraties() {
      // The list is replaced before the request, so a failed call leaves it empty rather than
      // stale.
      administraties = new Dictionary<MS_Dyn_365bc_Administratie, string>();
      try {
        string requestUri = $"{formulier.ServerUrl}/companyinformation";
        HttpWebRequest request = (HttpWebRequest)WebRequest.Create(requestUri);

        request.Method = "GET";
        formulier.ToevoegenHeader(request);

        using(HttpWebResponse response = (HttpWebResponse)request.GetResponse()) {
          if (response.StatusCode != HttpStatusCode.OK) {
            Logger.Write(response.StatusDescription);
            throw new Exception(response.StatusDescription);
          }

          StreamReader sr = new StreamReader(response.GetResponseStream(), Encoding.UTF8);
          Companies companies = JsonConvert.DeserializeObject<Companies>(sr.ReadToEnd());

          foreach(Company company in companies.value) {
            var companyInfo = new MS_Dyn_365bc_Administratie {
                                                               CompanyId = company.id,
                                                               CompanyName = company.displayName
                                                             };

            // Dictionary.Add throws on a duplicate key; the catch then ends the loop and later
            // companies are missing.
            administraties.Add(companyInfo, $"{company.displayName}");
          }
        }
      }
      catch (Exception ex) {
        Logger.Write(ex);
      }
    }
  }
}
