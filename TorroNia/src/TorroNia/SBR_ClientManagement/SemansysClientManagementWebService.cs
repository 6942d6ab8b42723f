namespace TorroNia.SBR_ClientManagement {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;


    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="SemansysClientManagementWebServiceSoap", Namespace="http://xbrlone.com/SemansysClientManagement")]
    public class SemansysClientManagementWebService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback RegisterClientOperationCompleted;
        
        private System.Threading.SendOrPostCallback CreateSubscriptionOperationCompleted;
        
        private System.Threading.SendOrPostCallback ChangeSubscriptionStatusOperationCompleted;
        
        private System.Threading.SendOrPostCallback DataPoolToStringOperationCompleted;
        
        private System.Threading.SendOrPostCallback LogInOperationCompleted;
        
        private System.Threading.SendOrPostCallback LogOutOperationCompleted;
        
        private System.Threading.SendOrPostCallback UploadFileSharedOperationCompleted;
        
        private System.Threading.SendOrPostCallback UploadFileTargetUserOperationCompleted;
        
        private System.Threading.SendOrPostCallback ListFileSharedOperationCompleted;
        
        private System.Threading.SendOrPostCallback DownloadFileOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteFileOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteFileSharedOperationCompleted;
        
        private System.Threading.SendOrPostCallback DownloadFileSharedOperationCompleted;
        
        private System.Threading.SendOrPostCallback ApplySettingOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetSettingOperationCompleted;
        
        private System.Threading.SendOrPostCallback ListCommunityMembershipsOperationCompleted;

        /// <remarks/>
        public SemansysClientManagementWebService() {
            this.Url = (BelvaRix.ConfigMgr.SBRTesten ? "https://www.xbrlone.com/pre-webservices/" : "https://www.xbrlone.com/webservices2020/") + "SemansysClientManagement.asmx";
        }
        
        /// <remarks/>
        public event RegisterClientCompletedEventHandler RegisterClientCompleted;
        
        /// <remarks/>
        public event CreateSubscriptionCompletedEventHandler CreateSubscriptionCompleted;
        
        /// <remarks/>
        public event ChangeSubscriptionStatusCompletedEventHandler ChangeSubscriptionStatusCompleted;
        
        /// <remarks/>
        public event DataPoolToStringCompletedEventHandler DataPoolToStringCompleted;
        
        /// <remarks/>
        public event LogInCompletedEventHandler LogInCompleted;
        
        /// <remarks/>
        public event LogOutCompletedEventHandler LogOutCompleted;
        
        /// <remarks/>
        public event UploadFileSharedCompletedEventHandler UploadFileSharedCompleted;
        
        /// <remarks/>
        public event UploadFileTargetUserCompletedEventHandler UploadFileTargetUserCompleted;
        
        /// <remarks/>
        public event ListFileSharedCompletedEventHandler ListFileSharedCompleted;
        
        /// <remarks/>
        public event DownloadFileCompletedEventHandler DownloadFileCompleted;
        
        /// <remarks/>
        public event DeleteFileCompletedEventHandler DeleteFileCompleted;
        
        /// <remarks/>
        public event DeleteFileSharedCompletedEventHandler DeleteFileSharedCompleted;
        
        /// <remarks/>
        public event DownloadFileSharedCompletedEventHandler DownloadFileSharedCompleted;
        
        /// <remarks/>
        public event ApplySettingCompletedEventHandler ApplySettingCompleted;
        
        /// <remarks/>
        public event GetSettingCompletedEventHandler GetSettingCompleted;
        
        /// <remarks/>
        public event ListCommunityMembershipsCompletedEventHandler ListCommunityMembershipsCompleted;
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://xbrlone.com/SemansysClientManagement/RegisterClient", RequestNamespace="http://xbrlone.com/SemansysClientManagement", ResponseNamespace="http://xbrlone.com/SemansysClientManagement", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ServiceResultRegisterClient RegisterClient(string CompanyName, string CompanyMasterCompanyKey, string CompanyAddress, string CompanyZipCode, string CompanyCity, string CompanyKvK, string CompanyPhone, string UserFirstName, string UserLastName, string UserEmail, string UserPhone) {
            object[] results = this.Invoke("RegisterClient", new object[] {
                        CompanyName,
                        CompanyMasterCompanyKey,
                        CompanyAddress,
                        CompanyZipCode,
                        CompanyCity,
                        CompanyKvK,
                        CompanyPhone,
                        UserFirstName,
                        UserLastName,
                        UserEmail,
                        UserPhone});
            return ((ServiceResultRegisterClient)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginRegisterClient(string CompanyName, string CompanyMasterCompanyKey, string CompanyAddress, string CompanyZipCode, string CompanyCity, string CompanyKvK, string CompanyPhone, string UserFirstName, string UserLastName, string UserEmail, string UserPhone, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("RegisterClient", new object[] {
                        CompanyName,
                        CompanyMasterCompanyKey,
                        CompanyAddress,
                        CompanyZipCode,
                        CompanyCity,
                        CompanyKvK,
                        CompanyPhone,
                        UserFirstName,
                        UserLastName,
                        UserEmail,
                        UserPhone}, callback, asyncState);
        }
        
        /// <remarks/>
        public ServiceResultRegisterClient EndRegisterClient(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ServiceResultRegisterClient)(results[0]));
        }
        
        /// <remarks/>
        public void RegisterClientAsync(string CompanyName, string CompanyMasterCompanyKey, string CompanyAddress, string CompanyZipCode, string CompanyCity, string CompanyKvK, string CompanyPhone, string UserFirstName, string UserLastName, string UserEmail, string UserPhone) {
            this.RegisterClientAsync(CompanyName, CompanyMasterCompanyKey, CompanyAddress, CompanyZipCode, CompanyCity, CompanyKvK, CompanyPhone, UserFirstName, UserLastName, UserEmail, UserPhone, null);
        }
        
        /// <remarks/>
        public void RegisterClientAsync(string CompanyName, string CompanyMasterCompanyKey, string CompanyAddress, string CompanyZipCode, string CompanyCity, string CompanyKvK, string CompanyPhone, string UserFirstName, string UserLastName, string UserEmail, string UserPhone, object userState) {
            if ((this.RegisterClientOperationCompleted == null)) {
                this.RegisterClientOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRegisterClientOperationCompleted);
            }
            this.InvokeAsync("RegisterClient", new object[] {
                        CompanyName,
                        CompanyMasterCompanyKey,
                        CompanyAddress,
                        CompanyZipCode,
                        CompanyCity,
                        CompanyKvK,
                        CompanyPhone,
                        UserFirstName,
                        UserLastName,
                        UserEmail,
                        UserPhone}, this.RegisterClientOperationCompleted, userState);
        }
        
        private void OnRegisterClientOperationCompleted(object arg) {
            if ((this.RegisterClientCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RegisterClientCompleted(this, new RegisterClientCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://xbrlone.com/SemansysClientManagement/CreateSubscription", RequestNamespace="http://xbrlone.com/SemansysClientManagement", ResponseNamespace="http://xbrlone.com/SemansysClientManagement", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ServiceResultCreateSubscription CreateSubscription(string CompanyName, string CompanyMasterCompanyKey, string CompanyAddress, string CompanyZipCode, string CompanyCity, string CompanyKvK, string CompanyPhone, string UserFirstName, string UserLastName, string UserEmail, string UserPhone, string SubscriptionType) {
            object[] results = this.Invoke("CreateSubscription", new object[] {
                        CompanyName,
                        CompanyMasterCompanyKey,
                        CompanyAddress,
                        CompanyZipCode,
                        CompanyCity,
                        CompanyKvK,
                        CompanyPhone,
                        UserFirstName,
                        UserLastName,
                        UserEmail,
                        UserPhone,
                        SubscriptionType});
            return ((ServiceResultCreateSubscription)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginCreateSubscription(string CompanyName, string CompanyMasterCompanyKey, string CompanyAddress, string CompanyZipCode, string CompanyCity, string CompanyKvK, string CompanyPhone, string UserFirstName, string UserLastName, string UserEmail, string UserPhone, string SubscriptionType, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CreateSubscription", new object[] {
                        CompanyName,
                        CompanyMasterCompanyKey,
                        CompanyAddress,
                        CompanyZipCode,
                        CompanyCity,
                        CompanyKvK,
                        CompanyPhone,
                        UserFirstName,
                        UserLastName,
                        UserEmail,
                        UserPhone,
                        SubscriptionType}, callback, asyncState);
        }
        
        /// <remarks/>
        public ServiceResultCreateSubscription EndCreateSubscription(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ServiceResultCreateSubscription)(results[0]));
        }
        
        /// <remarks/>
        public void CreateSubscriptionAsync(string CompanyName, string CompanyMasterCompanyKey, string CompanyAddress, string CompanyZipCode, string CompanyCity, string CompanyKvK, string CompanyPhone, string UserFirstName, string UserLastName, string UserEmail, string UserPhone, string SubscriptionType) {
            this.CreateSubscriptionAsync(CompanyName, CompanyMasterCompanyKey, CompanyAddress, CompanyZipCode, CompanyCity, CompanyKvK, CompanyPhone, UserFirstName, UserLastName, UserEmail, UserPhone, SubscriptionType, null);
        }
        
        /// <remarks/>
        public void CreateSubscriptionAsync(string CompanyName, string CompanyMasterCompanyKey, string CompanyAddress, string CompanyZipCode, string CompanyCity, string CompanyKvK, string CompanyPhone, string UserFirstName, string UserLastName, string UserEmail, string UserPhone, string SubscriptionType, object userState) {
            if ((this.CreateSubscriptionOperationCompleted == null)) {
                this.CreateSubscriptionOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCreateSubscriptionOperationCompleted);
            }
            this.InvokeAsync("CreateSubscription", new object[] {
                        CompanyName,
                        CompanyMasterCompanyKey,
                        CompanyAddress,
                        CompanyZipCode,
                        CompanyCity,
                        CompanyKvK,
                        CompanyPhone,
                        UserFirstName,
                        UserLastName,
                        UserEmail,
                        UserPhone,
                        SubscriptionType}, this.CreateSubscriptionOperationCompleted, userState);
        }
        
        private void OnCreateSubscriptionOperationCompleted(object arg) {
            if ((this.CreateSubscriptionCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CreateSubscriptionCompleted(this, new CreateSubscriptionCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://xbrlone.com/SemansysClientManagement/ChangeSubscriptionStatus", RequestNamespace="http://xbrlone.com/SemansysClientManagement", ResponseNamespace="http://xbrlone.com/SemansysClientManagement", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ServiceResultChangeSubscriptionStatus ChangeSubscriptionStatus(string CompanyKey, string NewContractStatus) {
            object[] results = this.Invoke("ChangeSubscriptionStatus", new object[] {
                        CompanyKey,
                        NewContractStatus});
            return ((ServiceResultChangeSubscriptionStatus)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginChangeSubscriptionStatus(string CompanyKey, string NewContractStatus, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ChangeSubscriptionStatus", new object[] {
                        CompanyKey,
                        NewContractStatus}, callback, asyncState);
        }
        
        /// <remarks/>
        public ServiceResultChangeSubscriptionStatus EndChangeSubscriptionStatus(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ServiceResultChangeSubscriptionStatus)(results[0]));
        }
        
        /// <remarks/>
        public void ChangeSubscriptionStatusAsync(string CompanyKey, string NewContractStatus) {
            this.ChangeSubscriptionStatusAsync(CompanyKey, NewContractStatus, null);
        }
        
        /// <remarks/>
        public void ChangeSubscriptionStatusAsync(string CompanyKey, string NewContractStatus, object userState) {
            if ((this.ChangeSubscriptionStatusOperationCompleted == null)) {
                this.ChangeSubscriptionStatusOperationCompleted = new System.Threading.SendOrPostCallback(this.OnChangeSubscriptionStatusOperationCompleted);
            }
            this.InvokeAsync("ChangeSubscriptionStatus", new object[] {
                        CompanyKey,
                        NewContractStatus}, this.ChangeSubscriptionStatusOperationCompleted, userState);
        }
        
        private void OnChangeSubscriptionStatusOperationCompleted(object arg) {
            if ((this.ChangeSubscriptionStatusCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ChangeSubscriptionStatusCompleted(this, new ChangeSubscriptionStatusCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://xbrlone.com/SemansysClientManagement/DataPoolToString", RequestNamespace="http://xbrlone.com/SemansysClientManagement", ResponseNamespace="http://xbrlone.com/SemansysClientManagement", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string DataPoolToString() {
            object[] results = this.Invoke("DataPoolToString", new object[0]);
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginDataPoolToString(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("DataPoolToString", new object[0], callback, asyncState);
        }
        
        /// <remarks/>
        public string EndDataPoolToString(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void DataPoolToStringAsync() {
            this.DataPoolToStringAsync(null);
        }
        
        /// <remarks/>
        public void DataPoolToStringAsync(object userState) {
            if ((this.DataPoolToStringOperationCompleted == null)) {
                this.DataPoolToStringOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDataPoolToStringOperationCompleted);
            }
            this.InvokeAsync("DataPoolToString", new object[0], this.DataPoolToStringOperationCompleted, userState);
        }
        
        private void OnDataPoolToStringOperationCompleted(object arg) {
            if ((this.DataPoolToStringCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DataPoolToStringCompleted(this, new DataPoolToStringCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://xbrlone.com/SemansysClientManagement/LogIn", RequestNamespace="http://xbrlone.com/SemansysClientManagement", ResponseNamespace="http://xbrlone.com/SemansysClientManagement", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ServiceResult LogIn(string UserEmail, string Password) {
            object[] results = this.Invoke("LogIn", new object[] {
                        UserEmail,
                        Password});
            return ((ServiceResult)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginLogIn(string UserEmail, string Password, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("LogIn", new object[] {
                        UserEmail,
                        Password}, callback, asyncState);
        }
        
        /// <remarks/>
        public ServiceResult EndLogIn(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ServiceResult)(results[0]));
        }
        
        /// <remarks/>
        public void LogInAsync(string UserEmail, string Password) {
            this.LogInAsync(UserEmail, Password, null);
        }
        
        /// <remarks/>
        public void LogInAsync(string UserEmail, string Password, object userState) {
            if ((this.LogInOperationCompleted == null)) {
                this.LogInOperationCompleted = new System.Threading.SendOrPostCallback(this.OnLogInOperationCompleted);
            }
            this.InvokeAsync("LogIn", new object[] {
                        UserEmail,
                        Password}, this.LogInOperationCompleted, userState);
        }
        
        private void OnLogInOperationCompleted(object arg) {
            if ((this.LogInCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.LogInCompleted(this, new LogInCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://xbrlone.com/SemansysClientManagement/LogOut", RequestNamespace="http://xbrlone.com/SemansysClientManagement", ResponseNamespace="http://xbrlone.com/SemansysClientManagement", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ServiceResult LogOut() {
            object[] results = this.Invoke("LogOut", new object[0]);
            return ((ServiceResult)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginLogOut(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("LogOut", new object[0], callback, asyncState);
        }
        
        /// <remarks/>
        public ServiceResult EndLogOut(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ServiceResult)(results[0]));
        }
        
        /// <remarks/>
        public void LogOutAsync() {
            this.LogOutAsync(null);
        }
        
        /// <remarks/>
        public void LogOutAsync(object userState) {
            if ((this.LogOutOperationCompleted == null)) {
                this.LogOutOperationCompleted = new System.Threading.SendOrPostCallback(this.OnLogOutOperationCompleted);
            }
            this.InvokeAsync("LogOut", new object[0], this.LogOutOperationCompleted, userState);
        }
        
        private void OnLogOutOperationCompleted(object arg) {
            if ((this.LogOutCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.LogOutCompleted(this, new LogOutCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://xbrlone.com/SemansysClientManagement/UploadFileShared", RequestNamespace="http://xbrlone.com/SemansysClientManagement", ResponseNamespace="http://xbrlone.com/SemansysClientManagement", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ServiceResultUploadFile UploadFileShared([System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] FileStream, FileType Type, string Title, string Description, FileShareType[] Sharings, string FilePassword, string DedicatedCompanyKey, string CompanyClientID, string CustomerID) {
            object[] results = this.Invoke("UploadFileShared", new object[] {
                        FileStream,
                        Type,
                        Title,
                        Description,
                        Sharings,
                        FilePassword,
                        DedicatedCompanyKey,
                        CompanyClientID,
                        CustomerID});
            return ((ServiceResultUploadFile)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginUploadFileShared(byte[] FileStream, FileType Type, string Title, string Description, FileShareType[] Sharings, string FilePassword, string DedicatedCompanyKey, string CompanyClientID, string CustomerID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("UploadFileShared", new object[] {
                        FileStream,
                        Type,
                        Title,
                        Description,
                        Sharings,
                        FilePassword,
                        DedicatedCompanyKey,
                        CompanyClientID,
                        CustomerID}, callback, asyncState);
        }
        
        /// <remarks/>
        public ServiceResultUploadFile EndUploadFileShared(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ServiceResultUploadFile)(results[0]));
        }
        
        /// <remarks/>
        public void UploadFileSharedAsync(byte[] FileStream, FileType Type, string Title, string Description, FileShareType[] Sharings, string FilePassword, string DedicatedCompanyKey, string CompanyClientID, string CustomerID) {
            this.UploadFileSharedAsync(FileStream, Type, Title, Description, Sharings, FilePassword, DedicatedCompanyKey, CompanyClientID, CustomerID, null);
        }
        
        /// <remarks/>
        public void UploadFileSharedAsync(byte[] FileStream, FileType Type, string Title, string Description, FileShareType[] Sharings, string FilePassword, string DedicatedCompanyKey, string CompanyClientID, string CustomerID, object userState) {
            if ((this.UploadFileSharedOperationCompleted == null)) {
                this.UploadFileSharedOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUploadFileSharedOperationCompleted);
            }
            this.InvokeAsync("UploadFileShared", new object[] {
                        FileStream,
                        Type,
                        Title,
                        Description,
                        Sharings,
                        FilePassword,
                        DedicatedCompanyKey,
                        CompanyClientID,
                        CustomerID}, this.UploadFileSharedOperationCompleted, userState);
        }
        
        private void OnUploadFileSharedOperationCompleted(object arg) {
            if ((this.UploadFileSharedCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UploadFileSharedCompleted(this, new UploadFileSharedCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://xbrlone.com/SemansysClientManagement/UploadFileTargetUser", RequestNamespace="http://xbrlone.com/SemansysClientManagement", ResponseNamespace="http://xbrlone.com/SemansysClientManagement", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ServiceResultUploadFile UploadFileTargetUser(string TargetUserName, [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] FileStream, FileType Type, string Title, string Description, FileShareType[] Sharings, string FilePassword, string DedicatedCompanyKey, string CompanyClientID, string CustomerID) {
            object[] results = this.Invoke("UploadFileTargetUser", new object[] {
                        TargetUserName,
                        FileStream,
                        Type,
                        Title,
                        Description,
                        Sharings,
                        FilePassword,
                        DedicatedCompanyKey,
                        CompanyClientID,
                        CustomerID});
            return ((ServiceResultUploadFile)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginUploadFileTargetUser(string TargetUserName, byte[] FileStream, FileType Type, string Title, string Description, FileShareType[] Sharings, string FilePassword, string DedicatedCompanyKey, string CompanyClientID, string CustomerID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("UploadFileTargetUser", new object[] {
                        TargetUserName,
                        FileStream,
                        Type,
                        Title,
                        Description,
                        Sharings,
                        FilePassword,
                        DedicatedCompanyKey,
                        CompanyClientID,
                        CustomerID}, callback, asyncState);
        }
        
        /// <remarks/>
        public ServiceResultUploadFile EndUploadFileTargetUser(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ServiceResultUploadFile)(results[0]));
        }
        
        /// <remarks/>
        public void UploadFileTargetUserAsync(string TargetUserName, byte[] FileStream, FileType Type, string Title, string Description, FileShareType[] Sharings, string FilePassword, string DedicatedCompanyKey, string CompanyClientID, string CustomerID) {
            this.UploadFileTargetUserAsync(TargetUserName, FileStream, Type, Title, Description, Sharings, FilePassword, DedicatedCompanyKey, CompanyClientID, CustomerID, null);
        }
        
        /// <remarks/>
        public void UploadFileTargetUserAsync(string TargetUserName, byte[] FileStream, FileType Type, string Title, string Description, FileShareType[] Sharings, string FilePassword, string DedicatedCompanyKey, string CompanyClientID, string CustomerID, object userState) {
            if ((this.UploadFileTargetUserOperationCompleted == null)) {
                this.UploadFileTargetUserOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUploadFileTargetUserOperationCompleted);
            }
            this.InvokeAsync("UploadFileTargetUser", new object[] {
                        TargetUserName,
                        FileStream,
                        Type,
                        Title,
                        Description,
                        Sharings,
                        FilePassword,
                        DedicatedCompanyKey,
                        CompanyClientID,
                        CustomerID}, this.UploadFileTargetUserOperationCompleted, userState);
        }
        
        private void OnUploadFileTargetUserOperationCompleted(object arg) {
            if ((this.UploadFileTargetUserCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UploadFileTargetUserCompleted(this, new UploadFileTargetUserCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://xbrlone.com/SemansysClientManagement/ListFileShared", RequestNamespace="http://xbrlone.com/SemansysClientManagement", ResponseNamespace="http://xbrlone.com/SemansysClientManagement", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ServiceResultFileSharingReport ListFileShared(string CommunityKey, string CompanyKeyOrEmail) {
            object[] results = this.Invoke("ListFileShared", new object[] {
                        CommunityKey,
                        CompanyKeyOrEmail});
            return ((ServiceResultFileSharingReport)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginListFileShared(string CommunityKey, string CompanyKeyOrEmail, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ListFileShared", new object[] {
                        CommunityKey,
                        CompanyKeyOrEmail}, callback, asyncState);
        }
        
        /// <remarks/>
        public ServiceResultFileSharingReport EndListFileShared(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ServiceResultFileSharingReport)(results[0]));
        }
        
        /// <remarks/>
        public void ListFileSharedAsync(string CommunityKey, string CompanyKeyOrEmail) {
            this.ListFileSharedAsync(CommunityKey, CompanyKeyOrEmail, null);
        }
        
        /// <remarks/>
        public void ListFileSharedAsync(string CommunityKey, string CompanyKeyOrEmail, object userState) {
            if ((this.ListFileSharedOperationCompleted == null)) {
                this.ListFileSharedOperationCompleted = new System.Threading.SendOrPostCallback(this.OnListFileSharedOperationCompleted);
            }
            this.InvokeAsync("ListFileShared", new object[] {
                        CommunityKey,
                        CompanyKeyOrEmail}, this.ListFileSharedOperationCompleted, userState);
        }
        
        private void OnListFileSharedOperationCompleted(object arg) {
            if ((this.ListFileSharedCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ListFileSharedCompleted(this, new ListFileSharedCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://xbrlone.com/SemansysClientManagement/DownloadFile", RequestNamespace="http://xbrlone.com/SemansysClientManagement", ResponseNamespace="http://xbrlone.com/SemansysClientManagement", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ServiceResultDownloadFile DownloadFile(string FileID, FileType FileType) {
            object[] results = this.Invoke("DownloadFile", new object[] {
                        FileID,
                        FileType});
            return ((ServiceResultDownloadFile)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginDownloadFile(string FileID, FileType FileType, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("DownloadFile", new object[] {
                        FileID,
                        FileType}, callback, asyncState);
        }
        
        /// <remarks/>
        public ServiceResultDownloadFile EndDownloadFile(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ServiceResultDownloadFile)(results[0]));
        }
        
        /// <remarks/>
        public void DownloadFileAsync(string FileID, FileType FileType) {
            this.DownloadFileAsync(FileID, FileType, null);
        }
        
        /// <remarks/>
        public void DownloadFileAsync(string FileID, FileType FileType, object userState) {
            if ((this.DownloadFileOperationCompleted == null)) {
                this.DownloadFileOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDownloadFileOperationCompleted);
            }
            this.InvokeAsync("DownloadFile", new object[] {
                        FileID,
                        FileType}, this.DownloadFileOperationCompleted, userState);
        }
        
        private void OnDownloadFileOperationCompleted(object arg) {
            if ((this.DownloadFileCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DownloadFileCompleted(this, new DownloadFileCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://xbrlone.com/SemansysClientManagement/DeleteFile", RequestNamespace="http://xbrlone.com/SemansysClientManagement", ResponseNamespace="http://xbrlone.com/SemansysClientManagement", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ServiceResultDeleteFile DeleteFile(string FileID, FileType FileType) {
            object[] results = this.Invoke("DeleteFile", new object[] {
                        FileID,
                        FileType});
            return ((ServiceResultDeleteFile)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginDeleteFile(string FileID, FileType FileType, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("DeleteFile", new object[] {
                        FileID,
                        FileType}, callback, asyncState);
        }
        
        /// <remarks/>
        public ServiceResultDeleteFile EndDeleteFile(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ServiceResultDeleteFile)(results[0]));
        }
        
        /// <remarks/>
        public void DeleteFileAsync(string FileID, FileType FileType) {
            this.DeleteFileAsync(FileID, FileType, null);
        }
        
        /// <remarks/>
        public void DeleteFileAsync(string FileID, FileType FileType, object userState) {
            if ((this.DeleteFileOperationCompleted == null)) {
                this.DeleteFileOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteFileOperationCompleted);
            }
            this.InvokeAsync("DeleteFile", new object[] {
                        FileID,
                        FileType}, this.DeleteFileOperationCompleted, userState);
        }
        
        private void OnDeleteFileOperationCompleted(object arg) {
            if ((this.DeleteFileCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DeleteFileCompleted(this, new DeleteFileCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://xbrlone.com/SemansysClientManagement/DeleteFileShared", RequestNamespace="http://xbrlone.com/SemansysClientManagement", ResponseNamespace="http://xbrlone.com/SemansysClientManagement", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ServiceResultDeleteFile DeleteFileShared(string FileID, string FilePassword) {
            object[] results = this.Invoke("DeleteFileShared", new object[] {
                        FileID,
                        FilePassword});
            return ((ServiceResultDeleteFile)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginDeleteFileShared(string FileID, string FilePassword, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("DeleteFileShared", new object[] {
                        FileID,
                        FilePassword}, callback, asyncState);
        }
        
        /// <remarks/>
        public ServiceResultDeleteFile EndDeleteFileShared(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ServiceResultDeleteFile)(results[0]));
        }
        
        /// <remarks/>
        public void DeleteFileSharedAsync(string FileID, string FilePassword) {
            this.DeleteFileSharedAsync(FileID, FilePassword, null);
        }
        
        /// <remarks/>
        public void DeleteFileSharedAsync(string FileID, string FilePassword, object userState) {
            if ((this.DeleteFileSharedOperationCompleted == null)) {
                this.DeleteFileSharedOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteFileSharedOperationCompleted);
            }
            this.InvokeAsync("DeleteFileShared", new object[] {
                        FileID,
                        FilePassword}, this.DeleteFileSharedOperationCompleted, userState);
        }
        
        private void OnDeleteFileSharedOperationCompleted(object arg) {
            if ((this.DeleteFileSharedCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DeleteFileSharedCompleted(this, new DeleteFileSharedCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://xbrlone.com/SemansysClientManagement/DownloadFileShared", RequestNamespace="http://xbrlone.com/SemansysClientManagement", ResponseNamespace="http://xbrlone.com/SemansysClientManagement", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ServiceResultDownloadFile DownloadFileShared(string FileID, FileType FileType, string FilePassword) {
            object[] results = this.Invoke("DownloadFileShared", new object[] {
                        FileID,
                        FileType,
                        FilePassword});
            return ((ServiceResultDownloadFile)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginDownloadFileShared(string FileID, FileType FileType, string FilePassword, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("DownloadFileShared", new object[] {
                        FileID,
                        FileType,
                        FilePassword}, callback, asyncState);
        }
        
        /// <remarks/>
        public ServiceResultDownloadFile EndDownloadFileShared(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ServiceResultDownloadFile)(results[0]));
        }
        
        /// <remarks/>
        public void DownloadFileSharedAsync(string FileID, FileType FileType, string FilePassword) {
            this.DownloadFileSharedAsync(FileID, FileType, FilePassword, null);
        }
        
        /// <remarks/>
        public void DownloadFileSharedAsync(string FileID, FileType FileType, string FilePassword, object userState) {
            if ((this.DownloadFileSharedOperationCompleted == null)) {
                this.DownloadFileSharedOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDownloadFileSharedOperationCompleted);
            }
            this.InvokeAsync("DownloadFileShared", new object[] {
                        FileID,
                        FileType,
                        FilePassword}, this.DownloadFileSharedOperationCompleted, userState);
        }
        
        private void OnDownloadFileSharedOperationCompleted(object arg) {
            if ((this.DownloadFileSharedCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DownloadFileSharedCompleted(this, new DownloadFileSharedCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://xbrlone.com/SemansysClientManagement/ApplySetting", RequestNamespace="http://xbrlone.com/SemansysClientManagement", ResponseNamespace="http://xbrlone.com/SemansysClientManagement", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool ApplySetting(Setting Setting, string Value) {
            object[] results = this.Invoke("ApplySetting", new object[] {
                        Setting,
                        Value});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginApplySetting(Setting Setting, string Value, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ApplySetting", new object[] {
                        Setting,
                        Value}, callback, asyncState);
        }
        
        /// <remarks/>
        public bool EndApplySetting(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void ApplySettingAsync(Setting Setting, string Value) {
            this.ApplySettingAsync(Setting, Value, null);
        }
        
        /// <remarks/>
        public void ApplySettingAsync(Setting Setting, string Value, object userState) {
            if ((this.ApplySettingOperationCompleted == null)) {
                this.ApplySettingOperationCompleted = new System.Threading.SendOrPostCallback(this.OnApplySettingOperationCompleted);
            }
            this.InvokeAsync("ApplySetting", new object[] {
                        Setting,
                        Value}, this.ApplySettingOperationCompleted, userState);
        }
        
        private void OnApplySettingOperationCompleted(object arg) {
            if ((this.ApplySettingCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ApplySettingCompleted(this, new ApplySettingCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://xbrlone.com/SemansysClientManagement/GetSetting", RequestNamespace="http://xbrlone.com/SemansysClientManagement", ResponseNamespace="http://xbrlone.com/SemansysClientManagement", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetSetting(Setting Setting) {
            object[] results = this.Invoke("GetSetting", new object[] {
                        Setting});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetSetting(Setting Setting, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetSetting", new object[] {
                        Setting}, callback, asyncState);
        }
        
        /// <remarks/>
        public string EndGetSetting(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void GetSettingAsync(Setting Setting) {
            this.GetSettingAsync(Setting, null);
        }
        
        /// <remarks/>
        public void GetSettingAsync(Setting Setting, object userState) {
            if ((this.GetSettingOperationCompleted == null)) {
                this.GetSettingOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetSettingOperationCompleted);
            }
            this.InvokeAsync("GetSetting", new object[] {
                        Setting}, this.GetSettingOperationCompleted, userState);
        }
        
        private void OnGetSettingOperationCompleted(object arg) {
            if ((this.GetSettingCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetSettingCompleted(this, new GetSettingCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://xbrlone.com/SemansysClientManagement/ListCommunityMemberships", RequestNamespace="http://xbrlone.com/SemansysClientManagement", ResponseNamespace="http://xbrlone.com/SemansysClientManagement", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ServiceResultCommunityMemberships ListCommunityMemberships() {
            object[] results = this.Invoke("ListCommunityMemberships", new object[0]);
            return ((ServiceResultCommunityMemberships)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginListCommunityMemberships(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ListCommunityMemberships", new object[0], callback, asyncState);
        }
        
        /// <remarks/>
        public ServiceResultCommunityMemberships EndListCommunityMemberships(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ServiceResultCommunityMemberships)(results[0]));
        }
        
        /// <remarks/>
        public void ListCommunityMembershipsAsync() {
            this.ListCommunityMembershipsAsync(null);
        }
        
        /// <remarks/>
        public void ListCommunityMembershipsAsync(object userState) {
            if ((this.ListCommunityMembershipsOperationCompleted == null)) {
                this.ListCommunityMembershipsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnListCommunityMembershipsOperationCompleted);
            }
            this.InvokeAsync("ListCommunityMemberships", new object[0], this.ListCommunityMembershipsOperationCompleted, userState);
        }
        
        private void OnListCommunityMembershipsOperationCompleted(object arg) {
            if ((this.ListCommunityMembershipsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ListCommunityMembershipsCompleted(this, new ListCommunityMembershipsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
    }
}
