[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
[System.ServiceModel.ServiceContractAttribute(ConfigurationName="IUploadService")]
public interface IUploadService {
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUploadService/GetData", ReplyAction="http://tempuri.org/IUploadService/GetDataResponse")]
    string GetData(System.Guid id, string naam);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUploadService/GetData", ReplyAction="http://tempuri.org/IUploadService/GetDataResponse")]
    System.Threading.Tasks.Task<string> GetDataAsync(System.Guid id, string naam);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUploadService/GetDataUsingDataContract", ReplyAction="http://tempuri.org/IUploadService/GetDataUsingDataContractResponse")]
    UploadService.CompositeType GetDataUsingDataContract(UploadService.CompositeType composite);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUploadService/GetDataUsingDataContract", ReplyAction="http://tempuri.org/IUploadService/GetDataUsingDataContractResponse")]
    System.Threading.Tasks.Task<UploadService.CompositeType> GetDataUsingDataContractAsync(UploadService.CompositeType composite);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUploadService/AddAdministratie", ReplyAction="http://tempuri.org/IUploadService/AddAdministratieResponse")]
    void AddAdministratie(UploadService.Models.Administratie administratie);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUploadService/AddAdministratie", ReplyAction="http://tempuri.org/IUploadService/AddAdministratieResponse")]
    System.Threading.Tasks.Task AddAdministratieAsync(UploadService.Models.Administratie administratie);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUploadService/UpdateRubrieken", ReplyAction="http://tempuri.org/IUploadService/UpdateRubriekenResponse")]
    void UpdateRubrieken(System.Collections.Generic.List<UploadService.Models.Rubriek> rubrieken);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUploadService/UpdateRubrieken", ReplyAction="http://tempuri.org/IUploadService/UpdateRubriekenResponse")]
    System.Threading.Tasks.Task UpdateRubriekenAsync(System.Collections.Generic.List<UploadService.Models.Rubriek> rubrieken);
}
