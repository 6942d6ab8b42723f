namespace TalleTec.LicentieService
{
    using System.Runtime.Serialization;
    using System;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="BestandsType.enumBestandsType", Namespace="http://schemas.datacontract.org/2004/07/Lanlerix.Updates")]
    public enum BestandsTypeenumBestandsType : int {
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Tool = 1,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Tutorial = 2,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Conversiefilter = 3,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        HelpBestand = 4,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        TaalModule = 5,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Configuratiebestand = 6,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Exeltemplate = 7,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.lanlerix.com/", ConfigurationName="LicentieService.ILicentieService")]
    public interface ILicentieService {
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.lanlerix.com/ILicentieService/IsServiceBeschikbaar", ReplyAction="http://www.lanlerix.com/ILicentieService/IsServiceBeschikbaarResponse" +
            "")]
        bool IsServiceBeschikbaar();
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.lanlerix.com/ILicentieService/Modules", ReplyAction="http://www.lanlerix.com/ILicentieService/ModulesResponse")]
        System.Collections.Generic.List<ModuleServiceModel> Modules(System.Collections.Generic.List<string> aVersleuteldeGegevens);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.lanlerix.com/ILicentieService/ActiveerLicentie", ReplyAction="http://www.lanlerix.com/ILicentieService/ActiveerLicentieResponse")]
        LicentieControleResults ActiveerLicentie(out string einddatum, out string modules, System.Collections.Generic.List<string> aVersleuteldeGegevens, System.Collections.Generic.List<string> moduleCode);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.lanlerix.com/ILicentieService/ActiveerLicentieVersie", ReplyAction="http://www.lanlerix.com/ILicentieService/ActiveerLicentieVersieResponse")]
        LicentieControleResults ActiveerLicentieVersie(out string einddatum, out string modules, System.Collections.Generic.List<string> aVersleuteldeGegevens, System.Collections.Generic.List<string> moduleCode, string versie);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.lanlerix.com/ILicentieService/DeactiveerLicentie", ReplyAction="http://www.lanlerix.com/ILicentieService/DeactiveerLicentieResponse")]
        LicentieControleResults DeactiveerLicentie(System.Collections.Generic.List<string> aVersleuteldeGegevens);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.lanlerix.com/ILicentieService/ControleerUpdates", ReplyAction="http://www.lanlerix.com/ILicentieService/ControleerUpdatesResponse")]
        UpdateModel ControleerUpdates(System.Collections.Generic.List<string> aVersleuteldeGegevens, System.DateTimeOffset laatsteControleDatum);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.lanlerix.com/ILicentieService/ControleerUpdates52", ReplyAction="http://www.lanlerix.com/ILicentieService/ControleerUpdates52Response")]
        UpdateModel ControleerUpdates52(System.Collections.Generic.List<string> aVersleuteldeGegevens, System.DateTimeOffset laatsteControleDatum);
    }

    /// <remarks/>
    [System.Runtime.Serialization.DataContractAttribute(Name="LicentieControle.Results", Namespace="http://schemas.datacontract.org/2004/07/Lanlerix.LicentieBeheer")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public enum LicentieControleResults : int {
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Not_Checked = 0,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Ok = 1,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Invalid_MachineCode = 2,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Unknown_ActivaionCode = 3,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        License_Expired = 4,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Unknown_Machine = 5,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Already_Active = 6,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NoMoreLicense = 7,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NoBaseLicense = 8,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        InvalidCombination = 9,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        InvalidRequest = 10,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Invalid_Version = 11,
    }
}
