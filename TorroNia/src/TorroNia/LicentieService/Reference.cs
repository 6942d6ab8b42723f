namespace TorroNia.LicentieService {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.lanlerix.com/", ConfigurationName="LicentieService.ILicentieService")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public interface ILicentieService {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.lanlerix.com/ILicentieService/AlternatiefLicentieSysteem", ReplyAction="http://www.lanlerix.com/ILicentieService/AlternatiefLicentieSysteemResponse")]
        TorroNia.LicentieService.LicentieControleResults AlternatiefLicentieSysteem(out string extrainfo, System.Collections.Generic.List<string> aVersleuteldeGegevens, System.Collections.Generic.List<string> moduleCode);
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="LicentieControle.Results", Namespace="http://schemas.datacontract.org/2004/07/Lanlerix.LicentieBeheer")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public enum LicentieControleResults : int {
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Not_Checked = 0,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Ok = 1,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Invalid_MachineCode = 2,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Unknown_ActivaionCode = 3,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        License_Expired = 4,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Unknown_Machine = 5,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Already_Active = 6,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NoMoreLicense = 7,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NoBaseLicense = 8,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        InvalidCombination = 9,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        InvalidRequest = 10,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Invalid_Version = 11,
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class LicentieServiceClient : System.ServiceModel.ClientBase<TorroNia.LicentieService.ILicentieService>, TorroNia.LicentieService.ILicentieService {
        
        public LicentieServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public TorroNia.LicentieService.LicentieControleResults AlternatiefLicentieSysteem(out string extrainfo, System.Collections.Generic.List<string> aVersleuteldeGegevens, System.Collections.Generic.List<string> moduleCode) {
            return base.Channel.AlternatiefLicentieSysteem(out extrainfo, aVersleuteldeGegevens, moduleCode);
        }
    }
}
