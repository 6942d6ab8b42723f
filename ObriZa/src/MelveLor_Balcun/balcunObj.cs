namespace ObriZa.MelveLor_Balcun {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="urn:com.exact.efe:balcun", ConfigurationName="balcunObj")]
    public interface balcunObj {
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(ObriZa.MelveLor_Balcun.soapfault.details.FaultDetail), Action="", Name="FaultDetail", Namespace="urn:soap-fault:details")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        ObriZa.MelveLor_Balcun.findResponse find(ObriZa.MelveLor_Balcun.findRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<ObriZa.MelveLor_Balcun.findResponse> findAsync(ObriZa.MelveLor_Balcun.findRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(ObriZa.MelveLor_Balcun.soapfault.details.FaultDetail), Action="", Name="FaultDetail", Namespace="urn:soap-fault:details")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        ObriZa.MelveLor_Balcun.searchResponse search(ObriZa.MelveLor_Balcun.searchRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<ObriZa.MelveLor_Balcun.searchResponse> searchAsync(ObriZa.MelveLor_Balcun.searchRequest request);
    }
}
