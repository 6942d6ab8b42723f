namespace Service_References.web_service {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.Web.Services.Protocols;
    using System.Data;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="ws1Soap", Namespace="https://cloudswitch.imuisonline.com/")]
    public class ws1 : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback LoginOperationCompleted;
        
        private System.Threading.SendOrPostCallback Login2OperationCompleted;
        
        private System.Threading.SendOrPostCallback KeepSessionOperationCompleted;
        
        private System.Threading.SendOrPostCallback LogoutOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetStamtabelRecordsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetAdmInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback CreateJournaalpostOperationCompleted;
        
        private System.Threading.SendOrPostCallback CreateStamTabelRecordOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateJournaalpostOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteJournaalpostOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateStamtabelRecordOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteStamtabelRecordOperationCompleted;
        
        private System.Threading.SendOrPostCallback GenereerPartnerKeyOperationCompleted;
        
        /// <remarks/>
        public ws1() {
            this.Url = "https://api.kingfinance.nl/v1/ws1.asmx";
        }
        
        /// <remarks/>
        public event LoginCompletedEventHandler LoginCompleted;
        
        /// <remarks/>
        public event Login2CompletedEventHandler Login2Completed;
        
        /// <remarks/>
        public event KeepSessionCompletedEventHandler KeepSessionCompleted;
        
        /// <remarks/>
        public event LogoutCompletedEventHandler LogoutCompleted;
        
        /// <remarks/>
        public event GetStamtabelRecordsCompletedEventHandler GetStamtabelRecordsCompleted;
        
        /// <remarks/>
        public event GetAdmInfoCompletedEventHandler GetAdmInfoCompleted;
        
        /// <remarks/>
        public event CreateJournaalpostCompletedEventHandler CreateJournaalpostCompleted;
        
        /// <remarks/>
        public event CreateStamTabelRecordCompletedEventHandler CreateStamTabelRecordCompleted;
        
        /// <remarks/>
        public event UpdateJournaalpostCompletedEventHandler UpdateJournaalpostCompleted;
        
        /// <remarks/>
        public event DeleteJournaalpostCompletedEventHandler DeleteJournaalpostCompleted;
        
        /// <remarks/>
        public event UpdateStamtabelRecordCompletedEventHandler UpdateStamtabelRecordCompleted;
        
        /// <remarks/>
        public event DeleteStamtabelRecordCompletedEventHandler DeleteStamtabelRecordCompleted;
        
        /// <remarks/>
        public event GenereerPartnerKeyCompletedEventHandler GenereerPartnerKeyCompleted;
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://cloudswitch.imuisonline.com/Login", RequestNamespace="https://cloudswitch.imuisonline.com/", ResponseNamespace="https://cloudswitch.imuisonline.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool Login(string PartnerKey, string Omgevingscode, ref string SessionId, ref string Foutmelding) {
            object[] results = this.Invoke("Login", new object[] {
                        PartnerKey,
                        Omgevingscode,
                        SessionId,
                        Foutmelding});
            SessionId = ((string)(results[1]));
            Foutmelding = ((string)(results[2]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginLogin(string PartnerKey, string Omgevingscode, string SessionId, string Foutmelding, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("Login", new object[] {
                        PartnerKey,
                        Omgevingscode,
                        SessionId,
                        Foutmelding}, callback, asyncState);
        }
        
        /// <remarks/>
        public bool EndLogin(System.IAsyncResult asyncResult, out string SessionId, out string Foutmelding) {
            object[] results = this.EndInvoke(asyncResult);
            SessionId = ((string)(results[1]));
            Foutmelding = ((string)(results[2]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void LoginAsync(string PartnerKey, string Omgevingscode, string SessionId, string Foutmelding) {
            this.LoginAsync(PartnerKey, Omgevingscode, SessionId, Foutmelding, null);
        }
        
        /// <remarks/>
        public void LoginAsync(string PartnerKey, string Omgevingscode, string SessionId, string Foutmelding, object userState) {
            if ((this.LoginOperationCompleted == null)) {
                this.LoginOperationCompleted = new System.Threading.SendOrPostCallback(this.OnLoginOperationCompleted);
            }
            this.InvokeAsync("Login", new object[] {
                        PartnerKey,
                        Omgevingscode,
                        SessionId,
                        Foutmelding}, this.LoginOperationCompleted, userState);
        }
        
        private void OnLoginOperationCompleted(object arg) {
            if ((this.LoginCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.LoginCompleted(this, new LoginCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://cloudswitch.imuisonline.com/Login2", RequestNamespace="https://cloudswitch.imuisonline.com/", ResponseNamespace="https://cloudswitch.imuisonline.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool Login2(string PartnerKey, string Omgevingscode, string Username, string Password, ref string SessionId, ref System.Data.DataSet ds_sessie, ref string Foutmelding) {
            object[] results = this.Invoke("Login2", new object[] {
                        PartnerKey,
                        Omgevingscode,
                        Username,
                        Password,
                        SessionId,
                        ds_sessie,
                        Foutmelding});
            SessionId = ((string)(results[1]));
            ds_sessie = ((System.Data.DataSet)(results[2]));
            Foutmelding = ((string)(results[3]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginLogin2(string PartnerKey, string Omgevingscode, string Username, string Password, string SessionId, System.Data.DataSet ds_sessie, string Foutmelding, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("Login2", new object[] {
                        PartnerKey,
                        Omgevingscode,
                        Username,
                        Password,
                        SessionId,
                        ds_sessie,
                        Foutmelding}, callback, asyncState);
        }
        
        /// <remarks/>
        public bool EndLogin2(System.IAsyncResult asyncResult, out string SessionId, out System.Data.DataSet ds_sessie, out string Foutmelding) {
            object[] results = this.EndInvoke(asyncResult);
            SessionId = ((string)(results[1]));
            ds_sessie = ((System.Data.DataSet)(results[2]));
            Foutmelding = ((string)(results[3]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void Login2Async(string PartnerKey, string Omgevingscode, string Username, string Password, string SessionId, System.Data.DataSet ds_sessie, string Foutmelding) {
            this.Login2Async(PartnerKey, Omgevingscode, Username, Password, SessionId, ds_sessie, Foutmelding, null);
        }
        
        /// <remarks/>
        public void Login2Async(string PartnerKey, string Omgevingscode, string Username, string Password, string SessionId, System.Data.DataSet ds_sessie, string Foutmelding, object userState) {
            if ((this.Login2OperationCompleted == null)) {
                this.Login2OperationCompleted = new System.Threading.SendOrPostCallback(this.OnLogin2OperationCompleted);
            }
            this.InvokeAsync("Login2", new object[] {
                        PartnerKey,
                        Omgevingscode,
                        Username,
                        Password,
                        SessionId,
                        ds_sessie,
                        Foutmelding}, this.Login2OperationCompleted, userState);
        }
        
        private void OnLogin2OperationCompleted(object arg) {
            if ((this.Login2Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.Login2Completed(this, new Login2CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://cloudswitch.imuisonline.com/KeepSession", RequestNamespace="https://cloudswitch.imuisonline.com/", ResponseNamespace="https://cloudswitch.imuisonline.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool KeepSession(string PartnerKey, string Omgevingscode, string SessionId, ref string Foutmelding) {
            object[] results = this.Invoke("KeepSession", new object[] {
                        PartnerKey,
                        Omgevingscode,
                        SessionId,
                        Foutmelding});
            Foutmelding = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginKeepSession(string PartnerKey, string Omgevingscode, string SessionId, string Foutmelding, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("KeepSession", new object[] {
                        PartnerKey,
                        Omgevingscode,
                        SessionId,
                        Foutmelding}, callback, asyncState);
        }
        
        /// <remarks/>
        public bool EndKeepSession(System.IAsyncResult asyncResult, out string Foutmelding) {
            object[] results = this.EndInvoke(asyncResult);
            Foutmelding = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void KeepSessionAsync(string PartnerKey, string Omgevingscode, string SessionId, string Foutmelding) {
            this.KeepSessionAsync(PartnerKey, Omgevingscode, SessionId, Foutmelding, null);
        }
        
        /// <remarks/>
        public void KeepSessionAsync(string PartnerKey, string Omgevingscode, string SessionId, string Foutmelding, object userState) {
            if ((this.KeepSessionOperationCompleted == null)) {
                this.KeepSessionOperationCompleted = new System.Threading.SendOrPostCallback(this.OnKeepSessionOperationCompleted);
            }
            this.InvokeAsync("KeepSession", new object[] {
                        PartnerKey,
                        Omgevingscode,
                        SessionId,
                        Foutmelding}, this.KeepSessionOperationCompleted, userState);
        }
        
        private void OnKeepSessionOperationCompleted(object arg) {
            if ((this.KeepSessionCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.KeepSessionCompleted(this, new KeepSessionCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://cloudswitch.imuisonline.com/Logout", RequestNamespace="https://cloudswitch.imuisonline.com/", ResponseNamespace="https://cloudswitch.imuisonline.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool Logout(string PartnerKey, string Omgevingscode, string SessionId, ref string Foutmelding) {
            object[] results = this.Invoke("Logout", new object[] {
                        PartnerKey,
                        Omgevingscode,
                        SessionId,
                        Foutmelding});
            Foutmelding = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginLogout(string PartnerKey, string Omgevingscode, string SessionId, string Foutmelding, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("Logout", new object[] {
                        PartnerKey,
                        Omgevingscode,
                        SessionId,
                        Foutmelding}, callback, asyncState);
        }
        
        /// <remarks/>
        public bool EndLogout(System.IAsyncResult asyncResult, out string Foutmelding) {
            object[] results = this.EndInvoke(asyncResult);
            Foutmelding = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void LogoutAsync(string PartnerKey, string Omgevingscode, string SessionId, string Foutmelding) {
            this.LogoutAsync(PartnerKey, Omgevingscode, SessionId, Foutmelding, null);
        }
        
        /// <remarks/>
        public void LogoutAsync(string PartnerKey, string Omgevingscode, string SessionId, string Foutmelding, object userState) {
            if ((this.LogoutOperationCompleted == null)) {
                this.LogoutOperationCompleted = new System.Threading.SendOrPostCallback(this.OnLogoutOperationCompleted);
            }
            this.InvokeAsync("Logout", new object[] {
                        PartnerKey,
                        Omgevingscode,
                        SessionId,
                        Foutmelding}, this.LogoutOperationCompleted, userState);
        }
        
        private void OnLogoutOperationCompleted(object arg) {
            if ((this.LogoutCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.LogoutCompleted(this, new LogoutCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://cloudswitch.imuisonline.com/GetStamtabelRecords", RequestNamespace="https://cloudswitch.imuisonline.com/", ResponseNamespace="https://cloudswitch.imuisonline.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool GetStamtabelRecords(string PartnerKey, string Omgevingscode, string SessionId, System.Data.DataSet Selectie, ref System.Data.DataSet Records, ref string Foutmelding) {
            object[] results = this.Invoke("GetStamtabelRecords", new object[] {
                        PartnerKey,
                        Omgevingscode,
                        SessionId,
                        Selectie,
                        Records,
                        Foutmelding});
            Records = ((System.Data.DataSet)(results[1]));
            Foutmelding = ((string)(results[2]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetStamtabelRecords(string PartnerKey, string Omgevingscode, string SessionId, System.Data.DataSet Selectie, System.Data.DataSet Records, string Foutmelding, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetStamtabelRecords", new object[] {
                        PartnerKey,
                        Omgevingscode,
                        SessionId,
                        Selectie,
                        Records,
                        Foutmelding}, callback, asyncState);
        }
        
        /// <remarks/>
        public bool EndGetStamtabelRecords(System.IAsyncResult asyncResult, out System.Data.DataSet Records, out string Foutmelding) {
            object[] results = this.EndInvoke(asyncResult);
            Records = ((System.Data.DataSet)(results[1]));
            Foutmelding = ((string)(results[2]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void GetStamtabelRecordsAsync(string PartnerKey, string Omgevingscode, string SessionId, System.Data.DataSet Selectie, System.Data.DataSet Records, string Foutmelding) {
            this.GetStamtabelRecordsAsync(PartnerKey, Omgevingscode, SessionId, Selectie, Records, Foutmelding, null);
        }
        
        /// <remarks/>
        public void GetStamtabelRecordsAsync(string PartnerKey, string Omgevingscode, string SessionId, System.Data.DataSet Selectie, System.Data.DataSet Records, string Foutmelding, object userState) {
            if ((this.GetStamtabelRecordsOperationCompleted == null)) {
                this.GetStamtabelRecordsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetStamtabelRecordsOperationCompleted);
            }
            this.InvokeAsync("GetStamtabelRecords", new object[] {
                        PartnerKey,
                        Omgevingscode,
                        SessionId,
                        Selectie,
                        Records,
                        Foutmelding}, this.GetStamtabelRecordsOperationCompleted, userState);
        }
        
        private void OnGetStamtabelRecordsOperationCompleted(object arg) {
            if ((this.GetStamtabelRecordsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetStamtabelRecordsCompleted(this, new GetStamtabelRecordsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://cloudswitch.imuisonline.com/GetAdmInfo", RequestNamespace="https://cloudswitch.imuisonline.com/", ResponseNamespace="https://cloudswitch.imuisonline.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool GetAdmInfo(string PartnerKey, string Omgevingscode, string SessionId, System.Data.DataSet Selectie, ref System.Data.DataSet Records, ref string Foutmelding) {
            object[] results = this.Invoke("GetAdmInfo", new object[] {
                        PartnerKey,
                        Omgevingscode,
                        SessionId,
                        Selectie,
                        Records,
                        Foutmelding});
            Records = ((System.Data.DataSet)(results[1]));
            Foutmelding = ((string)(results[2]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetAdmInfo(string PartnerKey, string Omgevingscode, string SessionId, System.Data.DataSet Selectie, System.Data.DataSet Records, string Foutmelding, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetAdmInfo", new object[] {
                        PartnerKey,
                        Omgevingscode,
                        SessionId,
                        Selectie,
                        Records,
                        Foutmelding}, callback, asyncState);
        }
        
        /// <remarks/>
        public bool EndGetAdmInfo(System.IAsyncResult asyncResult, out System.Data.DataSet Records, out string Foutmelding) {
            object[] results = this.EndInvoke(asyncResult);
            Records = ((System.Data.DataSet)(results[1]));
            Foutmelding = ((string)(results[2]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void GetAdmInfoAsync(string PartnerKey, string Omgevingscode, string SessionId, System.Data.DataSet Selectie, System.Data.DataSet Records, string Foutmelding) {
            this.GetAdmInfoAsync(PartnerKey, Omgevingscode, SessionId, Selectie, Records, Foutmelding, null);
        }
        
        /// <remarks/>
        public void GetAdmInfoAsync(string PartnerKey, string Omgevingscode, string SessionId, System.Data.DataSet Selectie, System.Data.DataSet Records, string Foutmelding, object userState) {
            if ((this.GetAdmInfoOperationCompleted == null)) {
                this.GetAdmInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAdmInfoOperationCompleted);
            }
            this.InvokeAsync("GetAdmInfo", new object[] {
                        PartnerKey,
                        Omgevingscode,
                        SessionId,
                        Selectie,
                        Records,
                        Foutmelding}, this.GetAdmInfoOperationCompleted, userState);
        }
        
        private void OnGetAdmInfoOperationCompleted(object arg) {
            if ((this.GetAdmInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetAdmInfoCompleted(this, new GetAdmInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://cloudswitch.imuisonline.com/CreateJournaalpost", RequestNamespace="https://cloudswitch.imuisonline.com/", ResponseNamespace="https://cloudswitch.imuisonline.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool CreateJournaalpost(string PartnerKey, string Omgevingscode, string SessionId, ref System.Data.DataSet Journaalpost, ref string[] Primarykey, ref string Foutmelding) {
            object[] results = this.Invoke("CreateJournaalpost", new object[] {
                        PartnerKey,
                        Omgevingscode,
                        SessionId,
                        Journaalpost,
                        Primarykey,
                        Foutmelding});
            Journaalpost = ((System.Data.DataSet)(results[1]));
            Primarykey = ((string[])(results[2]));
            Foutmelding = ((string)(results[3]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginCreateJournaalpost(string PartnerKey, string Omgevingscode, string SessionId, System.Data.DataSet Journaalpost, string[] Primarykey, string Foutmelding, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CreateJournaalpost", new object[] {
                        PartnerKey,
                        Omgevingscode,
                        SessionId,
                        Journaalpost,
                        Primarykey,
                        Foutmelding}, callback, asyncState);
        }
        
        /// <remarks/>
        public bool EndCreateJournaalpost(System.IAsyncResult asyncResult, out System.Data.DataSet Journaalpost, out string[] Primarykey, out string Foutmelding) {
            object[] results = this.EndInvoke(asyncResult);
            Journaalpost = ((System.Data.DataSet)(results[1]));
            Primarykey = ((string[])(results[2]));
            Foutmelding = ((string)(results[3]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void CreateJournaalpostAsync(string PartnerKey, string Omgevingscode, string SessionId, System.Data.DataSet Journaalpost, string[] Primarykey, string Foutmelding) {
            this.CreateJournaalpostAsync(PartnerKey, Omgevingscode, SessionId, Journaalpost, Primarykey, Foutmelding, null);
        }
        
        /// <remarks/>
        public void CreateJournaalpostAsync(string PartnerKey, string Omgevingscode, string SessionId, System.Data.DataSet Journaalpost, string[] Primarykey, string Foutmelding, object userState) {
            if ((this.CreateJournaalpostOperationCompleted == null)) {
                this.CreateJournaalpostOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCreateJournaalpostOperationCompleted);
            }
            this.InvokeAsync("CreateJournaalpost", new object[] {
                        PartnerKey,
                        Omgevingscode,
                        SessionId,
                        Journaalpost,
                        Primarykey,
                        Foutmelding}, this.CreateJournaalpostOperationCompleted, userState);
        }
        
        private void OnCreateJournaalpostOperationCompleted(object arg) {
            if ((this.CreateJournaalpostCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CreateJournaalpostCompleted(this, new CreateJournaalpostCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://cloudswitch.imuisonline.com/CreateStamTabelRecord", RequestNamespace="https://cloudswitch.imuisonline.com/", ResponseNamespace="https://cloudswitch.imuisonline.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool CreateStamTabelRecord(string PartnerKey, string Omgevingscode, string SessionId, System.Data.DataSet Stamtabel, ref string Primarykey, ref string Foutmelding) {
            object[] results = this.Invoke("CreateStamTabelRecord", new object[] {
                        PartnerKey,
                        Omgevingscode,
                        SessionId,
                        Stamtabel,
                        Primarykey,
                        Foutmelding});
            Primarykey = ((string)(results[1]));
            Foutmelding = ((string)(results[2]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginCreateStamTabelRecord(string PartnerKey, string Omgevingscode, string SessionId, System.Data.DataSet Stamtabel, string Primarykey, string Foutmelding, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CreateStamTabelRecord", new object[] {
                        PartnerKey,
                        Omgevingscode,
                        SessionId,
                        Stamtabel,
                        Primarykey,
                        Foutmelding}, callback, asyncState);
        }
        
        /// <remarks/>
        public bool EndCreateStamTabelRecord(System.IAsyncResult asyncResult, out string Primarykey, out string Foutmelding) {
            object[] results = this.EndInvoke(asyncResult);
            Primarykey = ((string)(results[1]));
            Foutmelding = ((string)(results[2]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void CreateStamTabelRecordAsync(string PartnerKey, string Omgevingscode, string SessionId, System.Data.DataSet Stamtabel, string Primarykey, string Foutmelding) {
            this.CreateStamTabelRecordAsync(PartnerKey, Omgevingscode, SessionId, Stamtabel, Primarykey, Foutmelding, null);
        }
        
        /// <remarks/>
        public void CreateStamTabelRecordAsync(string PartnerKey, string Omgevingscode, string SessionId, System.Data.DataSet Stamtabel, string Primarykey, string Foutmelding, object userState) {
            if ((this.CreateStamTabelRecordOperationCompleted == null)) {
                this.CreateStamTabelRecordOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCreateStamTabelRecordOperationCompleted);
            }
            this.InvokeAsync("CreateStamTabelRecord", new object[] {
                        PartnerKey,
                        Omgevingscode,
                        SessionId,
                        Stamtabel,
                        Primarykey,
                        Foutmelding}, this.CreateStamTabelRecordOperationCompleted, userState);
        }
        
        private void OnCreateStamTabelRecordOperationCompleted(object arg) {
            if ((this.CreateStamTabelRecordCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CreateStamTabelRecordCompleted(this, new CreateStamTabelRecordCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://cloudswitch.imuisonline.com/UpdateJournaalpost", RequestNamespace="https://cloudswitch.imuisonline.com/", ResponseNamespace="https://cloudswitch.imuisonline.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool UpdateJournaalpost(string PartnerKey, string Omgevingscode, string SessionId, string Primarykey, System.Data.DataSet Journaalpost, ref string Foutmelding) {
            object[] results = this.Invoke("UpdateJournaalpost", new object[] {
                        PartnerKey,
                        Omgevingscode,
                        SessionId,
                        Primarykey,
                        Journaalpost,
                        Foutmelding});
            Foutmelding = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginUpdateJournaalpost(string PartnerKey, string Omgevingscode, string SessionId, string Primarykey, System.Data.DataSet Journaalpost, string Foutmelding, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("UpdateJournaalpost", new object[] {
                        PartnerKey,
                        Omgevingscode,
                        SessionId,
                        Primarykey,
                        Journaalpost,
                        Foutmelding}, callback, asyncState);
        }
        
        /// <remarks/>
        public bool EndUpdateJournaalpost(System.IAsyncResult asyncResult, out string Foutmelding) {
            object[] results = this.EndInvoke(asyncResult);
            Foutmelding = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void UpdateJournaalpostAsync(string PartnerKey, string Omgevingscode, string SessionId, string Primarykey, System.Data.DataSet Journaalpost, string Foutmelding) {
            this.UpdateJournaalpostAsync(PartnerKey, Omgevingscode, SessionId, Primarykey, Journaalpost, Foutmelding, null);
        }
        
        /// <remarks/>
        public void UpdateJournaalpostAsync(string PartnerKey, string Omgevingscode, string SessionId, string Primarykey, System.Data.DataSet Journaalpost, string Foutmelding, object userState) {
            if ((this.UpdateJournaalpostOperationCompleted == null)) {
                this.UpdateJournaalpostOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateJournaalpostOperationCompleted);
            }
            this.InvokeAsync("UpdateJournaalpost", new object[] {
                        PartnerKey,
                        Omgevingscode,
                        SessionId,
                        Primarykey,
                        Journaalpost,
                        Foutmelding}, this.UpdateJournaalpostOperationCompleted, userState);
        }
        
        private void OnUpdateJournaalpostOperationCompleted(object arg) {
            if ((this.UpdateJournaalpostCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdateJournaalpostCompleted(this, new UpdateJournaalpostCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://cloudswitch.imuisonline.com/DeleteJournaalpost", RequestNamespace="https://cloudswitch.imuisonline.com/", ResponseNamespace="https://cloudswitch.imuisonline.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool DeleteJournaalpost(string PartnerKey, string Omgevingscode, string SessionId, string Primarykey, ref string Foutmelding) {
            object[] results = this.Invoke("DeleteJournaalpost", new object[] {
                        PartnerKey,
                        Omgevingscode,
                        SessionId,
                        Primarykey,
                        Foutmelding});
            Foutmelding = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginDeleteJournaalpost(string PartnerKey, string Omgevingscode, string SessionId, string Primarykey, string Foutmelding, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("DeleteJournaalpost", new object[] {
                        PartnerKey,
                        Omgevingscode,
                        SessionId,
                        Primarykey,
                        Foutmelding}, callback, asyncState);
        }
        
        /// <remarks/>
        public bool EndDeleteJournaalpost(System.IAsyncResult asyncResult, out string Foutmelding) {
            object[] results = this.EndInvoke(asyncResult);
            Foutmelding = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void DeleteJournaalpostAsync(string PartnerKey, string Omgevingscode, string SessionId, string Primarykey, string Foutmelding) {
            this.DeleteJournaalpostAsync(PartnerKey, Omgevingscode, SessionId, Primarykey, Foutmelding, null);
        }
        
        /// <remarks/>
        public void DeleteJournaalpostAsync(string PartnerKey, string Omgevingscode, string SessionId, string Primarykey, string Foutmelding, object userState) {
            if ((this.DeleteJournaalpostOperationCompleted == null)) {
                this.DeleteJournaalpostOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteJournaalpostOperationCompleted);
            }
            this.InvokeAsync("DeleteJournaalpost", new object[] {
                        PartnerKey,
                        Omgevingscode,
                        SessionId,
                        Primarykey,
                        Foutmelding}, this.DeleteJournaalpostOperationCompleted, userState);
        }
        
        private void OnDeleteJournaalpostOperationCompleted(object arg) {
            if ((this.DeleteJournaalpostCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DeleteJournaalpostCompleted(this, new DeleteJournaalpostCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://cloudswitch.imuisonline.com/UpdateStamtabelRecord", RequestNamespace="https://cloudswitch.imuisonline.com/", ResponseNamespace="https://cloudswitch.imuisonline.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool UpdateStamtabelRecord(string PartnerKey, string Omgevingscode, string SessionId, System.Data.DataSet Mutatie, ref string Foutmelding) {
            object[] results = this.Invoke("UpdateStamtabelRecord", new object[] {
                        PartnerKey,
                        Omgevingscode,
                        SessionId,
                        Mutatie,
                        Foutmelding});
            Foutmelding = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginUpdateStamtabelRecord(string PartnerKey, string Omgevingscode, string SessionId, System.Data.DataSet Mutatie, string Foutmelding, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("UpdateStamtabelRecord", new object[] {
                        PartnerKey,
                        Omgevingscode,
                        SessionId,
                        Mutatie,
                        Foutmelding}, callback, asyncState);
        }
        
        /// <remarks/>
        public bool EndUpdateStamtabelRecord(System.IAsyncResult asyncResult, out string Foutmelding) {
            object[] results = this.EndInvoke(asyncResult);
            Foutmelding = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void UpdateStamtabelRecordAsync(string PartnerKey, string Omgevingscode, string SessionId, System.Data.DataSet Mutatie, string Foutmelding) {
            this.UpdateStamtabelRecordAsync(PartnerKey, Omgevingscode, SessionId, Mutatie, Foutmelding, null);
        }
        
        /// <remarks/>
        public void UpdateStamtabelRecordAsync(string PartnerKey, string Omgevingscode, string SessionId, System.Data.DataSet Mutatie, string Foutmelding, object userState) {
            if ((this.UpdateStamtabelRecordOperationCompleted == null)) {
                this.UpdateStamtabelRecordOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateStamtabelRecordOperationCompleted);
            }
            this.InvokeAsync("UpdateStamtabelRecord", new object[] {
                        PartnerKey,
                        Omgevingscode,
                        SessionId,
                        Mutatie,
                        Foutmelding}, this.UpdateStamtabelRecordOperationCompleted, userState);
        }
        
        private void OnUpdateStamtabelRecordOperationCompleted(object arg) {
            if ((this.UpdateStamtabelRecordCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdateStamtabelRecordCompleted(this, new UpdateStamtabelRecordCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://cloudswitch.imuisonline.com/DeleteStamtabelRecord", RequestNamespace="https://cloudswitch.imuisonline.com/", ResponseNamespace="https://cloudswitch.imuisonline.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool DeleteStamtabelRecord(string PartnerKey, string Omgevingscode, string SessionId, System.Data.DataSet Mutatie, ref string Foutmelding) {
            object[] results = this.Invoke("DeleteStamtabelRecord", new object[] {
                        PartnerKey,
                        Omgevingscode,
                        SessionId,
                        Mutatie,
                        Foutmelding});
            Foutmelding = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginDeleteStamtabelRecord(string PartnerKey, string Omgevingscode, string SessionId, System.Data.DataSet Mutatie, string Foutmelding, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("DeleteStamtabelRecord", new object[] {
                        PartnerKey,
                        Omgevingscode,
                        SessionId,
                        Mutatie,
                        Foutmelding}, callback, asyncState);
        }
        
        /// <remarks/>
        public bool EndDeleteStamtabelRecord(System.IAsyncResult asyncResult, out string Foutmelding) {
            object[] results = this.EndInvoke(asyncResult);
            Foutmelding = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void DeleteStamtabelRecordAsync(string PartnerKey, string Omgevingscode, string SessionId, System.Data.DataSet Mutatie, string Foutmelding) {
            this.DeleteStamtabelRecordAsync(PartnerKey, Omgevingscode, SessionId, Mutatie, Foutmelding, null);
        }
        
        /// <remarks/>
        public void DeleteStamtabelRecordAsync(string PartnerKey, string Omgevingscode, string SessionId, System.Data.DataSet Mutatie, string Foutmelding, object userState) {
            if ((this.DeleteStamtabelRecordOperationCompleted == null)) {
                this.DeleteStamtabelRecordOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteStamtabelRecordOperationCompleted);
            }
            this.InvokeAsync("DeleteStamtabelRecord", new object[] {
                        PartnerKey,
                        Omgevingscode,
                        SessionId,
                        Mutatie,
                        Foutmelding}, this.DeleteStamtabelRecordOperationCompleted, userState);
        }
        
        private void OnDeleteStamtabelRecordOperationCompleted(object arg) {
            if ((this.DeleteStamtabelRecordCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DeleteStamtabelRecordCompleted(this, new DeleteStamtabelRecordCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://cloudswitch.imuisonline.com/GenereerPartnerKey", RequestNamespace="https://cloudswitch.imuisonline.com/", ResponseNamespace="https://cloudswitch.imuisonline.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool GenereerPartnerKey(string code, ref string PartnerKey, int DEBNR, string DEBZKSL, ref string foutmelding) {
            object[] results = this.Invoke("GenereerPartnerKey", new object[] {
                        code,
                        PartnerKey,
                        DEBNR,
                        DEBZKSL,
                        foutmelding});
            PartnerKey = ((string)(results[1]));
            foutmelding = ((string)(results[2]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGenereerPartnerKey(string code, string PartnerKey, int DEBNR, string DEBZKSL, string foutmelding, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GenereerPartnerKey", new object[] {
                        code,
                        PartnerKey,
                        DEBNR,
                        DEBZKSL,
                        foutmelding}, callback, asyncState);
        }
        
        /// <remarks/>
        public bool EndGenereerPartnerKey(System.IAsyncResult asyncResult, out string PartnerKey, out string foutmelding) {
            object[] results = this.EndInvoke(asyncResult);
            PartnerKey = ((string)(results[1]));
            foutmelding = ((string)(results[2]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void GenereerPartnerKeyAsync(string code, string PartnerKey, int DEBNR, string DEBZKSL, string foutmelding) {
            this.GenereerPartnerKeyAsync(code, PartnerKey, DEBNR, DEBZKSL, foutmelding, null);
        }
        
        /// <remarks/>
        public void GenereerPartnerKeyAsync(string code, string PartnerKey, int DEBNR, string DEBZKSL, string foutmelding, object userState) {
            if ((this.GenereerPartnerKeyOperationCompleted == null)) {
                this.GenereerPartnerKeyOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGenereerPartnerKeyOperationCompleted);
            }
            this.InvokeAsync("GenereerPartnerKey", new object[] {
                        code,
                        PartnerKey,
                        DEBNR,
                        DEBZKSL,
                        foutmelding}, this.GenereerPartnerKeyOperationCompleted, userState);
        }
        
        private void OnGenereerPartnerKeyOperationCompleted(object arg) {
            if ((this.GenereerPartnerKeyCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GenereerPartnerKeyCompleted(this, new GenereerPartnerKeyCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
    }
}
