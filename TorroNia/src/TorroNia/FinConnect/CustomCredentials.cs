using System.ServiceModel.Description;
using System.ServiceModel.Security;

namespace TorroNia.Finan.FinConnect
{
	/// <summary>
	/// Client credentials of the FinConnect services: the user name and password go as a
	/// WS-Security UsernameToken with every call, and the service's certificate is checked by
	/// the ordinary chain trust of the machine.
	/// </summary>
	public class CustomCredentials : ClientCredentials
	{
		public CustomCredentials()
		{
			ServiceCertificate.Authentication.CertificateValidationMode = X509CertificateValidationMode.ChainTrust;
		}

		protected CustomCredentials(CustomCredentials other) : base(other)
		{
		}

		protected override ClientCredentials CloneCore()
		{
			return new CustomCredentials(this);
		}
	}
}
