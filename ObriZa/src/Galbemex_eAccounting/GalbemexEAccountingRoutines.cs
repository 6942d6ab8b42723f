/*
 * Fetches one page of a list from the remote accounting API and turns it into typed objects. Each
 * call builds a paged query and signs the request with the shared OAuth client from
 * GalbemexEAccountingService and the authorization state given to the constructor. It then
 * deserializes a MetaData<T> wrapper and returns its Data. The total page count is left in
 * aantalpaginas so callers can loop page by page.
 */
using System;
using System.Collections.Generic;
using DotNetOpenAuth.OAuth2;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using System.Net;
using System.IO;
using Newtonsoft.Json;
using ObriZa.Galbemex_eAccounting.Models;

namespace ObriZa.Galbemex_eAccounting
{
    public class GalbemexEAccountingRoutines {
        /// <summary>
        /// Set only after a page has been read and parsed; a failed call leaves the value from the
        /// previous call in place.
        /// </summary>
        public int aantalpaginas = 0;
        private AuthorizationState authorizationState = null;

        public GalbemexEAccountingRoutines(AuthorizationState authorizationstate) {
            authorizationState = authorizationstate;
        }

        public List<T> Inlezen<T>(string requesturl, int pagina) {
            List<T> l = new List<T>();
            // For pagina 2 the query string becomes ?$page=2&$pagesize=200.
            string url = string.Format(GalbemexEAccountingService.APIHOST + requesturl + "?$page={0}&$pagesize={1}", pagina, GalbemexEAccountingService.PAGE_SIZE);
            var request = (HttpWebRequest)HttpWebRequest.Create(url);
            request.Method = "GET";
            GalbemexEAccountingService.Consumer.AuthorizeRequest(request , authorizationState);

            WebResponse response = null;
            try {
                response = request.GetResponse();
            } catch (WebException ex) {
                Logger.Write(ex);
                return l;
            }

            if (response == null) return l;
            StreamReader sr = new StreamReader(response.GetResponseStream());
            var line = sr.ReadToEnd();
            response.Close();
            var eaccountinglist = new MetaData<T>();

            try {
                eaccountinglist = JsonConvert.DeserializeObject<MetaData<T>>(line);
            } catch (Exception ex) {
                Logger.Write(ex);
                return l;
            }

            l.AddRange(eaccountinglist.Data);
            aantalpaginas = eaccountinglist.Meta.TotalNumberOfPages;
            
            return l;
        }
    }
} 
