/*
 * Builds a licence service client over a transport-secured basic HTTP binding, first setting the
 * process-wide default web proxy from the shared ProxyData settings.
 */
using System.ServiceModel;
using TorroNia.LicentieService;
using BelvaRix;

namespace TorroNia.BeheerServices
{
	public static class BeheerService
	{
		public static LicentieServiceClient LicentieServiceClient()
		{
			//mbv licenties
			var bind = new BasicHttpBinding();
			bind.Security.Mode = BasicHttpSecurityMode.Transport;
			bind.MaxReceivedMessageSize = 2147483647; //Int32.MaxValue;
			ProxyData proxysetting = ProxyData.Instance;
			if(proxysetting.UseProxy)
			{
				// This replaces the default proxy for every web request in the process, not only
				// this client; the else branch clears it again.
				System.Net.WebRequest.DefaultWebProxy = proxysetting.Proxy;
				if(!bind.UseDefaultWebProxy)
					bind.UseDefaultWebProxy = true;
			}
			else
				System.Net.WebRequest.DefaultWebProxy = null;
			
			//mbv Licenties
			//mbv productie
			var endpoint = new EndpointAddress("https://licenties.example/Licentieservice/LicentieService.svc");
			var licentie = new LicentieService.LicentieServiceClient(bind, endpoint);
			System.Net.ServicePointManager.Expect100Continue = false;

			return licentie;
		}
	}
}
