namespace ObriZa.MelveLor_Balcen {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="urn:com.exact.efe:balcen", ConfigurationName="balcenObj")]
    public interface balcenObj {
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(ObriZa.MelveLor_Balcen.soapfault.details.FaultDetail), Action="", Name="FaultDetail", Namespace="urn:soap-fault:details")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        ObriZa.MelveLor_Balcen.findResponse find(ObriZa.MelveLor_Balcen.findRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<ObriZa.MelveLor_Balcen.findResponse> findAsync(ObriZa.MelveLor_Balcen.findRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(ObriZa.MelveLor_Balcen.soapfault.details.FaultDetail), Action="", Name="FaultDetail", Namespace="urn:soap-fault:details")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        ObriZa.MelveLor_Balcen.searchResponse search(ObriZa.MelveLor_Balcen.searchRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<ObriZa.MelveLor_Balcen.searchResponse> searchAsync(ObriZa.MelveLor_Balcen.searchRequest request);
    }
}
