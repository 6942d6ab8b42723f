/*
 * Shared enums plus two client contracts. ILoginClient turns an email and password into a
 * TokenResponse. IApiClient sends form-encoded or JSON requests and hands back the
 * HttpResponseMessage, leaving status handling to callers.
 */
using System.Collections.Generic;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;

namespace TorroNia
{
	public enum ExportType
	{
		Enkelvoudig,
		Consolidatie,
		Vereniging
	}

	public interface ILoginClient
	{
		Task<TokenResponse> Login(string email, string password);
	}

	public interface IApiClient
	{
		/// <summary>
		/// values is a params array, so callers may pass zero or more pairs.
		/// </summary>
		Task<HttpResponseMessage> GetFormEncodedContent(string requestUri, params KeyValuePair<string, string>[] values);

		Task<HttpResponseMessage> PostFormEncodedContent(string requestUri, params KeyValuePair<string, string>[] values);

		/// <summary>
		/// The ApiModel constraint limits JSON bodies to ApiModel types.
		/// </summary>
		Task<HttpResponseMessage> PostJsonEncodedContent<T>(string requestUri, T content) where T : ApiModel;
	}

	public enum Operatie
	{
		Geen,
		Optellen,
		Aftrekken
	}

	public enum RegistratieType
	{
		Lanlerix,
		Intermediair
	}

	public enum SBRType
	{
		Databridge,
		DatabridgeHuidigJaar,
		DatabridgeVorigJaar,
		DatabridgeMerge,
		MappingHuidigeJaar,
		MappingVorigJaar,
		Mapping,
		LogRapport,
		Bericht,
		Berichtgegevens,
		BerichtTonen,
		BerichtTonenZip,
		Registratie
	}
}
