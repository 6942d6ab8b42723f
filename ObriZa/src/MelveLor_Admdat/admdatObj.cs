namespace ObriZa.MelveLor_Admdat {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="urn:com.exact.efe:admdat", ConfigurationName="admdatObj")]
    public interface admdatObj {
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(ObriZa.MelveLor_Admdat.soapfault.details.FaultDetail), Action="", Name="FaultDetail", Namespace="urn:soap-fault:details")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        ObriZa.MelveLor_Admdat.assignResponse assign(ObriZa.MelveLor_Admdat.assignRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<ObriZa.MelveLor_Admdat.assignResponse> assignAsync(ObriZa.MelveLor_Admdat.assignRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(ObriZa.MelveLor_Admdat.soapfault.details.FaultDetail), Action="", Name="FaultDetail", Namespace="urn:soap-fault:details")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        ObriZa.MelveLor_Admdat.createResponse create(ObriZa.MelveLor_Admdat.createRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<ObriZa.MelveLor_Admdat.createResponse> createAsync(ObriZa.MelveLor_Admdat.createRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(ObriZa.MelveLor_Admdat.soapfault.details.FaultDetail), Action="", Name="FaultDetail", Namespace="urn:soap-fault:details")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        ObriZa.MelveLor_Admdat.deleteResponse delete(ObriZa.MelveLor_Admdat.deleteRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<ObriZa.MelveLor_Admdat.deleteResponse> deleteAsync(ObriZa.MelveLor_Admdat.deleteRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(ObriZa.MelveLor_Admdat.soapfault.details.FaultDetail), Action="", Name="FaultDetail", Namespace="urn:soap-fault:details")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        ObriZa.MelveLor_Admdat.updateResponse update(ObriZa.MelveLor_Admdat.updateRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<ObriZa.MelveLor_Admdat.updateResponse> updateAsync(ObriZa.MelveLor_Admdat.updateRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(ObriZa.MelveLor_Admdat.soapfault.details.FaultDetail), Action="", Name="FaultDetail", Namespace="urn:soap-fault:details")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        ObriZa.MelveLor_Admdat.findResponse find(ObriZa.MelveLor_Admdat.findRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<ObriZa.MelveLor_Admdat.findResponse> findAsync(ObriZa.MelveLor_Admdat.findRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(ObriZa.MelveLor_Admdat.soapfault.details.FaultDetail), Action="", Name="FaultDetail", Namespace="urn:soap-fault:details")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        ObriZa.MelveLor_Admdat.searchResponse search(ObriZa.MelveLor_Admdat.searchRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<ObriZa.MelveLor_Admdat.searchResponse> searchAsync(ObriZa.MelveLor_Admdat.searchRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(ObriZa.MelveLor_Admdat.soapfault.details.FaultDetail), Action="", Name="FaultDetail", Namespace="urn:soap-fault:details")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        ObriZa.MelveLor_Admdat.trialpostResponse trialpost(ObriZa.MelveLor_Admdat.trialpostRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<ObriZa.MelveLor_Admdat.trialpostResponse> trialpostAsync(ObriZa.MelveLor_Admdat.trialpostRequest request);
    }
}
