/*
 * Reads ledger lines per cost centre from the Lantevo ProcessXml web service and keeps the list of
 * offices the user can pick as administration. The settings form is built lazily, and when its
 * settings change the office list is fetched again and the base class is told through
 * AdministratiesChanged. Inlezen maps the chosen display name back to an office code, sends a
 * column query filtered on a year-period range and a regime, and turns each returned row into a
 * six-column text table. Both service calls read the access token and cluster from the form, so
 * the form must have been created before either runs.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Xml;

using ValbeVel;
using BelvaRix;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using ObriZa.Forms;

namespace ObriZa
{
    /// <summary>
    /// Lantevo OAuth link for cost centres. It keeps the office code-to-name map and reads ledger
    /// lines through the ProcessXml web service.
    /// </summary>
    public class Lantevo_OAuth_Kostenplaatsen : PakketKoppelingBaseKostenplaatsen
    {
        #region Variabelen

        /// <summary>
        /// Set on the first read of Formulier and reset to null when the form is disposed; Inlezen
        /// and GetAdministraties take the token, cluster and regime from it.
        /// </summary>
        private FrmLantevo_OAuth formulier;
        private string cvi;

        public string Organisation
        {
            get { return cvi; }
            set { cvi = value; }
        }

        /// <summary>
        /// Reverse lookup from the display value in Administratie to its office code key, e.g.
        /// "Main (001)" gives "001"; yields null when no entry matches.
        /// </summary>
        private string AdministratieID
        {
            get
            {
                return administraties.Where(admin => admin.Value.Equals(Administratie)).Select(admin => admin.Key).FirstOrDefault();
            }
        }
        #endregion Variabelen

        #region Properties

        public override Form Formulier
        {
            get
            {
                // The form is built and wired once; because the Disposed handler clears the field,
                // the next read creates and wires a fresh form instead of returning a disposed
                // one.
                if (formulier == null)
                {
                    formulier = new FrmLantevo_OAuth();
                    formulier.Disposed += new EventHandler(formulier_Disposed);
                    formulier.OnSettingsChanged += new EventHandler(formulier_OnSettingsChanged);
                }
                return formulier;
            }
        }

        /// <summary>
        /// Offices are reloaded before AdministratiesChanged fires, so whatever that notification
        /// reaches sees the new list rather than the old one.
        /// </summary>
        void formulier_OnSettingsChanged(object sender, EventArgs e)
        {
            GetAdministraties();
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

        /// <summary>
        /// Only the display names leave this class, in dictionary order; the codes are recovered
        /// through AdministratieID when a query is sent.
        /// </summary>
        public override List<string> Administraties
        {
            get { return administraties.Select(admin => admin.Value).ToList(); }
        }

        public override string FinancieelPakket
        {
            get { return "Lantevo (OAuth)"; }
        }

        public override string PakketID
        {
            get { return "Lantevo"; }
        }

        public override bool Beschikbaar
        {
            get
            {
                // Available only with the Lantevo licence or the all-packages licence.
                return SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.DBTWINFLD || t == SettingsDBKoppeling.LicentieType.DBALLES);
            }
        }
        #endregion Properties

        #region Methodes
        /// <summary>
        /// Builds a columns query for one office, sends it and flattens each non-draft result row
        /// with a ledger number into one table row; on a service exception or an error reply it
        /// shows a message and returns the table with its columns but no rows.
        /// </summary>
        public override DataTable Inlezen(Int32 periode, Int32 jaar)
        {
            DataTable dtSchema = new DataTable();
            dtSchema.Columns.AddRange(new DataColumn[] {    new DataColumn("GrootboekNr", typeof(String)),
                                                            new DataColumn("Omschrijving", typeof(String)),
                                                            new DataColumn("Kostenplaatscode", typeof(String)),
                                                            new DataColumn("Kostenplaatsomschrijving", typeof(String)),
                                                            new DataColumn("Debet", typeof(String)),
                                                            new DataColumn("Credit", typeof(String))
                                                        });

            LantevoServices_OAuth.ProcessXml PXService = new LantevoServices_OAuth.ProcessXml();
            // CompanyCode selects the office the query runs against; it is null when the chosen
            // display name has no entry in administraties.
            PXService.HeaderValue = new LantevoServices_OAuth.Header() { AccessToken = formulier.AccessToken, CompanyCode = AdministratieID };
            // The cluster value from the form is put in front of the fixed path held in
            // processXmlServiceUrl.
            PXService.Url = string.Format(processXmlServiceUrl, formulier.LantevoCluster);
            if (ProxyData.Instance.UseProxy) PXService.Proxy = ProxyData.Instance.Proxy;
            XmlDocument documenttotransfert = new XmlDocument();

            // Each column element names a field and carries either a filter (operator with from
            // and to) or a visible flag that marks it as returned output.
            XmlElement columns = documenttotransfert.CreateElement("columns"); //create the root element
            columns.SetAttribute("code", "040_1");
            documenttotransfert.AppendChild(columns);
            //add the columns with info you want to get
            XmlElement column = documenttotransfert.CreateElement("column");
            columns.AppendChild(column);
            XmlElement colitem = documenttotransfert.CreateElement("field");
            colitem.InnerText = "fin.trs.head.yearperiod";
            column.AppendChild(colitem);
            colitem = documenttotransfert.CreateElement("operator");
            colitem.InnerText = "between";
            column.AppendChild(colitem);
            colitem = documenttotransfert.CreateElement("from");
            // The period range starts at period 0 of the year, e.g. jaar Y and periode 3 give the
            // range Y/0 to Y/3.
            colitem.InnerText = jaar.ToString() + "/0";
            column.AppendChild(colitem);
            colitem = documenttotransfert.CreateElement("to");
            // When periode equals the key of KlantRelatie.AantalPeriodes, the upper bound is fixed
            // at /55 instead of the period number itself.
            if (KlantRelatie.AantalPeriodes.Key == periode)
                colitem.InnerText = jaar.ToString() + "/55";
            else
                colitem.InnerText = jaar.ToString() + "/" + periode.ToString();
            column.AppendChild(colitem);
            //Het regime
            column = documenttotransfert.CreateElement("column");
            columns.AppendChild(column);
            colitem = documenttotransfert.CreateElement("field");
            colitem.InnerText = "fin.trs.head.balanceregimeprompt";
            column.AppendChild(colitem);
            colitem = documenttotransfert.CreateElement("label");
            colitem.InnerText = "Regime";
            column.AppendChild(colitem);
            colitem = documenttotransfert.CreateElement("visible");
            colitem.InnerText = "false";
            column.AppendChild(colitem);
            colitem = documenttotransfert.CreateElement("operator");
            colitem.InnerText = "equal";
            column.AppendChild(colitem);
            colitem = documenttotransfert.CreateElement("from");
            // Hidden filter column: only lines whose regime equals the regime chosen on the form
            // are returned.
            colitem.InnerText = formulier.LantevoRegime;
            column.AppendChild(colitem);

            // The columns from here on are output only; dim1 is read back as the ledger number,
            // dim2 and dim3 with their types as cost centre and project, basevaluesigned as the
            // amount and status for the draft filter.
            column = documenttotransfert.CreateElement("column");
            columns.AppendChild(column);
            colitem = documenttotransfert.CreateElement("field");
            colitem.InnerText = "fin.trs.line.dim1";
            column.AppendChild(colitem);
            colitem = documenttotransfert.CreateElement("visible");
            colitem.InnerText = "true";
            column.AppendChild(colitem);
            column = documenttotransfert.CreateElement("column");
            columns.AppendChild(column);
            colitem = documenttotransfert.CreateElement("field");
            colitem.InnerText = "fin.trs.line.dim1name";
            column.AppendChild(colitem);
            colitem = documenttotransfert.CreateElement("visible");
            colitem.InnerText = "true";
            column.AppendChild(colitem);
            column = documenttotransfert.CreateElement("column");
            columns.AppendChild(column);
            colitem = documenttotransfert.CreateElement("field");
            colitem.InnerText = "fin.trs.line.dim2";
            column.AppendChild(colitem);
            colitem = documenttotransfert.CreateElement("visible");
            colitem.InnerText = "true";
            column.AppendChild(colitem);
            column = documenttotransfert.CreateElement("column");
            columns.AppendChild(column);
            colitem = documenttotransfert.CreateElement("field");
            colitem.InnerText = "fin.trs.line.dim2name";
            column.AppendChild(colitem);
            colitem = documenttotransfert.CreateElement("visible");
            colitem.InnerText = "true";
            column.AppendChild(colitem);
            column = documenttotransfert.CreateElement("column");
            columns.AppendChild(column);
            colitem = documenttotransfert.CreateElement("field");
            colitem.InnerText = "fin.trs.line.dim2type";
            column.AppendChild(colitem);
            colitem = documenttotransfert.CreateElement("visible");
            colitem.InnerText = "true";
            column.AppendChild(colitem);

            column = documenttotransfert.CreateElement("column");
            columns.AppendChild(column);
            colitem = documenttotransfert.CreateElement("field");
            colitem.InnerText = "fin.trs.line.dim3";
            column.AppendChild(colitem);
            colitem = documenttotransfert.CreateElement("visible");
            colitem.InnerText = "true";
            column.AppendChild(colitem);
            column = documenttotransfert.CreateElement("column");
            columns.AppendChild(column);
            colitem = documenttotransfert.CreateElement("field");
            colitem.InnerText = "fin.trs.line.dim3name";
            column.AppendChild(colitem);
            colitem = documenttotransfert.CreateElement("visible");
            colitem.InnerText = "true";
            column.AppendChild(colitem);
            column = documenttotransfert.CreateElement("column");
            columns.AppendChild(column);
            colitem = documenttotransfert.CreateElement("field");
            colitem.InnerText = "fin.trs.line.dim3type";
            column.AppendChild(colitem);
            colitem = documenttotransfert.CreateElement("visible");
            colitem.InnerText = "true";
            column.AppendChild(colitem);

            column = documenttotransfert.CreateElement("column");
            columns.AppendChild(column);
            colitem = documenttotransfert.CreateElement("field");
            colitem.InnerText = "fin.trs.line.basevaluesigned";
            column.AppendChild(colitem);
            colitem = documenttotransfert.CreateElement("visible");
            colitem.InnerText = "true";
            column.AppendChild(colitem);
            column = documenttotransfert.CreateElement("column");
            columns.AppendChild(column);
            colitem = documenttotransfert.CreateElement("field");
            colitem.InnerText = "fin.trs.head.status";
            column.AppendChild(colitem);
            colitem = documenttotransfert.CreateElement("visible");
            colitem.InnerText = "true";
            column.AppendChild(colitem);

            XmlNode resultaatXmlNode = null;
            try
            {
                resultaatXmlNode = PXService.ProcessXmlDocument(documenttotransfert);
            }
            catch (Exception e)
            {
                // Every exception in the inner chain is logged, outermost first, before the
                // localized message is shown.
                var ex = e;
                while (ex != null)
                {
                    Logger.Write(ex);
                    ex = ex.InnerException;
                }
                string melding = Taalmodule.GetInstance().Melding(formulier.NaamFormulier, "ProcessXmlDocumentFailed");
                MessageBox.Show(melding, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return dtSchema;
            }

            System.Xml.XPath.XPathNavigator valuesNavigator = resultaatXmlNode.CreateNavigator();
            // The service can answer without throwing but mark the reply as an error; its msg
            // attribute is then logged, shown and the empty table returned.
            if (valuesNavigator.GetAttribute("msgtype", "") == "error")
            {
                string melding = valuesNavigator.GetAttribute("msg", "");
                Logger.Write(melding);
                MessageBox.Show(melding, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return dtSchema;
            }
            // Each tr element of the reply is one ledger line; its td children are matched by
            // their field attribute, so column order in the reply does not matter.
            System.Xml.XPath.XPathNodeIterator tableNode = valuesNavigator.Select("/tr");
            if (tableNode != null && tableNode.Count > 0)
            {
                while (tableNode.MoveNext())
                {
                    valuesNavigator = tableNode.Current;

                    String GrootboekNummer = "";
                    String GrootboekOmschrijving = "";
                    String Dim2 = "";
                    String Dim2Omschrijving = "";
                    String Dim3 = "";
                    String Dim3Omschrijving = "";
                    String Dim2type = "";
                    String Dim3type = "";

                    GrootboekNummer = valuesNavigator.Evaluate("string(td[@field='fin.trs.line.dim1'])").ToString();
                    GrootboekOmschrijving = valuesNavigator.Evaluate("string(td[@field='fin.trs.line.dim1name'])").ToString();

                    // Kostenplaatscode zoeken bij type KPL

                    Dim2type = valuesNavigator.Evaluate("string(td[@field='fin.trs.line.dim2type'])").ToString();
                    // When the type is not KPL, Dim2 and its description stay empty and reach the
                    // formatter as empty strings; the same holds for Dim3 and PRJ below.
                    if (Dim2type == "KPL")
                    {
                        Dim2 = valuesNavigator.Evaluate("string(td[@field='fin.trs.line.dim2'])").ToString();
                        Dim2Omschrijving = valuesNavigator.Evaluate("string(td[@field='fin.trs.line.dim2name'])").ToString();
                    }
                    // Projectcode zoeken bij type PRJ

                    Dim3type = valuesNavigator.Evaluate("string(td[@field='fin.trs.line.dim3type'])").ToString();
                    if (Dim3type == "PRJ")
                    {
                        Dim3 = valuesNavigator.Evaluate("string(td[@field='fin.trs.line.dim3'])").ToString();
                        Dim3Omschrijving = valuesNavigator.Evaluate("string(td[@field='fin.trs.line.dim3name'])").ToString();
                    }

                    String waarde = valuesNavigator.Evaluate("string(td[@field='fin.trs.line.basevaluesigned'])").ToString();
                    String status = valuesNavigator.Evaluate("string(td[@field='fin.trs.head.status'])").ToString();
                    decimal bedrag = 0;
                    // The amount is parsed with en-US rules whatever the local culture is; if
                    // parsing fails bedrag stays 0 and the line still produces a row with zero
                    // debit and credit.
                    decimal.TryParse(waarde, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.GetCultureInfo("en-US"), out bedrag);
                    // Math.Round on a decimal rounds halves to even, so 2.345 becomes 2.34 and
                    // 2.355 becomes 2.36.
                    bedrag = Math.Round(bedrag, 2);

                    // The signed amount is split into two columns: -12.34 gives debit "0" and
                    // credit "12.34", 12.34 gives debit "12.34" and credit "0", and 0 gives "0" in
                    // both; ToString uses the current culture for the decimal separator.
                    String debit = (bedrag > 0 ? bedrag : 0).ToString();
                    String credit = (bedrag > 0 ? 0 : Math.Abs(bedrag)).ToString();

                    // Lines without a ledger number and lines whose status is "draft" are dropped.
                    if (!string.IsNullOrEmpty(GrootboekNummer) && (status != "draft"))
                    {
                        // Each of the four text columns applies its own format from KlantRelatie
                        // to the same six values, so the format decides whether cost centre,
                        // project or ledger parts appear in code and description.
                        String vRekeningnummer = DataUtilities.BepaalWaardeViaOpmaak(KlantRelatie.OpmaakRekeningnummer, GrootboekNummer, GrootboekOmschrijving, Dim2, Dim2Omschrijving, Dim3, Dim3Omschrijving);
                        String vRekeningomschrijving = DataUtilities.BepaalWaardeViaOpmaak(KlantRelatie.OpmaakRekeningomschrijving, GrootboekNummer, GrootboekOmschrijving, Dim2, Dim2Omschrijving, Dim3, Dim3Omschrijving);
                        String vKostenplaatscode = DataUtilities.BepaalWaardeViaOpmaak(KlantRelatie.OpmaakKostenplaatscode, GrootboekNummer, GrootboekOmschrijving, Dim2, Dim2Omschrijving, Dim3, Dim3Omschrijving);
                        String vKostenplaatsomschrijving = DataUtilities.BepaalWaardeViaOpmaak(KlantRelatie.OpmaakKostenplaatsomschrijving, GrootboekNummer, GrootboekOmschrijving, Dim2, Dim2Omschrijving, Dim3, Dim3Omschrijving);

                        // Values are added in the column order of dtSchema, with debit and credit
                        // last.
                        dtSchema.Rows.Add(new object[] { vRekeningnummer, vRekeningomschrijving, vKostenplaatscode, vKostenplaatsomschrijving, debit, credit });
                    }
                }
            }
            // The table may hold no rows when the reply had no tr elements or every line was
            // filtered out.
            return dtSchema;
        }

        /// <summary>
        /// Returns null on every call.
        /// </summary>
        public override string Validate()
        {
            return null;
        }

        private void GetAdministraties()
        {
            // Cleared first, so a missing or rejected token or a failed call leaves the list empty
            // rather than stale.
            administraties.Clear();

            if (String.IsNullOrEmpty(formulier.AccessToken)) return;
            if (!formulier.ControleerAccessToken()) return;

            LantevoServices_OAuth.ProcessXml PXService = new LantevoServices_OAuth.ProcessXml();
            // No CompanyCode is sent here because the office list is requested before any office
            // is chosen.
            PXService.HeaderValue = new LantevoServices_OAuth.Header() { AccessToken = formulier.AccessToken };
            PXService.Url = string.Format(processXmlServiceUrl, formulier.LantevoCluster);
            if (ProxyData.Instance.UseProxy) PXService.Proxy = ProxyData.Instance.Proxy;
            XmlDocument documenttotransfert = new XmlDocument();

            // The request is a list element whose type child asks for offices.
            XmlElement list = documenttotransfert.CreateElement("list");
            documenttotransfert.AppendChild(list);
            XmlElement listitem = documenttotransfert.CreateElement("type");
            listitem.InnerText = "offices";
            list.AppendChild(listitem);

            XmlNode resultaatXmlNode = null;
            try
            {
                resultaatXmlNode = PXService.ProcessXmlDocument(documenttotransfert);
            }
            catch (Exception)
            {
                // Unlike Inlezen, the exception is not logged; only the localized message is shown
                // and the list stays empty.
                string melding = Taalmodule.GetInstance().Melding(formulier.NaamFormulier, "GetAdministratiesFailed");
                MessageBox.Show(melding, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Each child node of the reply is one office: its inner text is the code and its name
            // attribute the name.
            foreach (XmlNode node in resultaatXmlNode.ChildNodes)
            {
                string naam = node.Attributes["name"].InnerText;
                string code = node.InnerText;
                // The display value combines name and code, e.g. name "Main" and code "001" give
                // "Main (001)"; Dictionary.Add throws ArgumentException if the reply holds the
                // same code twice.
                administraties.Add(code, naam + " (" + code + ")");
            }
        }

        #endregion Methodes

        #region eigen variabelen
        /// <summary>
        /// Format string for the service address; {0} is filled with the form's cluster value.
        /// </summary>
        private string processXmlServiceUrl = "{0}/webservices/processxml.asmx";
        /// <summary>
        /// Office code to display value, filled by GetAdministraties and read by Administraties and
        /// AdministratieID.
        /// </summary>
        private Dictionary<string, string> administraties = new Dictionary<string, string>();

        #endregion
    }
}
