/*
 * Links the accounting-package connection to Lantevo through the OAuth2 ProcessXml SOAP service.
 * GetAdministraties asks for the list of offices and fills the administraties dictionary. Inlezen
 * sends a column-based browse request for one year up to a period and turns the returned rows into
 * a table of ledger number, description, debit and credit. Both calls take the access token,
 * cluster and proxy settings from the lazily created settings form, so that form must exist and
 * hold a token before either runs. When the form reports changed settings, the office list is
 * reloaded and then AdministratiesChanged is called.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Web.Services.Protocols;
using System.Windows.Forms;
using System.Xml;
using System.Xml.XPath;

using Microsoft.Practices.EnterpriseLibrary.Logging;

using ValbeVel;
using ObriZa.Forms;
using ObriZa.LantevoServices_OAuth;
using BelvaRix;

namespace ObriZa
{
	/// <summary>
	/// ObriZa implementation for Lantevo using OAuth2
	/// </summary>
	public class Lantevo_OAuth : PakketKoppelingBase
	{
		#region Properties

        public string Organisation { get; set; }

        /// <summary>
        /// Reverse lookup that finds the office code whose display text equals the selected
        /// Administratie, so "Hoofd (001)" gives "001". Returns null when no entry matches.
        /// </summary>
        string AdministratieID
        {
            get
            {
                return administraties.Where(admin => admin.Value.Equals(Administratie)).Select(admin => admin.Key).FirstOrDefault();
            }
        }

		private FrmLantevo_OAuth formulier;
		/// <summary>
		/// The form is created on first access and its two handlers are attached then. The Disposed
		/// handler clears the field, so the next access builds a new form with fresh handlers.
		/// </summary>
		public override Form Formulier
		{
			get
			{
				if (this.formulier == null)
				{
					this.formulier = new FrmLantevo_OAuth();
					this.formulier.Disposed += formulier_Disposed;
					this.formulier.OnSettingsChanged += formulier_OnSettingsChanged;
				}
				return this.formulier;
			}
		}

		#region eventhandlers

		/// <summary>
		/// The dictionary is refreshed before AdministratiesChanged runs, so whatever reacts to
		/// that call reads the new list through Administraties.
		/// </summary>
		void formulier_OnSettingsChanged(object sender, EventArgs e)
		{
			this.GetAdministraties();
			this.AdministratiesChanged();
		}

		void formulier_Disposed(object sender, EventArgs e)
		{
			this.formulier = null;
		}

		#endregion

		public override bool? RequieresLogin
		{
			get
			{
				return true;
			}
		}

		/// <summary>
		/// Returns the "name (code)" display texts in the dictionary's enumeration order. The codes
		/// themselves stay internal.
		/// </summary>
		public override List<string> Administraties
		{
			get
			{
				return this.administraties.Select(admin => admin.Value).ToList();
			}
		}

		public override string FinancieelPakket 
		{
			get
			{
				return "Lantevo (OAuth)";
			}
		}
        public override string PakketID
        {
            get
            {
                return "Lantevo";
            }
        }

		public override bool Beschikbaar 
		{
			get 
			{
				// Available only with the Lantevo licence or the all-packages licence.
				return (SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.DBTWINFLD || t == SettingsDBKoppeling.LicentieType.DBALLES));
			}
		}
        /// <summary>
        /// The {0} placeholder is filled with the form's LantevoCluster in both service calls.
        /// </summary>
        private string processXmlServiceUrl = "{0}/webservices/processxml.asmx";
		#endregion

		/// <summary>
		/// Maps an office code to its display text "name (code)". Only GetAdministraties fills it,
		/// and it clears the map first.
		/// </summary>
		private Dictionary<string, string> administraties = new Dictionary<string, string>();

		#region Methods

        /// <summary>
        /// Builds an empty four-column table and fills it from one ProcessXmlDocument call. On an
        /// exception or an error reply it returns the table with columns but no rows.
        /// </summary>
        public override DataTable Inlezen(int periode, int jaar)
        {
            DataTable ret = new DataTable();
            ret.Columns.AddRange(new DataColumn[] { 
				new DataColumn("GrootboekNr", typeof(string)),
				new DataColumn("Omschrijving", typeof(string)),
				new DataColumn("Debet", typeof(string)),
				new DataColumn("Credit", typeof(string))
				});

            LantevoServices_OAuth.ProcessXml processXmlService = new LantevoServices_OAuth.ProcessXml();
            // CompanyCode comes from AdministratieID, which scopes the request to the office
            // selected by its display text.
            processXmlService.HeaderValue = new LantevoServices_OAuth.Header()
            {
                AccessToken = formulier.AccessToken,
                CompanyCode = AdministratieID
            };
            processXmlService.Url = String.Format(processXmlServiceUrl, formulier.LantevoCluster);

            if (ProxyData.Instance.UseProxy) processXmlService.Proxy = ProxyData.Instance.Proxy;

            // The request is a "columns" document. Each "column" names a field and may add an
            // operator with from/to bounds, a label and visibility.
            XmlDocument doc = new XmlDocument();
            XmlElement columns = doc.CreateElement("columns");
            columns.SetAttribute("code", "040_1");
            doc.AppendChild(columns);

            XmlElement column = doc.CreateElement("column");
            columns.AppendChild(column);
            XmlElement columnname = doc.CreateElement("field");
            columnname.InnerText = "fin.trs.head.yearperiod";
            column.AppendChild(columnname);

            columnname = doc.CreateElement("operator");
            columnname.InnerText = "between";
            column.AppendChild(columnname);

            columnname = doc.CreateElement("from");
            // With jaar 2020 and periode 3 the range is "2020/0" to "2020/3". When periode equals
            // KlantRelatie.AantalPeriodes.Key, the upper bound is "2020/55" instead.
            columnname.InnerText = (jaar.ToString() + "/0");
            column.AppendChild(columnname);

            columnname = doc.CreateElement("to");
            if (KlantRelatie.AantalPeriodes.Key == periode)
                columnname.InnerText = (jaar.ToString() + "/55");
            else
                columnname.InnerText = (jaar.ToString() + "/" + periode.ToString());

            column.AppendChild(columnname);

            // A hidden filter column limits the transactions to the form's LantevoRegime value.
            column = doc.CreateElement("column");
            columns.AppendChild(column);
            columnname = doc.CreateElement("field");
            columnname.InnerText = "fin.trs.head.balanceregimeprompt";
            column.AppendChild(columnname);

            columnname = doc.CreateElement("label");
            columnname.InnerText = "Regime";
            column.AppendChild(columnname);

            columnname = doc.CreateElement("visible");
            columnname.InnerText = "false";
            column.AppendChild(columnname);

            columnname = doc.CreateElement("operator");
            columnname.InnerText = "equal";
            column.AppendChild(columnname);

            columnname = doc.CreateElement("from");
            columnname.InnerText = formulier.LantevoRegime;
            column.AppendChild(columnname);

            // The remaining columns are visible output. Only dim1, dim1name, basevaluesigned and
            // status are read back below.
            column = doc.CreateElement("column");
            columns.AppendChild(column);
            columnname = doc.CreateElement("field");
            columnname.InnerText = "fin.trs.line.dim1";
            column.AppendChild(columnname);

            columnname = doc.CreateElement("visible");
            columnname.InnerText = "true";
            column.AppendChild(columnname);

            column = doc.CreateElement("column");
            columns.AppendChild(column);
            columnname = doc.CreateElement("field");
            columnname.InnerText = "fin.trs.line.dim1name";
            column.AppendChild(columnname);

            columnname = doc.CreateElement("visible");
            columnname.InnerText = "true";
            column.AppendChild(columnname);

            column = doc.CreateElement("column");
            columns.AppendChild(column);
            columnname = doc.CreateElement("field");
            columnname.InnerText = "fin.trs.line.dim2";
            column.AppendChild(columnname);

            columnname = doc.CreateElement("visible");
            columnname.InnerText = "true";
            column.AppendChild(columnname);

            column = doc.CreateElement("column");
            columns.AppendChild(column);
            columnname = doc.CreateElement("field");
            columnname.InnerText = "fin.trs.line.dim2name";
            column.AppendChild(columnname);

            columnname = doc.CreateElement("visible");
            columnname.InnerText = "true";
            column.AppendChild(columnname);

            column = doc.CreateElement("column");
            columns.AppendChild(column);
            columnname = doc.CreateElement("field");
            columnname.InnerText = "fin.trs.line.dim2type";
            column.AppendChild(columnname);

            columnname = doc.CreateElement("visible");
            columnname.InnerText = "true";
            column.AppendChild(columnname);

            column = doc.CreateElement("column");
            columns.AppendChild(column);
            columnname = doc.CreateElement("field");
            columnname.InnerText = "fin.trs.line.basevaluesigned";
            column.AppendChild(columnname);

            columnname = doc.CreateElement("visible");
            columnname.InnerText = "true";
            column.AppendChild(columnname);

            column = doc.CreateElement("column");
            columns.AppendChild(column);
            columnname = doc.CreateElement("field");
            columnname.InnerText = "fin.trs.head.status";
            column.AppendChild(columnname);

            columnname = doc.CreateElement("visible");
            columnname.InnerText = "true";
            column.AppendChild(columnname);


            XmlNode result = null;

            try
            {
                result = processXmlService.ProcessXmlDocument(doc);
            }
            catch (Exception ex)
            {
                // Walks the InnerException chain and logs each exception from the outermost
                // inward, then shows the localized failure message.
                while (ex != null)
                {
                    Microsoft.Practices.EnterpriseLibrary.Logging.Logger.Write(ex);
                    ex = ex.InnerException;
                }
                var msg = Taalmodule.GetInstance().Melding(formulier.NaamFormulier, "ProcessXmlDocumentFailed");
                MessageBox.Show(msg, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return ret;
            }

            XPathNavigator nav = result.CreateNavigator();
            // The service reports a failure through a msgtype attribute on the returned root
            // rather than by throwing. The msg text is logged and shown as-is.
            if (nav.GetAttribute("msgtype", "") == "error")
            {
                var msg = nav.GetAttribute("msg", "");
                Microsoft.Practices.EnterpriseLibrary.Logging.Logger.Write(msg);
                MessageBox.Show(msg, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return ret;
            }
            else
            {
                // Each tr element is one transaction line. Its td cells are found by their field
                // attribute, and a missing cell evaluates to an empty string.
                XPathNodeIterator iterator = nav.Select("/tr");
                if (iterator != null && iterator.Count > 0)
                {

                    while (iterator.MoveNext())
                    {
                        nav = iterator.Current;

                        string grootboekNr = nav.Evaluate("string(td[@field='fin.trs.line.dim1'])").ToString();
                        string omschrijving = nav.Evaluate("string(td[@field='fin.trs.line.dim1name'])").ToString();
                        string bedrag = nav.Evaluate("string(td[@field='fin.trs.line.basevaluesigned'])").ToString();
                        string status = nav.Evaluate("string(td[@field='fin.trs.head.status'])").ToString();

                        decimal value = 0;
                        // Parsing with en-US makes the point the decimal separator whatever the
                        // user's culture. A failed parse leaves value at 0.
                        decimal.TryParse(bedrag, NumberStyles.Any, CultureInfo.GetCultureInfo("en-US"), out value);
                        // Math.Round with no mode rounds halves to even, so -12.345 becomes
                        // -12.34.
                        value = Math.Round(value, 2);

                        // The sign chooses the column: -12.34 gives Debet "0" and Credit "12.34",
                        // a positive amount goes to Debet, and zero gives "0" in both. ToString
                        // uses the current culture, so the separator may be a comma.
                        string waarDebet = (value > 0 ? value : 0).ToString();
                        string waarCredit = (value > 0 ? 0 :Math.Abs(value)).ToString();

                        // Lines without a ledger number and lines with status "draft" are dropped.
                        // Lines are not summed, so one ledger number can appear on many rows.
                        if (!String.IsNullOrEmpty(grootboekNr) && status != "draft")
                            ret.Rows.Add(grootboekNr, omschrijving, waarDebet, waarCredit);
                    }
                }
                return ret;
            }
        }

		public override string Validate()
		{
			return null;
		}

		/// <summary>
		/// Reloads the office list from the service into administraties. Errors go to the user as a
		/// localized message box, and the method returns nothing.
		/// </summary>
		private void GetAdministraties()
		{
            // Clearing first means the list stays empty when the token is missing or rejected, or
            // when the call fails.
            administraties.Clear();

            if (String.IsNullOrEmpty(formulier.AccessToken)) return;
            if (!formulier.ControleerAccessToken()) return;

            LantevoServices_OAuth.ProcessXml projectService = new LantevoServices_OAuth.ProcessXml();
            // No CompanyCode is set here, so the request is not limited to a single office.
            projectService.HeaderValue = new LantevoServices_OAuth.Header()
            {
                AccessToken = formulier.AccessToken
            };
            projectService.Url = String.Format(processXmlServiceUrl, formulier.LantevoCluster);
            if (ProxyData.Instance.UseProxy) projectService.Proxy = ProxyData.Instance.Proxy;

            XmlDocument doc = new XmlDocument();
            XmlElement list = doc.CreateElement("list");
            doc.AppendChild(list);
            XmlElement type = doc.CreateElement("type");
            type.InnerText = "offices";
            list.AppendChild(type);
            XmlNode result = null;
            try
            {
                result = projectService.ProcessXmlDocument(doc);
            }
            catch (Exception)
            {
                var msg = Taalmodule.GetInstance().Melding(formulier.NaamFormulier, "GetAdministratiesFailed");
                MessageBox.Show(msg, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Each child of the result is one office, with its code in the inner text and its name
            // in the name attribute. Dictionary.Add throws if the same code arrives twice.
            foreach (XmlNode node in result.ChildNodes)
            {
                var adminName = node.Attributes["name"].InnerText;
                var adminKey = node.InnerText;
                administraties.Add(adminKey, String.Concat(adminName, " (" ,adminKey, ")"));
            };    

		}
		#endregion

	}
}
