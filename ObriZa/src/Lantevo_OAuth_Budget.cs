/*
 * Reads budget totals from a remote bookkeeping web service and turns them into a DataTable of
 * ledger rows for one selected administration. When the settings form reports a change,
 * GetAdministraties lists the offices and their budgets into the administraties dictionary, and
 * the base class is told the choice list changed. The chosen display text is mapped back to its
 * "company/budget" key by AdministratieID. VoorbereidenInlezen must run before Inlezen: it loads
 * the three code-to-description lists that Inlezen uses to label each budget total. Every call
 * takes its access token and cluster from the form, so the form must exist and be logged in.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web.Services.Protocols;
using System.Windows.Forms;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using ObriZa.LantevoServices_OAuth;
using ObriZa.Forms;
using System.Xml;
using System.ServiceModel;
using Lantevo.WebServices.BudgetService;
using Lantevo.WebServices.Shared;
using ValbeVel;
using BelvaRix;

namespace ObriZa {
  /// <summary>
  /// PakketKoppeling voor Lantevo
  /// </summary>
  public class Lantevo_OAuth_Budget : PakketKoppelingBaseBudget {

    #region ---- Private Fields ----
    /// <summary>
    /// Created lazily by Formulier and set back to null when the form is disposed; all service
    /// calls read the token and cluster from it.
    /// </summary>
    private FrmLantevo_OAuth formulier;
    /// <summary>
    /// Each URL template has a {0} slot, which String.Format fills with formulier.LantevoCluster
    /// before the call.
    /// </summary>
    private string processXmlServiceUrl = "{0}/webservices/processxml.asmx";
    private string finderServiceUrl = "{0}/webservices/finder.asmx";
    private string budgetServiceUrl = "{0}/webservices/BudgetService.svc";
    /// <summary>
    /// Keys have the form "company/budgetCode" and values "name (company/budgetCode)", so each
    /// value holds its key and maps back to it.
    /// </summary>
    private Dictionary<string, string> administraties = new Dictionary<string, string>();
    /// <summary>
    /// These three lists stay null until VoorbereidenInlezen fills them; Inlezen searches them
    /// without a null check.
    /// </summary>
    private List<Item> rekeningschema = null;
    private List<Item> kostenplaatsen = null;
    private List<Item> kostendragers = null;
    /// <summary>
    /// One finder result row: Code comes from column 0 and Omschrijving from column 1.
    /// </summary>
    private class Item {
      /// <summary>
      /// De code
      /// </summary>
      public string Code { get; set; }
      /// <summary>
      /// De omschrijving
      /// </summary>
      public string Omschrijving { get; set; }
    }
    #endregion ---- Private Fields ----

    #region ---- Public Properties ----

    public string Organisation { get; set; }

    /// <summary>
    /// De ID van de gekozen administratie
    /// </summary>
    private string AdministratieID {
      get {
        // Reverse lookup from the selected display text to its key. It gives null when no entry
        // matches, and callers split the result straight away, so a current list entry must be
        // selected.
        return administraties.Where(admin => admin.Value.Equals(Administratie)).Select(admin => admin.Key).FirstOrDefault();
      }
    }

    /// <summary>
    /// Het formulier om te koppelen
    /// </summary>
    public override Form Formulier {
      get {
        // Built only once per form instance, so the two handlers are attached once; after disposal
        // the next call builds a new form.
        if (formulier == null) {
          formulier = new FrmLantevo_OAuth();
          formulier.Disposed += new EventHandler(formulier_Disposed);
          formulier.OnSettingsChanged += new EventHandler(formulier_OnSettingsChanged);
        }
        return formulier;
      }
    }

    /// <summary>
    /// Settings are changed
    /// </summary>
    private void formulier_OnSettingsChanged(Object sender, EventArgs e) {
      // The list is rebuilt before the base notification, so whatever reacts to the change sees
      // the new entries.
      GetAdministraties();
      AdministratiesChanged();
    }

    /// <summary>
    /// Het formulier sluit
    /// </summary>
    void formulier_Disposed(object sender, EventArgs e) {
      formulier = null;
    }

    /// <summary>
    /// Heeft dit pakket login-gegevens nodig? (bijvoorbeeld gebruikersnaam/wachtwoord)
    /// Dit mag null zijn: dan moet het LoginVereist gedefinieerd worden in de database
    /// </summary>
    public override bool? RequieresLogin { get { return true; } }

    /// <summary>
    /// De lijst met administraties die voor dit pakket op het formulier getoond moet worden
    /// </summary>
    public override List<string> Administraties {
      get {
        return administraties.Select(admin => admin.Value).ToList();
      }
    }

    /// <summary>
    /// Dit is het financieel pakket waarvoor deze koppeling geschikt is
    /// </summary>
    public override string FinancieelPakket {
      get { return "Lantevo (OAuth)"; }
    }

    /// <summary>
    /// Dit is het Pakket ID waarvoor deze koppeling geschikt is
    /// </summary>
    public override string PakketID {
      get { return "Lantevo"; }
    }


    /// <summary>
    /// Controle of de gebruiker deze licentie wel in gebruik heeft
    /// </summary>
    public override bool Beschikbaar {
      get {
        // True as soon as any licence held is one of the two listed types.
        return SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.DBTWINFLD || t == SettingsDBKoppeling.LicentieType.DBALLES);
      }
    }

    #endregion ---- Public Properties ----

    #region ---- Public methods ----

    /// <summary>
    /// Voer hier acties uit die nodig zijn om de boekingen in te lezen bij dit pakket.
    /// Deze routine wordt direct voor het inlezen van de boekingen uitgevoerd.
    /// </summary>
    public override void VoorbereidenInlezen() {
      // The key is split on '/'. Index 0 is the company (office) code and index 1 the budget code,
      // so a key without '/' fails on adminCodes[1].
      string[] adminCodes = AdministratieID.Split('/');
      string companyCode = adminCodes[0];
      string grootboekCode = adminCodes[1];

      // ***** Rekeningschema
      LantevoServices_OAuth.Finder finder = new LantevoServices_OAuth.Finder();
      // Each finder request sends the token and the company in its SOAP header and is sent to the
      // cluster's finder endpoint.
      finder.HeaderValue = new LantevoServices_OAuth.Header() {
        AccessToken = formulier.AccessToken,
        CompanyCode = companyCode
      };
      finder.Url = String.Format(finderServiceUrl, formulier.LantevoCluster);

      // Dimensions of type BAS for this office. Column 0 of each row is the code and column 1 the
      // description.
      LantevoServices_OAuth.FinderData fd = null;
      // DIM ophalen voor BAS (= rekeningschema)
      finder.Search("DIM", "*", 0, 1, 99999, new string[][] {
        new string[] { "office", companyCode },
        new string[] { "dimtype", "BAS" }
      }, out fd);

      rekeningschema = new List<Item>();
      foreach (string[] item in fd.Items) {
        rekeningschema.Add(new Item() {
          Code = item[0],
          Omschrijving = item[1]
        });
      }

      // DIM ophalen voor PNL (= rekeningschema)
      fd = null;
      // PNL dimensions go into the same list as BAS, so Inlezen finds a description for either
      // kind with one lookup.
      finder.Search("DIM", "*", 0, 1, 99999, new string[][] { 
        new string[] { "office", companyCode },
        new string[] { "dimtype", "PNL" }
      }, out fd);
      foreach (string[] item in fd.Items) {
        rekeningschema.Add(new Item() {
          Code = item[0],
          Omschrijving = item[1]
        });
      }

      // ***** Kostenplaatsen
      finder = new LantevoServices_OAuth.Finder();
      // A fresh finder with the same header and URL is built for each dimension group.
      finder.HeaderValue = new LantevoServices_OAuth.Header() {
        AccessToken = formulier.AccessToken,
        CompanyCode = companyCode
      };
      finder.Url = String.Format(finderServiceUrl, formulier.LantevoCluster);

      // DIM ophalen voor KPL (= kostenplaatsen)
      fd = null;
      finder.Search("DIM", "*", 0, 1, 99999, new string[][] { 
        new string[] { "office", companyCode },
        new string[] { "dimtype", "KPL" }
      }, out fd);

      kostenplaatsen = new List<Item>();
      // When the search finds nothing the list stays empty, and Inlezen then uses "" for every
      // description.
      if (fd.Items != null) {
        foreach (string[] item in fd.Items) {
          kostenplaatsen.Add(new Item() {
            Code = item[0],
            Omschrijving = item[1]
          });
        } 
      }

      // ***** Kostendragers
      finder = new LantevoServices_OAuth.Finder();
      finder.HeaderValue = new LantevoServices_OAuth.Header() {
        AccessToken = formulier.AccessToken,
        CompanyCode = companyCode
      };
      finder.Url = String.Format(finderServiceUrl, formulier.LantevoCluster);

      // DIM ophalen voor PRJ (= kostendragers)
      fd = null;
      finder.Search("DIM", "*", 0, 1, 99999, new string[][] { 
        new string[] { "office", companyCode },
        new string[] { "dimtype", "PRJ" }
      }, out fd);

      kostendragers = new List<Item>();
      if (fd.Items != null) {
        foreach (string[] item in fd.Items) {
          kostendragers.Add(new Item() {
            Code = item[0],
            Omschrijving = item[1]
          });
        } 
      }
    }

    /// <summary>
    /// Asks the budget service for totals by cost center for periods 0 through periode of jaar,
    /// final and provisional alike, and writes one row per total whose net amount is not zero.
    /// </summary>
    public override DataTable Inlezen(int periode, int jaar) {
      DataTable result = new DataTable();
      result.Columns.AddRange(new DataColumn[] {
        new DataColumn("GrootboekNr"),
        new DataColumn("Omschrijving"),
        new DataColumn("Kostenplaatscode"),
        new DataColumn("Kostenplaatsomschrijving"),
        new DataColumn("Debet"),
        new DataColumn("Credit"),
      });

      string[] adminCodes = AdministratieID.Split('/');
      string companyCode = adminCodes[0];
      string grootboekCode = adminCodes[1];

      var bindingSecurity = new BasicHttpSecurity();
      // Transport mode means the budget endpoint must be reached over HTTPS.
      bindingSecurity.Mode = BasicHttpSecurityMode.Transport;

      var binding = new BasicHttpBinding();
      // Allows replies up to 100,000,000 bytes, since one reply carries every total for the
      // budget.
      binding.MaxReceivedMessageSize = 100000000;
      binding.Security = bindingSecurity;
      
      var endPoint = new EndpointAddress(String.Format(budgetServiceUrl, formulier.LantevoCluster));
      BudgetServiceClient client = new BudgetServiceClient(binding, endPoint);

      var budgetParams = new GetBudgetByCostCenter() {
        Code = grootboekCode,
        Year = jaar,
        PeriodFrom = 0,
        PeriodTo = periode,
        IncludeFinal = true,
        IncludeProvisional = true
      };

      var header = new AuthenticationHeader() {
        AccessToken = formulier.AccessToken,
        CompanyCode = companyCode
      };

      // The reply is cast to GetBudgetTotalsResult; a reply of another type makes the cast throw.
      GetBudgetTotalsResult results = (GetBudgetTotalsResult)client.Query(header, null, budgetParams);
      foreach (GetBudgetTotalResult result2 in results.BudgetTotals) {
        string dim1Code = result2.Dim1;
        // A code not in the list gets an empty description instead of failing.
        Item dim1Data = rekeningschema.Where(x => x.Code == result2.Dim1).FirstOrDefault();
        string dim1Desc = dim1Data == null ? "" : dim1Data.Omschrijving;

        string dim2Code = result2.Dim2;
        Item dim2Data = kostenplaatsen.Where(x => x.Code == result2.Dim2).FirstOrDefault();
        string dim2Desc = dim2Data == null ? "" : dim2Data.Omschrijving;

        string dim3Code = result2.Dim3;
        Item dim3Data = kostendragers.Where(x => x.Code == result2.Dim3).FirstOrDefault();
        string dim3Desc = dim3Data == null ? "" : dim3Data.Omschrijving;

        // Each of the four output fields applies one of the customer's format settings to the same
        // six code and description values.
        string rekeningnummer = DataUtilities.BepaalWaardeViaOpmaak(KlantRelatie.OpmaakRekeningnummer, dim1Code, dim1Desc, dim2Code, dim2Desc, dim3Code, dim3Desc);
        string rekeningomschrijving = DataUtilities.BepaalWaardeViaOpmaak(KlantRelatie.OpmaakRekeningomschrijving, dim1Code, dim1Desc, dim2Code, dim2Desc, dim3Code, dim3Desc);
        string kpCode = DataUtilities.BepaalWaardeViaOpmaak(KlantRelatie.OpmaakKostenplaatscode, dim1Code, dim1Desc, dim2Code, dim2Desc, dim3Code, dim3Desc);
        string kpDesc = DataUtilities.BepaalWaardeViaOpmaak(KlantRelatie.OpmaakKostenplaatsomschrijving, dim1Code, dim1Desc, dim2Code, dim2Desc, dim3Code, dim3Desc);


        // The credit's sign is dropped before subtracting. For example, debit 150.00 and credit
        // -200.004 give -50.004, which rounds to -50.00; debet becomes "0" and credit "50.00".
        // Math.Round rounds midpoints to even by default.
        decimal bedrag = Math.Round(result2.BudgetDebit - Math.Abs(result2.BudgetCredit), 2);
        // Amounts are written as text with ToString, so the current culture picks the decimal
        // separator.
        string debet = bedrag > 0 ? bedrag.ToString() : "0";
        string credit = bedrag > 0 ? "0" : Math.Abs(bedrag).ToString();
        // Totals that net to exactly zero, such as debit 100 and credit 100, produce no row.
        if (bedrag != 0) {
          result.Rows.Add(new object[] { rekeningnummer, rekeningomschrijving, kpCode, kpDesc, debet, credit });
        }
      }



      return result;
    }

    /// <summary>
    /// Controle of het koppelingsformulier ingevuld is en besturingsgegevens kan ophalen
    /// </summary>
    /// <returns>Lege string: de data is valide</returns>
    public override string Validate() {
      // Always returns null, so this class adds no checks of its own.
      return null;
    }
    #endregion ---- Public methods ----

    #region ---- Private methods ----

    /// <summary>
    /// Zoek de administraties
    /// </summary>
    private void GetAdministraties() {
      // Cleared first, so every early return below leaves an empty list.
      administraties.Clear();

      if (string.IsNullOrEmpty(formulier.AccessToken)) return;

      // Are we still logged in?
      if (!formulier.ControleerAccessToken()) return;

      var port = new ProcessXml();
      port.HeaderValue = new LantevoServices_OAuth.Header() {
        AccessToken = formulier.AccessToken,
      };
      port.Url = String.Format(processXmlServiceUrl, formulier.LantevoCluster);
      
      // The proxy comes from the shared proxy settings and is used only when those settings turn
      // it on.
      if (ProxyData.Instance.UseProxy)
        port.Proxy = ProxyData.Instance.Proxy;

      // Builds the request <list><type>offices</type></list> for the process-XML service.
      XmlDocument doc = new XmlDocument();
      XmlElement list = doc.CreateElement("list");
      doc.AppendChild(list);
      XmlElement type = doc.CreateElement("type");
      type.InnerText = "offices";
      list.AppendChild(type);


      XmlNode response = null;

      try
        {
        // If this call throws, the user gets a localized error message and the list stays empty.
        response = port.ProcessXmlDocument(doc);
        }
      catch (Exception)
        {
        // geen administraties gevonden
        string txt = ValbeVel.Taalmodule.GetInstance().Melding(formulier.NaamFormulier, "GetAdministratiesFailed");
        MessageBox.Show(txt, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error);
        return;
        }


      // Each child node is one office: its inner text is the company code and its "name" attribute
      // the display name.
      foreach (XmlNode node in response.ChildNodes) {
        string company = node.InnerText;
        string name = node.Attributes["name"].InnerText;

        try {
          var finder = new LantevoServices_OAuth.Finder();
          finder.HeaderValue = new LantevoServices_OAuth.Header() {
            AccessToken = formulier.AccessToken,
            CompanyCode = company
          };
          finder.Url = String.Format(finderServiceUrl, formulier.LantevoCluster);

          LantevoServices_OAuth.FinderData fd = null;
          // Lists the budgets (BDS) of one office. A failure is logged and only that office is
          // skipped.
          finder.Search("BDS", "*", 0, 1, 0, new string[][] { 
            new string[] { "office", company }
          }, out fd);

          foreach (string[] budget in fd.Items) {
            string budgetCode = budget[0];
            // For example, office "A1" with budget "B2" gives key "A1/B2" and value "name
            // (A1/B2)". A repeated key makes Add throw, which the catch below logs, so that
            // office's remaining budgets are skipped.
            string code = string.Format("{0}/{1}", company, budgetCode);
            administraties.Add(code, string.Format("{0} ({1})", name, code));
          }
        } catch (Exception ex) {
          // groep niet gevonden...
          Logger.Write(ex);
        }
      }
    }

    #endregion ---- Private methods ----

  }
}
