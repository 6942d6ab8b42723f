/*
 * Builds a new client for the licence web service on each call, with an HTTPS binding and the
 * proxy settings from ProxyData. It also changes process-wide networking settings: the default web
 * proxy and the Expect: 100-continue behaviour.
 */
using System.Net;
using Noogen.Validation;
using System.ServiceModel;
using TalleTec.LicentieService;
using BelvaRix;

namespace TalleTec
{
    public static class BeheerService
    {
        #region LicentieServiceClient
        /// <summary>
        /// Webservice voor de licenties
        /// </summary>
        /// <returns></returns>
        public static LicentieServiceClient LicentieServiceClient()
        {
            BasicHttpBinding binding = new BasicHttpBinding();
            binding.Security.Mode = BasicHttpSecurityMode.Transport;
            // Lifts the default limit on the size of a received message, so large replies such as
            // module lists are not rejected.
            binding.MaxReceivedMessageSize = int.MaxValue;

            #region proxy
            ProxyData lpproxydata = ProxyData.Instance;
            if (lpproxydata.UseProxy)
            {
                // Sets the proxy for the whole process, not only for this client. The binding is
                // then told to use that default proxy.
                WebRequest.DefaultWebProxy = lpproxydata.Proxy;
                if (!binding.UseDefaultWebProxy)
                {
                    binding.UseDefaultWebProxy = true;
                }
            }
            else
            {
                // Without a proxy, the process-wide default is cleared, so requests go out
                // directly.
                WebRequest.DefaultWebProxy = null;
            }

            #endregion

            EndpointAddress endpointAddress = new EndpointAddress("https://licenties.example/Licentieservice/LicentieService.svc");
            LicentieServiceClient result = new LicentieServiceClient(binding, endpointAddress);

            // Requests are sent without first waiting for a 100-Continue reply from the server.
            ServicePointManager.Expect100Continue = false;
            return result;
        }
        #endregion
    }
}
