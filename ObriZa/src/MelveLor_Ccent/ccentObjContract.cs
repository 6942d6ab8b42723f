// The service contract of the MelveLor ccent proxy, written in svcutil's form from ccentObjClient (ccentObj.cs).
namespace ObriZa.MelveLor_Ccent {
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="urn:com.exact.efe:ccent", ConfigurationName="ccentObj")]
    public interface ccentObj {
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(ObriZa.MelveLor_Ccent.soapfault.details.FaultDetail), Action="", Name="FaultDetail", Namespace="urn:soap-fault:details")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        ObriZa.MelveLor_Ccent.assignResponse assign(ObriZa.MelveLor_Ccent.assignRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<ObriZa.MelveLor_Ccent.assignResponse> assignAsync(ObriZa.MelveLor_Ccent.assignRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(ObriZa.MelveLor_Ccent.soapfault.details.FaultDetail), Action="", Name="FaultDetail", Namespace="urn:soap-fault:details")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        ObriZa.MelveLor_Ccent.createResponse create(ObriZa.MelveLor_Ccent.createRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<ObriZa.MelveLor_Ccent.createResponse> createAsync(ObriZa.MelveLor_Ccent.createRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(ObriZa.MelveLor_Ccent.soapfault.details.FaultDetail), Action="", Name="FaultDetail", Namespace="urn:soap-fault:details")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        ObriZa.MelveLor_Ccent.deleteResponse delete(ObriZa.MelveLor_Ccent.deleteRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<ObriZa.MelveLor_Ccent.deleteResponse> deleteAsync(ObriZa.MelveLor_Ccent.deleteRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(ObriZa.MelveLor_Ccent.soapfault.details.FaultDetail), Action="", Name="FaultDetail", Namespace="urn:soap-fault:details")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        ObriZa.MelveLor_Ccent.updateResponse update(ObriZa.MelveLor_Ccent.updateRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<ObriZa.MelveLor_Ccent.updateResponse> updateAsync(ObriZa.MelveLor_Ccent.updateRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(ObriZa.MelveLor_Ccent.soapfault.details.FaultDetail), Action="", Name="FaultDetail", Namespace="urn:soap-fault:details")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        ObriZa.MelveLor_Ccent.findResponse find(ObriZa.MelveLor_Ccent.findRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<ObriZa.MelveLor_Ccent.findResponse> findAsync(ObriZa.MelveLor_Ccent.findRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(ObriZa.MelveLor_Ccent.soapfault.details.FaultDetail), Action="", Name="FaultDetail", Namespace="urn:soap-fault:details")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        ObriZa.MelveLor_Ccent.searchResponse search(ObriZa.MelveLor_Ccent.searchRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<ObriZa.MelveLor_Ccent.searchResponse> searchAsync(ObriZa.MelveLor_Ccent.searchRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(ObriZa.MelveLor_Ccent.soapfault.details.FaultDetail), Action="", Name="FaultDetail", Namespace="urn:soap-fault:details")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        ObriZa.MelveLor_Ccent.journalizeResponse journalize(ObriZa.MelveLor_Ccent.journalizeRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<ObriZa.MelveLor_Ccent.journalizeResponse> journalizeAsync(ObriZa.MelveLor_Ccent.journalizeRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(ObriZa.MelveLor_Ccent.soapfault.details.FaultDetail), Action="", Name="FaultDetail", Namespace="urn:soap-fault:details")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        ObriZa.MelveLor_Ccent.delmasterResponse delmaster(ObriZa.MelveLor_Ccent.delmasterRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<ObriZa.MelveLor_Ccent.delmasterResponse> delmasterAsync(ObriZa.MelveLor_Ccent.delmasterRequest request);
    }
}
