namespace DalviVan.LicentieService {
    using System.Diagnostics;
    using System.ServiceModel;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class LicentieServiceClient : System.ServiceModel.ClientBase<ILicentieService>, ILicentieService {
        
        public LicentieServiceClient() {
        }
        
        public LicentieServiceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public LicentieServiceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public LicentieServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public LicentieServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public bool IsServiceBeschikbaar() {
            return base.Channel.IsServiceBeschikbaar();
        }
        
        public System.Collections.Generic.List<ModuleServiceModel> Modules(System.Collections.Generic.List<string> aVersleuteldeGegevens) {
            return base.Channel.Modules(aVersleuteldeGegevens);
        }
        
        public LicentieControleResults ActiveerLicentie(out string einddatum, out string modules, System.Collections.Generic.List<string> aVersleuteldeGegevens, System.Collections.Generic.List<string> moduleCode) {
            return base.Channel.ActiveerLicentie(out einddatum, out modules, aVersleuteldeGegevens, moduleCode);
        }
        
        public LicentieControleResults ActiveerLicentieVersie(out string einddatum, out string modules, System.Collections.Generic.List<string> aVersleuteldeGegevens, System.Collections.Generic.List<string> moduleCode, string versie) {
            return base.Channel.ActiveerLicentieVersie(out einddatum, out modules, aVersleuteldeGegevens, moduleCode, versie);
        }
        
        public LicentieControleResults DeactiveerLicentie(System.Collections.Generic.List<string> aVersleuteldeGegevens) {
            return base.Channel.DeactiveerLicentie(aVersleuteldeGegevens);
        }
        
        public UpdateModel ControleerUpdates(System.Collections.Generic.List<string> aVersleuteldeGegevens, System.DateTimeOffset laatsteControleDatum) {
            return base.Channel.ControleerUpdates(aVersleuteldeGegevens, laatsteControleDatum);
        }
        
        public UpdateModel ControleerUpdates52(System.Collections.Generic.List<string> aVersleuteldeGegevens, System.DateTimeOffset laatsteControleDatum) {
            return base.Channel.ControleerUpdates52(aVersleuteldeGegevens, laatsteControleDatum);
        }
        
        public DatabaseSettingsResult GetDatabaseSettings(System.Collections.Generic.List<string> aVersleuteldeGegevens, string moduleCode) {
            return base.Channel.GetDatabaseSettings(aVersleuteldeGegevens, moduleCode);
        }
        
        public LicentieControleResults AlternatiefLicentieSysteem(out string extrainfo, System.Collections.Generic.List<string> aVersleuteldeGegevens, System.Collections.Generic.List<string> moduleCode) {
            return base.Channel.AlternatiefLicentieSysteem(out extrainfo, aVersleuteldeGegevens, moduleCode);
        }
        
        public ContractServiceModel Contract(System.Collections.Generic.List<string> aVersleuteldeGegevens) {
            return base.Channel.Contract(aVersleuteldeGegevens);
        }
        
        public ContractServiceModel ContractWithExpired(System.Collections.Generic.List<string> aVersleuteldeGegevens, bool includeExpired) {
            return base.Channel.ContractWithExpired(aVersleuteldeGegevens, includeExpired);
        }

    }
}
