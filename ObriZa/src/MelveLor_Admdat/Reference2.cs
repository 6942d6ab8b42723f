namespace ObriZa.MelveLor_Admdat {
    using System.Diagnostics;
    using System.ServiceModel;
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="trialpost", WrapperNamespace="urn:com.exact.efe:admdat:admdat", IsWrapped=true)]
    public class trialpostRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:com.exact.efe:admdat:admdat", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string pi_csecurity_data;
        
        [System.Xml.Serialization.XmlArrayItemAttribute("itmpAdmdat", IsNullable=false)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:com.exact.efe:admdat:admdat", Order=1)]
        public ObriZa.MelveLor_Admdat.pi_dscontext7ItmpAdmdat[] pi_dscontext7;
        
        public trialpostRequest() {
        }
        
        public trialpostRequest(string pi_csecurity_data, ObriZa.MelveLor_Admdat.pi_dscontext7ItmpAdmdat[] pi_dscontext7) {
            this.pi_csecurity_data = pi_csecurity_data;
            this.pi_dscontext7 = pi_dscontext7;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="trialpostResponse", WrapperNamespace="urn:com.exact.efe:admdat:admdat", IsWrapped=true)]
    public class trialpostResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:com.exact.efe:admdat:admdat", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string result;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:com.exact.efe:admdat:admdat", Order=1)]
        public ObriZa.MelveLor_Admdat.po_dscontext3 po_dscontext3;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:com.exact.efe:admdat:admdat", Order=2)]
        public System.Nullable<bool> po_lok;
        
        public trialpostResponse() {
        }
        
        public trialpostResponse(string result, ObriZa.MelveLor_Admdat.po_dscontext3 po_dscontext3, System.Nullable<bool> po_lok) {
            this.result = result;
            this.po_dscontext3 = po_dscontext3;
            this.po_lok = po_lok;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class admdatObjClient : System.ServiceModel.ClientBase<ObriZa.MelveLor_Admdat.admdatObj>, ObriZa.MelveLor_Admdat.admdatObj {
        
        public admdatObjClient() {
        }
        
        public admdatObjClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public admdatObjClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public admdatObjClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public admdatObjClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ObriZa.MelveLor_Admdat.assignResponse ObriZa.MelveLor_Admdat.admdatObj.assign(ObriZa.MelveLor_Admdat.assignRequest request) {
            return base.Channel.assign(request);
        }
        
        public string assign(string pi_csecurity_data, ObriZa.MelveLor_Admdat.pi_dscontext pi_dscontext, out ObriZa.MelveLor_Admdat.po_dscontext po_dscontext, out System.Nullable<bool> po_lok) {
            ObriZa.MelveLor_Admdat.assignRequest inValue = new ObriZa.MelveLor_Admdat.assignRequest();
            inValue.pi_csecurity_data = pi_csecurity_data;
            inValue.pi_dscontext = pi_dscontext;
            ObriZa.MelveLor_Admdat.assignResponse retVal = ((ObriZa.MelveLor_Admdat.admdatObj)(this)).assign(inValue);
            po_dscontext = retVal.po_dscontext;
            po_lok = retVal.po_lok;
            return retVal.result;
        }
        
        public System.Threading.Tasks.Task<ObriZa.MelveLor_Admdat.assignResponse> assignAsync(ObriZa.MelveLor_Admdat.assignRequest request) {
            return base.Channel.assignAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ObriZa.MelveLor_Admdat.createResponse ObriZa.MelveLor_Admdat.admdatObj.create(ObriZa.MelveLor_Admdat.createRequest request) {
            return base.Channel.create(request);
        }
        
        public string create(string pi_csecurity_data, ObriZa.MelveLor_Admdat.pi_dscontext2 pi_dscontext2, out ObriZa.MelveLor_Admdat.po_dscontext2 po_dscontext2, out System.Nullable<bool> po_lok) {
            ObriZa.MelveLor_Admdat.createRequest inValue = new ObriZa.MelveLor_Admdat.createRequest();
            inValue.pi_csecurity_data = pi_csecurity_data;
            inValue.pi_dscontext2 = pi_dscontext2;
            ObriZa.MelveLor_Admdat.createResponse retVal = ((ObriZa.MelveLor_Admdat.admdatObj)(this)).create(inValue);
            po_dscontext2 = retVal.po_dscontext2;
            po_lok = retVal.po_lok;
            return retVal.result;
        }
        
        public System.Threading.Tasks.Task<ObriZa.MelveLor_Admdat.createResponse> createAsync(ObriZa.MelveLor_Admdat.createRequest request) {
            return base.Channel.createAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ObriZa.MelveLor_Admdat.deleteResponse ObriZa.MelveLor_Admdat.admdatObj.delete(ObriZa.MelveLor_Admdat.deleteRequest request) {
            return base.Channel.delete(request);
        }
        
        public string delete(string pi_csecurity_data, ObriZa.MelveLor_Admdat.pi_dscontext3 pi_dscontext3, out ObriZa.MelveLor_Admdat.po_dscontext3 po_dscontext3, out System.Nullable<bool> po_lok) {
            ObriZa.MelveLor_Admdat.deleteRequest inValue = new ObriZa.MelveLor_Admdat.deleteRequest();
            inValue.pi_csecurity_data = pi_csecurity_data;
            inValue.pi_dscontext3 = pi_dscontext3;
            ObriZa.MelveLor_Admdat.deleteResponse retVal = ((ObriZa.MelveLor_Admdat.admdatObj)(this)).delete(inValue);
            po_dscontext3 = retVal.po_dscontext3;
            po_lok = retVal.po_lok;
            return retVal.result;
        }
        
        public System.Threading.Tasks.Task<ObriZa.MelveLor_Admdat.deleteResponse> deleteAsync(ObriZa.MelveLor_Admdat.deleteRequest request) {
            return base.Channel.deleteAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ObriZa.MelveLor_Admdat.updateResponse ObriZa.MelveLor_Admdat.admdatObj.update(ObriZa.MelveLor_Admdat.updateRequest request) {
            return base.Channel.update(request);
        }
        
        public string update(string pi_csecurity_data, ObriZa.MelveLor_Admdat.pi_dscontext4 pi_dscontext4, out ObriZa.MelveLor_Admdat.po_dscontext po_dscontext, out System.Nullable<bool> po_lok) {
            ObriZa.MelveLor_Admdat.updateRequest inValue = new ObriZa.MelveLor_Admdat.updateRequest();
            inValue.pi_csecurity_data = pi_csecurity_data;
            inValue.pi_dscontext4 = pi_dscontext4;
            ObriZa.MelveLor_Admdat.updateResponse retVal = ((ObriZa.MelveLor_Admdat.admdatObj)(this)).update(inValue);
            po_dscontext = retVal.po_dscontext;
            po_lok = retVal.po_lok;
            return retVal.result;
        }
        
        public System.Threading.Tasks.Task<ObriZa.MelveLor_Admdat.updateResponse> updateAsync(ObriZa.MelveLor_Admdat.updateRequest request) {
            return base.Channel.updateAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ObriZa.MelveLor_Admdat.findResponse ObriZa.MelveLor_Admdat.admdatObj.find(ObriZa.MelveLor_Admdat.findRequest request) {
            return base.Channel.find(request);
        }
        
        public string find(string pi_csecurity_data, ObriZa.MelveLor_Admdat.pi_dscontext5 pi_dscontext5, out ObriZa.MelveLor_Admdat.po_dscontext po_dscontext, out System.Nullable<bool> po_lok) {
            ObriZa.MelveLor_Admdat.findRequest inValue = new ObriZa.MelveLor_Admdat.findRequest();
            inValue.pi_csecurity_data = pi_csecurity_data;
            inValue.pi_dscontext5 = pi_dscontext5;
            ObriZa.MelveLor_Admdat.findResponse retVal = ((ObriZa.MelveLor_Admdat.admdatObj)(this)).find(inValue);
            po_dscontext = retVal.po_dscontext;
            po_lok = retVal.po_lok;
            return retVal.result;
        }
        
        public System.Threading.Tasks.Task<ObriZa.MelveLor_Admdat.findResponse> findAsync(ObriZa.MelveLor_Admdat.findRequest request) {
            return base.Channel.findAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ObriZa.MelveLor_Admdat.searchResponse ObriZa.MelveLor_Admdat.admdatObj.search(ObriZa.MelveLor_Admdat.searchRequest request) {
            return base.Channel.search(request);
        }
        
        public string search(string pi_csecurity_data, ObriZa.MelveLor_Admdat.pi_dscontext6 pi_dscontext6, out ObriZa.MelveLor_Admdat.po_dscontext3 po_dscontext3, out System.Nullable<bool> po_lok) {
            ObriZa.MelveLor_Admdat.searchRequest inValue = new ObriZa.MelveLor_Admdat.searchRequest();
            inValue.pi_csecurity_data = pi_csecurity_data;
            inValue.pi_dscontext6 = pi_dscontext6;
            ObriZa.MelveLor_Admdat.searchResponse retVal = ((ObriZa.MelveLor_Admdat.admdatObj)(this)).search(inValue);
            po_dscontext3 = retVal.po_dscontext3;
            po_lok = retVal.po_lok;
            return retVal.result;
        }
        
        public System.Threading.Tasks.Task<ObriZa.MelveLor_Admdat.searchResponse> searchAsync(ObriZa.MelveLor_Admdat.searchRequest request) {
            return base.Channel.searchAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ObriZa.MelveLor_Admdat.trialpostResponse ObriZa.MelveLor_Admdat.admdatObj.trialpost(ObriZa.MelveLor_Admdat.trialpostRequest request) {
            return base.Channel.trialpost(request);
        }
        
        public string trialpost(string pi_csecurity_data, ObriZa.MelveLor_Admdat.pi_dscontext7ItmpAdmdat[] pi_dscontext7, out ObriZa.MelveLor_Admdat.po_dscontext3 po_dscontext3, out System.Nullable<bool> po_lok) {
            ObriZa.MelveLor_Admdat.trialpostRequest inValue = new ObriZa.MelveLor_Admdat.trialpostRequest();
            inValue.pi_csecurity_data = pi_csecurity_data;
            inValue.pi_dscontext7 = pi_dscontext7;
            ObriZa.MelveLor_Admdat.trialpostResponse retVal = ((ObriZa.MelveLor_Admdat.admdatObj)(this)).trialpost(inValue);
            po_dscontext3 = retVal.po_dscontext3;
            po_lok = retVal.po_lok;
            return retVal.result;
        }
        
        public System.Threading.Tasks.Task<ObriZa.MelveLor_Admdat.trialpostResponse> trialpostAsync(ObriZa.MelveLor_Admdat.trialpostRequest request) {
            return base.Channel.trialpostAsync(request);
        }
    }
}
