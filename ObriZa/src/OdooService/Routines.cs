/*
 * Sends JSON-RPC 2.0 "call" requests by POST to apiurl + "/jsonrpc" and deserializes the JSON
 * reply into the caller's type. Login goes through GetSingle, which returns default(T) on any
 * exception, so a failed login yields 0. Get unwraps OdooResponse<T>.Result and turns both
 * transport failures and server-reported errors into exceptions. Each call creates its own
 * HttpClient and blocks on .Result, so the methods run synchronously on the calling thread.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

using odoo = ObriZa.OdooService;
namespace ObriZa.OdooService
{
    public static class Routines
    {
        /// <summary>
        /// Returns the integer Result of the authentication reply as the user id; 0 when the
        /// request fails or the reply cannot be read, since GetSingle then returns null.
        /// </summary>
        public static int Login(string apiurl, odoo.OdooParams odooparams)
        {
            int uid = 0;
            var u = GetSingle<odoo.Authenticate>(apiurl, odooparams);
            if (u != null)
            {
                uid = u.Result;
            }

            return uid;
        }

        /// <summary>
        /// Deserializes the whole reply body straight into T, with no envelope and no error check;
        /// any exception from network, HTTP or JSON parsing is swallowed and default(T) comes back,
        /// which is null for class types such as Authenticate.
        /// </summary>
        public static T GetSingle<T>(string apiurl, odoo.OdooParams odooparams)
        {
            T t;
            t = default(T);

            // The request id is a random number from 0 to 999,999,999, drawn anew for each call.
            var myparam = new
            {
                id = new Random().Next(0, 1000000000),
                jsonrpc = "2.0",
                method = "call",
                @params = odooparams
            };

            string myparamjson = JsonConvert.SerializeObject(myparam);

            var httpContent = new StringContent(myparamjson, Encoding.UTF8, "application/json");
            try
            {
                using (var client = new HttpClient())
                {

                    client.DefaultRequestHeaders.Accept.Clear();
                    client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));

                    // Blocking on .Result makes the call synchronous; PostAsync does not throw on
                    // a non-success status code, so the body is parsed regardless.
                    var response = client.PostAsync(apiurl + "/jsonrpc", httpContent).Result;

                    string responsejson = response.Content.ReadAsStringAsync().Result;
                    t = JsonConvert.DeserializeObject<T>(responsejson);

                }
            }
            catch { }
            
            return t;
        }

        /// <summary>
        /// Unlike GetSingle, reads the list out of the OdooResponse&lt;T&gt; envelope and throws on
        /// failure: network errors, parse errors and error replies all surface as Exception, with
        /// the server's message preferred when one was found.
        /// </summary>
        public static List<T> Get<T>(string apiurl, odoo.OdooParams odooparams)
        {
            List<T> results = null;
            string errorstring = "";

            var myparam = new
            {
                id = new Random().Next(0, 1000000000),
                jsonrpc = "2.0",
                method = "call",
                @params = odooparams
            };

            // DateTime values in the params are written as yyyy-MM-dd HH:mm:ss rather than
            // Json.NET's default ISO 8601 form with a T separator.
            string myparamjson = JsonConvert.SerializeObject(myparam,
                    new JsonConverter[]{
                        new IsoDateTimeConverter{ DateTimeFormat = "yyyy-MM-dd HH:mm:ss" }
                    });

            var httpContent = new StringContent(myparamjson, Encoding.UTF8, "application/json");
            try
            {
                using (var client = new HttpClient())
                {

                    client.DefaultRequestHeaders.Accept.Clear();
                    client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));

                    var response = client.PostAsync(apiurl + "/jsonrpc", httpContent).Result;

                    string responsejson = response.Content.ReadAsStringAsync().Result;
                    // Errors are found by text match; an error reply is thrown after the client
                    // has been disposed, with the message in error.data when there is one.
                    if (responsejson.Contains("\"error\":"))
                    {
                        // Only error.data.message is taken as the message; an error object without
                        // data gets the generic text instead.
                        var odooerror = JsonConvert.DeserializeObject<OdooErrorResponse>(responsejson);
                        if (odooerror != null && odooerror.Error != null
                            && odooerror.Error.Data != null)
                        {
                            errorstring = odooerror.Error.Data.Message;
                        }
                        if (odooerror != null && odooerror.Error != null
                            && string.IsNullOrEmpty(errorstring))
                        {
                            errorstring = "The server returned an error.";
                        }
                    }

                    // This also runs for error replies; a missing result leaves results null, and
                    // a null envelope from an empty body makes the next line throw, which the
                    // catch wraps with the server message if one was found.
                    var odooresponse = JsonConvert.DeserializeObject<odoo.OdooResponse<T>>(responsejson);
                    results = odooresponse.Result;
                }
            }
            catch (Exception ex)
            {
                throw new Exception(string.IsNullOrEmpty(errorstring) ? ex.Message : errorstring, ex);
            }

            // Network and parse failures are thrown above; server-reported errors are thrown here.
            if (!string.IsNullOrEmpty(errorstring))
            {
                throw new Exception(errorstring);
            }

            // Can be null when a reply has neither a result nor an error.
            return results;
        }
    }
}
