namespace ObriZa.MelveLor_Balsht {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="urn:com.exact.efe:balsht", ConfigurationName="balshtObj")]
    public interface balshtObj {
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(ObriZa.MelveLor_Balsht.soapfault.details.FaultDetail), Action="", Name="FaultDetail", Namespace="urn:soap-fault:details")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        ObriZa.MelveLor_Balsht.findResponse find(ObriZa.MelveLor_Balsht.findRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<ObriZa.MelveLor_Balsht.findResponse> findAsync(ObriZa.MelveLor_Balsht.findRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(ObriZa.MelveLor_Balsht.soapfault.details.FaultDetail), Action="", Name="FaultDetail", Namespace="urn:soap-fault:details")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        ObriZa.MelveLor_Balsht.searchResponse search(ObriZa.MelveLor_Balsht.searchRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<ObriZa.MelveLor_Balsht.searchResponse> searchAsync(ObriZa.MelveLor_Balsht.searchRequest request);
    }
}
