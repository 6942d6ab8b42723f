// Small working replacement for DotNetOpenAuth.OAuth2 (not served): only the members the connectors and their
// screens call. It makes the real OAuth 2.0 token requests over HTTP: an authorization code traded for tokens,
// and a refresh token traded for a new access token (RFC 6749, sections 4.1 and 6).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Web;
using System.Web.Script.Serialization;

namespace DotNetOpenAuth.OAuth2
{
    public enum ProtocolVersion { V20 }

    public class ProtocolException : Exception
    {
        public ProtocolException(string message, Exception inner = null) : base(message, inner) { }
    }

    public class AuthorizationServerDescription
    {
        public Uri AuthorizationEndpoint { get; set; }
        public Uri TokenEndpoint { get; set; }
        public ProtocolVersion ProtocolVersion { get; set; }
    }

    public class AuthorizationState
    {
        public AuthorizationState(IEnumerable<string> scopes = null)
        {
            Scope = new HashSet<string>(scopes ?? Enumerable.Empty<string>());
        }

        public Uri Callback { get; set; }
        public string AccessToken { get; set; }
        public string RefreshToken { get; set; }
        public DateTime? AccessTokenExpirationUtc { get; set; }
        public HashSet<string> Scope { get; private set; }
    }

    /// <summary>How the client secret reaches the token endpoint.</summary>
    public abstract class ClientCredentialApplicator
    {
        /// <summary>client_id and client_secret as form fields of the token request.</summary>
        public static ClientCredentialApplicator PostParameter(string secret) => new PostApplicator(secret);

        /// <summary>client_id and client_secret as HTTP Basic credentials of the token request.</summary>
        public static ClientCredentialApplicator NetworkCredential(string secret) => new BasicApplicator(secret);

        internal abstract void Apply(string clientId, HttpWebRequest request, IDictionary<string, string> fields);

        private class PostApplicator : ClientCredentialApplicator
        {
            private readonly string secret;
            public PostApplicator(string secret) { this.secret = secret; }
            internal override void Apply(string clientId, HttpWebRequest request, IDictionary<string, string> fields)
            {
                fields["client_id"] = clientId;
                fields["client_secret"] = secret;
            }
        }

        private class BasicApplicator : ClientCredentialApplicator
        {
            private readonly string secret;
            public BasicApplicator(string secret) { this.secret = secret; }
            internal override void Apply(string clientId, HttpWebRequest request, IDictionary<string, string> fields)
            {
                string pair = Uri.EscapeDataString(clientId) + ":" + Uri.EscapeDataString(secret);
                request.Headers[HttpRequestHeader.Authorization] = "Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes(pair));
            }
        }
    }

    /// <summary>OAuth 2.0 client of an installed application (authorization code grant).</summary>
    public class UserAgentClient
    {
        public UserAgentClient(AuthorizationServerDescription authorizationServer, string clientIdentifier = null, string clientSecret = null)
            : this(authorizationServer, clientIdentifier, clientSecret == null ? null : ClientCredentialApplicator.PostParameter(clientSecret))
        {
        }

        public UserAgentClient(AuthorizationServerDescription authorizationServer, string clientIdentifier, ClientCredentialApplicator clientCredentialApplicator)
        {
            AuthorizationServer = authorizationServer ?? throw new ArgumentNullException(nameof(authorizationServer));
            ClientIdentifier = clientIdentifier;
            ClientCredentialApplicator = clientCredentialApplicator;
        }

        public AuthorizationServerDescription AuthorizationServer { get; private set; }
        public string ClientIdentifier { get; set; }
        public ClientCredentialApplicator ClientCredentialApplicator { get; set; }

        /// <summary>The URL of the authorization endpoint that the user opens to sign in.</summary>
        public Uri RequestUserAuthorization(AuthorizationState authorization, bool implicitResponseType = false, string state = null)
        {
            var query = new List<string>
            {
                "response_type=" + (implicitResponseType ? "token" : "code"),
                "client_id=" + Uri.EscapeDataString(ClientIdentifier ?? "")
            };
            if (authorization.Callback != null) query.Add("redirect_uri=" + Uri.EscapeDataString(authorization.Callback.AbsoluteUri));
            if (authorization.Scope.Count > 0) query.Add("scope=" + Uri.EscapeDataString(string.Join(" ", authorization.Scope)));
            if (state != null) query.Add("state=" + Uri.EscapeDataString(state));
            string endpoint = AuthorizationServer.AuthorizationEndpoint.AbsoluteUri;
            return new Uri(endpoint + (endpoint.Contains("?") ? "&" : "?") + string.Join("&", query));
        }

        /// <summary>
        /// Reads the authorization code from the URL the browser was redirected to and trades it at the token
        /// endpoint for tokens, stored in <paramref name="authorizationState"/>. Null when the URL carries no
        /// authorization response.
        /// </summary>
        public AuthorizationState ProcessUserAuthorization(Uri actualRedirectUrl, AuthorizationState authorizationState = null)
        {
            var parameters = HttpUtility.ParseQueryString(actualRedirectUrl.Query);
            if (!string.IsNullOrEmpty(parameters["error"]))
                throw new ProtocolException("Authorization refused: " + parameters["error"] + " " + parameters["error_description"]);
            string code = parameters["code"];
            if (string.IsNullOrEmpty(code)) return null;

            if (authorizationState == null) authorizationState = new AuthorizationState();
            Uri callback = authorizationState.Callback ?? new Uri(actualRedirectUrl.GetLeftPart(UriPartial.Path));
            RequestToken(authorizationState, new Dictionary<string, string>
            {
                { "grant_type", "authorization_code" },
                { "code", code },
                { "redirect_uri", callback.AbsoluteUri }
            });
            return authorizationState;
        }

        /// <summary>
        /// Trades the refresh token for a new access token. False, without a request, when the access token
        /// still has more than <paramref name="skipIfUsefulLifeExceeds"/> to live.
        /// </summary>
        public bool RefreshAuthorization(AuthorizationState authorization, TimeSpan? skipIfUsefulLifeExceeds = null)
        {
            if (string.IsNullOrEmpty(authorization.RefreshToken))
                throw new ProtocolException("No refresh token to refresh the authorization with.");
            if (skipIfUsefulLifeExceeds.HasValue && authorization.AccessTokenExpirationUtc.HasValue
                && authorization.AccessTokenExpirationUtc.Value - DateTime.UtcNow > skipIfUsefulLifeExceeds.Value)
                return false;

            RequestToken(authorization, new Dictionary<string, string>
            {
                { "grant_type", "refresh_token" },
                { "refresh_token", authorization.RefreshToken }
            });
            return true;
        }

        /// <summary>Sends the access token as a bearer token with the request.</summary>
        public void AuthorizeRequest(HttpWebRequest request, AuthorizationState authorization)
        {
            if (string.IsNullOrEmpty(authorization?.AccessToken)) throw new ProtocolException("No access token.");
            request.Headers[HttpRequestHeader.Authorization] = "Bearer " + authorization.AccessToken;
        }

        private void RequestToken(AuthorizationState authorization, Dictionary<string, string> fields)
        {
            var request = (HttpWebRequest)WebRequest.Create(AuthorizationServer.TokenEndpoint);
            request.Method = "POST";
            request.ContentType = "application/x-www-form-urlencoded";
            request.Accept = "application/json";
            if (ClientCredentialApplicator != null) ClientCredentialApplicator.Apply(ClientIdentifier, request, fields);
            else if (ClientIdentifier != null) fields["client_id"] = ClientIdentifier;

            byte[] body = Encoding.UTF8.GetBytes(string.Join("&", fields.Select(f => f.Key + "=" + Uri.EscapeDataString(f.Value ?? ""))));
            request.ContentLength = body.Length;
            using (Stream stream = request.GetRequestStream()) stream.Write(body, 0, body.Length);

            string json;
            DateTime issued = DateTime.UtcNow;
            try
            {
                using (var response = (HttpWebResponse)request.GetResponse())
                using (var reader = new StreamReader(response.GetResponseStream())) json = reader.ReadToEnd();
            }
            catch (WebException ex) when (ex.Response != null)
            {
                using (var reader = new StreamReader(ex.Response.GetResponseStream()))
                    throw new ProtocolException("The token endpoint refused the request: " + reader.ReadToEnd(), ex);
            }

            var answer = new JavaScriptSerializer().Deserialize<Dictionary<string, object>>(json);
            object value;
            if (answer == null || !answer.TryGetValue("access_token", out value) || value == null)
                throw new ProtocolException("The token endpoint answered without an access token: " + json);
            authorization.AccessToken = value.ToString();
            if (answer.TryGetValue("refresh_token", out value) && value != null) authorization.RefreshToken = value.ToString();
            authorization.AccessTokenExpirationUtc = answer.TryGetValue("expires_in", out value) && value != null
                ? issued.AddSeconds(Convert.ToDouble(value, System.Globalization.CultureInfo.InvariantCulture))
                : (DateTime?)null;
            if (answer.TryGetValue("scope", out value) && value != null)
            {
                authorization.Scope.Clear();
                authorization.Scope.UnionWith(value.ToString().Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries));
            }
        }
    }
}
