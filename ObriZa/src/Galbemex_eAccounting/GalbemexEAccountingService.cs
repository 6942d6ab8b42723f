/*
 * Keeps the fixed OAuth 2 settings and endpoints for the remote accounting API and hands out one
 * shared client. AuthServerDescription combines the authorize and token endpoints. On first use,
 * Consumer builds a UserAgentClient from that description with the client id and secret. Later
 * calls return that same instance.
 */
using System;
using DotNetOpenAuth.OAuth2;
using System.Net;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json;

namespace ObriZa.Galbemex_eAccounting
{
    public static class GalbemexEAccountingService
    {
        internal const string CLIENT_ID = "YOUR_CLIENT_ID";
        internal const string SCOPES = "ea:api+offline_access+ea:accounting_readonly+ea:sales_readonly";
        internal const string APIHOST = @"https://eaccountingapi.vismaonline.com/v2";
        internal const string AUTHHOST = @"https://identity.vismaonline.com";
        internal const string REDIRECTURI = @"https://auth.vismaonline.com/redirect_receiver";
        internal const string CLIENT_SECRET = "YOUR_CLIENT_SECRET";
        /// <summary>
        /// Number of rows requested per page; GalbemexEAccountingRoutines.Inlezen puts it into
        /// every query string.
        /// </summary>
        internal const int PAGE_SIZE = 200;
        public const string TOKENURI = "https://identity.vismaonline.com/connect/token";
        public const string AUTHURI = "https://identity.vismaonline.com/connect/authorize";
        

        private static UserAgentClient _client;

        public static UserAgentClient Consumer
        {
            get
            {
                if (_client == null)
                {

                    // The secret is passed through ClientCredentialApplicator.NetworkCredential,
                    // so it travels as HTTP network credentials when the client calls the token
                    // endpoint.
                    _client = new UserAgentClient(AuthServerDescription, CLIENT_ID, ClientCredentialApplicator.NetworkCredential(CLIENT_SECRET));
                }
                return _client;
            }
        }

        public static readonly AuthorizationServerDescription AuthServerDescription = new AuthorizationServerDescription()
        {
            AuthorizationEndpoint = new Uri(AUTHURI),
            TokenEndpoint = new Uri(TOKENURI),
            ProtocolVersion = ProtocolVersion.V20
        };
    }
}
