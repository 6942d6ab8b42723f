/*
 * Builds a client for the licence web service over HTTPS, first applying the ProxyData settings to
 * the process-wide default web proxy.
 */
using System;
using System.ServiceModel;
using BelvaRix;

namespace DalviVan.BeheerServices
{
    public static class BeheerService
    {
        /// <summary>
        /// Each call creates a new client. It also sets WebRequest.DefaultWebProxy and
        /// ServicePointManager.Expect100Continue, which apply to every other HTTP call in the
        /// process.
        /// </summary>
        public static DalviVan.LicentieService.LicentieServiceClient LicentieServiceClient()
        {
            var binding = new BasicHttpBinding();
            binding.Security.Mode = BasicHttpSecurityMode.Transport;
            // Int32.MaxValue lifts the default limit on the size of a received message.
            binding.MaxReceivedMessageSize = Int32.MaxValue;

            ProxyData proxyData = ProxyData.Instance;
            if (proxyData.UseProxy)
            {
                System.Net.WebRequest.DefaultWebProxy = proxyData.Proxy;
                if (!binding.UseDefaultWebProxy) binding.UseDefaultWebProxy = true;
            }
            else
                System.Net.WebRequest.DefaultWebProxy = null;

            var endPointAddress = new EndpointAddress("https://licenties.example/Licentieservice/LicentieService.svc");
            var licentieService = new DalviVan.LicentieService.LicentieServiceClient(binding, endPointAddress);
            System.Net.ServicePointManager.Expect100Continue = false;
            return licentieService;
        }
    }
}
