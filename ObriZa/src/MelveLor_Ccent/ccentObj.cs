namespace ObriZa.MelveLor_Ccent {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.ServiceModel;
    using System.Xml;
    using ObriZa.MelveLor_Ccent.soapfault.details;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:com.exact.efe:ccent:ccent")]
    public class pi_dscontext7ItmpCcent {
        
        private string descriptionField;
        
        private string acc_nrField;
        
        private string acc_nr_contraField;
        
        private System.Nullable<int> entity_stateField;
        
        private string entity_state_textField;
        
        private System.Nullable<int> distr_levelField;
        
        private System.Nullable<decimal> distr_tarifField;
        
        private string managerField;
        
        private System.Nullable<int> levelField;
        
        private System.Nullable<int> fin_yrField;
        
        private System.Nullable<int> periodField;
        
        private System.Nullable<System.DateTime> dateField;
        
        private System.Nullable<int> journal_nrField;
        
        private string description_expensesField;
        
        private string description_coverageField;
        
        private System.Nullable<bool> is_main_cost_centerField;
        
        private System.Nullable<int> period_minField;
        
        private System.Nullable<int> period_maxField;
        
        private System.Nullable<decimal> distr_totalField;
        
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
        
        private string cost_centerField;
        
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
        public string acc_nr {
            get {
                return this.acc_nrField;
            }
            set {
                this.acc_nrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        public string acc_nr_contra {
            get {
                return this.acc_nr_contraField;
            }
            set {
                this.acc_nr_contraField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
        public System.Nullable<int> entity_state {
            get {
                return this.entity_stateField;
            }
            set {
                this.entity_stateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
        public string entity_state_text {
            get {
                return this.entity_state_textField;
            }
            set {
                this.entity_state_textField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=5)]
        public System.Nullable<int> distr_level {
            get {
                return this.distr_levelField;
            }
            set {
                this.distr_levelField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=6)]
        public System.Nullable<decimal> distr_tarif {
            get {
                return this.distr_tarifField;
            }
            set {
                this.distr_tarifField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=7)]
        public string manager {
            get {
                return this.managerField;
            }
            set {
                this.managerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=8)]
        public System.Nullable<int> level {
            get {
                return this.levelField;
            }
            set {
                this.levelField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=9)]
        public System.Nullable<int> fin_yr {
            get {
                return this.fin_yrField;
            }
            set {
                this.fin_yrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=10)]
        public System.Nullable<int> period {
            get {
                return this.periodField;
            }
            set {
                this.periodField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date", IsNullable=true, Order=11)]
        public System.Nullable<System.DateTime> date {
            get {
                return this.dateField;
            }
            set {
                this.dateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=12)]
        public System.Nullable<int> journal_nr {
            get {
                return this.journal_nrField;
            }
            set {
                this.journal_nrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=13)]
        public string description_expenses {
            get {
                return this.description_expensesField;
            }
            set {
                this.description_expensesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=14)]
        public string description_coverage {
            get {
                return this.description_coverageField;
            }
            set {
                this.description_coverageField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=15)]
        public System.Nullable<bool> is_main_cost_center {
            get {
                return this.is_main_cost_centerField;
            }
            set {
                this.is_main_cost_centerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=16)]
        public System.Nullable<int> period_min {
            get {
                return this.period_minField;
            }
            set {
                this.period_minField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=17)]
        public System.Nullable<int> period_max {
            get {
                return this.period_maxField;
            }
            set {
                this.period_maxField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=18)]
        public System.Nullable<decimal> distr_total {
            get {
                return this.distr_totalField;
            }
            set {
                this.distr_totalField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=19)]
        public System.Nullable<int> workflow_state {
            get {
                return this.workflow_stateField;
            }
            set {
                this.workflow_stateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=20)]
        public string workflow_state_text {
            get {
                return this.workflow_state_textField;
            }
            set {
                this.workflow_state_textField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=21)]
        public System.Nullable<int> documents {
            get {
                return this.documentsField;
            }
            set {
                this.documentsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("descr_ml", IsNullable=true, Order=22)]
        public string[] descr_ml {
            get {
                return this.descr_mlField;
            }
            set {
                this.descr_mlField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=23)]
        public string euserid_lc {
            get {
                return this.euserid_lcField;
            }
            set {
                this.euserid_lcField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date", IsNullable=true, Order=24)]
        public System.Nullable<System.DateTime> date_lc {
            get {
                return this.date_lcField;
            }
            set {
                this.date_lcField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=25)]
        public string time_lc {
            get {
                return this.time_lcField;
            }
            set {
                this.time_lcField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=26)]
        public string handle_actions {
            get {
                return this.handle_actionsField;
            }
            set {
                this.handle_actionsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=27)]
        public System.Nullable<bool> record_to_handle {
            get {
                return this.record_to_handleField;
            }
            set {
                this.record_to_handleField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=28)]
        public System.Nullable<bool> record_with_error {
            get {
                return this.record_with_errorField;
            }
            set {
                this.record_with_errorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=29)]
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
        public string cost_center {
            get {
                return this.cost_centerField;
            }
            set {
                this.cost_centerField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="journalize", WrapperNamespace="urn:com.exact.efe:ccent:ccent", IsWrapped=true)]
    public class journalizeRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:com.exact.efe:ccent:ccent", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string pi_csecurity_data;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:com.exact.efe:ccent:ccent", Order=1)]
        [System.Xml.Serialization.XmlArrayItemAttribute("itmpCcent", IsNullable=false)]
        public pi_dscontext7ItmpCcent[] pi_dscontext7;
        
        public journalizeRequest() {
        }
        
        public journalizeRequest(string pi_csecurity_data, pi_dscontext7ItmpCcent[] pi_dscontext7) {
            this.pi_csecurity_data = pi_csecurity_data;
            this.pi_dscontext7 = pi_dscontext7;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="journalizeResponse", WrapperNamespace="urn:com.exact.efe:ccent:ccent", IsWrapped=true)]
    public class journalizeResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:com.exact.efe:ccent:ccent", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string result;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:com.exact.efe:ccent:ccent", Order=1)]
        public po_dscontext3 po_dscontext3;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:com.exact.efe:ccent:ccent", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> po_lok;
        
        public journalizeResponse() {
        }
        
        public journalizeResponse(string result, po_dscontext3 po_dscontext3, System.Nullable<bool> po_lok) {
            this.result = result;
            this.po_dscontext3 = po_dscontext3;
            this.po_lok = po_lok;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="delmaster", WrapperNamespace="urn:com.exact.efe:ccent:ccent", IsWrapped=true)]
    public class delmasterRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:com.exact.efe:ccent:ccent", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string pi_csecurity_data;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:com.exact.efe:ccent:ccent", Order=1)]
        [System.Xml.Serialization.XmlArrayItemAttribute("itmpCcent", IsNullable=false)]
        public pi_dscontext7ItmpCcent[] pi_dscontext7;
        
        public delmasterRequest() {
        }
        
        public delmasterRequest(string pi_csecurity_data, pi_dscontext7ItmpCcent[] pi_dscontext7) {
            this.pi_csecurity_data = pi_csecurity_data;
            this.pi_dscontext7 = pi_dscontext7;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="delmasterResponse", WrapperNamespace="urn:com.exact.efe:ccent:ccent", IsWrapped=true)]
    public class delmasterResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:com.exact.efe:ccent:ccent", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string result;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:com.exact.efe:ccent:ccent", Order=1)]
        public po_dscontext3 po_dscontext3;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:com.exact.efe:ccent:ccent", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> po_lok;
        
        public delmasterResponse() {
        }
        
        public delmasterResponse(string result, po_dscontext3 po_dscontext3, System.Nullable<bool> po_lok) {
            this.result = result;
            this.po_dscontext3 = po_dscontext3;
            this.po_lok = po_lok;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class ccentObjClient : System.ServiceModel.ClientBase<ccentObj>, ccentObj {
        
        public ccentObjClient() {
        }
        
        public ccentObjClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public ccentObjClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public ccentObjClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public ccentObjClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ObriZa.MelveLor_Ccent.assignResponse ObriZa.MelveLor_Ccent.ccentObj.assign(ObriZa.MelveLor_Ccent.assignRequest request) {
            return base.Channel.assign(request);
        }
        
        public string assign(string pi_csecurity_data, ObriZa.MelveLor_Ccent.pi_dscontext pi_dscontext, out ObriZa.MelveLor_Ccent.po_dscontext po_dscontext, out System.Nullable<bool> po_lok) {
            ObriZa.MelveLor_Ccent.assignRequest inValue = new ObriZa.MelveLor_Ccent.assignRequest();
            inValue.pi_csecurity_data = pi_csecurity_data;
            inValue.pi_dscontext = pi_dscontext;
            ObriZa.MelveLor_Ccent.assignResponse retVal = ((ObriZa.MelveLor_Ccent.ccentObj)(this)).assign(inValue);
            po_dscontext = retVal.po_dscontext;
            po_lok = retVal.po_lok;
            return retVal.result;
        }
        
        public System.Threading.Tasks.Task<ObriZa.MelveLor_Ccent.assignResponse> assignAsync(ObriZa.MelveLor_Ccent.assignRequest request) {
            return base.Channel.assignAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ObriZa.MelveLor_Ccent.createResponse ObriZa.MelveLor_Ccent.ccentObj.create(ObriZa.MelveLor_Ccent.createRequest request) {
            return base.Channel.create(request);
        }
        
        public string create(string pi_csecurity_data, ObriZa.MelveLor_Ccent.pi_dscontext2 pi_dscontext2, out ObriZa.MelveLor_Ccent.po_dscontext2 po_dscontext2, out System.Nullable<bool> po_lok) {
            ObriZa.MelveLor_Ccent.createRequest inValue = new ObriZa.MelveLor_Ccent.createRequest();
            inValue.pi_csecurity_data = pi_csecurity_data;
            inValue.pi_dscontext2 = pi_dscontext2;
            ObriZa.MelveLor_Ccent.createResponse retVal = ((ObriZa.MelveLor_Ccent.ccentObj)(this)).create(inValue);
            po_dscontext2 = retVal.po_dscontext2;
            po_lok = retVal.po_lok;
            return retVal.result;
        }
        
        public System.Threading.Tasks.Task<ObriZa.MelveLor_Ccent.createResponse> createAsync(ObriZa.MelveLor_Ccent.createRequest request) {
            return base.Channel.createAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ObriZa.MelveLor_Ccent.deleteResponse ObriZa.MelveLor_Ccent.ccentObj.delete(ObriZa.MelveLor_Ccent.deleteRequest request) {
            return base.Channel.delete(request);
        }
        
        public string delete(string pi_csecurity_data, ObriZa.MelveLor_Ccent.pi_dscontext3 pi_dscontext3, out ObriZa.MelveLor_Ccent.po_dscontext3 po_dscontext3, out System.Nullable<bool> po_lok) {
            ObriZa.MelveLor_Ccent.deleteRequest inValue = new ObriZa.MelveLor_Ccent.deleteRequest();
            inValue.pi_csecurity_data = pi_csecurity_data;
            inValue.pi_dscontext3 = pi_dscontext3;
            ObriZa.MelveLor_Ccent.deleteResponse retVal = ((ObriZa.MelveLor_Ccent.ccentObj)(this)).delete(inValue);
            po_dscontext3 = retVal.po_dscontext3;
            po_lok = retVal.po_lok;
            return retVal.result;
        }
        
        public System.Threading.Tasks.Task<ObriZa.MelveLor_Ccent.deleteResponse> deleteAsync(ObriZa.MelveLor_Ccent.deleteRequest request) {
            return base.Channel.deleteAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ObriZa.MelveLor_Ccent.updateResponse ObriZa.MelveLor_Ccent.ccentObj.update(ObriZa.MelveLor_Ccent.updateRequest request) {
            return base.Channel.update(request);
        }
        
        public string update(string pi_csecurity_data, ObriZa.MelveLor_Ccent.pi_dscontext4 pi_dscontext4, out ObriZa.MelveLor_Ccent.po_dscontext po_dscontext, out System.Nullable<bool> po_lok) {
            ObriZa.MelveLor_Ccent.updateRequest inValue = new ObriZa.MelveLor_Ccent.updateRequest();
            inValue.pi_csecurity_data = pi_csecurity_data;
            inValue.pi_dscontext4 = pi_dscontext4;
            ObriZa.MelveLor_Ccent.updateResponse retVal = ((ObriZa.MelveLor_Ccent.ccentObj)(this)).update(inValue);
            po_dscontext = retVal.po_dscontext;
            po_lok = retVal.po_lok;
            return retVal.result;
        }
        
        public System.Threading.Tasks.Task<ObriZa.MelveLor_Ccent.updateResponse> updateAsync(ObriZa.MelveLor_Ccent.updateRequest request) {
            return base.Channel.updateAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ObriZa.MelveLor_Ccent.findResponse ObriZa.MelveLor_Ccent.ccentObj.find(ObriZa.MelveLor_Ccent.findRequest request) {
            return base.Channel.find(request);
        }
        
        public string find(string pi_csecurity_data, ObriZa.MelveLor_Ccent.pi_dscontext5 pi_dscontext5, out ObriZa.MelveLor_Ccent.po_dscontext po_dscontext, out System.Nullable<bool> po_lok) {
            ObriZa.MelveLor_Ccent.findRequest inValue = new ObriZa.MelveLor_Ccent.findRequest();
            inValue.pi_csecurity_data = pi_csecurity_data;
            inValue.pi_dscontext5 = pi_dscontext5;
            ObriZa.MelveLor_Ccent.findResponse retVal = ((ObriZa.MelveLor_Ccent.ccentObj)(this)).find(inValue);
            po_dscontext = retVal.po_dscontext;
            po_lok = retVal.po_lok;
            return retVal.result;
        }
        
        public System.Threading.Tasks.Task<ObriZa.MelveLor_Ccent.findResponse> findAsync(ObriZa.MelveLor_Ccent.findRequest request) {
            return base.Channel.findAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ObriZa.MelveLor_Ccent.searchResponse ObriZa.MelveLor_Ccent.ccentObj.search(ObriZa.MelveLor_Ccent.searchRequest request) {
            return base.Channel.search(request);
        }
        
        public string search(string pi_csecurity_data, ObriZa.MelveLor_Ccent.pi_dscontext6 pi_dscontext6, out ObriZa.MelveLor_Ccent.po_dscontext3 po_dscontext3, out System.Nullable<bool> po_lok) {
            ObriZa.MelveLor_Ccent.searchRequest inValue = new ObriZa.MelveLor_Ccent.searchRequest();
            inValue.pi_csecurity_data = pi_csecurity_data;
            inValue.pi_dscontext6 = pi_dscontext6;
            ObriZa.MelveLor_Ccent.searchResponse retVal = ((ObriZa.MelveLor_Ccent.ccentObj)(this)).search(inValue);
            po_dscontext3 = retVal.po_dscontext3;
            po_lok = retVal.po_lok;
            return retVal.result;
        }
        
        public System.Threading.Tasks.Task<ObriZa.MelveLor_Ccent.searchResponse> searchAsync(ObriZa.MelveLor_Ccent.searchRequest request) {
            return base.Channel.searchAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ObriZa.MelveLor_Ccent.journalizeResponse ObriZa.MelveLor_Ccent.ccentObj.journalize(ObriZa.MelveLor_Ccent.journalizeRequest request) {
            return base.Channel.journalize(request);
        }
        
        public string journalize(string pi_csecurity_data, ObriZa.MelveLor_Ccent.pi_dscontext7ItmpCcent[] pi_dscontext7, out ObriZa.MelveLor_Ccent.po_dscontext3 po_dscontext3, out System.Nullable<bool> po_lok) {
            ObriZa.MelveLor_Ccent.journalizeRequest inValue = new ObriZa.MelveLor_Ccent.journalizeRequest();
            inValue.pi_csecurity_data = pi_csecurity_data;
            inValue.pi_dscontext7 = pi_dscontext7;
            ObriZa.MelveLor_Ccent.journalizeResponse retVal = ((ObriZa.MelveLor_Ccent.ccentObj)(this)).journalize(inValue);
            po_dscontext3 = retVal.po_dscontext3;
            po_lok = retVal.po_lok;
            return retVal.result;
        }
        
        public System.Threading.Tasks.Task<ObriZa.MelveLor_Ccent.journalizeResponse> journalizeAsync(ObriZa.MelveLor_Ccent.journalizeRequest request) {
            return base.Channel.journalizeAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ObriZa.MelveLor_Ccent.delmasterResponse ObriZa.MelveLor_Ccent.ccentObj.delmaster(ObriZa.MelveLor_Ccent.delmasterRequest request) {
            return base.Channel.delmaster(request);
        }
        
        public string delmaster(string pi_csecurity_data, ObriZa.MelveLor_Ccent.pi_dscontext7ItmpCcent[] pi_dscontext7, out ObriZa.MelveLor_Ccent.po_dscontext3 po_dscontext3, out System.Nullable<bool> po_lok) {
            ObriZa.MelveLor_Ccent.delmasterRequest inValue = new ObriZa.MelveLor_Ccent.delmasterRequest();
            inValue.pi_csecurity_data = pi_csecurity_data;
            inValue.pi_dscontext7 = pi_dscontext7;
            ObriZa.MelveLor_Ccent.delmasterResponse retVal = ((ObriZa.MelveLor_Ccent.ccentObj)(this)).delmaster(inValue);
            po_dscontext3 = retVal.po_dscontext3;
            po_lok = retVal.po_lok;
            return retVal.result;
        }
        
        public System.Threading.Tasks.Task<ObriZa.MelveLor_Ccent.delmasterResponse> delmasterAsync(ObriZa.MelveLor_Ccent.delmasterRequest request) {
            return base.Channel.delmasterAsync(request);
        }
    }
}
namespace ObriZa.MelveLor_Ccent.soapfault.details {
    using System.Xml.Serialization;

    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlSchemaProviderAttribute("ExportSchema")]
    [System.Xml.Serialization.XmlRootAttribute(IsNullable=false)]
    public class FaultDetail : object, System.Xml.Serialization.IXmlSerializable {
        
        private System.Xml.XmlNode[] nodesField;
        
        public System.Xml.XmlNode[] Nodes {
            get {
                return this.nodesField;
            }
            set {
                this.nodesField = value;
            }
        }
        
        public void ReadXml(System.Xml.XmlReader reader) {
            this.nodesField = System.Runtime.Serialization.XmlSerializableServices.ReadNodes(reader);
        }
        
        public void WriteXml(System.Xml.XmlWriter writer) {
            System.Runtime.Serialization.XmlSerializableServices.WriteNodes(writer, this.Nodes);
        }
        
        public System.Xml.Schema.XmlSchema GetSchema() {
            return null;
        }
        
        public static System.Xml.XmlQualifiedName ExportSchema(System.Xml.Schema.XmlSchemaSet schemas) {
            System.Runtime.Serialization.XmlSerializableServices.AddDefaultSchema(schemas, typeName);
            return typeName;
        }
        
        private static System.Xml.XmlQualifiedName typeName = new System.Xml.XmlQualifiedName("FaultDetail", "urn:soap-fault:details");
    }
}
