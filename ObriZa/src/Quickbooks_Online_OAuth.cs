/*
 * Links to QuickBooks Online over its REST API with a bearer token held by the settings form. The
 * form supplies the API base address, realm id and access token. GetAdministraties turns the
 * realm's company info into one selectable company, and Inlezen fetches a TrialBalance report for
 * a date range and maps its rows to a four-column table. Every request goes through the optional
 * proxy from ProxyData. Both request paths read formulier directly, so Formulier must have been
 * accessed and the form kept alive before they run.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.IO;
using System.Linq;
using System.Text;
using System.Data;
using System.Windows.Forms;
using BelvaRix;
using Newtonsoft.Json;

namespace ObriZa
{
	public class Quickbooks_Online_OAuth : PakketKoppelingBase
	{
		/// <summary>
		/// Holds at most one entry, keyed by realm id, with the company name as value.
		/// </summary>
		private Dictionary<string, string> administraties = new Dictionary<string, string>();

		private string AdministratieID
		{
			// Looks up the realm id for the selected display name; returns null when no entry
			// matches.
			get { return administraties.Where(admin => admin.Value.Equals(Administratie)).Select(admin => admin.Key).FirstOrDefault(); }
		}

		#region Properties

		Forms.FrmQuickbooksOnline_OAuth formulier;
		public override Form Formulier
		{
			get
			{
				if(formulier == null)
				{
					formulier = new Forms.FrmQuickbooksOnline_OAuth();
					formulier.Disposed += formulier_Disposed;
					formulier.OnSettingsChanged += formulier_OnSettingsChanged;
				}
				return formulier;
			}
		}

		/// <summary>
		/// The token is checked before the company list is fetched, since GetAdministraties stops
		/// early without a token.
		/// </summary>
		private void formulier_OnSettingsChanged(object sender, EventArgs e)
		{
			formulier.ControleerAccessToken();
			GetAdministraties();
			AdministratiesChanged();
		}

		void formulier_Disposed(object sender, EventArgs e)
		{
			formulier = null;
		}

		public override bool? RequieresLogin { get { return true; } }

		public override List<string> Administraties{get { return administraties.OrderBy(admin => admin.Value).Select(admin => admin.Value).ToList();}}

		public override string FinancieelPakket { get { return "Quickbooks Online"; } }
		public override string PakketID { get { return "Quickbooks_Online"; } }
		public override bool Beschikbaar { get { return SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.DBQUICKONL || t == SettingsDBKoppeling.LicentieType.DBALLES); } }
		#endregion

		#region Methods
		public override DataTable Inlezen(int periode, int jaar)
		{
			/* https://developer.intuit.com/docs/0025_quickbooksapi/0050_data_services/reports 
             * http://quickbooks-online.intuit.com/v3/ui/sandbox-ui/#!/reports-api-services/reports-trialbalance-services
             * http://quickbooks-online.intuit.com/v3/ui/sandbox-ui/#!/preferences/post-preferences-subresource
             */

			var jaarstart = KlantRelatie.StartPeriode + 1;
			// StartPeriode is used zero-based, so adding 1 gives the first month of the financial
			// year; a value outside 0–11 makes DateTime throw. The range covers periode months
			// from that start: with StartPeriode 3 and periode 2 it runs from the first of month 4
			// to the last day of month 5, moving into the next calendar year past December.
			DateTime startDatum = new DateTime(jaar, jaarstart, 1);
			DateTime eindDatum = new DateTime(jaar, jaarstart, 1).AddMonths(periode).AddDays(-1);

			string url = string.Format("{0}/company/{1}/reports/TrialBalance", formulier.QuickbooksApi, formulier.RealmId);
			Dictionary<string, string> parameters = new Dictionary<string, string>() {
				{ "start_date",startDatum.ToString("yyyy-MM-dd") },
				{ "end_date", eindDatum.ToString("yyyy-MM-dd") }
			};
			string queryString = BuildQueryString(parameters);
			string requestUrl = string.Format("{0}?{1}", url, queryString);

			HttpWebRequest request = (HttpWebRequest)WebRequest.Create(requestUrl);
			request.Method = "GET";
			request.Accept = "application/json";
			request.Headers.Add("Authorization", "Bearer " + formulier.AccessToken);
			var proxyData = ProxyData.Instance;
			if (proxyData.UseProxy) request.Proxy = (IWebProxy)proxyData.Proxy;
			// Stays null when the request or parsing fails; the error is logged and rethrown.
			Quickbooks_Online.TableResponse res = null;
			try
			{
				using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
				{
					// A non-OK status is logged and turned into an exception, so it goes through
					// the same log-and-rethrow path as other failures.
					if (response.StatusCode != HttpStatusCode.OK)
					{
						Microsoft.Practices.EnterpriseLibrary.Logging.Logger.Write(response.StatusDescription);
						throw new Exception(response.StatusDescription);
					}

					StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8);
					byte[] strmBytes = Encoding.UTF8.GetBytes(reader.ReadToEnd());

					string jsonString = Encoding.UTF8.GetString(strmBytes);
					res = JsonConvert.DeserializeObject<Quickbooks_Online.TableResponse>(jsonString);
				}
			}
			catch (Exception e)
			{
				Microsoft.Practices.EnterpriseLibrary.Logging.Logger.Write(e);
				throw;
			}

			DataTable tabel = new DataTable();
			tabel.Columns.AddRange(new[] { new DataColumn("GrootboekNr", typeof(string)), new DataColumn("Omschrijving", typeof(string)), new DataColumn("Debet", typeof(string)), new DataColumn("Credit", typeof(string)) });
			// Copies only rows directly under Rows.Row that have at least three columns, and skips
			// the rest. Column 0 gives the ledger id and name; columns 1 and 2 give the debit and
			// credit text as delivered.
			if (res != null && res.Rows != null && res.Rows.Row != null)
			{
				foreach (var rij in res.Rows.Row)
				{
					if (rij != null && rij.ColData != null && rij.ColData.Length >= 3)
					{
						var regel = tabel.NewRow();
						regel[0] = rij.ColData[0].id;
						regel[1] = rij.ColData[0].value;
						regel[2] = rij.ColData[1].value;
						regel[3] = rij.ColData[2].value;
						tabel.Rows.Add(regel);
					}
				}
			}
			return tabel;
		}

		/// <summary>
		/// Always reports valid settings; connection problems show up in the requests instead.
		/// </summary>
		public override string Validate()
		{
			return null;
		}

		/// <summary>
		/// Without an access token the list stays empty. Failures are logged and swallowed, so a
		/// bad response also leaves the list empty instead of reaching the caller.
		/// </summary>
		private void GetAdministraties()
		{
			administraties.Clear();

			// Retrieve Administraties.
			if (string.IsNullOrEmpty(formulier.AccessToken)) return;
			// The realm id appears twice: as the company path segment and as the companyinfo id.
			string url = string.Format("{0}/company/{1}/companyinfo/{1}", formulier.QuickbooksApi, formulier.RealmId);
			HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
			request.Method = "GET";
			request.Accept = "application/json";
			request.Headers.Add("Authorization", "Bearer " + formulier.AccessToken);
			var proxyData = ProxyData.Instance;
			if (proxyData.UseProxy) request.Proxy = (IWebProxy)proxyData.Proxy;
			try
			{
				using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
				{
					if (response.StatusCode != HttpStatusCode.OK)
					{
						Microsoft.Practices.EnterpriseLibrary.Logging.Logger.Write(response.StatusDescription);
						throw new Exception(response.StatusDescription);
					}

					StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8);
					byte[] strmBytes = Encoding.UTF8.GetBytes(reader.ReadToEnd());

					string jsonString = Encoding.UTF8.GetString(strmBytes);
					Quickbooks_Online.CompanyInfoResponse info = null;
					try
					{
						info = JsonConvert.DeserializeObject<Quickbooks_Online.CompanyInfoResponse>(jsonString);
					}
					catch (JsonReaderException jsonEx)
					{
						Microsoft.Practices.EnterpriseLibrary.Logging.Logger.Write(jsonEx);
					}

					if (info != null)
					{
						// The realm id doubles as key, matching the company path used by Inlezen.
						administraties.Add(formulier.RealmId, info.CompanyInfo.CompanyName);
					}
				}
			}
			catch (Exception e)
			{
				Microsoft.Practices.EnterpriseLibrary.Logging.Logger.Write(e);
			}
		}

		/// <summary>
		/// Values are escaped with Uri.EscapeDataString, but keys are used as given. A pair {a: "x
		/// y"} gives "a=x%20y", and pairs are joined with "&amp;" in enumeration order.
		/// </summary>
		private static string BuildQueryString(IEnumerable<KeyValuePair<string, string>> allParams)
		{
			// Helper function to build query string for a GET call.

			var props = from param in allParams select param.Key + "=" + Uri.EscapeDataString(param.Value);
			string queryString = String.Join("&", props.ToArray());
			return queryString;
		}
		#endregion
	}
}
