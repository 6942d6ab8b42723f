/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
[System.Diagnostics.DebuggerStepThrough()]
public class UploadServiceClient : System.ServiceModel.ClientBase<IUploadService>, IUploadService {
    
    public UploadServiceClient() {
    }
    
    public UploadServiceClient(string endpointConfigurationName) : 
            base(endpointConfigurationName) {
    }
    
    public UploadServiceClient(string endpointConfigurationName, string remoteAddress) : 
            base(endpointConfigurationName, remoteAddress) {
    }
    
    public UploadServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
            base(endpointConfigurationName, remoteAddress) {
    }
    
    public UploadServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
            base(binding, remoteAddress) {
    }
    
    public string GetData(System.Guid id, string naam) {
        return base.Channel.GetData(id, naam);
    }
    
    public System.Threading.Tasks.Task<string> GetDataAsync(System.Guid id, string naam) {
        return base.Channel.GetDataAsync(id, naam);
    }
    
    public UploadService.CompositeType GetDataUsingDataContract(UploadService.CompositeType composite) {
        return base.Channel.GetDataUsingDataContract(composite);
    }
    
    public System.Threading.Tasks.Task<UploadService.CompositeType> GetDataUsingDataContractAsync(UploadService.CompositeType composite) {
        return base.Channel.GetDataUsingDataContractAsync(composite);
    }
    
    public void AddAdministratie(UploadService.Models.Administratie administratie) {
        base.Channel.AddAdministratie(administratie);
    }
    
    public System.Threading.Tasks.Task AddAdministratieAsync(UploadService.Models.Administratie administratie) {
        return base.Channel.AddAdministratieAsync(administratie);
    }
    
    public void UpdateRubrieken(System.Collections.Generic.List<UploadService.Models.Rubriek> rubrieken) {
        base.Channel.UpdateRubrieken(rubrieken);
    }
    
    public System.Threading.Tasks.Task UpdateRubriekenAsync(System.Collections.Generic.List<UploadService.Models.Rubriek> rubrieken) {
        return base.Channel.UpdateRubriekenAsync(rubrieken);
    }
}
