using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using System.Xml;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using ObriZa.Forms;
using ObriZa.MetacomSystem;
using ObriZa.MetacomMetadata;

namespace ObriZa
{
  public class Metacom : PakketKoppelingBase
  {
    private String SID = null;
    private Forms.FrmMetacom formulier = null;

    protected String AdministratieID
    {
      // Reverse lookup from the selected display name to its code; returns null if no name
      // matches.
      get { return administraties.Where(admin => admin.Value.Equals(Administratie)).Select(admin => admin.Key).FirstOrDefault(); }
    }

    public override bool Beschikbaar
    {
      get { return SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.DBMETACOM || t == SettingsDBKoppeling.LicentieType.DBALLES); }
    }

    public override Form Formulier
    {
      get
      {
        if (formulier == null)
        {
          formulier = new Forms.FrmMetacom();
          formulier.Disposed += formulier_Disposed;
          formulier.OnSettingsChanged += formulier_OnSettingsChanged;
          formulier.Gebruikersnaam = Username;
          formulier.Wachtwoord = Password;
        }

        return formulier;
      }
    }
    void formulier_OnSettingsChanged(object sender, EventArgs e)
    {
      Username = formulier.Gebruikersnaam;
      Password = formulier.Wachtwoord;
      if (String.IsNullOrEmpty(formulier.Gebruikersnaam) || String.IsNullOrEmpty(formulier.Wachtwoord))
      {
        administraties = new Dictionary<String, String>();
      }
      else
      {
        GetAdministraties();
      }

      AdministratiesChanged();
    }
    void formulier_Disposed(object sender, EventArgs e)
    {
      formulier = null;
    }

    public override bool? RequieresLogin
    {
      get { return true; }
    }

    public override List<String> Administraties
    {
      get { return administraties.Select(admin => admin.Value).ToList(); }
    }

    public override String FinancieelPakket
    {
      get { return "Metacom"; }
    }
    public override String PakketID
    {
      get { return "Metacom_db"; }
    }

    // In Metacom moeten de mutaties gefilterd worden op een specifieke periode, in de tabel zelf
    // staan (net als bij andere pakketten) alleen de tijdsaanduiding in termen van maanden.
    // Omdat de verwijzing van periode naar maandnummer verschilt per pakket (zwevende boekjaren),
    // wordt hier de periode als maandnummer bepaald. Hierbij wordt een instantie van de conversietabel aangemaakt.
    private Int32 maxlengte = 0;
    private List<Conversierecord> conversietabel = null;
    /// <summary>
    /// Fills the cache that Inlezen reads, one record per account, year and period. It must run
    /// before Inlezen and after login, because it uses SID and the form's URL.
    /// </summary>
    public override void VoorbereidenInlezen(Int32 maandstart, Int32 jaarstart, Int32 maandtm, Int32 jaartm)  // De datumparameters zijn nodig voor de struktuur
    {
      MetaSchemaService mat = new MetaSchemaService();
      mat.Url = formulier.URL;
      maxlengte = 0;
      conversietabel = new List<Conversierecord>();

      // Voor elk jaar
      for (Int32 jaar = jaarstart; jaar <= jaartm; jaar++)
      {
        // Builds one year's filter on the selected administration; the empty zknaam, rubriek,
        // subniveau and srt-zknaam conditions limit the result to rows where none of these is
        // filled in.
        String addfilter = "kode = \"" + AdministratieID + "\" and jaar = " + jaar.ToString() + " and zknaam = \"\" and rubriek = \"\" and subniveau = \"\" and srt-zknaam = \"\"";

        XmlElement ResultXml = null;
        bool? success = null;
        gettable_ErrorsRow[] Errors = null;
        mat.gettable(SID, formulier.Bedrijf, formulier.Gebruikersnaam, "Lanlerix", "Rekeningtellingen", String.Empty, addfilter, out ResultXml, out success, out Errors);

        // A true success marks a service error: only the first error is logged and the load
        // stops, so no incomplete balances are exported. A null success counts as false and the
        // rows are read.
        if (success ?? false)
        {
          Logger.Write(Errors[0].errortext);
          throw new InvalidOperationException(Errors[0].errortext);
        }
        else
        {
          // Doorloop de waardes en voeg ze toe aan de conversietabel
          foreach (XmlNode item in ResultXml.SelectNodes("//Item"))
          {
            String grootboekNr = item["grbrek"].InnerText.Trim();
            String omschrijving = item["RekeningOmschrijving"].InnerText.Trim();

            // Keeps the longest account number seen in any year; Inlezen uses it to tell detail
            // accounts from their parent levels.
            if (grootboekNr.Length > maxlengte) maxlengte = grootboekNr.Length;

            // Amounts are parsed with en-US rules, so a point is read as the decimal separator
            // whatever the local culture is.
            decimal beginsaldo = decimal.Parse(item["begsal"].InnerText.Trim(), new System.Globalization.CultureInfo("en-US"));
            decimal beginsaldo_kre = decimal.Parse(item["begsal-kre"].InnerText.Trim(), new System.Globalization.CultureInfo("en-US"));

            // Reads periods 1 to 14; every bdrdeb_n and bdrkre_n element must exist and parse, or
            // the whole preparation throws.
            for (Int32 periode = 1; periode < 15; periode++)
            {
              decimal debet = decimal.Parse(item["bdrdeb_" + periode.ToString()].InnerText.Trim(), new System.Globalization.CultureInfo("en-US"));
              decimal credit = decimal.Parse(item["bdrkre_" + periode.ToString()].InnerText.Trim(), new System.Globalization.CultureInfo("en-US"));

              decimal saldo = debet - credit;
              // The opening balance is added only to period 1, so summing periods 1..n gives the
              // balance at period n. Example: opening 100 debit, period 1 debit 50 and credit 20
              // gives 130.
              if (periode == 1) saldo += beginsaldo - beginsaldo_kre;
              
              conversietabel.Add(new Conversierecord() {Jaar=jaar, Periode=periode, GrootboekNr=grootboekNr, Omschrijving =omschrijving, Saldo=saldo});
            }
          }
        }
      }
    }

    /// <summary>
    /// One cached balance for one account in one period of one year.
    /// </summary>
    private class Conversierecord
    {
			public Int32 Jaar { get; set; }
			public Int32 Periode { get; set; }
			public String GrootboekNr { get; set; }
			public String Omschrijving { get; set; }
			public decimal Saldo { get; set; }
    }

    /// <summary>
    /// Reads only the cache from VoorbereidenInlezen; with no cached records for that year the
    /// result is an empty table.
    /// </summary>
    public override DataTable Inlezen(int periode, int jaar)
    {
      // Uit de in het geheugen staande gecachte tabel wordt de Trial Balance geconstrueerd
      DataTable output = new DataTable();

      // De huidige implementatie van rapportage vereist dat er 4 kolommen aangeleverd worden in
      // de juiste volgorde. Let op: elk kolom type is altijd DataType.String.
      output.Columns.AddRange(new DataColumn[]{ new DataColumn("GrootboekNr", typeof(String)), 
                                             new DataColumn("Omschrijving", typeof(String)),
                                             new DataColumn("Debet", typeof(String)), 
                                             new DataColumn("Credit", typeof(String)) });

      // Filter de gecachte mutaties tot aan de aangevraagde periode en tel de saldi per rekening op.
      var Sommatie_logica =
        from x in conversietabel
        where x.Jaar == jaar && x.Periode <= periode
        group x by new { x.GrootboekNr, x.Omschrijving } into g
        orderby g.Key.GrootboekNr, g.Key.Omschrijving
        select new
        {
          GrootboekNr = g.Key.GrootboekNr,
          Omschrijving = g.Key.Omschrijving,
          Saldo = g.Sum(x => x.Saldo)
        };

      foreach (var mutaties in Sommatie_logica)
      {
        // String waarden opbouwen zodat ze in het rapport geplaatst kunnen worden
        String grootboekNr = mutaties.GrootboekNr;
        String omschrijving = mutaties.Omschrijving;
        // A positive balance is shown as debit, and zero or a negative balance as credit, so each
        // row has one side filled and the other "0".
        String debet = mutaties.Saldo > 0 ? mutaties.Saldo.ToString() : "0";
        String credit = mutaties.Saldo > 0 ? "0" : Math.Abs(mutaties.Saldo).ToString();

        // Only numbers of the maximum length are reported, so shorter parent accounts drop out.
        // Rows whose balance sums to zero are skipped.
        if (grootboekNr.Length == maxlengte && mutaties.Saldo != 0)  // Filtert het bovenliggende grootboeknummer + omschrijving weg, er blijven op detailniveau enkel hoofdrekeningnummers over
        {
          // Voeg een nieuwe rij toe aan de output tabel, enkel met grootboekrekening met saldo ongelijk 0
          output.Rows.Add(new object[] { grootboekNr, omschrijving, debet, credit });
        }
      }

      // Return the output of the trial balance
      return output;
    }

    public override string Validate()
    {
      // Controleer of de gegevens ingevuld zijn
      if (String.IsNullOrEmpty(formulier.Gebruikersnaam))
      {
        return "AccountRequiered";
      }
      // Geen fouten is eq aan een null waarde
      
      return null;
    }

    private Dictionary<String, String> administraties = new Dictionary<String, String>();
    private void GetAdministraties()
    {
      // Geen administraties als geen geldige logingegevens zijn
      administraties = new Dictionary<String, String>();

      // Forces TLS 1.2 for every connection in this process before logging in.
      System.Net.ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;

      // Inloggen op de Metacom API
      SystemService svc_login = new SystemService();
      svc_login.Url = formulier.URL;

      SID = null;
      bool? success = null;
      login_ErrorsRow[] Errors=null;      
      svc_login.login(formulier.Gebruikersnaam, formulier.Wachtwoord, out SID, out success, out Errors);

      // Here too a true success means failure: the first error is logged and the list stays empty.
      if (success ?? false)
      {
        Logger.Write(Errors[0].errortext);
      }
      else
      {
        // Administraties ophalen
        MetaSchemaService mat = new MetaSchemaService();
        mat.Url = formulier.URL;

        XmlElement ResultXml = null;
        success = null;
        gettable_ErrorsRow[] tableErrors = null;
        mat.gettable(SID, formulier.Bedrijf, formulier.Gebruikersnaam, "Lanlerix", "Bedrijven", string.Empty, string.Empty, out ResultXml, out success, out tableErrors);

        if (success ?? false)
        {
          Logger.Write(tableErrors[0].errortext);
        }
        else
        {
          foreach (XmlNode item in ResultXml.SelectNodes("//Item"))
          {
						String Code = item["bedr"].InnerText.Trim();
						String Naam = item["naam"].InnerText.Trim();
						// Add throws if the same company code is returned twice.
						administraties.Add(Code, String.Format("{0} ({1})", Naam, Code));
          }

          // Sorteer de dictionary op naam
          administraties = administraties
            .OrderBy(x => x.Value)
            .ToDictionary(x => x.Key, x => x.Value);

          // Selecteer de eerste administratie als er geen administratie is geselecteerd
          if (administraties.Count > 0 && String.IsNullOrEmpty(Administratie))
          {
            // First() cannot fail here, because every value is formatted as "name (code)" and is
            // never empty.
            Administratie = administraties.Where(a => !String.IsNullOrEmpty(a.Value)).First().Value;
          }
        }
      }
    }
  }
}
