using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Xml.Serialization;
using Lanlerix.Model;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using ValbeVel;

namespace TorroNia
{
	/// <summary>
	/// Calls to the Lanlerix Online REST/OData service: log in with a bearer token, read, write and
	/// delete entities, and keep the links between Lanlerix administrations and online ones.
	/// </summary>
	public static class ApiRoutines
	{
		private const string BESTANDSNAAM_KOPPELGEGEVENS = "ApiKoppelgegevens.xml";
		private static string token;

		/// <summary>
		/// The OData address of the service; the app setting LanlerixOnlineODataURL points it elsewhere.
		/// </summary>
		public static string ODataBaseURL
		{
			get { return ConfigurationManager.AppSettings["LanlerixOnlineODataURL"] ?? "https://api.ledgerportal.example/odata/"; }
		}

		/// <summary>
		/// Returns an empty string when logged in, otherwise the error key.
		/// </summary>
		public static string Inloggen(string gebruikersnaam, string wachtwoord)
		{
			token = null;
			try
			{
				using (var client = new HttpClient())
				{
					var inhoud = new FormUrlEncodedContent(new[] { new KeyValuePair<string, string>("grant_type", "password"), new KeyValuePair<string, string>("username", gebruikersnaam ?? ""), new KeyValuePair<string, string>("password", wachtwoord ?? "") });
					var antwoord = client.PostAsync(ODataBaseURL.Replace("/odata/", "/token"), inhoud).Result;
					if (!antwoord.IsSuccessStatusCode) return "InloggenMislukt";
					token = JsonConvert.DeserializeObject<TokenResponse>(antwoord.Content.ReadAsStringAsync().Result).access_token;
				}
			}
			catch (Exception)
			{
				return "GeenVerbinding";
			}
			return string.IsNullOrEmpty(token) ? "InloggenMislukt" : "";
		}

		public static void API_Logout()
		{
			token = null;
		}

		private static HttpClient Client()
		{
			var client = new HttpClient { BaseAddress = new Uri(ODataBaseURL) };
			client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", token);
			return client;
		}

		/// <summary>
		/// Sends the request and returns the body, or null with the error text in foutmelding.
		/// </summary>
		private static string Verzenden(HttpMethod methode, string adres, object inhoud, out string foutmelding)
		{
			foutmelding = "";
			try
			{
				using (var client = Client())
				{
					var verzoek = new HttpRequestMessage(methode, adres);
					if (inhoud != null) verzoek.Content = new StringContent(JsonConvert.SerializeObject(inhoud), Encoding.UTF8, "application/json");
					var antwoord = client.SendAsync(verzoek).Result;
					string tekst = antwoord.Content.ReadAsStringAsync().Result;
					if (!antwoord.IsSuccessStatusCode)
					{
						foutmelding = string.Format("{0} {1}: {2}", (int)antwoord.StatusCode, adres, tekst);
						return null;
					}
					return tekst;
				}
			}
			catch (Exception ex)
			{
				foutmelding = ex.GetBaseException().Message;
				return null;
			}
		}

		/// <summary>
		/// Reads all entities that pass the filter into lijst, following the service's next links.
		/// </summary>
		public static void API_Get<T>(string entiteit, string expand, string filter, List<T> lijst, out string foutmelding)
		{
			var opties = new List<string>();
			if (!string.IsNullOrEmpty(expand)) opties.Add("$expand=" + expand);
			if (!string.IsNullOrEmpty(filter)) opties.Add("$filter=" + Uri.EscapeDataString(filter));
			string adres = entiteit + (opties.Count > 0 ? "?" + string.Join("&", opties) : "");
			while (!string.IsNullOrEmpty(adres))
			{
				string tekst = Verzenden(HttpMethod.Get, adres, null, out foutmelding);
				if (tekst == null) return;
				var json = JObject.Parse(tekst);
				lijst.AddRange(json["value"].ToObject<List<T>>());
				adres = (string)json["@odata.nextLink"];
			}
			foutmelding = "";
		}

		public static T API_Get<T>(string entiteit, long id, string expand)
		{
			string foutmelding;
			string tekst = Verzenden(HttpMethod.Get, string.Format("{0}({1}){2}", entiteit, id, string.IsNullOrEmpty(expand) ? "" : "?$expand=" + expand), null, out foutmelding);
			return tekst == null ? default(T) : JsonConvert.DeserializeObject<T>(tekst);
		}

		/// <summary>
		/// Id 0 creates the entity; another id replaces it, or with an action posts to that action of the entity.
		/// Returns the entity as the service gives it back.
		/// </summary>
		public static T API_Update<T>(string entiteit, string actie, long id, T waarde, out string foutmelding)
		{
			string tekst;
			if (!string.IsNullOrEmpty(actie))
				tekst = Verzenden(HttpMethod.Post, string.Format("{0}({1})/{2}", entiteit, id, actie), waarde, out foutmelding);
			else if (id == 0)
				tekst = Verzenden(HttpMethod.Post, entiteit, waarde, out foutmelding);
			else
				tekst = Verzenden(HttpMethod.Put, string.Format("{0}({1})", entiteit, id), waarde, out foutmelding);
			return string.IsNullOrWhiteSpace(tekst) ? default(T) : JsonConvert.DeserializeObject<T>(tekst);
		}

		public static void API_Delete(string entiteit, long id, out string foutmelding)
		{
			Verzenden(HttpMethod.Delete, string.Format("{0}({1})", entiteit, id), null, out foutmelding);
		}

		private static string VolledigPadKoppelgegevens()
		{
			return Path.Combine(DirectoryMgr.VolledigPadDirectoryMetAdministratiebestanden(), BESTANDSNAAM_KOPPELGEGEVENS);
		}

		public static List<ApiKoppelgegeven> Opvragen_API_Koppelgegevens()
		{
			if (!File.Exists(VolledigPadKoppelgegevens())) return new List<ApiKoppelgegeven>();
			using (var reader = new StreamReader(VolledigPadKoppelgegevens()))
			{
				return (List<ApiKoppelgegeven>)new XmlSerializer(typeof(List<ApiKoppelgegeven>)).Deserialize(reader);
			}
		}

		public static void Opslaan_API_Koppelgegevens(List<ApiKoppelgegeven> koppelgegevens)
		{
			using (var writer = new StreamWriter(VolledigPadKoppelgegevens()))
			{
				new XmlSerializer(typeof(List<ApiKoppelgegeven>)).Serialize(writer, koppelgegevens);
			}
		}
	}

	/// <summary>
	/// Link of a client relation (or consolidation) to its administration in Lanlerix Online.
	/// </summary>
	public class ApiKoppelgegeven
	{
		public string Id { get; set; }
		public bool Consolidatie { get; set; }
		public long LanlerixOnlineId { get; set; }
		public DateTime LaatsteUpload { get; set; }
		public bool Selecteren { get; set; }
	}

	public class TokenResponse
	{
		public string access_token { get; set; }
		public string token_type { get; set; }
		public long expires_in { get; set; }
	}

	public abstract class ApiModel
	{
	}

	public class LedgerAccountsViewModel : ApiModel
	{
		public long AdministrationId { get; set; }
		[JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
		public SourceType SourceType { get; set; }
		public string DataLinkId { get; set; }
		public string DataLinkDescription { get; set; }
		public List<LedgerAccount> LedgerAccounts { get; set; }
		public bool ForceMapping { get; set; }
	}

	public class LedgerPeriodsViewModel : ApiModel
	{
		public long AdministrationId { get; set; }
		public int FromYear { get; set; }
		public int ToYear { get; set; }
		public List<LedgerPeriod> LedgerPeriods { get; set; }
	}

	public class LedgerBalancesViewModel : ApiModel
	{
		public long AdministrationId { get; set; }
		public int Year { get; set; }
		public int Period { get; set; }
		[JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
		public SourceType SourceType { get; set; }
		public string DataLinkId { get; set; }
		public List<LedgerBalance> LedgerBalances { get; set; }
	}

	public class BudgetsViewModel : ApiModel
	{
		public List<Budget> Budgets { get; set; }
	}

	/// <summary>
	/// A key and value posted together to an action.
	/// </summary>
	public class KeyValueModel<TKey, TValue>
	{
		public KeyValueModel(TKey key, TValue value)
		{
			Key = key;
			Value = value;
		}

		public TKey Key { get; set; }
		public TValue Value { get; set; }
	}
}
