namespace DalviVan.LicentieService {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.lanlerix.com/", ConfigurationName="LicentieService.ILicentieService")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public interface ILicentieService {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.lanlerix.com/ILicentieService/IsServiceBeschikbaar", ReplyAction="http://www.lanlerix.com/ILicentieService/IsServiceBeschikbaarResponse")]
        bool IsServiceBeschikbaar();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.lanlerix.com/ILicentieService/GetDatabaseSettings", ReplyAction="http://www.lanlerix.com/ILicentieService/GetDatabaseSettingsResponse")]
        DalviVan.LicentieService.DatabaseSettingsResult GetDatabaseSettings(System.Collections.Generic.List<string> aVersleuteldeGegevens, string moduleCode);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.lanlerix.com/ILicentieService/Modules", ReplyAction="http://www.lanlerix.com/ILicentieService/ModulesResponse")]
        System.Collections.Generic.List<DalviVan.LicentieService.ModuleServiceModel> Modules(System.Collections.Generic.List<string> aVersleuteldeGegevens);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.lanlerix.com/ILicentieService/ActiveerLicentie", ReplyAction="http://www.lanlerix.com/ILicentieService/ActiveerLicentieResponse")]
        DalviVan.LicentieService.LicentieControleResults ActiveerLicentie(out string einddatum, out string modules, System.Collections.Generic.List<string> aVersleuteldeGegevens, System.Collections.Generic.List<string> moduleCode);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.lanlerix.com/ILicentieService/ActiveerLicentieVersie", ReplyAction="http://www.lanlerix.com/ILicentieService/ActiveerLicentieVersieResponse")]
        DalviVan.LicentieService.LicentieControleResults ActiveerLicentieVersie(out string einddatum, out string modules, System.Collections.Generic.List<string> aVersleuteldeGegevens, System.Collections.Generic.List<string> moduleCode, string versie);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.lanlerix.com/ILicentieService/DeactiveerLicentie", ReplyAction="http://www.lanlerix.com/ILicentieService/DeactiveerLicentieResponse")]
        DalviVan.LicentieService.LicentieControleResults DeactiveerLicentie(System.Collections.Generic.List<string> aVersleuteldeGegevens);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.lanlerix.com/ILicentieService/ControleerUpdates", ReplyAction="http://www.lanlerix.com/ILicentieService/ControleerUpdatesResponse")]
        DalviVan.LicentieService.UpdateModel ControleerUpdates(System.Collections.Generic.List<string> aVersleuteldeGegevens, System.DateTimeOffset laatsteControleDatum);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.lanlerix.com/ILicentieService/ControleerUpdates52", ReplyAction="http://www.lanlerix.com/ILicentieService/ControleerUpdates52Response")]
        DalviVan.LicentieService.UpdateModel ControleerUpdates52(System.Collections.Generic.List<string> aVersleuteldeGegevens, System.DateTimeOffset laatsteControleDatum);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.lanlerix.com/ILicentieService/AlternatiefLicentieSysteem", ReplyAction="http://www.lanlerix.com/ILicentieService/AlternatiefLicentieSysteemResponse")]
        DalviVan.LicentieService.LicentieControleResults AlternatiefLicentieSysteem(out string extrainfo, System.Collections.Generic.List<string> aVersleuteldeGegevens, System.Collections.Generic.List<string> moduleCode);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.lanlerix.com/ILicentieService/Contract", ReplyAction="http://www.lanlerix.com/ILicentieService/ContractResponse")]
        DalviVan.LicentieService.ContractServiceModel Contract(System.Collections.Generic.List<string> aVersleuteldeGegevens);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.lanlerix.com/ILicentieService/ContractWithExpired", ReplyAction="http://www.lanlerix.com/ILicentieService/ContractWithExpiredResponse")]
        DalviVan.LicentieService.ContractServiceModel ContractWithExpired(System.Collections.Generic.List<string> aVersleuteldeGegevens, bool includeExpired);
    }
    
    /// <summary>
    /// Resultaten van de licentie-controle.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="LicentieControle.Results", Namespace="http://schemas.datacontract.org/2004/07/Lanlerix.LicentieBeheer")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public enum LicentieControleResults : int {
        
        /// <summary>
        /// Niet gecontroleerd.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Not_Checked = 0,
        
        /// <summary>
        /// Goedgekeurd.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Ok = 1,
        
        /// <summary>
        /// Code van de machine in niet geldig.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Invalid_MachineCode = 2,
        
        /// <summary>
        /// De activeringscode is niet bekend.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Unknown_ActivaionCode = 3,
        
        /// <summary>
        /// De licentie is verlopen.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        License_Expired = 4,
        
        /// <summary>
        /// De machine is niet bekend.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Unknown_Machine = 5,
        
        /// <summary>
        /// De machine is al geactiveerd.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Already_Active = 6,
        
        /// <summary>
        /// Er zijn geen licenties meer beschikbaar.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NoMoreLicense = 7,
        
        /// <summary>
        /// Geen geldige licentie voor de basis van Lanlerix.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NoBaseLicense = 8,
        
        /// <summary>
        /// Geen geldige licentie voor de gevraagde productgroep.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        InvalidCombination = 9,
        
        /// <summary>
        /// De activeringscode en/of machinecode zijn niet opgegeven bij licentie-activatie.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        InvalidRequest = 10,
        
        /// <summary>
        /// Deze versie is niet geldig voor de licentie.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Invalid_Version = 11,
    }

    [System.Runtime.Serialization.DataContractAttribute(Name="Productgroep", Namespace="http://schemas.datacontract.org/2004/07/ValbeVel.Models")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public enum Productgroep : int
    {

        /// <summary>
        /// DataGroep Windows.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Windows = 0,

        /// <summary>
        /// DataGroep Online Diensten.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Online = 1,
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ModuleServiceModel", Namespace="http://schemas.datacontract.org/2004/07/Lanlerix.LicentieBeheer")]
    [System.SerializableAttribute()]
    public partial class ModuleServiceModel : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private DalviVan.LicentieService.Module ModuleField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int AantalBijLicentieField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int GebruiktField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public DalviVan.LicentieService.Module Module {
            get {
                return this.ModuleField;
            }
            set {
                this.ModuleField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int AantalBijLicentie {
            get {
                return this.AantalBijLicentieField;
            }
            set {
                this.AantalBijLicentieField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Gebruikt {
            get {
                return this.GebruiktField;
            }
            set {
                this.GebruiktField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Module", Namespace="http://schemas.datacontract.org/2004/07/Lanlerix.LicentieBeheer")]
    [System.SerializableAttribute()]
    public partial class Module : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CodeField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Code {
            get {
                return this.CodeField;
            }
            set {
                this.CodeField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="UpdateModel", Namespace="http://schemas.datacontract.org/2004/07/Lanlerix.LicentieBeheer")]
    [System.SerializableAttribute()]
    public partial class UpdateModel : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DatabaseSettingsResult", Namespace="http://schemas.datacontract.org/2004/07/Lanlerix.LicentieBeheer")]
    [System.SerializableAttribute()]
    public partial class DatabaseSettingsResult : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ContractServiceModel", Namespace="http://schemas.datacontract.org/2004/07/Lanlerix.LicentieBeheer")]
    [System.SerializableAttribute()]
    public partial class ContractServiceModel : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
    }
}
