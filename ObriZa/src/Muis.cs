/*
 * Connects the application to an online accounting web service: it logs in, lists the available
 * administrations and reads ledger balances for a period into a DataTable. The settings form
 * drives the login. When its settings change, the code logs in to get a session key, fetches the
 * administration names and then raises AdministratiesChanged. Inlezen later uses the stored
 * partner key, environment code and session key for two service calls: one for ledger account
 * records and one for period balances. It joins the two results on account number into debit and
 * credit rows.
 */
using static ObriZa.SettingsDBKoppeling;
using ValbeVel;
using ObriZa.Forms;
using BelvaRix;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using ServiceWorking = Service_References.web_service;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using System.Net.Http;
using Newtonsoft.Json;
using System.Xml.Serialization;

namespace ObriZa
{
  /// <summary>
  /// Each web service call builds a new ws1 client that gets the service URL and, when ProxyData
  /// says so, the shared proxy.
  /// </summary>
  public class Muis : PakketKoppelingBase
  {
      private string processXmlServiceUrl = "https://api.kingfinance.nl/v1/ws1.asmx";
      private string partnerKey = "YOUR_PARTNER_KEY";

    /// <summary>
    /// This same list instance is returned by Administraties. It is cleared and refilled in place,
    /// so callers holding it see the changes.
    /// </summary>
    private List<string> administraties = new List<string>();

    #region Properties

    private ObriZa.Forms.FrmMuis formulier;

    public string Organisation { get; set; }

    /// <summary>
    /// These are set on the settings-changed path and read by every data request, so Inlezen needs
    /// a successful earlier login to send a valid session.
    /// </summary>
    private string SessionKey;
    private string OmgevingsCode;

    public override System.Windows.Forms.Form Formulier
    {
      get
      {
        // The form is created only on first access. The Disposed handler resets the field, so the
        // next access builds a new form that gets the current session key and administration
        // again.
        if (formulier == null)
        {
          formulier = new FrmMuis();
          formulier.Disposed += new EventHandler(formulier_Disposed);
          formulier.OnSettingsChanged += new EventHandler(formulier_OnSettingsChanged);
          formulier.SessionId = SessionKey;
          formulier.SetOmgevingsCode(Administratie);
        }

        return formulier;
      }
    }

    /// <summary>
    /// The order matters here. The environment code is read from the form first, Login needs it to
    /// get a session, and GetAdministraties needs that session. Only after that is the first
    /// administration saved and AdministratiesChanged raised.
    /// </summary>
    private void formulier_OnSettingsChanged(object sender, EventArgs e)
    {
      OmgevingsCode = formulier.OmgevingsCode;

      if (string.IsNullOrEmpty(OmgevingsCode))
      { 
        // Lege login gegevens.
        administraties.Clear();
      }
      else
      {
        // Probeer in te loggen met deze logingegevens
        if(Login())
          // Logingegevens zijn goed, probeer administratiecodes op te halen
          GetAdministraties();

        // FirstOrDefault gives null when no administration came back. If Login fails, the list
        // keeps its earlier contents and that list's first entry is saved.
        formulier.SaveOmgevingsCode(administraties.FirstOrDefault());
      }

      // This is raised on both branches, including after the list was cleared for an empty
      // environment code.
      this.AdministratiesChanged();
    }

    private void formulier_Disposed(object sender, EventArgs e)
    {
      formulier = null;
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
      get { return administraties; }
    }

    /// <summary>
    /// Geef de de naam van het financiele pakket terug
    /// </summary>
    public override string FinancieelPakket
    {
      get { return "iMUIS (Online)"; }
    }

    /// <summary>
    /// Geef de de pakket-id terug
    /// </summary>
    public override string PakketID
    {
      get { return "iMuisOnline"; }
    }

    public override bool RGS_Beschikbaar
    {
        get { return true; }
    }

    /// <summary>
    /// Geef aan of de licentie voor deze koppeling is geactiveerd
    /// </summary>
    public override Boolean Beschikbaar
    {
      // The integration counts as available when any held licence is either of these two types.
      get { return Licentie.Any(t => t == LicentieType.DBMUIS || t == LicentieType.DBALLES); }
    }
    #endregion

    /// <summary>
    /// Inlezen van data t.b.v. de gevraagde periode/jaar 
    /// </summary>
    /// <param name="periode"></param>
    /// <param name="jaar"></param>
    /// <returns></returns>
    public override System.Data.DataTable Inlezen(int periode, int jaar)
    {
        // The result table always has these five columns. The failure paths below return it empty,
        // after logging the error and showing a translated message.
        DataTable dtBoekingen = new DataTable();
        // de grootboektabel alvast voorzien van de juiste kolommen
        dtBoekingen.Columns.AddRange(new DataColumn[] { new DataColumn("GrootboekNr", typeof(string)),
                                                      new DataColumn("Omschrijving", typeof(string)),
                                                      new DataColumn("Debet", typeof(string)),
                                                      new DataColumn("Credit", typeof(string)),
                                                      new DataColumn("RGSCode", typeof(string))});


        ServiceWorking.ws1 processXml = new ServiceWorking.ws1();

        processXml.Url = processXmlServiceUrl;
        if (ProxyData.Instance.UseProxy)
            processXml.Proxy = ProxyData.Instance.Proxy;

        string err = String.Empty;

        //see if the procesxmldocument will get stamtabbled records
        DataSet ds_records = new DataSet();
        if (!DoGetStamtabelRecordsRequest(ref processXml, ref ds_records, ref err))
        {
            Logger.Write(new Exception("ProcessXmlDocumentFailed" + '\n' + err));
            err = Taalmodule.GetInstance().Melding(nameof(FrmMuis), "ProcessXmlDocumentFailed");
            MessageBox.Show(err, String.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error);
            return dtBoekingen;
        }

        //see if the procesxmldocument will get periodesaldi records
        DataSet ds_periodesaldis = new DataSet();
        int periodesaldo = periode;
        // When the requested period equals the client's configured number of periods, 14 is sent
        // as the period instead. Every other period is passed through unchanged.
        if (KlantRelatie.AantalPeriodes.Key == periode)
        {
            periodesaldo = 14;
        }
        if (!DoGetPeriodeSaldi(ref processXml, periodesaldo, jaar, ref ds_periodesaldis, ref err))
        {
            Logger.Write(new Exception("ProcessXmlDocumentFailed" + '\n' + err));
            err = Taalmodule.GetInstance().Melding(nameof(FrmMuis), "ProcessXmlDocumentFailed");
            MessageBox.Show(err, String.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error);
            return dtBoekingen;
        }


        DataTable periodesaldis = ds_periodesaldis.Tables["PERIODESALDI"];
        DataTable grootboekaccounts = ds_records.Tables["DATA"];

        int indexOfValutaColumn = 0;
        int count = 0;
        // The balance column index starts at 4 and is replaced by the position of the last column
        // whose name contains SALDO. With columns NR, NIVO, JAAR, SALDO it becomes 3.
        indexOfValutaColumn = 4;
        foreach (DataColumn column in periodesaldis.Columns)
        {
            if (column.ColumnName.Contains("SALDO"))
                indexOfValutaColumn = count;
            count++;
        }

        #region Process grootboekaccounts
        // This inner join on NR keeps only accounts that exist in both results. Rows are further
        // limited to NIVO 0 with a non-null balance. A balance of 120.5 gives Debet 120.5 and
        // Credit 0; a balance of -250 gives Debet 0 and Credit 250.
        var result = periodesaldis.AsEnumerable().Join(grootboekaccounts.AsEnumerable(),
                   t1 => t1.Field<int>("NR"),
                   t2 => t2.Field<int>("NR"),
                   (t1, t2) => new 
                   {
                       t1,
                       t2,
                   }).Where(z => z.t1.Field<int>("NIVO") == 0 && z.t1[indexOfValutaColumn] != DBNull.Value)
                   .Select(d => 
                            new 
                                {
                                     GrootboekNr = d.t1.Field<int>("NR").ToString(),
                                     Omschrijving = d.t2.Field<string>("OMSCHR"),
                                     Debet = (d.t1.Field<double>(indexOfValutaColumn) >=0) ? d.t1.Field<double>(indexOfValutaColumn) : 0,
                                     Credit = (d.t1.Field<double>(indexOfValutaColumn) <0) ? d.t1.Field<double>(indexOfValutaColumn) * -1 : 0,
                                     RGSCode = d.t2["RGS"].ToString(),
                                 }).ToList();


        #endregion

        foreach (var row in result)
        {
            // The values go in the same order as the columns declared at the top of the method.
            dtBoekingen.Rows.Add(new object[] {row.GrootboekNr,
                                                  row.Omschrijving,
                                                  row.Debet,
                                                  row.Credit,
                                                  row.RGSCode});
        }

        return dtBoekingen;
    }

    /// <summary>
    /// Request the stamtabled records with the webservice call
    /// </summary>
    /// <param name="ws">Client of the webservice</param>
    /// <param name="stamTabelRecords">output of the stamtabled records</param>
    /// <param name="foutmelding">eventuele fout</param>
    /// <returns>true als het gelukt is</returns>
    private bool DoGetStamtabelRecordsRequest(ref ServiceWorking.ws1 ws, ref DataSet stamTabelRecords, ref string foutmelding)
    {
        // The request is a one-row DataSet whose values all come from column defaults. Adding
        // NewRow() picks them up: table GRB, the tab-separated fields NR, OMSCHR and RGS, the
        // filter NR > -1, ordered by NR. Inlezen relies on the returned table being named DATA and
        // holding NR, OMSCHR and RGS.
        DataSet xmlRequest = new DataSet();
        DataTable request = xmlRequest.Tables.Add();
        request.Columns.Add("TABLE", typeof(string)).DefaultValue = "GRB";
        request.Columns.Add("SELECTFIELDS", typeof(string)).DefaultValue = "NR" + '\t' + "OMSCHR" + '\t' + "RGS";
        request.Columns.Add("WHEREFIELDS", typeof(string)).DefaultValue = "NR";
        request.Columns.Add("WHEREOPERATORS", typeof(string)).DefaultValue = ">";
        request.Columns.Add("WHEREVALUES", typeof(string)).DefaultValue = "-1";
        request.Columns.Add("ORDERBY", typeof(string)).DefaultValue = "NR";
        request.Columns.Add("MAXRESULT", typeof(int)).DefaultValue = 0;
        request.Columns.Add("PAGESIZE", typeof(int)).DefaultValue = 0;
        request.Columns.Add("SELECTPAGE", typeof(int)).DefaultValue = 1;
        DataRow newRequestRow = request.NewRow();
        request.Rows.Add(newRequestRow);
        // The service fills stamTabelRecords and foutmelding through ref. On failure, foutmelding
        // carries the text that Inlezen logs.
        if (!ws.GetStamtabelRecords(partnerKey, OmgevingsCode, SessionKey, xmlRequest, ref stamTabelRecords, ref foutmelding))
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// Do the process xml document call
    /// </summary>
    /// <param name="ws">Client of the webservice</param>
    /// <param name="periode">Which perdioden are requested</param>
    /// <param name="jaar">Which year is requested</param>
    /// <param name="ds_records">The output of the requests</param>
    /// <param name="foutmelding">eventual error message</param>
    /// <returns>succeeded</returns>
    private bool DoGetPeriodeSaldi(ref ServiceWorking.ws1 ws, int periode, int jaar, ref DataSet ds_records, ref string foutmelding)
    {
        // Like the ledger request, this one-row request takes its values from column defaults. The
        // start and end year are both jaar, INTM is TM, PN is the period and the currency is EUR.
        // Inlezen expects a table named PERIODESALDI in the reply.
        DataSet xmlRequest = new DataSet();
        DataTable request = xmlRequest.Tables.Add();
        request.Columns.Add("TABLE", typeof(string)).DefaultValue = "PERIODESALDI";
        request.Columns.Add("JRVANAF", typeof(string)).DefaultValue = jaar;
        request.Columns.Add("JRTM", typeof(string)).DefaultValue = jaar;
        string intm = "TM";
        request.Columns.Add("INTM", typeof(string)).DefaultValue = intm;
        request.Columns.Add("PN", typeof(string)).DefaultValue = periode;
        request.Columns.Add("VALUTA", typeof(string)).DefaultValue = "EUR";
        DataRow newRequestRow = request.NewRow();
        request.Rows.Add(newRequestRow);
        if (!ws.GetAdmInfo(partnerKey, OmgevingsCode, SessionKey, xmlRequest, ref ds_records, ref foutmelding))
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// Valideer instellingen
    /// </summary>
    /// <returns></returns>
    public override string Validate()
    {
      // Returns null when settings are valid. Otherwise it returns a message key, not display
      // text.
      string msg = null;
      if (string.IsNullOrEmpty(OmgevingsCode))
      {
        msg = "OmgevingsCodeRequired";
      }

      return msg;
    }


    /// <summary>
    /// Haal administraties op
    /// </summary>
    private void GetAdministraties()
    {
        // The list is cleared before the call, so a failed call leaves it empty rather than stale.
        administraties.Clear();

        ServiceWorking.ws1 processXml = new ServiceWorking.ws1();

        processXml.Url = processXmlServiceUrl;
        if (ProxyData.Instance.UseProxy)
            processXml.Proxy = ProxyData.Instance.Proxy;

        string err = "";

        #region request administraties

        DataSet ds_record = new DataSet();
        DataSet xmlRequest = new DataSet();
        DataTable request = xmlRequest.Tables.Add();
        // The row values set below overwrite both defaults, so the request actually sent asks for
        // table BASALG with field NAAM.
        request.Columns.Add("TABLE", typeof(string))
            .DefaultValue = "PERIODEDATUMS";
        request.Columns.Add("SELECTFIELDS", typeof(string))
            .DefaultValue = System.DateTime.Now.Year;

        DataRow newRequestRow = request.NewRow();
        newRequestRow["TABLE"] = "BASALG";
        newRequestRow["SELECTFIELDS"] = "NAAM";
        request.Rows.Add(newRequestRow);       

        #endregion

        if (!processXml.GetAdmInfo(
                partnerKey,
                this.OmgevingsCode,
                this.SessionKey,
                xmlRequest,
                ref ds_record,
                ref err))
        {
            // The message lookup goes through formulier, so this path needs the form to exist, as
            // it does when called from the settings handler.
            err = Taalmodule.GetInstance().Melding(formulier.NaamFormulier, "GetAdministratiesFailed");
            MessageBox.Show(err, String.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        else
        {
            // Each row of the returned BASALG table adds its NAAM value, in the order the service
            // returned them.
            DataTable tableWithData = ds_record.Tables["BASALG"];
            foreach (DataRow row in tableWithData.Rows)
            {
                string adminName = row["NAAM"].ToString();
                administraties.Add(adminName);
            }          
        }
    }

    /// <summary>
    /// /probeeer in te loggen in Process Xml
    /// </summary>
    /// <returns></returns>
    private bool Login()
    {

        // The login uses the environment code from the form, not the stored OmgevingsCode field.
        // The two hold the same value when called from the settings handler.
        ServiceWorking.ws1 processXml = new ServiceWorking.ws1();

        processXml.Url = processXmlServiceUrl;
        if (ProxyData.Instance.UseProxy)
            processXml.Proxy = ProxyData.Instance.Proxy;

        string sessionId = string.Empty;
        string err = string.Empty;

        // On success the new session id is stored on both this object, where the data requests
        // read it, and the form.
        if (processXml.Login(partnerKey, formulier.OmgevingsCode, ref sessionId, ref err))
        {
            this.SessionKey = formulier.SessionId = sessionId;
            return true;
        }
        else
        {
            // The raw service error is logged, and only a translated message is shown to the user.
            // The session key is left unchanged on failure.
            Logger.Write(new Exception(err));
            err = Taalmodule.GetInstance().Melding(formulier.NaamFormulier, "LoginFailed");
            MessageBox.Show(err, String.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error);
            return false;
        }
    }


  }
}
