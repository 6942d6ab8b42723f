namespace ObriZa.MetacomSystem {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="SystemObj", Namespace="urn:System")]
    public class SystemService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback writecustomfieldOperationCompleted;
        
        private System.Threading.SendOrPostCallback writecustomfieldsOperationCompleted;
        
        private System.Threading.SendOrPostCallback getdebuglogOperationCompleted;
        
        private System.Threading.SendOrPostCallback loginOperationCompleted;
        
        private System.Threading.SendOrPostCallback loginapplicationOperationCompleted;
        
        private System.Threading.SendOrPostCallback logoutOperationCompleted;
        
        private System.Threading.SendOrPostCallback releaseexternallockOperationCompleted;
        
        private System.Threading.SendOrPostCallback setcompanyOperationCompleted;
        
        private System.Threading.SendOrPostCallback setdebugmodeOperationCompleted;
        
        private System.Threading.SendOrPostCallback setexternalidOperationCompleted;
        
        private System.Threading.SendOrPostCallback setexternallockOperationCompleted;
        
        private System.Threading.SendOrPostCallback setstageOperationCompleted;
        
        private System.Threading.SendOrPostCallback setwarehouseOperationCompleted;
        
        private System.Threading.SendOrPostCallback writememoOperationCompleted;
        
        public SystemService() {
            this.Url = "http://erpserver.example:8080/prod/Metacom";
        }
        
        public event writecustomfieldCompletedEventHandler writecustomfieldCompleted;
        
        public event writecustomfieldsCompletedEventHandler writecustomfieldsCompleted;
        
        public event getdebuglogCompletedEventHandler getdebuglogCompleted;
        
        public event loginCompletedEventHandler loginCompleted;
        
        public event loginapplicationCompletedEventHandler loginapplicationCompleted;
        
        public event logoutCompletedEventHandler logoutCompleted;
        
        public event releaseexternallockCompletedEventHandler releaseexternallockCompleted;
        
        public event setcompanyCompletedEventHandler setcompanyCompleted;
        
        public event setdebugmodeCompletedEventHandler setdebugmodeCompleted;
        
        public event setexternalidCompletedEventHandler setexternalidCompleted;
        
        public event setexternallockCompletedEventHandler setexternallockCompleted;
        
        public event setstageCompletedEventHandler setstageCompleted;
        
        public event setwarehouseCompletedEventHandler setwarehouseCompleted;
        
        public event writememoCompletedEventHandler writememoCompleted;
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:System:System", ResponseNamespace="urn:System:System", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("result", IsNullable=true)]
        public string writecustomfield([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string SID, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string Company, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string Login, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string Entity, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string Origin, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string Code, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<int> SerialNumber, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<int> SerialNumberNRelation, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string Contents, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] out System.Nullable<bool> Errorstatus, [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)] [System.Xml.Serialization.XmlArrayItemAttribute("ErrorsRow", IsNullable=false)] out writecustomfield_ErrorsRow[] Errors) {
            object[] results = this.Invoke("writecustomfield", new object[] {
                        SID,
                        Company,
                        Login,
                        Entity,
                        Origin,
                        Code,
                        SerialNumber,
                        SerialNumberNRelation,
                        Contents});
            Errorstatus = ((System.Nullable<bool>)(results[1]));
            Errors = ((writecustomfield_ErrorsRow[])(results[2]));
            return ((string)(results[0]));
        }
        
        public System.IAsyncResult Beginwritecustomfield(string SID, string Company, string Login, string Entity, string Origin, string Code, System.Nullable<int> SerialNumber, System.Nullable<int> SerialNumberNRelation, string Contents, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("writecustomfield", new object[] {
                        SID,
                        Company,
                        Login,
                        Entity,
                        Origin,
                        Code,
                        SerialNumber,
                        SerialNumberNRelation,
                        Contents}, callback, asyncState);
        }
        
        public string Endwritecustomfield(System.IAsyncResult asyncResult, out System.Nullable<bool> Errorstatus, out writecustomfield_ErrorsRow[] Errors) {
            object[] results = this.EndInvoke(asyncResult);
            Errorstatus = ((System.Nullable<bool>)(results[1]));
            Errors = ((writecustomfield_ErrorsRow[])(results[2]));
            return ((string)(results[0]));
        }
        
        public void writecustomfieldAsync(string SID, string Company, string Login, string Entity, string Origin, string Code, System.Nullable<int> SerialNumber, System.Nullable<int> SerialNumberNRelation, string Contents) {
            this.writecustomfieldAsync(SID, Company, Login, Entity, Origin, Code, SerialNumber, SerialNumberNRelation, Contents, null);
        }
        
        public void writecustomfieldAsync(string SID, string Company, string Login, string Entity, string Origin, string Code, System.Nullable<int> SerialNumber, System.Nullable<int> SerialNumberNRelation, string Contents, object userState) {
            if ((this.writecustomfieldOperationCompleted == null)) {
                this.writecustomfieldOperationCompleted = new System.Threading.SendOrPostCallback(this.OnwritecustomfieldOperationCompleted);
            }
            this.InvokeAsync("writecustomfield", new object[] {
                        SID,
                        Company,
                        Login,
                        Entity,
                        Origin,
                        Code,
                        SerialNumber,
                        SerialNumberNRelation,
                        Contents}, this.writecustomfieldOperationCompleted, userState);
        }
        
        private void OnwritecustomfieldOperationCompleted(object arg) {
            if ((this.writecustomfieldCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.writecustomfieldCompleted(this, new writecustomfieldCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:System:System", ResponseNamespace="urn:System:System", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("result", IsNullable=true)]
        public string writecustomfields([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string SID, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string Company, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string Login, [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)] [System.Xml.Serialization.XmlArrayItemAttribute("CustomFieldRow", IsNullable=false)] writecustomfields_CustomFieldRow[] CustomField, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] out System.Nullable<bool> Errorstatus, [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)] [System.Xml.Serialization.XmlArrayItemAttribute("ErrorsRow", IsNullable=false)] out writecustomfields_ErrorsRow[] Errors) {
            object[] results = this.Invoke("writecustomfields", new object[] {
                        SID,
                        Company,
                        Login,
                        CustomField});
            Errorstatus = ((System.Nullable<bool>)(results[1]));
            Errors = ((writecustomfields_ErrorsRow[])(results[2]));
            return ((string)(results[0]));
        }
        
        public System.IAsyncResult Beginwritecustomfields(string SID, string Company, string Login, writecustomfields_CustomFieldRow[] CustomField, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("writecustomfields", new object[] {
                        SID,
                        Company,
                        Login,
                        CustomField}, callback, asyncState);
        }
        
        public string Endwritecustomfields(System.IAsyncResult asyncResult, out System.Nullable<bool> Errorstatus, out writecustomfields_ErrorsRow[] Errors) {
            object[] results = this.EndInvoke(asyncResult);
            Errorstatus = ((System.Nullable<bool>)(results[1]));
            Errors = ((writecustomfields_ErrorsRow[])(results[2]));
            return ((string)(results[0]));
        }
        
        public void writecustomfieldsAsync(string SID, string Company, string Login, writecustomfields_CustomFieldRow[] CustomField) {
            this.writecustomfieldsAsync(SID, Company, Login, CustomField, null);
        }
        
        public void writecustomfieldsAsync(string SID, string Company, string Login, writecustomfields_CustomFieldRow[] CustomField, object userState) {
            if ((this.writecustomfieldsOperationCompleted == null)) {
                this.writecustomfieldsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnwritecustomfieldsOperationCompleted);
            }
            this.InvokeAsync("writecustomfields", new object[] {
                        SID,
                        Company,
                        Login,
                        CustomField}, this.writecustomfieldsOperationCompleted, userState);
        }
        
        private void OnwritecustomfieldsOperationCompleted(object arg) {
            if ((this.writecustomfieldsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.writecustomfieldsCompleted(this, new writecustomfieldsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:System:System", ResponseNamespace="urn:System:System", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("result", IsNullable=true)]
        public string getdebuglog([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string SID, [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary", IsNullable=true)] out byte[] DebugLog, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] out System.Nullable<bool> Errorstatus, [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)] [System.Xml.Serialization.XmlArrayItemAttribute("ErrorsRow", IsNullable=false)] out getdebuglog_ErrorsRow[] Errors) {
            object[] results = this.Invoke("getdebuglog", new object[] {
                        SID});
            DebugLog = ((byte[])(results[1]));
            Errorstatus = ((System.Nullable<bool>)(results[2]));
            Errors = ((getdebuglog_ErrorsRow[])(results[3]));
            return ((string)(results[0]));
        }
        
        public System.IAsyncResult Begingetdebuglog(string SID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getdebuglog", new object[] {
                        SID}, callback, asyncState);
        }
        
        public string Endgetdebuglog(System.IAsyncResult asyncResult, out byte[] DebugLog, out System.Nullable<bool> Errorstatus, out getdebuglog_ErrorsRow[] Errors) {
            object[] results = this.EndInvoke(asyncResult);
            DebugLog = ((byte[])(results[1]));
            Errorstatus = ((System.Nullable<bool>)(results[2]));
            Errors = ((getdebuglog_ErrorsRow[])(results[3]));
            return ((string)(results[0]));
        }
        
        public void getdebuglogAsync(string SID) {
            this.getdebuglogAsync(SID, null);
        }
        
        public void getdebuglogAsync(string SID, object userState) {
            if ((this.getdebuglogOperationCompleted == null)) {
                this.getdebuglogOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetdebuglogOperationCompleted);
            }
            this.InvokeAsync("getdebuglog", new object[] {
                        SID}, this.getdebuglogOperationCompleted, userState);
        }
        
        private void OngetdebuglogOperationCompleted(object arg) {
            if ((this.getdebuglogCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getdebuglogCompleted(this, new getdebuglogCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:System:System", ResponseNamespace="urn:System:System", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("result", IsNullable=true)]
        public string login([System.Xml.Serialization.XmlElementAttribute("Login", IsNullable=true)] string Login1, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string Password, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] out string SID, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] out System.Nullable<bool> Errorstatus, [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)] [System.Xml.Serialization.XmlArrayItemAttribute("ErrorsRow", IsNullable=false)] out login_ErrorsRow[] Errors) {
            object[] results = this.Invoke("login", new object[] {
                        Login1,
                        Password});
            SID = ((string)(results[1]));
            Errorstatus = ((System.Nullable<bool>)(results[2]));
            Errors = ((login_ErrorsRow[])(results[3]));
            return ((string)(results[0]));
        }
        
        public System.IAsyncResult Beginlogin(string Login1, string Password, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("login", new object[] {
                        Login1,
                        Password}, callback, asyncState);
        }
        
        public string Endlogin(System.IAsyncResult asyncResult, out string SID, out System.Nullable<bool> Errorstatus, out login_ErrorsRow[] Errors) {
            object[] results = this.EndInvoke(asyncResult);
            SID = ((string)(results[1]));
            Errorstatus = ((System.Nullable<bool>)(results[2]));
            Errors = ((login_ErrorsRow[])(results[3]));
            return ((string)(results[0]));
        }
        
        public void loginAsync(string Login1, string Password) {
            this.loginAsync(Login1, Password, null);
        }
        
        public void loginAsync(string Login1, string Password, object userState) {
            if ((this.loginOperationCompleted == null)) {
                this.loginOperationCompleted = new System.Threading.SendOrPostCallback(this.OnloginOperationCompleted);
            }
            this.InvokeAsync("login", new object[] {
                        Login1,
                        Password}, this.loginOperationCompleted, userState);
        }
        
        private void OnloginOperationCompleted(object arg) {
            if ((this.loginCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.loginCompleted(this, new loginCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:System:System", ResponseNamespace="urn:System:System", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("result", IsNullable=true)]
        public string loginapplication([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string Login, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string Password, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string Application, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] out string SID, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] out System.Nullable<bool> Errorstatus, [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)] [System.Xml.Serialization.XmlArrayItemAttribute("ErrorsRow", IsNullable=false)] out loginapplication_ErrorsRow[] Errors) {
            object[] results = this.Invoke("loginapplication", new object[] {
                        Login,
                        Password,
                        Application});
            SID = ((string)(results[1]));
            Errorstatus = ((System.Nullable<bool>)(results[2]));
            Errors = ((loginapplication_ErrorsRow[])(results[3]));
            return ((string)(results[0]));
        }
        
        public System.IAsyncResult Beginloginapplication(string Login, string Password, string Application, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("loginapplication", new object[] {
                        Login,
                        Password,
                        Application}, callback, asyncState);
        }
        
        public string Endloginapplication(System.IAsyncResult asyncResult, out string SID, out System.Nullable<bool> Errorstatus, out loginapplication_ErrorsRow[] Errors) {
            object[] results = this.EndInvoke(asyncResult);
            SID = ((string)(results[1]));
            Errorstatus = ((System.Nullable<bool>)(results[2]));
            Errors = ((loginapplication_ErrorsRow[])(results[3]));
            return ((string)(results[0]));
        }
        
        public void loginapplicationAsync(string Login, string Password, string Application) {
            this.loginapplicationAsync(Login, Password, Application, null);
        }
        
        public void loginapplicationAsync(string Login, string Password, string Application, object userState) {
            if ((this.loginapplicationOperationCompleted == null)) {
                this.loginapplicationOperationCompleted = new System.Threading.SendOrPostCallback(this.OnloginapplicationOperationCompleted);
            }
            this.InvokeAsync("loginapplication", new object[] {
                        Login,
                        Password,
                        Application}, this.loginapplicationOperationCompleted, userState);
        }
        
        private void OnloginapplicationOperationCompleted(object arg) {
            if ((this.loginapplicationCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.loginapplicationCompleted(this, new loginapplicationCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:System:System", ResponseNamespace="urn:System:System", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("result", IsNullable=true)]
        public string logout([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string SID, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] out System.Nullable<bool> Errorstatus, [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)] [System.Xml.Serialization.XmlArrayItemAttribute("ErrorsRow", IsNullable=false)] out logout_ErrorsRow[] Errors) {
            object[] results = this.Invoke("logout", new object[] {
                        SID});
            Errorstatus = ((System.Nullable<bool>)(results[1]));
            Errors = ((logout_ErrorsRow[])(results[2]));
            return ((string)(results[0]));
        }
        
        public System.IAsyncResult Beginlogout(string SID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("logout", new object[] {
                        SID}, callback, asyncState);
        }
        
        public string Endlogout(System.IAsyncResult asyncResult, out System.Nullable<bool> Errorstatus, out logout_ErrorsRow[] Errors) {
            object[] results = this.EndInvoke(asyncResult);
            Errorstatus = ((System.Nullable<bool>)(results[1]));
            Errors = ((logout_ErrorsRow[])(results[2]));
            return ((string)(results[0]));
        }
        
        public void logoutAsync(string SID) {
            this.logoutAsync(SID, null);
        }
        
        public void logoutAsync(string SID, object userState) {
            if ((this.logoutOperationCompleted == null)) {
                this.logoutOperationCompleted = new System.Threading.SendOrPostCallback(this.OnlogoutOperationCompleted);
            }
            this.InvokeAsync("logout", new object[] {
                        SID}, this.logoutOperationCompleted, userState);
        }
        
        private void OnlogoutOperationCompleted(object arg) {
            if ((this.logoutCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.logoutCompleted(this, new logoutCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:System:System", ResponseNamespace="urn:System:System", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("result", IsNullable=true)]
        public string releaseexternallock([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string SID, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string Company, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string Login, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string Entity, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string Origin, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] out System.Nullable<bool> Errorstatus, [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)] [System.Xml.Serialization.XmlArrayItemAttribute("ErrorsRow", IsNullable=false)] out releaseexternallock_ErrorsRow[] Errors) {
            object[] results = this.Invoke("releaseexternallock", new object[] {
                        SID,
                        Company,
                        Login,
                        Entity,
                        Origin});
            Errorstatus = ((System.Nullable<bool>)(results[1]));
            Errors = ((releaseexternallock_ErrorsRow[])(results[2]));
            return ((string)(results[0]));
        }
        
        public System.IAsyncResult Beginreleaseexternallock(string SID, string Company, string Login, string Entity, string Origin, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("releaseexternallock", new object[] {
                        SID,
                        Company,
                        Login,
                        Entity,
                        Origin}, callback, asyncState);
        }
        
        public string Endreleaseexternallock(System.IAsyncResult asyncResult, out System.Nullable<bool> Errorstatus, out releaseexternallock_ErrorsRow[] Errors) {
            object[] results = this.EndInvoke(asyncResult);
            Errorstatus = ((System.Nullable<bool>)(results[1]));
            Errors = ((releaseexternallock_ErrorsRow[])(results[2]));
            return ((string)(results[0]));
        }
        
        public void releaseexternallockAsync(string SID, string Company, string Login, string Entity, string Origin) {
            this.releaseexternallockAsync(SID, Company, Login, Entity, Origin, null);
        }
        
        public void releaseexternallockAsync(string SID, string Company, string Login, string Entity, string Origin, object userState) {
            if ((this.releaseexternallockOperationCompleted == null)) {
                this.releaseexternallockOperationCompleted = new System.Threading.SendOrPostCallback(this.OnreleaseexternallockOperationCompleted);
            }
            this.InvokeAsync("releaseexternallock", new object[] {
                        SID,
                        Company,
                        Login,
                        Entity,
                        Origin}, this.releaseexternallockOperationCompleted, userState);
        }
        
        private void OnreleaseexternallockOperationCompleted(object arg) {
            if ((this.releaseexternallockCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.releaseexternallockCompleted(this, new releaseexternallockCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:System:System", ResponseNamespace="urn:System:System", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("result", IsNullable=true)]
        public string setcompany([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string SID, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string Bedrijf, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] out System.Nullable<bool> Errorstatus, [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)] [System.Xml.Serialization.XmlArrayItemAttribute("ErrorsRow", IsNullable=false)] out setcompany_ErrorsRow[] Errors) {
            object[] results = this.Invoke("setcompany", new object[] {
                        SID,
                        Bedrijf});
            Errorstatus = ((System.Nullable<bool>)(results[1]));
            Errors = ((setcompany_ErrorsRow[])(results[2]));
            return ((string)(results[0]));
        }
        
        public System.IAsyncResult Beginsetcompany(string SID, string Bedrijf, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("setcompany", new object[] {
                        SID,
                        Bedrijf}, callback, asyncState);
        }
        
        public string Endsetcompany(System.IAsyncResult asyncResult, out System.Nullable<bool> Errorstatus, out setcompany_ErrorsRow[] Errors) {
            object[] results = this.EndInvoke(asyncResult);
            Errorstatus = ((System.Nullable<bool>)(results[1]));
            Errors = ((setcompany_ErrorsRow[])(results[2]));
            return ((string)(results[0]));
        }
        
        public void setcompanyAsync(string SID, string Bedrijf) {
            this.setcompanyAsync(SID, Bedrijf, null);
        }
        
        public void setcompanyAsync(string SID, string Bedrijf, object userState) {
            if ((this.setcompanyOperationCompleted == null)) {
                this.setcompanyOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsetcompanyOperationCompleted);
            }
            this.InvokeAsync("setcompany", new object[] {
                        SID,
                        Bedrijf}, this.setcompanyOperationCompleted, userState);
        }
        
        private void OnsetcompanyOperationCompleted(object arg) {
            if ((this.setcompanyCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.setcompanyCompleted(this, new setcompanyCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:System:System", ResponseNamespace="urn:System:System", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("result", IsNullable=true)]
        public string setdebugmode([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string SID, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<int> DebugMode, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] out System.Nullable<bool> Errorstatus, [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)] [System.Xml.Serialization.XmlArrayItemAttribute("ErrorsRow", IsNullable=false)] out setdebugmode_ErrorsRow[] Errors) {
            object[] results = this.Invoke("setdebugmode", new object[] {
                        SID,
                        DebugMode});
            Errorstatus = ((System.Nullable<bool>)(results[1]));
            Errors = ((setdebugmode_ErrorsRow[])(results[2]));
            return ((string)(results[0]));
        }
        
        public System.IAsyncResult Beginsetdebugmode(string SID, System.Nullable<int> DebugMode, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("setdebugmode", new object[] {
                        SID,
                        DebugMode}, callback, asyncState);
        }
        
        public string Endsetdebugmode(System.IAsyncResult asyncResult, out System.Nullable<bool> Errorstatus, out setdebugmode_ErrorsRow[] Errors) {
            object[] results = this.EndInvoke(asyncResult);
            Errorstatus = ((System.Nullable<bool>)(results[1]));
            Errors = ((setdebugmode_ErrorsRow[])(results[2]));
            return ((string)(results[0]));
        }
        
        public void setdebugmodeAsync(string SID, System.Nullable<int> DebugMode) {
            this.setdebugmodeAsync(SID, DebugMode, null);
        }
        
        public void setdebugmodeAsync(string SID, System.Nullable<int> DebugMode, object userState) {
            if ((this.setdebugmodeOperationCompleted == null)) {
                this.setdebugmodeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsetdebugmodeOperationCompleted);
            }
            this.InvokeAsync("setdebugmode", new object[] {
                        SID,
                        DebugMode}, this.setdebugmodeOperationCompleted, userState);
        }
        
        private void OnsetdebugmodeOperationCompleted(object arg) {
            if ((this.setdebugmodeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.setdebugmodeCompleted(this, new setdebugmodeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:System:System", ResponseNamespace="urn:System:System", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("result", IsNullable=true)]
        public string setexternalid([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string SID, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string Company, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string Login, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string ApplicationOrigin, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string EntityOrigin, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string IdOrigin, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string Entity, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string Id, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] out System.Nullable<bool> Errorstatus, [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)] [System.Xml.Serialization.XmlArrayItemAttribute("ErrorsRow", IsNullable=false)] out setexternalid_ErrorsRow[] Errors) {
            object[] results = this.Invoke("setexternalid", new object[] {
                        SID,
                        Company,
                        Login,
                        ApplicationOrigin,
                        EntityOrigin,
                        IdOrigin,
                        Entity,
                        Id});
            Errorstatus = ((System.Nullable<bool>)(results[1]));
            Errors = ((setexternalid_ErrorsRow[])(results[2]));
            return ((string)(results[0]));
        }
        
        public System.IAsyncResult Beginsetexternalid(string SID, string Company, string Login, string ApplicationOrigin, string EntityOrigin, string IdOrigin, string Entity, string Id, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("setexternalid", new object[] {
                        SID,
                        Company,
                        Login,
                        ApplicationOrigin,
                        EntityOrigin,
                        IdOrigin,
                        Entity,
                        Id}, callback, asyncState);
        }
        
        public string Endsetexternalid(System.IAsyncResult asyncResult, out System.Nullable<bool> Errorstatus, out setexternalid_ErrorsRow[] Errors) {
            object[] results = this.EndInvoke(asyncResult);
            Errorstatus = ((System.Nullable<bool>)(results[1]));
            Errors = ((setexternalid_ErrorsRow[])(results[2]));
            return ((string)(results[0]));
        }
        
        public void setexternalidAsync(string SID, string Company, string Login, string ApplicationOrigin, string EntityOrigin, string IdOrigin, string Entity, string Id) {
            this.setexternalidAsync(SID, Company, Login, ApplicationOrigin, EntityOrigin, IdOrigin, Entity, Id, null);
        }
        
        public void setexternalidAsync(string SID, string Company, string Login, string ApplicationOrigin, string EntityOrigin, string IdOrigin, string Entity, string Id, object userState) {
            if ((this.setexternalidOperationCompleted == null)) {
                this.setexternalidOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsetexternalidOperationCompleted);
            }
            this.InvokeAsync("setexternalid", new object[] {
                        SID,
                        Company,
                        Login,
                        ApplicationOrigin,
                        EntityOrigin,
                        IdOrigin,
                        Entity,
                        Id}, this.setexternalidOperationCompleted, userState);
        }
        
        private void OnsetexternalidOperationCompleted(object arg) {
            if ((this.setexternalidCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.setexternalidCompleted(this, new setexternalidCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:System:System", ResponseNamespace="urn:System:System", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("result", IsNullable=true)]
        public string setexternallock([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string SID, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string Company, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string Login, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string Entity, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string Origin, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string Application, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string Description, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] out System.Nullable<bool> Errorstatus, [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)] [System.Xml.Serialization.XmlArrayItemAttribute("ErrorsRow", IsNullable=false)] out setexternallock_ErrorsRow[] Errors) {
            object[] results = this.Invoke("setexternallock", new object[] {
                        SID,
                        Company,
                        Login,
                        Entity,
                        Origin,
                        Application,
                        Description});
            Errorstatus = ((System.Nullable<bool>)(results[1]));
            Errors = ((setexternallock_ErrorsRow[])(results[2]));
            return ((string)(results[0]));
        }
        
        public System.IAsyncResult Beginsetexternallock(string SID, string Company, string Login, string Entity, string Origin, string Application, string Description, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("setexternallock", new object[] {
                        SID,
                        Company,
                        Login,
                        Entity,
                        Origin,
                        Application,
                        Description}, callback, asyncState);
        }
        
        public string Endsetexternallock(System.IAsyncResult asyncResult, out System.Nullable<bool> Errorstatus, out setexternallock_ErrorsRow[] Errors) {
            object[] results = this.EndInvoke(asyncResult);
            Errorstatus = ((System.Nullable<bool>)(results[1]));
            Errors = ((setexternallock_ErrorsRow[])(results[2]));
            return ((string)(results[0]));
        }
        
        public void setexternallockAsync(string SID, string Company, string Login, string Entity, string Origin, string Application, string Description) {
            this.setexternallockAsync(SID, Company, Login, Entity, Origin, Application, Description, null);
        }
        
        public void setexternallockAsync(string SID, string Company, string Login, string Entity, string Origin, string Application, string Description, object userState) {
            if ((this.setexternallockOperationCompleted == null)) {
                this.setexternallockOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsetexternallockOperationCompleted);
            }
            this.InvokeAsync("setexternallock", new object[] {
                        SID,
                        Company,
                        Login,
                        Entity,
                        Origin,
                        Application,
                        Description}, this.setexternallockOperationCompleted, userState);
        }
        
        private void OnsetexternallockOperationCompleted(object arg) {
            if ((this.setexternallockCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.setexternallockCompleted(this, new setexternallockCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:System:System", ResponseNamespace="urn:System:System", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("result", IsNullable=true)]
        public string setstage([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string SID, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string Company, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string Login, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string Entity, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string Origin, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<int> Stage, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] out System.Nullable<bool> Errorstatus, [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)] [System.Xml.Serialization.XmlArrayItemAttribute("ErrorsRow", IsNullable=false)] out setstage_ErrorsRow[] Errors) {
            object[] results = this.Invoke("setstage", new object[] {
                        SID,
                        Company,
                        Login,
                        Entity,
                        Origin,
                        Stage});
            Errorstatus = ((System.Nullable<bool>)(results[1]));
            Errors = ((setstage_ErrorsRow[])(results[2]));
            return ((string)(results[0]));
        }
        
        public System.IAsyncResult Beginsetstage(string SID, string Company, string Login, string Entity, string Origin, System.Nullable<int> Stage, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("setstage", new object[] {
                        SID,
                        Company,
                        Login,
                        Entity,
                        Origin,
                        Stage}, callback, asyncState);
        }
        
        public string Endsetstage(System.IAsyncResult asyncResult, out System.Nullable<bool> Errorstatus, out setstage_ErrorsRow[] Errors) {
            object[] results = this.EndInvoke(asyncResult);
            Errorstatus = ((System.Nullable<bool>)(results[1]));
            Errors = ((setstage_ErrorsRow[])(results[2]));
            return ((string)(results[0]));
        }
        
        public void setstageAsync(string SID, string Company, string Login, string Entity, string Origin, System.Nullable<int> Stage) {
            this.setstageAsync(SID, Company, Login, Entity, Origin, Stage, null);
        }
        
        public void setstageAsync(string SID, string Company, string Login, string Entity, string Origin, System.Nullable<int> Stage, object userState) {
            if ((this.setstageOperationCompleted == null)) {
                this.setstageOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsetstageOperationCompleted);
            }
            this.InvokeAsync("setstage", new object[] {
                        SID,
                        Company,
                        Login,
                        Entity,
                        Origin,
                        Stage}, this.setstageOperationCompleted, userState);
        }
        
        private void OnsetstageOperationCompleted(object arg) {
            if ((this.setstageCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.setstageCompleted(this, new setstageCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:System:System", ResponseNamespace="urn:System:System", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("result", IsNullable=true)]
        public string setwarehouse([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string SID, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string Warehouse, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] out System.Nullable<bool> Errorstatus, [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)] [System.Xml.Serialization.XmlArrayItemAttribute("ErrorsRow", IsNullable=false)] out setwarehouse_ErrorsRow[] Errors) {
            object[] results = this.Invoke("setwarehouse", new object[] {
                        SID,
                        Warehouse});
            Errorstatus = ((System.Nullable<bool>)(results[1]));
            Errors = ((setwarehouse_ErrorsRow[])(results[2]));
            return ((string)(results[0]));
        }
        
        public System.IAsyncResult Beginsetwarehouse(string SID, string Warehouse, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("setwarehouse", new object[] {
                        SID,
                        Warehouse}, callback, asyncState);
        }
        
        public string Endsetwarehouse(System.IAsyncResult asyncResult, out System.Nullable<bool> Errorstatus, out setwarehouse_ErrorsRow[] Errors) {
            object[] results = this.EndInvoke(asyncResult);
            Errorstatus = ((System.Nullable<bool>)(results[1]));
            Errors = ((setwarehouse_ErrorsRow[])(results[2]));
            return ((string)(results[0]));
        }
        
        public void setwarehouseAsync(string SID, string Warehouse) {
            this.setwarehouseAsync(SID, Warehouse, null);
        }
        
        public void setwarehouseAsync(string SID, string Warehouse, object userState) {
            if ((this.setwarehouseOperationCompleted == null)) {
                this.setwarehouseOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsetwarehouseOperationCompleted);
            }
            this.InvokeAsync("setwarehouse", new object[] {
                        SID,
                        Warehouse}, this.setwarehouseOperationCompleted, userState);
        }
        
        private void OnsetwarehouseOperationCompleted(object arg) {
            if ((this.setwarehouseCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.setwarehouseCompleted(this, new setwarehouseCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:System:System", ResponseNamespace="urn:System:System", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("result", IsNullable=true)]
        public string writememo([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string SID, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string Company, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string Login, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string Entity, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string Origin, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<int> LanguageCode, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string MemoText, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] out System.Nullable<bool> Errorstatus, [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)] [System.Xml.Serialization.XmlArrayItemAttribute("ErrorsRow", IsNullable=false)] out writememo_ErrorsRow[] Errors) {
            object[] results = this.Invoke("writememo", new object[] {
                        SID,
                        Company,
                        Login,
                        Entity,
                        Origin,
                        LanguageCode,
                        MemoText});
            Errorstatus = ((System.Nullable<bool>)(results[1]));
            Errors = ((writememo_ErrorsRow[])(results[2]));
            return ((string)(results[0]));
        }
        
        public System.IAsyncResult Beginwritememo(string SID, string Company, string Login, string Entity, string Origin, System.Nullable<int> LanguageCode, string MemoText, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("writememo", new object[] {
                        SID,
                        Company,
                        Login,
                        Entity,
                        Origin,
                        LanguageCode,
                        MemoText}, callback, asyncState);
        }
        
        public string Endwritememo(System.IAsyncResult asyncResult, out System.Nullable<bool> Errorstatus, out writememo_ErrorsRow[] Errors) {
            object[] results = this.EndInvoke(asyncResult);
            Errorstatus = ((System.Nullable<bool>)(results[1]));
            Errors = ((writememo_ErrorsRow[])(results[2]));
            return ((string)(results[0]));
        }
        
        public void writememoAsync(string SID, string Company, string Login, string Entity, string Origin, System.Nullable<int> LanguageCode, string MemoText) {
            this.writememoAsync(SID, Company, Login, Entity, Origin, LanguageCode, MemoText, null);
        }
        
        public void writememoAsync(string SID, string Company, string Login, string Entity, string Origin, System.Nullable<int> LanguageCode, string MemoText, object userState) {
            if ((this.writememoOperationCompleted == null)) {
                this.writememoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnwritememoOperationCompleted);
            }
            this.InvokeAsync("writememo", new object[] {
                        SID,
                        Company,
                        Login,
                        Entity,
                        Origin,
                        LanguageCode,
                        MemoText}, this.writememoOperationCompleted, userState);
        }
        
        private void OnwritememoOperationCompleted(object arg) {
            if ((this.writememoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.writememoCompleted(this, new writememoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    public delegate void writecustomfieldCompletedEventHandler(object sender, writecustomfieldCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    public delegate void writecustomfieldsCompletedEventHandler(object sender, writecustomfieldsCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    public delegate void getdebuglogCompletedEventHandler(object sender, getdebuglogCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    public delegate void loginCompletedEventHandler(object sender, loginCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    public delegate void loginapplicationCompletedEventHandler(object sender, loginapplicationCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    public delegate void logoutCompletedEventHandler(object sender, logoutCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    public delegate void releaseexternallockCompletedEventHandler(object sender, releaseexternallockCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    public delegate void setcompanyCompletedEventHandler(object sender, setcompanyCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    public delegate void setdebugmodeCompletedEventHandler(object sender, setdebugmodeCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    public delegate void setexternalidCompletedEventHandler(object sender, setexternalidCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    public delegate void setexternallockCompletedEventHandler(object sender, setexternallockCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    public delegate void setstageCompletedEventHandler(object sender, setstageCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    public delegate void setwarehouseCompletedEventHandler(object sender, setwarehouseCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    public delegate void writememoCompletedEventHandler(object sender, writememoCompletedEventArgs e);
}
