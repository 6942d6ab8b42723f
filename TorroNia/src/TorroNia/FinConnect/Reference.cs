// The FinConnect service clients, data types and messages, in the form svcutil generates them.
namespace TorroNia.FinConnect
{
	using System.ServiceModel;
	using System.Xml.Serialization;

	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
	[ServiceContract(ConfigurationName = "TorroNia.FinConnect.StatusService", Namespace = "http://finconnect.finan.nl/")]
	public interface StatusService
	{
		[OperationContract(Action = "", ReplyAction = "*")]
		[XmlSerializerFormat]
		[FaultContract(typeof(SharedTypes.InternalFault), Name = "InternalFault", Action = "")]
		getStatusResponse getStatus(getStatusRequest request);

	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
	public partial class StatusServiceClient : ClientBase<StatusService>, StatusService
	{
		public StatusServiceClient(System.ServiceModel.Channels.Binding binding, EndpointAddress remoteAddress) : base(binding, remoteAddress)
		{
		}

		public getStatusResponse getStatus(getStatusRequest request)
		{
			return Channel.getStatus(request);
		}

		public getStatusResponse getStatus(getStatus parameters)
		{
			return getStatus(new getStatusRequest { parameters = parameters });
		}

	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
	[ServiceContract(ConfigurationName = "TorroNia.FinConnect.GroupService", Namespace = "http://finconnect.finan.nl/")]
	public interface GroupService
	{
		[OperationContract(Action = "", ReplyAction = "*")]
		[XmlSerializerFormat]
		[FaultContract(typeof(SharedTypes.InternalFault), Name = "InternalFault", Action = "")]
		getGroupsResponse getGroups(getGroupsRequest request);

	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
	public partial class GroupServiceClient : ClientBase<GroupService>, GroupService
	{
		public GroupServiceClient(System.ServiceModel.Channels.Binding binding, EndpointAddress remoteAddress) : base(binding, remoteAddress)
		{
		}

		public getGroupsResponse getGroups(getGroupsRequest request)
		{
			return Channel.getGroups(request);
		}

		public SharedTypes.Group[] getGroups(getGroups parameters)
		{
			return getGroups(new getGroupsRequest { parameters = parameters }).@return;
		}

	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
	[ServiceContract(ConfigurationName = "TorroNia.FinConnect.CustomerService", Namespace = "http://finconnect.finan.nl/")]
	public interface CustomerService
	{
		[OperationContract(Action = "", ReplyAction = "*")]
		[XmlSerializerFormat]
		[FaultContract(typeof(SharedTypes.InternalFault), Name = "InternalFault", Action = "")]
		createCustomerResponse createCustomer(createCustomerRequest request);

		[OperationContract(Action = "", ReplyAction = "*")]
		[XmlSerializerFormat]
		[FaultContract(typeof(SharedTypes.InternalFault), Name = "InternalFault", Action = "")]
		findCustomersByReferenceIdResponse findCustomersByReferenceId(findCustomersByReferenceIdRequest request);

	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
	public partial class CustomerServiceClient : ClientBase<CustomerService>, CustomerService
	{
		public CustomerServiceClient(System.ServiceModel.Channels.Binding binding, EndpointAddress remoteAddress) : base(binding, remoteAddress)
		{
		}

		public createCustomerResponse createCustomer(createCustomerRequest request)
		{
			return Channel.createCustomer(request);
		}

		public createCustomerResponse createCustomer(New.createCustomer parameters)
		{
			return createCustomer(new createCustomerRequest { parameters = parameters });
		}

		public findCustomersByReferenceIdResponse findCustomersByReferenceId(findCustomersByReferenceIdRequest request)
		{
			return Channel.findCustomersByReferenceId(request);
		}

		public New.Customer[] findCustomersByReferenceId(New.findCustomersByReferenceId parameters)
		{
			return findCustomersByReferenceId(new findCustomersByReferenceIdRequest { parameters = parameters }).@return;
		}

	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
	public partial class DataTypeServiceClient : ClientBase<DataTypeService>, DataTypeService
	{
		public DataTypeServiceClient(System.ServiceModel.Channels.Binding binding, EndpointAddress remoteAddress) : base(binding, remoteAddress)
		{
		}

		public getDataTypesResponse getDataTypes(getDataTypesRequest request)
		{
			return Channel.getDataTypes(request);
		}

		public SharedTypes.DataType[] getDataTypes(getDataTypes parameters)
		{
			return getDataTypes(new getDataTypesRequest { parameters = parameters }).@return;
		}

	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
	[ServiceContract(ConfigurationName = "TorroNia.FinConnect.ImportService", Namespace = "http://finconnect.finan.nl/")]
	public interface ImportService
	{
		[OperationContract(Action = "", ReplyAction = "*")]
		[XmlSerializerFormat]
		[FaultContract(typeof(SharedTypes.InternalFault), Name = "InternalFault", Action = "")]
		importDataResponse importData(importDataRequest request);

	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
	public partial class ImportServiceClient : ClientBase<ImportService>, ImportService
	{
		public ImportServiceClient(System.ServiceModel.Channels.Binding binding, EndpointAddress remoteAddress) : base(binding, remoteAddress)
		{
		}

		public importDataResponse importData(importDataRequest request)
		{
			return Channel.importData(request);
		}

		public importDataResponse importData(ImportData parameters)
		{
			return importData(new importDataRequest { parameters = parameters });
		}

	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
	[ServiceContract(ConfigurationName = "TorroNia.FinConnect.SBICodeService", Namespace = "http://finconnect.finan.nl/")]
	public interface SBICodeService
	{
		[OperationContract(Action = "", ReplyAction = "*")]
		[XmlSerializerFormat]
		[FaultContract(typeof(SharedTypes.InternalFault), Name = "InternalFault", Action = "")]
		getSBICodesResponse getSBICodes(getSBICodesRequest request);

	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
	public partial class SBICodeServiceClient : ClientBase<SBICodeService>, SBICodeService
	{
		public SBICodeServiceClient(System.ServiceModel.Channels.Binding binding, EndpointAddress remoteAddress) : base(binding, remoteAddress)
		{
		}

		public getSBICodesResponse getSBICodes(getSBICodesRequest request)
		{
			return Channel.getSBICodes(request);
		}

		public SharedTypes.SBICode[] getSBICodes(getSBICodes parameters)
		{
			return getSBICodes(new getSBICodesRequest { parameters = parameters }).@return;
		}

	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
	[ServiceContract(ConfigurationName = "TorroNia.FinConnect.LegalFormService", Namespace = "http://finconnect.finan.nl/")]
	public interface LegalFormService
	{
		[OperationContract(Action = "", ReplyAction = "*")]
		[XmlSerializerFormat]
		[FaultContract(typeof(SharedTypes.InternalFault), Name = "InternalFault", Action = "")]
		getLegalFormsResponse getLegalForms(getLegalFormsRequest request);

	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
	public partial class LegalFormServiceClient : ClientBase<LegalFormService>, LegalFormService
	{
		public LegalFormServiceClient(System.ServiceModel.Channels.Binding binding, EndpointAddress remoteAddress) : base(binding, remoteAddress)
		{
		}

		public getLegalFormsResponse getLegalForms(getLegalFormsRequest request)
		{
			return Channel.getLegalForms(request);
		}

		public SharedTypes.LegalForm[] getLegalForms(getLegalForms parameters)
		{
			return getLegalForms(new getLegalFormsRequest { parameters = parameters }).@return;
		}

	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
	[MessageContract(IsWrapped = false)]
	public partial class getStatusRequest
	{
		[MessageBodyMember(Name = "getStatus", Namespace = "http://finconnect.finan.nl/", Order = 0)]
		public getStatus parameters;
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
	[MessageContract(WrapperName = "getStatusResponse", WrapperNamespace = "http://finconnect.finan.nl/", IsWrapped = true)]
	public partial class getStatusResponse
	{
		[MessageBodyMember(Namespace = "", Order = 0)]
		[XmlElement("return")]
		public Status @return;
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
	[MessageContract(IsWrapped = false)]
	public partial class getGroupsRequest
	{
		[MessageBodyMember(Name = "getGroups", Namespace = "http://finconnect.finan.nl/", Order = 0)]
		public getGroups parameters;
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
	[MessageContract(WrapperName = "getGroupsResponse", WrapperNamespace = "http://finconnect.finan.nl/", IsWrapped = true)]
	public partial class getGroupsResponse
	{
		[MessageBodyMember(Namespace = "", Order = 0)]
		[XmlElement("return")]
		public SharedTypes.Group[] @return;
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
	[MessageContract(IsWrapped = false)]
	public partial class createCustomerRequest
	{
		[MessageBodyMember(Name = "createCustomer", Namespace = "http://finconnect.finan.nl/", Order = 0)]
		public New.createCustomer parameters;
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
	[MessageContract(WrapperName = "createCustomerResponse", WrapperNamespace = "http://finconnect.finan.nl/", IsWrapped = true)]
	public partial class createCustomerResponse
	{
		[MessageBodyMember(Namespace = "", Order = 0)]
		[XmlElement("return")]
		public New.Customer @return;
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
	[MessageContract(IsWrapped = false)]
	public partial class findCustomersByReferenceIdRequest
	{
		[MessageBodyMember(Name = "findCustomersByReferenceId", Namespace = "http://finconnect.finan.nl/", Order = 0)]
		public New.findCustomersByReferenceId parameters;
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
	[MessageContract(WrapperName = "findCustomersByReferenceIdResponse", WrapperNamespace = "http://finconnect.finan.nl/", IsWrapped = true)]
	public partial class findCustomersByReferenceIdResponse
	{
		[MessageBodyMember(Namespace = "", Order = 0)]
		[XmlElement("return")]
		public New.Customer[] @return;
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
	[MessageContract(IsWrapped = false)]
	public partial class getDataTypesRequest
	{
		[MessageBodyMember(Name = "getDataTypes", Namespace = "http://finconnect.finan.nl/", Order = 0)]
		public getDataTypes parameters;
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
	[MessageContract(WrapperName = "getDataTypesResponse", WrapperNamespace = "http://finconnect.finan.nl/", IsWrapped = true)]
	public partial class getDataTypesResponse
	{
		[MessageBodyMember(Namespace = "", Order = 0)]
		[XmlElement("return")]
		public SharedTypes.DataType[] @return;
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
	[MessageContract(IsWrapped = false)]
	public partial class importDataRequest
	{
		[MessageBodyMember(Name = "importData", Namespace = "http://finconnect.finan.nl/", Order = 0)]
		public ImportData parameters;
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
	[MessageContract(WrapperName = "importDataResponse", WrapperNamespace = "http://finconnect.finan.nl/", IsWrapped = true)]
	public partial class importDataResponse
	{
		[MessageBodyMember(Namespace = "", Order = 0)]
		[XmlElement("return")]
		public string @return;
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
	[MessageContract(IsWrapped = false)]
	public partial class getSBICodesRequest
	{
		[MessageBodyMember(Name = "getSBICodes", Namespace = "http://finconnect.finan.nl/", Order = 0)]
		public getSBICodes parameters;
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
	[MessageContract(WrapperName = "getSBICodesResponse", WrapperNamespace = "http://finconnect.finan.nl/", IsWrapped = true)]
	public partial class getSBICodesResponse
	{
		[MessageBodyMember(Namespace = "", Order = 0)]
		[XmlElement("return")]
		public SharedTypes.SBICode[] @return;
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
	[MessageContract(IsWrapped = false)]
	public partial class getLegalFormsRequest
	{
		[MessageBodyMember(Name = "getLegalForms", Namespace = "http://finconnect.finan.nl/", Order = 0)]
		public getLegalForms parameters;
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
	[MessageContract(WrapperName = "getLegalFormsResponse", WrapperNamespace = "http://finconnect.finan.nl/", IsWrapped = true)]
	public partial class getLegalFormsResponse
	{
		[MessageBodyMember(Namespace = "", Order = 0)]
		[XmlElement("return")]
		public SharedTypes.LegalForm[] @return;
	}

	public partial class Status
	{
		public string status;
		public string version;
	}

	[XmlType(Namespace = "http://finconnect.finan.nl/")]
	public partial class getStatus
	{
	}

	[XmlType(Namespace = "http://finconnect.finan.nl/")]
	public partial class getGroups
	{
	}

	[XmlType(Namespace = "http://finconnect.finan.nl/")]
	public partial class getSBICodes
	{
	}

	[XmlType(Namespace = "http://finconnect.finan.nl/")]
	public partial class getLegalForms
	{
	}

	[XmlType(Namespace = "http://finconnect.finan.nl/")]
	public partial class getDataTypes
	{
		[XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public SharedTypes.Customer customer;
	}

	[XmlType(Namespace = "http://finconnect.finan.nl/")]
	public partial class ImportData
	{
		[XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public SharedTypes.Customer customer;
		[XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string data;
		[XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public SharedTypes.DataType datatype;
		[XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public bool overwrite;
	}
}

namespace TorroNia.FinConnect.SharedTypes
{
	using System.Xml.Serialization;

	[XmlType(Namespace = "http://finconnect.finan.nl/sharedtypes")]
	public enum AccessLevel
	{
		READ,
		WRITE,
		ADMIN
	}

	[XmlType(Namespace = "http://finconnect.finan.nl/sharedtypes")]
	public partial class Group
	{
		public long id { get; set; }
		public string name { get; set; }
		public string description { get; set; }
		public AccessLevel accessLevel { get; set; }
		[XmlIgnore]
		public bool accessLevelSpecified { get; set; }
	}

	[XmlType(Namespace = "http://finconnect.finan.nl/sharedtypes")]
	public partial class SBICode
	{
		public long id { get; set; }
		public string name { get; set; }
		public string shortDescription { get; set; }
		public string longDescription { get; set; }
	}

	[XmlType(Namespace = "http://finconnect.finan.nl/sharedtypes")]
	public partial class LegalForm
	{
		public long id { get; set; }
		public string name { get; set; }
		public string description { get; set; }
	}

	[XmlType(Namespace = "http://finconnect.finan.nl/sharedtypes")]
	public partial class DataType
	{
		public long id;
		public string name;
	}

	[XmlType(Namespace = "http://finconnect.finan.nl/sharedtypes")]
	public partial class Customer
	{
		public long id;
		public string referenceId;
		public string name;
		public string chamberOfCommerce;
		public string adress;
		public string zipcode;
		public string city;
		public int numberOfPeriodsInYear;
		[XmlElement("groups")]
		public Group[] groups;
		[XmlElement("sbiCode")]
		public SBICode[] sbiCode;
		public LegalForm legalForm;
	}

	[XmlType(Namespace = "http://finconnect.finan.nl/sharedtypes")]
	public partial class InternalFault
	{
		public string message;
	}
}

namespace TorroNia.FinConnect.New
{
	using System.Xml.Serialization;

	[XmlType(Namespace = "http://finconnect.finan.nl/2018/1")]
	public enum AccessLevel
	{
		READ,
		WRITE,
		ADMIN
	}

	[XmlType(Namespace = "http://finconnect.finan.nl/2018/1")]
	public partial class Group
	{
		public long id { get; set; }
		public string name { get; set; }
		public string description { get; set; }
		public AccessLevel accessLevel { get; set; }
		[XmlIgnore]
		public bool accessLevelSpecified { get; set; }
	}

	[XmlType(Namespace = "http://finconnect.finan.nl/2018/1")]
	public partial class SBICode
	{
		public long id { get; set; }
		public string name { get; set; }
		public string shortDescription { get; set; }
		public string longDescription { get; set; }
	}

	[XmlType(Namespace = "http://finconnect.finan.nl/2018/1")]
	public partial class LegalForm
	{
		public long id { get; set; }
		public string name { get; set; }
		public string description { get; set; }
	}

	[XmlType(Namespace = "http://finconnect.finan.nl/2018/1")]
	public partial class Customer
	{
		public long id;
		public string UUID;
		public string referenceId;
		public string name;
		public string chamberOfCommerce;
		public string street;
		public string housenumber;
		public string zipcode;
		public string city;
		public int numberOfPeriodsInYear;
		[XmlElement("groups")]
		public Group[] groups;
		[XmlElement("sbiCode")]
		public SBICode[] sbiCode;
		public LegalForm legalForm;
	}

	[XmlType(Namespace = "http://finconnect.finan.nl/2018/1")]
	public partial class createCustomer
	{
		[XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public Customer customer;
	}

	[XmlType(Namespace = "http://finconnect.finan.nl/2018/1")]
	public partial class findCustomersByReferenceId
	{
		[XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string referenceId;
	}
}
