/*
 * Reads AFAS Online GetConnector data through ConnectorAppGet and turns period balances into a
 * debit/credit DataTable. Calls must come in order. A settings change on the form runs Validate
 * and then GetAdministraties, which builds appconnector and fills administraties.
 * VoorbereidenInlezen then uses that connector and the chosen Administratie to fill
 * rekeningschema, conversietabel and details, and writes two XML files. Inlezen reads only the
 * lists that VoorbereidenInlezen built, so it must run after it for the same year range.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Windows.Forms;
using System.IO;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using ConnectorAppGet = ObriZa.AfasProcessXmlNew.ConnectorAppGet;

using System.Data;

using ValbeVel;
using ObriZa.Forms;


namespace ObriZa
{
  public partial class BBC_AfasOnlineNew : PakketKoppelingBase
  {
    /// <summary>
    /// Created lazily by Formulier and set back to null on Disposed, so the next access builds a
    /// fresh form. Its Deelnemernummer and Gebruikerstoken feed the webservice URL and every
    /// GetData call.
    /// </summary>
    FrmAfasOnlineNew formulier;

    /// <summary>
    /// One account from DDI_Profit_Grootboek, used by Inlezen only to look up the description for
    /// an account number.
    /// </summary>
    private class Rekening
    {
      public string GrootboekNr;
      public string Omschrijving;
    }

    /// <summary>
    /// One balance row from Profit_Period_balance; Inlezen sums these per account.
    /// </summary>
    private class Conversierecord
    {
      public int Jaar;
      public int Periode;
      public string GrootboekNr;
      public decimal Saldo;
    }

    #region properties

    public virtual string AfasWebservice
    {
      // The Deelnemernummer is put into the {0} slot of the configured format string.
      // GetAdministraties reads this when it builds the connector.
      get { return string.Format(SettingsDBKoppeling.AfasOnlineNewWebservice, formulier.Deelnemernummer); }
    }

    public override Form Formulier
    {
      get
      {
        if (formulier == null)
        {
          formulier = new FrmAfasOnlineNew();
          formulier.PakketID = PakketID;
          formulier.Disposed += new EventHandler(formulier_Disposed);
          formulier.OnSettingsChanged += new EventHandler(formulier_OnSettingsChanged);
        }

        return formulier;
      }
    }

    /// <summary>
    /// Validate returns a message key, or null when the settings are usable. A key is shown as a
    /// localized error; otherwise the administrations are reloaded and the change is announced.
    /// </summary>
    void formulier_OnSettingsChanged(object sender, EventArgs e)
    {
      string taalIndex = Validate();
      if (!string.IsNullOrEmpty(taalIndex))
      {
        MessageBox.Show(Taalmodule.GetInstance().Melding(PakketID, taalIndex), string.Empty
          , MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
      else
      {
        GetAdministraties();
        AdministratiesChanged();
      }
    }

    void formulier_Disposed(object sender, EventArgs e)
    {
      this.formulier = null;
    }

    public override bool Beschikbaar => SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.BBCAFASONL);

    public override bool? RequieresLogin => null;

    /// <summary>
    /// Returns the "name (number)" display texts sorted alphabetically. VoorbereidenInlezen maps
    /// the chosen text back to its number by matching the dictionary values.
    /// </summary>
    public override List<string> Administraties
    {
      get
      {
        return administraties.Values.OrderBy(naam => naam).ToList();
      }
    }

    public override string FinancieelPakket => "Afas Online BBC";

    public override string PakketID => "AfasOnline";

    #endregion

    #region Variabelen
    /// <summary>
    /// Null until VoorbereidenInlezen runs; it is then replaced with that call's mutation rows.
    /// </summary>
    public List<Detail> details = null;
    /// <summary>
    /// The key is the administration number and the value is the display text built in
    /// GetAdministraties.
    /// </summary>
    private Dictionary<string, string> administraties = new Dictionary<string, string>();

    #endregion



    /// <summary>
    /// Null until GetAdministraties runs. VoorbereidenInlezen calls it without a check, so settings
    /// must have been applied first.
    /// </summary>
    private ConnectorAppGet appconnector = null;

    #region Afasmethoden
    private List<Rekening> rekeningschema = null;
    private List<Conversierecord> conversietabel = null;

    /// <summary>
    /// Makes three GetData calls (chart of accounts, period balances, project mutations) and parses
    /// each into a list. It then writes the raw mutations and a grouped project summary to XML
    /// files in the administration directory.
    /// </summary>
    public override void VoorbereidenInlezen(int maandstart, int jaarstart, int maandtm, int jaartm)
    {
      //Rekeningschema

      // LET OP:
      // De DDI_Profit_Grootboek wordt opgebouwd zonder boekjaar
      // parameter en wordt daardoor niet per administratie weergegeven.

      string qresult = appconnector.GetData(formulier.Gebruikerstoken, "DDI_Profit_Grootboek", null, -1, -1);

      XmlDocument qxdoc = new XmlDocument();
      qxdoc.LoadXml(qresult);
      XmlNodeList qresultlist = qxdoc.SelectNodes("/AfasGetConnector/DDI_Profit_Grootboek");
      rekeningschema = new List<Rekening>();

      foreach (XmlNode qnode in qresultlist)
      {
        // Each row must contain Nummer and Omschrijving elements; a missing one makes the indexer
        // return null and throws.
        Rekening qrekening = new Rekening()
        {
          GrootboekNr = qnode["Nummer"].InnerText,
          Omschrijving = qnode["Omschrijving"].InnerText,
        };
        rekeningschema.Add(qrekening);
      }


      //Periodesaldi

      string administratieNummer = administraties.First(x => x.Value == Administratie).Key;

      // The two filters are identical except for the operator applied to Balance against 0. Both
      // limit the rows to the selected unit and to the years jaarstart through jaartm.
      string filter = string.Format(
         "<Filters>" +
            "<Filter FilterId=\"Filter1\">" +
               "<Field FieldId=\"UnitId\" OperatorType=\"1\">{0}</Field>" +
               "<Field FieldId=\"Year\" OperatorType=\"2\">{1}</Field>" +
               "<Field FieldId=\"Year\" OperatorType=\"3\">{2}</Field>" +
               "<Field FieldId=\"Balance\" OperatorType=\"4\">0</Field>" +
            "</Filter>" +
            "<Filter FilterId=\"Filter2\">" +
               "<Field FieldId=\"UnitId\" OperatorType=\"1\">{0}</Field>" +
               "<Field FieldId=\"Year\" OperatorType=\"2\">{1}</Field>" +
               "<Field FieldId=\"Year\" OperatorType=\"3\">{2}</Field>" +
               "<Field FieldId=\"Balance\" OperatorType=\"5\">0</Field>" +
            "</Filter>" +
         "</Filters>", administratieNummer, jaarstart, jaartm);


      //periodesaldi

      qresult = appconnector.GetData(formulier.Gebruikerstoken, "Profit_Period_balance", filter, -1,-1);

      qxdoc = new XmlDocument();
      qxdoc.LoadXml(qresult);
      qresultlist = qxdoc.SelectNodes("/AfasGetConnector/Profit_Period_balance");
      conversietabel = new List<Conversierecord>();

      foreach (XmlNode qnode in qresultlist)
      {
        // Year and Period must be integers. Balance is parsed with en-US culture, so "1234.50"
        // reads as 1234.50 regardless of the machine's locale.
        Conversierecord qPeriodesaldo = new Conversierecord()
        {
          Jaar = int.Parse(qnode["Year"].InnerText),
          Periode = int.Parse(qnode["Period"].InnerText),
          GrootboekNr = qnode["AccountNr"].InnerText,
          Saldo = decimal.Parse((qnode["Balance"].InnerText ?? "0"), System.Globalization.NumberStyles.Any, new System.Globalization.CultureInfo("en-US")),
        };
        conversietabel.Add(qPeriodesaldo);
      }

      System.Xml.Serialization.XmlSerializer ser = null;

      //Mutaties
      filter = string.Format(
         "<Filters>" +
            "<Filter FilterId=\"Filter\">" +
               "<Field FieldId=\"Boekjaar\" OperatorType=\"1\">{0}</Field>" +
               "<Field FieldId=\"Periode\" OperatorType=\"1\">{1}</Field>"+
            "</Filter>" +
         "</Filters>", jaartm, maandtm);

      // The mutation filter uses only jaartm and maandtm, so it selects the single closing period
      // and ignores the start of the range.
      qresult = appconnector.GetData(formulier.Gebruikerstoken, "Lanlerix_Projecten_en_mutaties", filter,-1,-1);

      qxdoc = new XmlDocument();
      qxdoc.LoadXml(qresult);
      qresultlist = qxdoc.SelectNodes("/AfasGetConnector/Lanlerix_Projecten_en_mutaties");
      details = new List<Detail>();

      foreach (XmlNode qnode in qresultlist)
      {
        // Missing elements fall back through GetValue: year and period become "0", texts become
        // empty, Gefactureerd becomes false, and amounts become 0.
        Detail mutatieregel = new Detail()
        {
          Jaar = GetValue(qnode, "Boekjaar") ?? "0",
          Periode = GetValue(qnode, "Periode") ?? "0",
          Projectcode = GetValue(qnode, "Projectcode") ?? "",
          Projectnaam = GetValue(qnode, "Projectnaam") ?? "",
          Projectleider = GetValue(qnode, "Projectleider") ?? "",
          Projectleidernaam = GetValue(qnode, "Projectleidernaam") ?? "",
          Type = GetValue(qnode, "Type") ?? "",
          Medewerker = GetValue(qnode, "Medewerker") ?? "",
          Medewerkernaam = GetValue(qnode, "Medewerkernaam") ?? "",
          Gefactureerd = bool.Parse(GetValue(qnode, "Gefactureerd") ?? "False"),
          Aantal = decimal.Parse((GetValue(qnode, "Aantal") ?? "0"), System.Globalization.NumberStyles.Any, new System.Globalization.CultureInfo("en-US")),
          Bedrag = decimal.Parse((GetValue(qnode, "Bedrag") ?? "0"), System.Globalization.NumberStyles.Any, new System.Globalization.CultureInfo("en-US")),
        };
        details.Add(mutatieregel);
      }

      ser = new System.Xml.Serialization.XmlSerializer(typeof(List<Detail>));
      
      // The file is created or overwritten on every run.
      var qstreamWriter1 = new StreamWriter(Path.Combine(DirectoryMgr.VolledigPadDirectoryMetAdministratiebestanden(), "MW_Details.xml"));
      // The finally block closes the file even when Serialize throws.
      try
      {
        ser.Serialize(qstreamWriter1, details);
      }
      finally
      {
        if (qstreamWriter1 != null)
          ((IDisposable)qstreamWriter1).Dispose();
      }

      //Projecttabel voor medewerkeroverzicht met rekeningschema strippen van projecten met type NC of TT
      var qproject1 = details
        .Where(x => !string.IsNullOrEmpty(x.Projectcode) && x.Type == "NC")
        .Select(x => new Project
        {
          Medewerkernaam = x.Medewerkernaam,
          Projectcode = x.Projectcode,
          Aantal = x.Aantal,
          Bedrag = x.Gefactureerd ? x.Bedrag : 0,
        })
        .ToList()
      ;

      var qprojectcode1 = qproject1
        .Select(x => x.Projectcode)
        .Distinct()
      ;

      //Zoek ook type TT erbij waarop debiteurencontracten staan (DC). Door tijd- en materiaalposten ook erbij te halen wordt het project overzicht (MW) gelijk aan de DC lijst.

      qproject1.AddRange(
        details
          .Where(x => !string.IsNullOrEmpty(x.Projectcode) && x.Type == "TT")
          .Select(x => new Project
          {
            Medewerkernaam = x.Projectleidernaam,
            Projectcode = x.Projectcode,
            Bedrag = x.Gefactureerd ? x.Bedrag : 0,
          })
          .ToList()
      );

      //Vervolgens samenvoegen op projectleider en projectcode.

      var qproject2 = qproject1
        .GroupBy(x => new { Medewerknaam = x.Medewerkernaam, x.Projectcode })
        .Select(g => new Project
        {
          Medewerkernaam = g.Key.Medewerknaam,
          Projectcode = g.Key.Projectcode,
          Aantal = g.Sum(x => x.Aantal),
          Bedrag = g.Sum(x => x.Bedrag),
        })
        .ToList()
      ;

      // qproject2 groups the NC rows (under the employee name) and the TT rows (under the project
      // leader name) by name and project code. For example, an NC row (A, P1, quantity 2, billed
      // 100) and a TT row with leader A on P1, billed 50, merge into A, P1, 2, 150. TT rows add no
      // quantity, and unbilled rows add their quantity but zero amount.
      ser = new System.Xml.Serialization.XmlSerializer(typeof(List<Project>));

      var qstreamWriter2 = new StreamWriter(Path.Combine(DirectoryMgr.VolledigPadDirectoryMetAdministratiebestanden(), "MW_Projecten.xml"));
      try
      {
        ser.Serialize(qstreamWriter2, qproject2);
      }
      finally
      {
        if (qstreamWriter2 != null)
          ((IDisposable)qstreamWriter2).Dispose();
      }
    }

    /// <summary>
    /// The indexer returns the first child element with that name. Returning null for a missing
    /// element lets callers supply defaults with ??.
    /// </summary>
    private string GetValue(XmlNode node, string name)
    {
      if (node[name] == null)
        return null;

      if (node[name].InnerText == null)
        return null;

      return node[name].InnerText;
    }

    /// <summary>
    /// Builds one row per account with a non-zero cumulative balance for the given year, up to and
    /// including the given period. Debit and credit are stored as text.
    /// </summary>
    public override DataTable Inlezen(int periode, int jaar)
    {
      DataTable qresult = new DataTable();

      qresult.Columns.AddRange(new DataColumn[]{
          new DataColumn("GrootboekNr", typeof(string)),
        new DataColumn("Omschrijving", typeof(string)),
        new DataColumn("Debet", typeof(string)),
        new DataColumn("Credit", typeof(string)),
      });

      int qperiode = periode;
      // When periode equals KlantRelatie.AantalPeriodes.Key, the cutoff becomes 99, so rows with
      // higher period numbers up to 99 are also summed.
      if (KlantRelatie.AantalPeriodes.Key == periode)
        qperiode = 99;

      //Overzicht pakken:
      //ons overzicht moet er als volgt uitzien:
      //Per rekening -> saldosom over specifiek jaar
      var qperiodesaldi = conversietabel
        .Where(x => x.Jaar == jaar && x.Periode <= qperiode)
        .GroupBy(x => new { x.GrootboekNr })
        .Select(g => new
        {
          g.Key.GrootboekNr,
          Saldo = g.Sum(x => x.Saldo)
        })
        .OrderBy(g => g.GrootboekNr);

      // Balances are cumulative. Account 1000 with period 1 at 100 and period 2 at -30 gives 70
      // when periode is 2. Rows are sorted by account number as a string.
      foreach (var saldiregel in qperiodesaldi)
      {
        // Inlezen vlak.
        string qgrootboekNr = saldiregel.GrootboekNr;
        var qomschrijving = rekeningschema
          .Where(x => x.GrootboekNr == saldiregel.GrootboekNr)
          .FirstOrDefault();
        // Accounts absent from the chart of accounts get an empty description.
        string qgrootboekOmschrijving = qomschrijving != null ? qomschrijving.Omschrijving : "";
        // A positive sum goes to debit and a negative sum goes to credit as an absolute value, so
        // -250.00 gives debit "0" and credit "250.00". ToString uses the current culture.
        string qdebet = saldiregel.Saldo > 0 ? saldiregel.Saldo.ToString() : "0";
        string qcredit = saldiregel.Saldo > 0 ? "0" : Math.Abs(saldiregel.Saldo).ToString();

        // Accounts whose balances cancel out to zero produce no row.
        if (saldiregel.Saldo != 0)
        {
          qresult.Rows.Add(new object[]{
            qgrootboekNr,
            qgrootboekOmschrijving,
            qdebet,
            qcredit,
          });
        }
      }

      return qresult;
    }

    #region Validate settings
    /// <summary>
    /// The token check runs last, so when both values are missing its key replaces the
    /// Deelnemernummer key.
    /// </summary>
    public override string Validate()
    {
      string result = null;
      if (string.IsNullOrEmpty(formulier.Deelnemernummer) && PakketID == "BBC_AfasOnline")
      {
        result = "GeenBBC_AfasOnlineDeelnemernummer";
      }

      if (string.IsNullOrEmpty(formulier.Gebruikerstoken))
      {
        result = "GeenBBC_AfasOnlineGebruikerstoken";
      }



      return result;
    }
    #endregion

    private void GetAdministraties()
    {
      // The dictionary is replaced before the request, so a failed call leaves no administrations
      // listed.
      administraties = new Dictionary<string, string>();

      try
      {
        // This sets the protocol for the whole process before the web call.
        System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;



        // A new connector is built on every settings change and kept for later VoorbereidenInlezen
        // calls.
        appconnector = new ConnectorAppGet();
        appconnector.Url = AfasWebservice;

        string qresult = appconnector.GetData(formulier.Gebruikerstoken, "DDI_Profit_Administraties", null, -1, -1);

        XmlDocument qxdoc = new XmlDocument();
        qxdoc.LoadXml(qresult);
        XmlNodeList qresultlist = qxdoc.SelectNodes("/AfasGetConnector/DDI_Profit_Administraties");

        foreach (XmlNode qnode in qresultlist)
        {
          string qnummer = qnode["Administratienummer"].InnerText;
          string qnaam = qnode["Administratienaam"].InnerText;

          // Number "01" with name "X" is stored as "X (01)". A duplicate number makes Add throw;
          // the catch below handles it and leaves the entries added so far.
          administraties.Add(qnummer, string.Format("{0} ({1})", qnaam, qnummer));
        }
      }
      catch (Exception ex)
      {
        // The error is logged and shown but not rethrown, so formulier_OnSettingsChanged still
        // calls AdministratiesChanged afterwards.
        Logger.Write(ex);
        MessageBox.Show(ex.Message, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
    }

    #endregion
  }
}
