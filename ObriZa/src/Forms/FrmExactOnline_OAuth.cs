using System.Net;
using Newtonsoft.Json;

namespace ObriZa.Forms
{
    /// <summary>
    /// Instellingen van de koppeling met Exact Online per land: het scherm van Prirevia (dat het land in txtLand
    /// bewaart), met het id van de ingelogde gebruiker.
    /// </summary>
    public class FrmExactOnline_OAuth : FrmExactOnline_OAuth_Prirevia
    {
        public FrmExactOnline_OAuth() : this(Land.Nederland)
        {
        }

        public FrmExactOnline_OAuth(Land land) : base(land)
        {
        }

        /// <summary>
        /// Het id van de gebruiker van het access token (api/v1/current/Me); leeg als het niet lukt. GetResponse
        /// controleert het token en zet het in de request.
        /// </summary>
        public string GetRemoteUserId()
        {
            var request = (HttpWebRequest)WebRequest.Create(UrlExact + "/api/v1/current/Me?$select=UserID");
            request.Accept = "application/json";
            string antwoord = GetResponse(request);
            if (string.IsNullOrEmpty(antwoord)) return string.Empty;
            var gebruiker = JsonConvert.DeserializeAnonymousType(antwoord, new { d = new { results = new[] { new { UserID = "" } } } });
            return gebruiker?.d?.results?.Length > 0 ? gebruiker.d.results[0].UserID : string.Empty;
        }
    }
}
