using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Serialization;

namespace TorroNia.SBR_CommunicatorService {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="SemansysCommunicatorWebServiceSoap", Namespace="http://xbrlone.com/communicator")]
    public class SemansysCommunicatorWebService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback DepositDocumentOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetStatusProcessesOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetMessageKenmerkOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetMessagesListOperationCompleted;
        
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
        public event DepositDocumentCompletedEventHandler DepositDocumentCompleted;

        /// <remarks/>
        public event GetStatusProcessesCompletedEventHandler GetStatusProcessesCompleted;

        /// <remarks/>
        public event GetMessageKenmerkCompletedEventHandler GetMessageKenmerkCompleted;

        /// <remarks/>
        public event GetMessagesListCompletedEventHandler GetMessagesListCompleted;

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
        public SemansysCommunicatorWebService() {
            this.Url = (BelvaRix.ConfigMgr.SBRTesten ? "https://www.xbrlone.com/pre-webservices/" : "https://www.xbrlone.com/webservices2020/") + "CommunicatorService.asmx";
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://xbrlone.com/communicator/DepositDocument", RequestNamespace="http://xbrlone.com/communicator", ResponseNamespace="http://xbrlone.com/communicator", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ServiceResultDepositDocument DepositDocument([System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] FileContent, string FileName, string MessageType, string AanleverKenmerk, string IdentityNumber, CompanyBusinessNumber IdentityType, CompanyBusinessRole IdentityRole, string CompanyClientID, string CustomerID) {
            object[] results = this.Invoke("DepositDocument", new object[] {
                        FileContent,
                        FileName,
                        MessageType,
                        AanleverKenmerk,
                        IdentityNumber,
                        IdentityType,
                        IdentityRole,
                        CompanyClientID,
                        CustomerID});
            return ((ServiceResultDepositDocument)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginDepositDocument(byte[] FileContent, string FileName, string MessageType, string AanleverKenmerk, string IdentityNumber, CompanyBusinessNumber IdentityType, CompanyBusinessRole IdentityRole, string CompanyClientID, string CustomerID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("DepositDocument", new object[] {
                        FileContent,
                        FileName,
                        MessageType,
                        AanleverKenmerk,
                        IdentityNumber,
                        IdentityType,
                        IdentityRole,
                        CompanyClientID,
                        CustomerID}, callback, asyncState);
        }

        /// <remarks/>
        public ServiceResultDepositDocument EndDepositDocument(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ServiceResultDepositDocument)(results[0]));
        }
        
        /// <remarks/>
        public void DepositDocumentAsync(byte[] FileContent, string FileName, string MessageType, string AanleverKenmerk, string IdentityNumber, CompanyBusinessNumber IdentityType, CompanyBusinessRole IdentityRole, string CompanyClientID, string CustomerID) {
            this.DepositDocumentAsync(FileContent, FileName, MessageType, AanleverKenmerk, IdentityNumber, IdentityType, IdentityRole, CompanyClientID, CustomerID, null);
        }
        
        /// <remarks/>
        public void DepositDocumentAsync(byte[] FileContent, string FileName, string MessageType, string AanleverKenmerk, string IdentityNumber, CompanyBusinessNumber IdentityType, CompanyBusinessRole IdentityRole, string CompanyClientID, string CustomerID, object userState) {
            if ((this.DepositDocumentOperationCompleted == null)) {
                this.DepositDocumentOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDepositDocumentOperationCompleted);
            }
            this.InvokeAsync("DepositDocument", new object[] {
                        FileContent,
                        FileName,
                        MessageType,
                        AanleverKenmerk,
                        IdentityNumber,
                        IdentityType,
                        IdentityRole,
                        CompanyClientID,
                        CustomerID}, this.DepositDocumentOperationCompleted, userState);
        }
        
        private void OnDepositDocumentOperationCompleted(object arg) {
            if ((this.DepositDocumentCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DepositDocumentCompleted(this, new DepositDocumentCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://xbrlone.com/communicator/GetStatusProcesses", RequestNamespace="http://xbrlone.com/communicator", ResponseNamespace="http://xbrlone.com/communicator", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ServiceResultStatus GetStatusProcesses(string Kenmerk, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.DateTime> DateFrom, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.DateTime> DateTo) {
            object[] results = this.Invoke("GetStatusProcesses", new object[] {
                        Kenmerk,
                        DateFrom,
                        DateTo});
            return ((ServiceResultStatus)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetStatusProcesses(string Kenmerk, System.Nullable<System.DateTime> DateFrom, System.Nullable<System.DateTime> DateTo, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetStatusProcesses", new object[] {
                        Kenmerk,
                        DateFrom,
                        DateTo}, callback, asyncState);
        }
        
        /// <remarks/>
        public ServiceResultStatus EndGetStatusProcesses(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ServiceResultStatus)(results[0]));
        }
        
        /// <remarks/>
        public void GetStatusProcessesAsync(string Kenmerk, System.Nullable<System.DateTime> DateFrom, System.Nullable<System.DateTime> DateTo) {
            this.GetStatusProcessesAsync(Kenmerk, DateFrom, DateTo, null);
        }
        
        /// <remarks/>
        public void GetStatusProcessesAsync(string Kenmerk, System.Nullable<System.DateTime> DateFrom, System.Nullable<System.DateTime> DateTo, object userState) {
            if ((this.GetStatusProcessesOperationCompleted == null)) {
                this.GetStatusProcessesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetStatusProcessesOperationCompleted);
            }
            this.InvokeAsync("GetStatusProcesses", new object[] {
                        Kenmerk,
                        DateFrom,
                        DateTo}, this.GetStatusProcessesOperationCompleted, userState);
        }
        
        private void OnGetStatusProcessesOperationCompleted(object arg) {
            if ((this.GetStatusProcessesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetStatusProcessesCompleted(this, new GetStatusProcessesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://xbrlone.com/communicator/GetMessageKenmerk", RequestNamespace="http://xbrlone.com/communicator", ResponseNamespace="http://xbrlone.com/communicator", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ServiceResultMessageKenmerk GetMessageKenmerk(string Kenmerk, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.DateTime> DateFrom, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.DateTime> DateTo) {
            object[] results = this.Invoke("GetMessageKenmerk", new object[] {
                        Kenmerk,
                        DateFrom,
                        DateTo});
            return ((ServiceResultMessageKenmerk)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetMessageKenmerk(string Kenmerk, System.Nullable<System.DateTime> DateFrom, System.Nullable<System.DateTime> DateTo, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetMessageKenmerk", new object[] {
                        Kenmerk,
                        DateFrom,
                        DateTo}, callback, asyncState);
        }
        
        /// <remarks/>
        public ServiceResultMessageKenmerk EndGetMessageKenmerk(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ServiceResultMessageKenmerk)(results[0]));
        }
        
        /// <remarks/>
        public void GetMessageKenmerkAsync(string Kenmerk, System.Nullable<System.DateTime> DateFrom, System.Nullable<System.DateTime> DateTo) {
            this.GetMessageKenmerkAsync(Kenmerk, DateFrom, DateTo, null);
        }
        
        /// <remarks/>
        public void GetMessageKenmerkAsync(string Kenmerk, System.Nullable<System.DateTime> DateFrom, System.Nullable<System.DateTime> DateTo, object userState) {
            if ((this.GetMessageKenmerkOperationCompleted == null)) {
                this.GetMessageKenmerkOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetMessageKenmerkOperationCompleted);
            }
            this.InvokeAsync("GetMessageKenmerk", new object[] {
                        Kenmerk,
                        DateFrom,
                        DateTo}, this.GetMessageKenmerkOperationCompleted, userState);
        }
        
        private void OnGetMessageKenmerkOperationCompleted(object arg) {
            if ((this.GetMessageKenmerkCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetMessageKenmerkCompleted(this, new GetMessageKenmerkCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://xbrlone.com/communicator/GetMessagesList", RequestNamespace="http://xbrlone.com/communicator", ResponseNamespace="http://xbrlone.com/communicator", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ServiceResultMessagesList GetMessagesList(string MessageType, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.DateTime> DateFrom, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.DateTime> DateTo) {
            object[] results = this.Invoke("GetMessagesList", new object[] {
                        MessageType,
                        DateFrom,
                        DateTo});
            return ((ServiceResultMessagesList)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetMessagesList(string MessageType, System.Nullable<System.DateTime> DateFrom, System.Nullable<System.DateTime> DateTo, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetMessagesList", new object[] {
                        MessageType,
                        DateFrom,
                        DateTo}, callback, asyncState);
        }
        
        /// <remarks/>
        public ServiceResultMessagesList EndGetMessagesList(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ServiceResultMessagesList)(results[0]));
        }
        
        /// <remarks/>
        public void GetMessagesListAsync(string MessageType, System.Nullable<System.DateTime> DateFrom, System.Nullable<System.DateTime> DateTo) {
            this.GetMessagesListAsync(MessageType, DateFrom, DateTo, null);
        }
        
        /// <remarks/>
        public void GetMessagesListAsync(string MessageType, System.Nullable<System.DateTime> DateFrom, System.Nullable<System.DateTime> DateTo, object userState) {
            if ((this.GetMessagesListOperationCompleted == null)) {
                this.GetMessagesListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetMessagesListOperationCompleted);
            }
            this.InvokeAsync("GetMessagesList", new object[] {
                        MessageType,
                        DateFrom,
                        DateTo}, this.GetMessagesListOperationCompleted, userState);
        }
        
        private void OnGetMessagesListOperationCompleted(object arg) {
            if ((this.GetMessagesListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetMessagesListCompleted(this, new GetMessagesListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://xbrlone.com/communicator/LogIn", RequestNamespace="http://xbrlone.com/communicator", ResponseNamespace="http://xbrlone.com/communicator", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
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
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://xbrlone.com/communicator/LogOut", RequestNamespace="http://xbrlone.com/communicator", ResponseNamespace="http://xbrlone.com/communicator", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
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
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://xbrlone.com/communicator/UploadFileShared", RequestNamespace="http://xbrlone.com/communicator", ResponseNamespace="http://xbrlone.com/communicator", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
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
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://xbrlone.com/communicator/UploadFileTargetUser", RequestNamespace="http://xbrlone.com/communicator", ResponseNamespace="http://xbrlone.com/communicator", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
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
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://xbrlone.com/communicator/ListFileShared", RequestNamespace="http://xbrlone.com/communicator", ResponseNamespace="http://xbrlone.com/communicator", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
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
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://xbrlone.com/communicator/DownloadFile", RequestNamespace="http://xbrlone.com/communicator", ResponseNamespace="http://xbrlone.com/communicator", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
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
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://xbrlone.com/communicator/DeleteFile", RequestNamespace="http://xbrlone.com/communicator", ResponseNamespace="http://xbrlone.com/communicator", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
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
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://xbrlone.com/communicator/DeleteFileShared", RequestNamespace="http://xbrlone.com/communicator", ResponseNamespace="http://xbrlone.com/communicator", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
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
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://xbrlone.com/communicator/DownloadFileShared", RequestNamespace="http://xbrlone.com/communicator", ResponseNamespace="http://xbrlone.com/communicator", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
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
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://xbrlone.com/communicator/ApplySetting", RequestNamespace="http://xbrlone.com/communicator", ResponseNamespace="http://xbrlone.com/communicator", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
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
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://xbrlone.com/communicator/GetSetting", RequestNamespace="http://xbrlone.com/communicator", ResponseNamespace="http://xbrlone.com/communicator", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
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
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://xbrlone.com/communicator/ListCommunityMemberships", RequestNamespace="http://xbrlone.com/communicator", ResponseNamespace="http://xbrlone.com/communicator", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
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
