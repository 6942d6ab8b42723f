#pragma warning disable 1591

namespace ObriZa.MetacomMetadata {
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.Web.Services.WebServiceBindingAttribute(Name="MetaSchemaObj", Namespace="urn:metaschema")]
    public class MetaSchemaService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback gettableOperationCompleted;
        
        private System.Threading.SendOrPostCallback getdatasetOperationCompleted;
        
        private System.Threading.SendOrPostCallback getxmltableOperationCompleted;
        
        /// <remarks/>
        public MetaSchemaService() {
            this.Url = "http://metadata-server.example:8080/prod/Metacom";
        }
        
        /// <remarks/>
        public event gettableCompletedEventHandler gettableCompleted;
        
        /// <remarks/>
        public event getdatasetCompletedEventHandler getdatasetCompleted;
        
        /// <remarks/>
        public event getxmltableCompletedEventHandler getxmltableCompleted;
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:metaschema:MetaSchema", ResponseNamespace="urn:metaschema:MetaSchema", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("result", IsNullable=true)]
        public string gettable([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string Sid, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string Company, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string Login, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string MetaInfoSet, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string MetaTable, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string Context, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string Filter, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] out System.Xml.XmlElement MetaResultSet, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] out System.Nullable<bool> Errorstatus, [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)] [System.Xml.Serialization.XmlArrayItemAttribute("ErrorsRow", IsNullable=false)] out gettable_ErrorsRow[] Errors) {
            object[] results = this.Invoke("gettable", new object[] {
                        Sid,
                        Company,
                        Login,
                        MetaInfoSet,
                        MetaTable,
                        Context,
                        Filter});
            MetaResultSet = ((System.Xml.XmlElement)(results[1]));
            Errorstatus = ((System.Nullable<bool>)(results[2]));
            Errors = ((gettable_ErrorsRow[])(results[3]));
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult Begingettable(string Sid, string Company, string Login, string MetaInfoSet, string MetaTable, string Context, string Filter, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("gettable", new object[] {
                        Sid,
                        Company,
                        Login,
                        MetaInfoSet,
                        MetaTable,
                        Context,
                        Filter}, callback, asyncState);
        }
        
        /// <remarks/>
        public string Endgettable(System.IAsyncResult asyncResult, out System.Xml.XmlElement MetaResultSet, out System.Nullable<bool> Errorstatus, out gettable_ErrorsRow[] Errors) {
            object[] results = this.EndInvoke(asyncResult);
            MetaResultSet = ((System.Xml.XmlElement)(results[1]));
            Errorstatus = ((System.Nullable<bool>)(results[2]));
            Errors = ((gettable_ErrorsRow[])(results[3]));
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void gettableAsync(string Sid, string Company, string Login, string MetaInfoSet, string MetaTable, string Context, string Filter) {
            this.gettableAsync(Sid, Company, Login, MetaInfoSet, MetaTable, Context, Filter, null);
        }
        
        /// <remarks/>
        public void gettableAsync(string Sid, string Company, string Login, string MetaInfoSet, string MetaTable, string Context, string Filter, object userState) {
            if ((this.gettableOperationCompleted == null)) {
                this.gettableOperationCompleted = new System.Threading.SendOrPostCallback(this.OngettableOperationCompleted);
            }
            this.InvokeAsync("gettable", new object[] {
                        Sid,
                        Company,
                        Login,
                        MetaInfoSet,
                        MetaTable,
                        Context,
                        Filter}, this.gettableOperationCompleted, userState);
        }
        
        private void OngettableOperationCompleted(object arg) {
            if ((this.gettableCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.gettableCompleted(this, new gettableCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:metaschema:MetaSchema", ResponseNamespace="urn:metaschema:MetaSchema", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("result", IsNullable=true)]
        public string getdataset([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string SID, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string Company, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string Login, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string MetaInfoset, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string MetaDataset, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string Context, [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)] [System.Xml.Serialization.XmlArrayItemAttribute("FilterRow", IsNullable=false)] getdataset_FilterRow[] Filter, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] out DataSetHandleParam MetaResultSet, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] out System.Nullable<bool> Errorstatus, [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)] [System.Xml.Serialization.XmlArrayItemAttribute("ErrorsRow", IsNullable=false)] out getdataset_ErrorsRow[] Errors) {
            object[] results = this.Invoke("getdataset", new object[] {
                        SID,
                        Company,
                        Login,
                        MetaInfoset,
                        MetaDataset,
                        Context,
                        Filter});
            MetaResultSet = ((DataSetHandleParam)(results[1]));
            Errorstatus = ((System.Nullable<bool>)(results[2]));
            Errors = ((getdataset_ErrorsRow[])(results[3]));
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult Begingetdataset(string SID, string Company, string Login, string MetaInfoset, string MetaDataset, string Context, getdataset_FilterRow[] Filter, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getdataset", new object[] {
                        SID,
                        Company,
                        Login,
                        MetaInfoset,
                        MetaDataset,
                        Context,
                        Filter}, callback, asyncState);
        }
        
        /// <remarks/>
        public string Endgetdataset(System.IAsyncResult asyncResult, out DataSetHandleParam MetaResultSet, out System.Nullable<bool> Errorstatus, out getdataset_ErrorsRow[] Errors) {
            object[] results = this.EndInvoke(asyncResult);
            MetaResultSet = ((DataSetHandleParam)(results[1]));
            Errorstatus = ((System.Nullable<bool>)(results[2]));
            Errors = ((getdataset_ErrorsRow[])(results[3]));
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void getdatasetAsync(string SID, string Company, string Login, string MetaInfoset, string MetaDataset, string Context, getdataset_FilterRow[] Filter) {
            this.getdatasetAsync(SID, Company, Login, MetaInfoset, MetaDataset, Context, Filter, null);
        }
        
        /// <remarks/>
        public void getdatasetAsync(string SID, string Company, string Login, string MetaInfoset, string MetaDataset, string Context, getdataset_FilterRow[] Filter, object userState) {
            if ((this.getdatasetOperationCompleted == null)) {
                this.getdatasetOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetdatasetOperationCompleted);
            }
            this.InvokeAsync("getdataset", new object[] {
                        SID,
                        Company,
                        Login,
                        MetaInfoset,
                        MetaDataset,
                        Context,
                        Filter}, this.getdatasetOperationCompleted, userState);
        }
        
        private void OngetdatasetOperationCompleted(object arg) {
            if ((this.getdatasetCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getdatasetCompleted(this, new getdatasetCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:metaschema:MetaSchema", ResponseNamespace="urn:metaschema:MetaSchema", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("result", IsNullable=true)]
        public string getxmltable([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string Sid, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string Company, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string Login, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string MetaInfoSet, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string MetaTable, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string Context, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string Filter, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] out string MetaResult, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] out System.Nullable<bool> Errorstatus, [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)] [System.Xml.Serialization.XmlArrayItemAttribute("ErrorsRow", IsNullable=false)] out getxmltable_ErrorsRow[] Errors) {
            object[] results = this.Invoke("getxmltable", new object[] {
                        Sid,
                        Company,
                        Login,
                        MetaInfoSet,
                        MetaTable,
                        Context,
                        Filter});
            MetaResult = ((string)(results[1]));
            Errorstatus = ((System.Nullable<bool>)(results[2]));
            Errors = ((getxmltable_ErrorsRow[])(results[3]));
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult Begingetxmltable(string Sid, string Company, string Login, string MetaInfoSet, string MetaTable, string Context, string Filter, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getxmltable", new object[] {
                        Sid,
                        Company,
                        Login,
                        MetaInfoSet,
                        MetaTable,
                        Context,
                        Filter}, callback, asyncState);
        }
        
        /// <remarks/>
        public string Endgetxmltable(System.IAsyncResult asyncResult, out string MetaResult, out System.Nullable<bool> Errorstatus, out getxmltable_ErrorsRow[] Errors) {
            object[] results = this.EndInvoke(asyncResult);
            MetaResult = ((string)(results[1]));
            Errorstatus = ((System.Nullable<bool>)(results[2]));
            Errors = ((getxmltable_ErrorsRow[])(results[3]));
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void getxmltableAsync(string Sid, string Company, string Login, string MetaInfoSet, string MetaTable, string Context, string Filter) {
            this.getxmltableAsync(Sid, Company, Login, MetaInfoSet, MetaTable, Context, Filter, null);
        }
        
        /// <remarks/>
        public void getxmltableAsync(string Sid, string Company, string Login, string MetaInfoSet, string MetaTable, string Context, string Filter, object userState) {
            if ((this.getxmltableOperationCompleted == null)) {
                this.getxmltableOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetxmltableOperationCompleted);
            }
            this.InvokeAsync("getxmltable", new object[] {
                        Sid,
                        Company,
                        Login,
                        MetaInfoSet,
                        MetaTable,
                        Context,
                        Filter}, this.getxmltableOperationCompleted, userState);
        }
        
        private void OngetxmltableOperationCompleted(object arg) {
            if ((this.getxmltableCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getxmltableCompleted(this, new getxmltableCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
    }
    
    /// <remarks/>
    [System.Serializable()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:metaschema:MetaSchema")]
    public class gettable_ErrorsRow {
        
        private System.Nullable<int> errorstatusField;
        
        private System.Nullable<int> errornumberField;
        
        private System.Nullable<int> sequencenumberField;
        
        private string errortextField;
        
        private string originField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> errorstatus {
            get {
                return this.errorstatusField;
            }
            set {
                this.errorstatusField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> errornumber {
            get {
                return this.errornumberField;
            }
            set {
                this.errornumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> sequencenumber {
            get {
                return this.sequencenumberField;
            }
            set {
                this.sequencenumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string errortext {
            get {
                return this.errortextField;
            }
            set {
                this.errortextField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string origin {
            get {
                return this.originField;
            }
            set {
                this.originField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.Serializable()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:metaschema:MetaSchema")]
    public class getxmltable_ErrorsRow {
        
        private System.Nullable<int> errorstatusField;
        
        private System.Nullable<int> errornumberField;
        
        private System.Nullable<int> sequencenumberField;
        
        private string errortextField;
        
        private string originField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> errorstatus {
            get {
                return this.errorstatusField;
            }
            set {
                this.errorstatusField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> errornumber {
            get {
                return this.errornumberField;
            }
            set {
                this.errornumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> sequencenumber {
            get {
                return this.sequencenumberField;
            }
            set {
                this.sequencenumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string errortext {
            get {
                return this.errortextField;
            }
            set {
                this.errortextField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string origin {
            get {
                return this.originField;
            }
            set {
                this.originField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.Serializable()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:metaschema:MetaSchema")]
    public class getdataset_ErrorsRow {
        
        private System.Nullable<int> errorstatusField;
        
        private System.Nullable<int> errornumberField;
        
        private System.Nullable<int> sequencenumberField;
        
        private string errortextField;
        
        private string originField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> errorstatus {
            get {
                return this.errorstatusField;
            }
            set {
                this.errorstatusField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> errornumber {
            get {
                return this.errornumberField;
            }
            set {
                this.errornumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> sequencenumber {
            get {
                return this.sequencenumberField;
            }
            set {
                this.sequencenumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string errortext {
            get {
                return this.errortextField;
            }
            set {
                this.errortextField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string origin {
            get {
                return this.originField;
            }
            set {
                this.originField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.Serializable()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:metaschema:MetaSchema")]
    public class DataSetHandleParam {
        
        private System.Xml.XmlElement[] anyField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAnyElementAttribute()]
        public System.Xml.XmlElement[] Any {
            get {
                return this.anyField;
            }
            set {
                this.anyField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.Serializable()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:metaschema:MetaSchema")]
    public class getdataset_FilterRow {
        
        private string metaTableField;
        
        private string filterField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string MetaTable {
            get {
                return this.metaTableField;
            }
            set {
                this.metaTableField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Filter {
            get {
                return this.filterField;
            }
            set {
                this.filterField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    public class gettableCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal gettableCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public string Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }

        public System.Xml.XmlElement MetaResultSet {
            get {
                this.RaiseExceptionIfNecessary();
                return ((System.Xml.XmlElement)(this.results[1]));
            }
        }

        public System.Nullable<bool> Errorstatus {
            get {
                this.RaiseExceptionIfNecessary();
                return ((System.Nullable<bool>)(this.results[2]));
            }
        }
        
        /// <remarks/>
        public gettable_ErrorsRow[] Errors {
            get {
                this.RaiseExceptionIfNecessary();
                return ((gettable_ErrorsRow[])(this.results[3]));
            }
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    public class getdatasetCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal getdatasetCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public string Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
        
        /// <remarks/>
        public DataSetHandleParam MetaResultSet {
            get {
                this.RaiseExceptionIfNecessary();
                return ((DataSetHandleParam)(this.results[1]));
            }
        }

        public System.Nullable<bool> Errorstatus {
            get {
                this.RaiseExceptionIfNecessary();
                return ((System.Nullable<bool>)(this.results[2]));
            }
        }
        
        /// <remarks/>
        public getdataset_ErrorsRow[] Errors {
            get {
                this.RaiseExceptionIfNecessary();
                return ((getdataset_ErrorsRow[])(this.results[3]));
            }
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    public class getxmltableCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal getxmltableCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public string Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }

        public string MetaResult {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[1]));
            }
        }

        public System.Nullable<bool> Errorstatus {
            get {
                this.RaiseExceptionIfNecessary();
                return ((System.Nullable<bool>)(this.results[2]));
            }
        }
        
        /// <remarks/>
        public getxmltable_ErrorsRow[] Errors {
            get {
                this.RaiseExceptionIfNecessary();
                return ((getxmltable_ErrorsRow[])(this.results[3]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    public delegate void gettableCompletedEventHandler(object sender, gettableCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    public delegate void getdatasetCompletedEventHandler(object sender, getdatasetCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    public delegate void getxmltableCompletedEventHandler(object sender, getxmltableCompletedEventArgs e);
}

#pragma warning restore 1591
