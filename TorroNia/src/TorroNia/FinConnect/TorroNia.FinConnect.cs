using System.CodeDom.Compiler;
using System.ServiceModel;

namespace TorroNia.FinConnect
{
	[GeneratedCode("System.ServiceModel", "3.0.0.0")]
	[ServiceContract(ConfigurationName = "TorroNia.FinConnect.DataTypeService", Namespace = "http://finconnect.finan.nl/")]
	public interface DataTypeService
	{
		[OperationContract(Action = "", ReplyAction = "*")]
		[XmlSerializerFormat]
		[FaultContract(typeof(SharedTypes.InternalFault), Name = "InternalFault", Action = "")]
		getDataTypesResponse getDataTypes(getDataTypesRequest request);
	}
}
