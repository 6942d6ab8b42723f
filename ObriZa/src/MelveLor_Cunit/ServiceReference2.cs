namespace ObriZa.MelveLor_Cunit {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:com.exact.efe:cunit:cunit")]
    public class pi_dscontext6Ttvariables {
        
        private System.Nullable<System.DateTime> timestampField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        public System.Nullable<System.DateTime> timestamp {
            get {
                return this.timestampField;
            }
            set {
                this.timestampField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="search", WrapperNamespace="urn:com.exact.efe:cunit:cunit", IsWrapped=true)]
    public class searchRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:com.exact.efe:cunit:cunit", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string pi_csecurity_data;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:com.exact.efe:cunit:cunit", Order=1)]
        public ObriZa.MelveLor_Cunit.pi_dscontext6 pi_dscontext6;
        
        public searchRequest() {
        }
        
        public searchRequest(string pi_csecurity_data, ObriZa.MelveLor_Cunit.pi_dscontext6 pi_dscontext6) {

            this.pi_csecurity_data = pi_csecurity_data;
            this.pi_dscontext6 = pi_dscontext6;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="searchResponse", WrapperNamespace="urn:com.exact.efe:cunit:cunit", IsWrapped=true)]
    public class searchResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:com.exact.efe:cunit:cunit", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string result;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:com.exact.efe:cunit:cunit", Order=1)]
        public ObriZa.MelveLor_Cunit.po_dscontext3 po_dscontext3;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:com.exact.efe:cunit:cunit", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> po_lok;
        
        public searchResponse() {
        }
        
        public searchResponse(string result, ObriZa.MelveLor_Cunit.po_dscontext3 po_dscontext3, System.Nullable<bool> po_lok) {

            this.result = result;
            this.po_dscontext3 = po_dscontext3;
            this.po_lok = po_lok;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:com.exact.efe:cunit:cunit")]
    public class pi_dscontext7ItmpCunit {
        
        private string descriptionField;
        
        private System.Nullable<int> entity_stateField;
        
        private string entity_state_textField;
        
        private System.Nullable<int> workflow_stateField;
        
        private string workflow_state_textField;
        
        private System.Nullable<int> documentsField;
        
        private string[] descr_mlField;
        
        private string euserid_lcField;
        
        private System.Nullable<System.DateTime> date_lcField;
        
        private string time_lcField;
        
        private string handle_actionsField;
        
        private System.Nullable<bool> record_to_handleField;
        
        private System.Nullable<bool> record_with_errorField;
        
        private string field_listField;
        
        private int adm_nrField;

        private bool adm_nrFieldSpecified;

        private string cost_unitField;

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        public string description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        public System.Nullable<int> entity_state {
            get {
                return this.entity_stateField;
            }
            set {
                this.entity_stateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        public string entity_state_text {
            get {
                return this.entity_state_textField;
            }
            set {
                this.entity_state_textField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
        public System.Nullable<int> workflow_state {
            get {
                return this.workflow_stateField;
            }
            set {
                this.workflow_stateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
        public string workflow_state_text {
            get {
                return this.workflow_state_textField;
            }
            set {
                this.workflow_state_textField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=5)]
        public System.Nullable<int> documents {
            get {
                return this.documentsField;
            }
            set {
                this.documentsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("descr_ml", IsNullable=true, Order=6)]
        public string[] descr_ml {
            get {
                return this.descr_mlField;
            }
            set {
                this.descr_mlField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=7)]
        public string euserid_lc {
            get {
                return this.euserid_lcField;
            }
            set {
                this.euserid_lcField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date", IsNullable=true, Order=8)]
        public System.Nullable<System.DateTime> date_lc {
            get {
                return this.date_lcField;
            }
            set {
                this.date_lcField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=9)]
        public string time_lc {
            get {
                return this.time_lcField;
            }
            set {
                this.time_lcField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=10)]
        public string handle_actions {
            get {
                return this.handle_actionsField;
            }
            set {
                this.handle_actionsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=11)]
        public System.Nullable<bool> record_to_handle {
            get {
                return this.record_to_handleField;
            }
            set {
                this.record_to_handleField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=12)]
        public System.Nullable<bool> record_with_error {
            get {
                return this.record_with_errorField;
            }
            set {
                this.record_with_errorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=13)]
        public string field_list {
            get {
                return this.field_listField;
            }
            set {
                this.field_listField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int adm_nr {
            get {
                return this.adm_nrField;
            }
            set {
                this.adm_nrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool adm_nrSpecified {
            get {
                return this.adm_nrFieldSpecified;
            }
            set {
                this.adm_nrFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string cost_unit {
            get {
                return this.cost_unitField;
            }
            set {
                this.cost_unitField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="delmaster", WrapperNamespace="urn:com.exact.efe:cunit:cunit", IsWrapped=true)]
    public class delmasterRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:com.exact.efe:cunit:cunit", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string pi_csecurity_data;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:com.exact.efe:cunit:cunit", Order=1)]
        [System.Xml.Serialization.XmlArrayItemAttribute("itmpCunit", IsNullable=false)]
        public ObriZa.MelveLor_Cunit.pi_dscontext7ItmpCunit[] pi_dscontext7;
        
        public delmasterRequest() {
        }
        
        public delmasterRequest(string pi_csecurity_data, ObriZa.MelveLor_Cunit.pi_dscontext7ItmpCunit[] pi_dscontext7) {

            this.pi_csecurity_data = pi_csecurity_data;
            this.pi_dscontext7 = pi_dscontext7;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="delmasterResponse", WrapperNamespace="urn:com.exact.efe:cunit:cunit", IsWrapped=true)]
    public class delmasterResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:com.exact.efe:cunit:cunit", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string result;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:com.exact.efe:cunit:cunit", Order=1)]
        public ObriZa.MelveLor_Cunit.po_dscontext3 po_dscontext3;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:com.exact.efe:cunit:cunit", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> po_lok;
        
        public delmasterResponse() {
        }
        
        public delmasterResponse(string result, ObriZa.MelveLor_Cunit.po_dscontext3 po_dscontext3, System.Nullable<bool> po_lok) {

            this.result = result;
            this.po_dscontext3 = po_dscontext3;
            this.po_lok = po_lok;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="urn:com.exact.efe:cunit:cunit")]
    public interface cunitObj {
        
        [System.ServiceModel.OperationContractAttribute(Action="cunit#cunit.assign", ReplyAction="cunit#cunit.assignResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Document, SupportFaults=true)]
        ObriZa.MelveLor_Cunit.assignResponse assign(ObriZa.MelveLor_Cunit.assignRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="cunit#cunit.assign", ReplyAction="cunit#cunit.assignResponse")]
        System.Threading.Tasks.Task<ObriZa.MelveLor_Cunit.assignResponse> assignAsync(ObriZa.MelveLor_Cunit.assignRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="cunit#cunit.create", ReplyAction="cunit#cunit.createResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Document, SupportFaults=true)]
        ObriZa.MelveLor_Cunit.createResponse create(ObriZa.MelveLor_Cunit.createRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="cunit#cunit.create", ReplyAction="cunit#cunit.createResponse")]
        System.Threading.Tasks.Task<ObriZa.MelveLor_Cunit.createResponse> createAsync(ObriZa.MelveLor_Cunit.createRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="cunit#cunit.delete", ReplyAction="cunit#cunit.deleteResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Document, SupportFaults=true)]
        ObriZa.MelveLor_Cunit.deleteResponse delete(ObriZa.MelveLor_Cunit.deleteRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="cunit#cunit.delete", ReplyAction="cunit#cunit.deleteResponse")]
        System.Threading.Tasks.Task<ObriZa.MelveLor_Cunit.deleteResponse> deleteAsync(ObriZa.MelveLor_Cunit.deleteRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="cunit#cunit.update", ReplyAction="cunit#cunit.updateResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Document, SupportFaults=true)]
        ObriZa.MelveLor_Cunit.updateResponse update(ObriZa.MelveLor_Cunit.updateRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="cunit#cunit.update", ReplyAction="cunit#cunit.updateResponse")]
        System.Threading.Tasks.Task<ObriZa.MelveLor_Cunit.updateResponse> updateAsync(ObriZa.MelveLor_Cunit.updateRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="cunit#cunit.find", ReplyAction="cunit#cunit.findResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Document, SupportFaults=true)]
        ObriZa.MelveLor_Cunit.findResponse find(ObriZa.MelveLor_Cunit.findRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="cunit#cunit.find", ReplyAction="cunit#cunit.findResponse")]
        System.Threading.Tasks.Task<ObriZa.MelveLor_Cunit.findResponse> findAsync(ObriZa.MelveLor_Cunit.findRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="cunit#cunit.search", ReplyAction="cunit#cunit.searchResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Document, SupportFaults=true)]
        ObriZa.MelveLor_Cunit.searchResponse search(ObriZa.MelveLor_Cunit.searchRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="cunit#cunit.search", ReplyAction="cunit#cunit.searchResponse")]
        System.Threading.Tasks.Task<ObriZa.MelveLor_Cunit.searchResponse> searchAsync(ObriZa.MelveLor_Cunit.searchRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="cunit#cunit.delmaster", ReplyAction="cunit#cunit.delmasterResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Document, SupportFaults=true)]
        ObriZa.MelveLor_Cunit.delmasterResponse delmaster(ObriZa.MelveLor_Cunit.delmasterRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="cunit#cunit.delmaster", ReplyAction="cunit#cunit.delmasterResponse")]
        System.Threading.Tasks.Task<ObriZa.MelveLor_Cunit.delmasterResponse> delmasterAsync(ObriZa.MelveLor_Cunit.delmasterRequest request);
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class cunitObjClient : System.ServiceModel.ClientBase<ObriZa.MelveLor_Cunit.cunitObj>, ObriZa.MelveLor_Cunit.cunitObj {
        
        /// <summary>
        /// Initializes a new instance of the <see cref="cunitObjClient"/> class.
        /// </summary>
        public cunitObjClient() {
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="cunitObjClient"/> class.
        /// </summary>
        /// <param name="endpointConfigurationName">Configuration name.</param>
        public cunitObjClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="cunitObjClient"/> class.
        /// </summary>
        /// <param name="endpointConfigurationName">Configuration name.</param>
        /// <param name="remoteAddress">Remote address.</param>
        public cunitObjClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="cunitObjClient"/> class.
        /// </summary>
        /// <param name="endpointConfigurationName">Configuration name.</param>
        /// <param name="remoteAddress">Remote address.</param>
        public cunitObjClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="cunitObjClient"/> class.
        /// </summary>
        /// <param name="binding">The binding to use.</param>
        /// <param name="remoteAddress">Remote address.</param>
        public cunitObjClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ObriZa.MelveLor_Cunit.assignResponse ObriZa.MelveLor_Cunit.cunitObj.assign(ObriZa.MelveLor_Cunit.assignRequest request) {
            return base.Channel.assign(request);
        }
        
        public string assign(string pi_csecurity_data, ObriZa.MelveLor_Cunit.pi_dscontext pi_dscontext, out ObriZa.MelveLor_Cunit.po_dscontext po_dscontext, out System.Nullable<bool> po_lok) {
            ObriZa.MelveLor_Cunit.assignRequest inValue = new ObriZa.MelveLor_Cunit.assignRequest();
            inValue.pi_csecurity_data = pi_csecurity_data;
            inValue.pi_dscontext = pi_dscontext;
            ObriZa.MelveLor_Cunit.assignResponse retVal = ((ObriZa.MelveLor_Cunit.cunitObj)(this)).assign(inValue);
            po_dscontext = retVal.po_dscontext;
            po_lok = retVal.po_lok;
            return retVal.result;
        }
        
        public System.Threading.Tasks.Task<ObriZa.MelveLor_Cunit.assignResponse> assignAsync(ObriZa.MelveLor_Cunit.assignRequest request) {
            return base.Channel.assignAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ObriZa.MelveLor_Cunit.createResponse ObriZa.MelveLor_Cunit.cunitObj.create(ObriZa.MelveLor_Cunit.createRequest request) {
            return base.Channel.create(request);
        }
        
        public string create(string pi_csecurity_data, ObriZa.MelveLor_Cunit.pi_dscontext2 pi_dscontext2, out ObriZa.MelveLor_Cunit.po_dscontext2 po_dscontext2, out System.Nullable<bool> po_lok) {
            ObriZa.MelveLor_Cunit.createRequest inValue = new ObriZa.MelveLor_Cunit.createRequest();
            inValue.pi_csecurity_data = pi_csecurity_data;
            inValue.pi_dscontext2 = pi_dscontext2;
            ObriZa.MelveLor_Cunit.createResponse retVal = ((ObriZa.MelveLor_Cunit.cunitObj)(this)).create(inValue);
            po_dscontext2 = retVal.po_dscontext2;
            po_lok = retVal.po_lok;
            return retVal.result;
        }
        
        public System.Threading.Tasks.Task<ObriZa.MelveLor_Cunit.createResponse> createAsync(ObriZa.MelveLor_Cunit.createRequest request) {
            return base.Channel.createAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ObriZa.MelveLor_Cunit.deleteResponse ObriZa.MelveLor_Cunit.cunitObj.delete(ObriZa.MelveLor_Cunit.deleteRequest request) {
            return base.Channel.delete(request);
        }
        
        public string delete(string pi_csecurity_data, ObriZa.MelveLor_Cunit.pi_dscontext3 pi_dscontext3, out ObriZa.MelveLor_Cunit.po_dscontext3 po_dscontext3, out System.Nullable<bool> po_lok) {
            ObriZa.MelveLor_Cunit.deleteRequest inValue = new ObriZa.MelveLor_Cunit.deleteRequest();
            inValue.pi_csecurity_data = pi_csecurity_data;
            inValue.pi_dscontext3 = pi_dscontext3;
            ObriZa.MelveLor_Cunit.deleteResponse retVal = ((ObriZa.MelveLor_Cunit.cunitObj)(this)).delete(inValue);
            po_dscontext3 = retVal.po_dscontext3;
            po_lok = retVal.po_lok;
            return retVal.result;
        }
        
        public System.Threading.Tasks.Task<ObriZa.MelveLor_Cunit.deleteResponse> deleteAsync(ObriZa.MelveLor_Cunit.deleteRequest request) {
            return base.Channel.deleteAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ObriZa.MelveLor_Cunit.updateResponse ObriZa.MelveLor_Cunit.cunitObj.update(ObriZa.MelveLor_Cunit.updateRequest request) {
            return base.Channel.update(request);
        }
        
        public string update(string pi_csecurity_data, ObriZa.MelveLor_Cunit.pi_dscontext4 pi_dscontext4, out ObriZa.MelveLor_Cunit.po_dscontext po_dscontext, out System.Nullable<bool> po_lok) {
            ObriZa.MelveLor_Cunit.updateRequest inValue = new ObriZa.MelveLor_Cunit.updateRequest();
            inValue.pi_csecurity_data = pi_csecurity_data;
            inValue.pi_dscontext4 = pi_dscontext4;
            ObriZa.MelveLor_Cunit.updateResponse retVal = ((ObriZa.MelveLor_Cunit.cunitObj)(this)).update(inValue);
            po_dscontext = retVal.po_dscontext;
            po_lok = retVal.po_lok;
            return retVal.result;
        }
        
        public System.Threading.Tasks.Task<ObriZa.MelveLor_Cunit.updateResponse> updateAsync(ObriZa.MelveLor_Cunit.updateRequest request) {
            return base.Channel.updateAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ObriZa.MelveLor_Cunit.findResponse ObriZa.MelveLor_Cunit.cunitObj.find(ObriZa.MelveLor_Cunit.findRequest request) {
            return base.Channel.find(request);
        }
        
        public string find(string pi_csecurity_data, ObriZa.MelveLor_Cunit.pi_dscontext5 pi_dscontext5, out ObriZa.MelveLor_Cunit.po_dscontext po_dscontext, out System.Nullable<bool> po_lok) {
            ObriZa.MelveLor_Cunit.findRequest inValue = new ObriZa.MelveLor_Cunit.findRequest();
            inValue.pi_csecurity_data = pi_csecurity_data;
            inValue.pi_dscontext5 = pi_dscontext5;
            ObriZa.MelveLor_Cunit.findResponse retVal = ((ObriZa.MelveLor_Cunit.cunitObj)(this)).find(inValue);
            po_dscontext = retVal.po_dscontext;
            po_lok = retVal.po_lok;
            return retVal.result;
        }
        
        public System.Threading.Tasks.Task<ObriZa.MelveLor_Cunit.findResponse> findAsync(ObriZa.MelveLor_Cunit.findRequest request) {
            return base.Channel.findAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ObriZa.MelveLor_Cunit.searchResponse ObriZa.MelveLor_Cunit.cunitObj.search(ObriZa.MelveLor_Cunit.searchRequest request) {
            return base.Channel.search(request);
        }
        
        public string search(string pi_csecurity_data, ObriZa.MelveLor_Cunit.pi_dscontext6 pi_dscontext6, out ObriZa.MelveLor_Cunit.po_dscontext3 po_dscontext3, out System.Nullable<bool> po_lok) {
            ObriZa.MelveLor_Cunit.searchRequest inValue = new ObriZa.MelveLor_Cunit.searchRequest();
            inValue.pi_csecurity_data = pi_csecurity_data;
            inValue.pi_dscontext6 = pi_dscontext6;
            ObriZa.MelveLor_Cunit.searchResponse retVal = ((ObriZa.MelveLor_Cunit.cunitObj)(this)).search(inValue);
            po_dscontext3 = retVal.po_dscontext3;
            po_lok = retVal.po_lok;
            return retVal.result;
        }
        
        public System.Threading.Tasks.Task<ObriZa.MelveLor_Cunit.searchResponse> searchAsync(ObriZa.MelveLor_Cunit.searchRequest request) {
            return base.Channel.searchAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ObriZa.MelveLor_Cunit.delmasterResponse ObriZa.MelveLor_Cunit.cunitObj.delmaster(ObriZa.MelveLor_Cunit.delmasterRequest request) {
            return base.Channel.delmaster(request);
        }
        
        public string delmaster(string pi_csecurity_data, ObriZa.MelveLor_Cunit.pi_dscontext7ItmpCunit[] pi_dscontext7, out ObriZa.MelveLor_Cunit.po_dscontext3 po_dscontext3, out System.Nullable<bool> po_lok) {
            ObriZa.MelveLor_Cunit.delmasterRequest inValue = new ObriZa.MelveLor_Cunit.delmasterRequest();
            inValue.pi_csecurity_data = pi_csecurity_data;
            inValue.pi_dscontext7 = pi_dscontext7;
            ObriZa.MelveLor_Cunit.delmasterResponse retVal = ((ObriZa.MelveLor_Cunit.cunitObj)(this)).delmaster(inValue);
            po_dscontext3 = retVal.po_dscontext3;
            po_lok = retVal.po_lok;
            return retVal.result;
        }
        
        public System.Threading.Tasks.Task<ObriZa.MelveLor_Cunit.delmasterResponse> delmasterAsync(ObriZa.MelveLor_Cunit.delmasterRequest request) {
            return base.Channel.delmasterAsync(request);
        }
    }
}
