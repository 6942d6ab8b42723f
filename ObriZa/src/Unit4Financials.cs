/*
 * Reads a trial balance from a Unit4 Financials database over ODBC. The connection uses the DSN
 * from the settings plus the stored username and password. When the settings form changes, the
 * credentials are copied back and GetAdministraties reloads the list of companies, or of
 * company/branch pairs, as code-to-"name (code)" entries. AdministratieID maps the selected
 * display text back to its code. Inlezen sums the balances per ledger element for that code, year,
 * period range and currency. Validate checks that a DSN and a username are present.
 */
using System;
using System.Collections.Generic;
using System.Data.Odbc;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using ObriZa.Forms;

namespace ObriZa
{
  public class Unit4Financials : PakketKoppelingBase
  {
    private Forms.FrmUnit4Financials formulier = null;

    /// <summary>
    /// Does a reverse lookup: the selected display text is matched against the dictionary values
    /// and the matching key is returned. The result is null when nothing matches, for example
    /// before any list has been loaded.
    /// </summary>
    protected String AdministratieID
    {
      get { return administraties.Where(admin => admin.Value.Equals(Administratie)).Select(admin => admin.Key).FirstOrDefault(); }
    }
    protected String ConnectionString
    {
      get
      {
        // An empty DSN gives an empty string, and GetAdministraties treats that as the signal to
        // load nothing.
        if (String.IsNullOrEmpty(SettingsDBKoppeling.Unit4FinancialsODBCDsn))
        {
          return String.Empty;
        }

        // Let op: de wachtwoord parameter van OdbcConnectionStringBuilder werkt voor dit type niet, de parameter is read-only.
        OdbcConnectionStringBuilder connectionString = new OdbcConnectionStringBuilder();
        connectionString.Dsn = SettingsDBKoppeling.Unit4FinancialsODBCDsn;
        // The credentials come from the base-class Username and Password, so the string reflects
        // the values last copied from the form.
        connectionString.Add("UID", Username);
        connectionString.Add("PWD", Password);

        return connectionString.ConnectionString;
      }
    }

    public override bool Beschikbaar
    {
      get { return SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.DBU4FINANC || t == SettingsDBKoppeling.LicentieType.DBALLES); }
    }

    public override Form Formulier
    {
      get {
        // The form is built once and reused. After it is disposed, the handler clears the field,
        // so the next access builds a new form seeded with the stored credentials.
        if (formulier == null)
        {
          formulier = new Forms.FrmUnit4Financials();
          formulier.Disposed += formulier_Disposed;
          formulier.OnSettingsChanged += formulier_OnSettingsChanged;
          formulier.Gebruikersnaam = Username;
          formulier.Wachtwoord = Password;
        }

        return formulier;
      }
    }
    /// <summary>
    /// The credentials are copied back before GetAdministraties runs, so ConnectionString already
    /// contains the new values. If either field is empty, the list is emptied without touching the
    /// database. AdministratiesChanged fires in both cases.
    /// </summary>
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
      get { return "Unit4 Financials"; }
    }
    public override String PakketID
    {
      get { return "Unit4_Financials_db"; }
    }
    
    /// <summary>
    /// Each row gives a positive sum as the debit and anything else as the credit. For example,
    /// -125.456 is rounded to -125.46 and becomes debit "0" and credit "125.46". A zero sum still
    /// produces a row, with "0" in both columns.
    /// </summary>
    public override DataTable Inlezen(int periode, int jaar)
    {
      // Definieer de kolommen van de output
      DataTable output = new DataTable();
      output.Columns.AddRange(new DataColumn[]{ new DataColumn("GrootboekNr", typeof(String)), 
                                             new DataColumn("Omschrijving", typeof(String)),
                                             new DataColumn("Debet", typeof(String)), 
                                             new DataColumn("Credit", typeof(String)) });

      // Default query is gebaseerd op hoofd administraties
      String sqlSelect = @"SELECT t1.el1, t3.name, SUM(t1.full_value) FROM oas_balance t1 JOIN oas_company t2 ON t2.code = t1.cmpcode JOIN oas_element t3 ON t3.cmpcode = t1.cmpcode AND t3.code = t1.el1 AND t3.elmlevel = 1 WHERE t1.cmpcode = ? AND t1.yr = ? AND t1.period <= ? AND t1.repbasis = 0 AND t1.curcode = ? AND t1.balcode = t2.actual GROUP BY t1.el1, t3.name ORDER BY t1.el1";
      // ODBC binds the ? placeholders by position, so the order of the parameter array must match
      // the query: company, year, period, currency.
      String sqlExecute = sqlSelect;
      // Going through Formulier creates the form if it does not exist yet, so Valuta and Vestiging
      // are read from the form even when it was never opened.
      Forms.FrmUnit4Financials instellingen = (Forms.FrmUnit4Financials)Formulier;
      object[] parameters = new object[] { AdministratieID, jaar, periode, instellingen.Valuta };

      // In branch mode the code has the form "company/branch". For example, "ABC/01" queries
      // company "ABC" restricted to el1 "01" and returns its level-2 elements. A null code, or a
      // code without exactly one slash, returns the empty table.
      if (instellingen.Vestiging)
      {
        // Selecteer vestigingen
        if (AdministratieID == null) return output;
        String[] ID = AdministratieID.Split('/');
        if (ID.Count() != 2) return output;  // AdministratieID bevat het teken / in combinatie van vestigingen

        String administratie = ID[0];
        String vestiging = ID[1];

        String sqlSelectVestiging = @"SELECT t1.el2, t3.name, SUM(t1.full_value) FROM oas_balance t1 JOIN oas_company t2 ON t2.code = t1.cmpcode JOIN oas_element t3 ON t3.cmpcode = t1.cmpcode AND t3.code = t1.el2 AND t3.elmlevel = 2 WHERE t1.cmpcode = ? AND t1.yr = ? AND t1.period <= ? AND t1.repbasis = 0 AND t1.curcode = ? AND t1.balcode = t2.actual AND t1.el1 = ? GROUP BY t1.el2, t3.name ORDER BY t1.el2";
        sqlExecute = sqlSelectVestiging;
        parameters = new object[] { administratie, jaar, periode, instellingen.Valuta, vestiging };
      }

      // Initialize the ODBC connection
      using (OdbcConnection connection = new OdbcConnection(this.ConnectionString))
      {
        connection.Open();

        // Define the ODBC command and get the reader
        OdbcCommand command = new OdbcCommand(sqlExecute, connection);
        // A null parameter, such as AdministratieID when no selection matches, is sent as an empty
        // string.
        foreach (object parameter in parameters)
        {
          command.Parameters.AddWithValue("?", parameter ?? String.Empty);
        }
        OdbcDataReader reader = command.ExecuteReader();

        // Iterate through the reader and get metadata
        while (reader.Read())
        {
          String grootboekNr = reader[0].ToString().Trim();
          String omschrijving = reader[1].ToString().Trim();

          // Ensure the hamount string is a proper number with the correct amount of decimal placed
          // and treat it as a raw decimal value
          decimal amount = 0;
          String amountString = reader[2].ToString().Trim();
          // If parsing fails, amount stays 0, so a NULL sum, which reads as an empty string,
          // produces a zero row. Parsing uses the current culture.
          decimal.TryParse(amountString, out amount);
          amount = Math.Round(amount, 2);
          
          String debet = amount > 0 ? amount.ToString() : "0";
          String credit = amount > 0 ? "0" : Math.Abs(amount).ToString();
          
          // Add a new row to the output table
          output.Rows.Add(new object[] { grootboekNr, omschrijving, debet, credit });
        }
      }

      return output;
    }

    /// <summary>
    /// Returns a message key, or null when the settings are valid. The DSN is checked first. The
    /// username comes from the open form if there is one, otherwise from the stored value. The
    /// password is not checked.
    /// </summary>
    public override String Validate()
    {
      // Controleer of er een DSN is opgegeven
      if (String.IsNullOrEmpty(SettingsDBKoppeling.Unit4FinancialsODBCDsn))
      {
        return "Financials_ODBC_Requiered";
      }
      // Controleer of de gegevens ingevuld zijn
      else if (String.IsNullOrEmpty(formulier != null ? formulier.Gebruikersnaam : Username))
      {
        return "AccountRequiered";
      }

      // Geen fouten is eq aan een null waarde
      return null;
    }

    private Dictionary<String, String> administraties = new Dictionary<String, String>();
    private void GetAdministraties() 
    {
      // The list is cleared in place and stays empty when no DSN is set. An existing selection is
      // not cleared.
      administraties.Clear();
      if (String.IsNullOrEmpty(ConnectionString)) return;

      String sqlAdmin = @"SELECT code, name FROM oas_company ORDER BY name";

      // Initialize the ODBC connection
      using (OdbcConnection connection = new OdbcConnection(this.ConnectionString))
      {
        connection.Open();

        // Define the ODBC command and get the reader
        OdbcCommand command = new OdbcCommand(sqlAdmin, connection);
        OdbcDataReader reader = command.ExecuteReader();

        // Iterate through the reader and get metadata
        while (reader.Read())
        {
          String administratieCode = reader[0].ToString();
          String administratieOmschrijving = reader[1].ToString();

          // Reads formulier directly, so it relies on the form existing, which holds when it is
          // called from the form's settings handler. In branch mode each company row opens a
          // second connection while the first reader is still open. That connection fetches the
          // company's level-1 elements and stores them under "company/element" keys in the format
          // Inlezen splits. Elements with a blank name are skipped, and Dictionary.Add throws on a
          // repeated key.
          if (!formulier.Vestiging)
          {
            administraties.Add(administratieCode, String.Format("{0} ({1})", administratieOmschrijving, administratieCode));
          }
          else
          {
            // Vestigingen hebben meestal dezelfde administratie code, vestigingscode staat op niveau 1
            String sqlVest = @"SELECT code, name FROM oas_element WHERE cmpcode = ? AND elmlevel = 1";
            using (OdbcConnection connection1 = new OdbcConnection(this.ConnectionString))
            {
              connection1.Open();

              // Define the ODBC command and get the reader
              OdbcCommand command1 = new OdbcCommand(sqlVest, connection1);
              command1.Parameters.AddWithValue("?", administratieCode);
              OdbcDataReader reader1 = command1.ExecuteReader();

              // Iterate through the reader and get metadata
              while (reader1.Read())
              {
                String vestigingCode = reader1[0].ToString();
                String vestigingOmschrijving = reader1[1].ToString();
                String combinatieCode = administratieCode + "/" + vestigingCode;
                String combinatieOmschrijving = vestigingOmschrijving;
                if (!String.IsNullOrEmpty(vestigingOmschrijving.Trim())) administraties.Add(combinatieCode, String.Format("{0} ({1})", combinatieOmschrijving, combinatieCode));
              }
            }
          }
        }
      }

      // Selecteer de eerste administratie als er geen administratie is geselecteerd
      if (administraties.Count > 0 && String.IsNullOrEmpty(Administratie))
      {
        // Only when nothing is selected does the first entry in query order become the selection.
        // An earlier selection is kept even if it is no longer in the list, and AdministratieID
        // then returns null.
        Administratie = administraties.Where(a => !String.IsNullOrEmpty(a.Value)).First().Value;
      }
    }
  }
}
