namespace TorroNia.SBR_GeneratorService {
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="SemansysDocumentGeneratorWebServiceSoap", Namespace="http://xbrlone.com/generator")]
    public class SemansysDocumentGeneratorWebService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        private System.Threading.SendOrPostCallback GenerateDocumentOperationCompleted;
        
        private System.Threading.SendOrPostCallback GenerateDocumentExtOperationCompleted;
        
        private System.Threading.SendOrPostCallback GenerateDocument_NoCacheOperationCompleted;
        
        private System.Threading.SendOrPostCallback GenerateDocument_DirectRecieveExtOperationCompleted;
        
        private System.Threading.SendOrPostCallback GenerateDocument_CacheResultExtOperationCompleted;
        
        private System.Threading.SendOrPostCallback CreateDocumentOperationCompleted;
        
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
        
        public SemansysDocumentGeneratorWebService() {
            this.Url = (BelvaRix.ConfigMgr.SBRTesten ? "https://www.xbrlone.com/pre-webservices/" : "https://www.xbrlone.com/webservices2020/") + "GeneratorService.asmx";
        }
        
        public event GenerateDocumentCompletedEventHandler GenerateDocumentCompleted;
        
        public event GenerateDocumentExtCompletedEventHandler GenerateDocumentExtCompleted;
        
        public event GenerateDocument_NoCacheCompletedEventHandler GenerateDocument_NoCacheCompleted;
        
        public event GenerateDocument_DirectRecieveExtCompletedEventHandler GenerateDocument_DirectRecieveExtCompleted;
        
        public event GenerateDocument_CacheResultExtCompletedEventHandler GenerateDocument_CacheResultExtCompleted;
        
        public event CreateDocumentCompletedEventHandler CreateDocumentCompleted;
        
        public event LogInCompletedEventHandler LogInCompleted;
        
        public event LogOutCompletedEventHandler LogOutCompleted;
        
        public event UploadFileSharedCompletedEventHandler UploadFileSharedCompleted;
        
        public event UploadFileTargetUserCompletedEventHandler UploadFileTargetUserCompleted;
        
        public event ListFileSharedCompletedEventHandler ListFileSharedCompleted;
        
        public event DownloadFileCompletedEventHandler DownloadFileCompleted;
        
        public event DeleteFileCompletedEventHandler DeleteFileCompleted;
        
        public event DeleteFileSharedCompletedEventHandler DeleteFileSharedCompleted;
        
        public event DownloadFileSharedCompletedEventHandler DownloadFileSharedCompleted;
        
        public event ApplySettingCompletedEventHandler ApplySettingCompleted;
        
        public event GetSettingCompletedEventHandler GetSettingCompleted;
        
        public event ListCommunityMembershipsCompletedEventHandler ListCommunityMembershipsCompleted;
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://xbrlone.com/generator/GenerateDocument", RequestNamespace="http://xbrlone.com/generator", ResponseNamespace="http://xbrlone.com/generator", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ServiceResultDocumentGeneration GenerateDocument([System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] SourceFile, [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] MapFile, [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] TemplateDocument, string[] TaxonomyIdentifier, v4GeneratorPriorityConstraintsOrder PriorityOrder, DimensionalDataArguments Arguments, string Lang, bool DoAuditReport, string CompanyClientID, string CustomerID, string CustomField1, string CustomField2, string CustomField3, bool DoValidate, string StoreToUser, string StoreFileName, bool CacheResultDocument, bool CacheReportLog, string ReportLogLanguage) {
            object[] results = this.Invoke("GenerateDocument", new object[] {
                        SourceFile,
                        MapFile,
                        TemplateDocument,
                        TaxonomyIdentifier,
                        PriorityOrder,
                        Arguments,
                        Lang,
                        DoAuditReport,
                        CompanyClientID,
                        CustomerID,
                        CustomField1,
                        CustomField2,
                        CustomField3,
                        DoValidate,
                        StoreToUser,
                        StoreFileName,
                        CacheResultDocument,
                        CacheReportLog,
                        ReportLogLanguage});
            return ((ServiceResultDocumentGeneration)(results[0]));
        }
        
        public System.IAsyncResult BeginGenerateDocument(byte[] SourceFile, byte[] MapFile, byte[] TemplateDocument, string[] TaxonomyIdentifier, v4GeneratorPriorityConstraintsOrder PriorityOrder, DimensionalDataArguments Arguments, string Lang, bool DoAuditReport, string CompanyClientID, string CustomerID, string CustomField1, string CustomField2, string CustomField3, bool DoValidate, string StoreToUser, string StoreFileName, bool CacheResultDocument, bool CacheReportLog, string ReportLogLanguage, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GenerateDocument", new object[] {
                        SourceFile,
                        MapFile,
                        TemplateDocument,
                        TaxonomyIdentifier,
                        PriorityOrder,
                        Arguments,
                        Lang,
                        DoAuditReport,
                        CompanyClientID,
                        CustomerID,
                        CustomField1,
                        CustomField2,
                        CustomField3,
                        DoValidate,
                        StoreToUser,
                        StoreFileName,
                        CacheResultDocument,
                        CacheReportLog,
                        ReportLogLanguage}, callback, asyncState);
        }
        
        public ServiceResultDocumentGeneration EndGenerateDocument(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ServiceResultDocumentGeneration)(results[0]));
        }
        
        public void GenerateDocumentAsync(byte[] SourceFile, byte[] MapFile, byte[] TemplateDocument, string[] TaxonomyIdentifier, v4GeneratorPriorityConstraintsOrder PriorityOrder, DimensionalDataArguments Arguments, string Lang, bool DoAuditReport, string CompanyClientID, string CustomerID, string CustomField1, string CustomField2, string CustomField3, bool DoValidate, string StoreToUser, string StoreFileName, bool CacheResultDocument, bool CacheReportLog, string ReportLogLanguage) {
            this.GenerateDocumentAsync(SourceFile, MapFile, TemplateDocument, TaxonomyIdentifier, PriorityOrder, Arguments, Lang, DoAuditReport, CompanyClientID, CustomerID, CustomField1, CustomField2, CustomField3, DoValidate, StoreToUser, StoreFileName, CacheResultDocument, CacheReportLog, ReportLogLanguage, null);
        }
        
        public void GenerateDocumentAsync(byte[] SourceFile, byte[] MapFile, byte[] TemplateDocument, string[] TaxonomyIdentifier, v4GeneratorPriorityConstraintsOrder PriorityOrder, DimensionalDataArguments Arguments, string Lang, bool DoAuditReport, string CompanyClientID, string CustomerID, string CustomField1, string CustomField2, string CustomField3, bool DoValidate, string StoreToUser, string StoreFileName, bool CacheResultDocument, bool CacheReportLog, string ReportLogLanguage, object userState) {
            if ((this.GenerateDocumentOperationCompleted == null)) {
                this.GenerateDocumentOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGenerateDocumentOperationCompleted);
            }
            this.InvokeAsync("GenerateDocument", new object[] {
                        SourceFile,
                        MapFile,
                        TemplateDocument,
                        TaxonomyIdentifier,
                        PriorityOrder,
                        Arguments,
                        Lang,
                        DoAuditReport,
                        CompanyClientID,
                        CustomerID,
                        CustomField1,
                        CustomField2,
                        CustomField3,
                        DoValidate,
                        StoreToUser,
                        StoreFileName,
                        CacheResultDocument,
                        CacheReportLog,
                        ReportLogLanguage}, this.GenerateDocumentOperationCompleted, userState);
        }
        
        private void OnGenerateDocumentOperationCompleted(object arg) {
            if ((this.GenerateDocumentCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GenerateDocumentCompleted(this, new GenerateDocumentCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://xbrlone.com/generator/GenerateDocumentExt", RequestNamespace="http://xbrlone.com/generator", ResponseNamespace="http://xbrlone.com/generator", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ServiceResultDocumentGeneration GenerateDocumentExt([System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] SourceFile, [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] MapFile, [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] TemplateDocument, string[] TaxonomyIdentifier, v4GeneratorPriorityConstraintsOrder PriorityOrder, DimensionalDataArguments Arguments, string CompanyClientID, string CustomerID, string CustomField1, string CustomField2, string CustomField3, bool DoValidate, bool CacheResultDocument, bool CacheReportLog, string ReportLogLanguage, string LangAttribute, ValueModificator ValueModify) {
            object[] results = this.Invoke("GenerateDocumentExt", new object[] {
                        SourceFile,
                        MapFile,
                        TemplateDocument,
                        TaxonomyIdentifier,
                        PriorityOrder,
                        Arguments,
                        CompanyClientID,
                        CustomerID,
                        CustomField1,
                        CustomField2,
                        CustomField3,
                        DoValidate,
                        CacheResultDocument,
                        CacheReportLog,
                        ReportLogLanguage,
                        LangAttribute,
                        ValueModify});
            return ((ServiceResultDocumentGeneration)(results[0]));
        }
        
        public System.IAsyncResult BeginGenerateDocumentExt(byte[] SourceFile, byte[] MapFile, byte[] TemplateDocument, string[] TaxonomyIdentifier, v4GeneratorPriorityConstraintsOrder PriorityOrder, DimensionalDataArguments Arguments, string CompanyClientID, string CustomerID, string CustomField1, string CustomField2, string CustomField3, bool DoValidate, bool CacheResultDocument, bool CacheReportLog, string ReportLogLanguage, string LangAttribute, ValueModificator ValueModify, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GenerateDocumentExt", new object[] {
                        SourceFile,
                        MapFile,
                        TemplateDocument,
                        TaxonomyIdentifier,
                        PriorityOrder,
                        Arguments,
                        CompanyClientID,
                        CustomerID,
                        CustomField1,
                        CustomField2,
                        CustomField3,
                        DoValidate,
                        CacheResultDocument,
                        CacheReportLog,
                        ReportLogLanguage,
                        LangAttribute,
                        ValueModify}, callback, asyncState);
        }
        
        public ServiceResultDocumentGeneration EndGenerateDocumentExt(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ServiceResultDocumentGeneration)(results[0]));
        }
        
        public void GenerateDocumentExtAsync(byte[] SourceFile, byte[] MapFile, byte[] TemplateDocument, string[] TaxonomyIdentifier, v4GeneratorPriorityConstraintsOrder PriorityOrder, DimensionalDataArguments Arguments, string CompanyClientID, string CustomerID, string CustomField1, string CustomField2, string CustomField3, bool DoValidate, bool CacheResultDocument, bool CacheReportLog, string ReportLogLanguage, string LangAttribute, ValueModificator ValueModify) {
            this.GenerateDocumentExtAsync(SourceFile, MapFile, TemplateDocument, TaxonomyIdentifier, PriorityOrder, Arguments, CompanyClientID, CustomerID, CustomField1, CustomField2, CustomField3, DoValidate, CacheResultDocument, CacheReportLog, ReportLogLanguage, LangAttribute, ValueModify, null);
        }
        
        public void GenerateDocumentExtAsync(byte[] SourceFile, byte[] MapFile, byte[] TemplateDocument, string[] TaxonomyIdentifier, v4GeneratorPriorityConstraintsOrder PriorityOrder, DimensionalDataArguments Arguments, string CompanyClientID, string CustomerID, string CustomField1, string CustomField2, string CustomField3, bool DoValidate, bool CacheResultDocument, bool CacheReportLog, string ReportLogLanguage, string LangAttribute, ValueModificator ValueModify, object userState) {
            if ((this.GenerateDocumentExtOperationCompleted == null)) {
                this.GenerateDocumentExtOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGenerateDocumentExtOperationCompleted);
            }
            this.InvokeAsync("GenerateDocumentExt", new object[] {
                        SourceFile,
                        MapFile,
                        TemplateDocument,
                        TaxonomyIdentifier,
                        PriorityOrder,
                        Arguments,
                        CompanyClientID,
                        CustomerID,
                        CustomField1,
                        CustomField2,
                        CustomField3,
                        DoValidate,
                        CacheResultDocument,
                        CacheReportLog,
                        ReportLogLanguage,
                        LangAttribute,
                        ValueModify}, this.GenerateDocumentExtOperationCompleted, userState);
        }
        
        private void OnGenerateDocumentExtOperationCompleted(object arg) {
            if ((this.GenerateDocumentExtCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GenerateDocumentExtCompleted(this, new GenerateDocumentExtCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://xbrlone.com/generator/GenerateDocument_NoCache", RequestNamespace="http://xbrlone.com/generator", ResponseNamespace="http://xbrlone.com/generator", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ServiceResultNoCache GenerateDocument_NoCache([System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] SourceFile, [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] MapFile, [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] TemplateDocument, string[] TaxonomyIdentifier, v4GeneratorPriorityConstraintsOrder PriorityOrder, DimensionalDataArguments Arguments, string Lang, string CompanyClientID, string CustomerID, string CustomField1, string CustomField2, string CustomField3) {
            object[] results = this.Invoke("GenerateDocument_NoCache", new object[] {
                        SourceFile,
                        MapFile,
                        TemplateDocument,
                        TaxonomyIdentifier,
                        PriorityOrder,
                        Arguments,
                        Lang,
                        CompanyClientID,
                        CustomerID,
                        CustomField1,
                        CustomField2,
                        CustomField3});
            return ((ServiceResultNoCache)(results[0]));
        }
        
        public System.IAsyncResult BeginGenerateDocument_NoCache(byte[] SourceFile, byte[] MapFile, byte[] TemplateDocument, string[] TaxonomyIdentifier, v4GeneratorPriorityConstraintsOrder PriorityOrder, DimensionalDataArguments Arguments, string Lang, string CompanyClientID, string CustomerID, string CustomField1, string CustomField2, string CustomField3, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GenerateDocument_NoCache", new object[] {
                        SourceFile,
                        MapFile,
                        TemplateDocument,
                        TaxonomyIdentifier,
                        PriorityOrder,
                        Arguments,
                        Lang,
                        CompanyClientID,
                        CustomerID,
                        CustomField1,
                        CustomField2,
                        CustomField3}, callback, asyncState);
        }
        
        public ServiceResultNoCache EndGenerateDocument_NoCache(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ServiceResultNoCache)(results[0]));
        }
        
        public void GenerateDocument_NoCacheAsync(byte[] SourceFile, byte[] MapFile, byte[] TemplateDocument, string[] TaxonomyIdentifier, v4GeneratorPriorityConstraintsOrder PriorityOrder, DimensionalDataArguments Arguments, string Lang, string CompanyClientID, string CustomerID, string CustomField1, string CustomField2, string CustomField3) {
            this.GenerateDocument_NoCacheAsync(SourceFile, MapFile, TemplateDocument, TaxonomyIdentifier, PriorityOrder, Arguments, Lang, CompanyClientID, CustomerID, CustomField1, CustomField2, CustomField3, null);
        }
        
        public void GenerateDocument_NoCacheAsync(byte[] SourceFile, byte[] MapFile, byte[] TemplateDocument, string[] TaxonomyIdentifier, v4GeneratorPriorityConstraintsOrder PriorityOrder, DimensionalDataArguments Arguments, string Lang, string CompanyClientID, string CustomerID, string CustomField1, string CustomField2, string CustomField3, object userState) {
            if ((this.GenerateDocument_NoCacheOperationCompleted == null)) {
                this.GenerateDocument_NoCacheOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGenerateDocument_NoCacheOperationCompleted);
            }
            this.InvokeAsync("GenerateDocument_NoCache", new object[] {
                        SourceFile,
                        MapFile,
                        TemplateDocument,
                        TaxonomyIdentifier,
                        PriorityOrder,
                        Arguments,
                        Lang,
                        CompanyClientID,
                        CustomerID,
                        CustomField1,
                        CustomField2,
                        CustomField3}, this.GenerateDocument_NoCacheOperationCompleted, userState);
        }
        
        private void OnGenerateDocument_NoCacheOperationCompleted(object arg) {
            if ((this.GenerateDocument_NoCacheCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GenerateDocument_NoCacheCompleted(this, new GenerateDocument_NoCacheCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://xbrlone.com/generator/GenerateDocument_DirectRecieveExt", RequestNamespace="http://xbrlone.com/generator", ResponseNamespace="http://xbrlone.com/generator", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ServiceResultDirectRecieve GenerateDocument_DirectRecieveExt(string SourceFileID, string MapFileID, string TemplateDocumentID, string[] TaxonomyIdentifier, v4GeneratorPriorityConstraintsOrder PriorityOrder, DimensionalDataArguments Arguments, string Lang, string CompanyClientID, string CustomerID, string CustomField1, string CustomField2, string CustomField3) {
            object[] results = this.Invoke("GenerateDocument_DirectRecieveExt", new object[] {
                        SourceFileID,
                        MapFileID,
                        TemplateDocumentID,
                        TaxonomyIdentifier,
                        PriorityOrder,
                        Arguments,
                        Lang,
                        CompanyClientID,
                        CustomerID,
                        CustomField1,
                        CustomField2,
                        CustomField3});
            return ((ServiceResultDirectRecieve)(results[0]));
        }
        
        public System.IAsyncResult BeginGenerateDocument_DirectRecieveExt(string SourceFileID, string MapFileID, string TemplateDocumentID, string[] TaxonomyIdentifier, v4GeneratorPriorityConstraintsOrder PriorityOrder, DimensionalDataArguments Arguments, string Lang, string CompanyClientID, string CustomerID, string CustomField1, string CustomField2, string CustomField3, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GenerateDocument_DirectRecieveExt", new object[] {
                        SourceFileID,
                        MapFileID,
                        TemplateDocumentID,
                        TaxonomyIdentifier,
                        PriorityOrder,
                        Arguments,
                        Lang,
                        CompanyClientID,
                        CustomerID,
                        CustomField1,
                        CustomField2,
                        CustomField3}, callback, asyncState);
        }
        
        public ServiceResultDirectRecieve EndGenerateDocument_DirectRecieveExt(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ServiceResultDirectRecieve)(results[0]));
        }
        
        public void GenerateDocument_DirectRecieveExtAsync(string SourceFileID, string MapFileID, string TemplateDocumentID, string[] TaxonomyIdentifier, v4GeneratorPriorityConstraintsOrder PriorityOrder, DimensionalDataArguments Arguments, string Lang, string CompanyClientID, string CustomerID, string CustomField1, string CustomField2, string CustomField3) {
            this.GenerateDocument_DirectRecieveExtAsync(SourceFileID, MapFileID, TemplateDocumentID, TaxonomyIdentifier, PriorityOrder, Arguments, Lang, CompanyClientID, CustomerID, CustomField1, CustomField2, CustomField3, null);
        }
        
        public void GenerateDocument_DirectRecieveExtAsync(string SourceFileID, string MapFileID, string TemplateDocumentID, string[] TaxonomyIdentifier, v4GeneratorPriorityConstraintsOrder PriorityOrder, DimensionalDataArguments Arguments, string Lang, string CompanyClientID, string CustomerID, string CustomField1, string CustomField2, string CustomField3, object userState) {
            if ((this.GenerateDocument_DirectRecieveExtOperationCompleted == null)) {
                this.GenerateDocument_DirectRecieveExtOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGenerateDocument_DirectRecieveExtOperationCompleted);
            }
            this.InvokeAsync("GenerateDocument_DirectRecieveExt", new object[] {
                        SourceFileID,
                        MapFileID,
                        TemplateDocumentID,
                        TaxonomyIdentifier,
                        PriorityOrder,
                        Arguments,
                        Lang,
                        CompanyClientID,
                        CustomerID,
                        CustomField1,
                        CustomField2,
                        CustomField3}, this.GenerateDocument_DirectRecieveExtOperationCompleted, userState);
        }
        
        private void OnGenerateDocument_DirectRecieveExtOperationCompleted(object arg) {
            if ((this.GenerateDocument_DirectRecieveExtCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GenerateDocument_DirectRecieveExtCompleted(this, new GenerateDocument_DirectRecieveExtCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://xbrlone.com/generator/GenerateDocument_CacheResultExt", RequestNamespace="http://xbrlone.com/generator", ResponseNamespace="http://xbrlone.com/generator", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ServiceResultCacheResult GenerateDocument_CacheResultExt(string SourceFileID, string MapFileID, string TemplateDocumentID, string[] TaxonomyIdentifier, v4GeneratorPriorityConstraintsOrder PriorityOrder, DimensionalDataArguments Arguments, string Lang, string CompanyClientID, string CustomerID, string CustomField1, string CustomField2, string CustomField3) {
            object[] results = this.Invoke("GenerateDocument_CacheResultExt", new object[] {
                        SourceFileID,
                        MapFileID,
                        TemplateDocumentID,
                        TaxonomyIdentifier,
                        PriorityOrder,
                        Arguments,
                        Lang,
                        CompanyClientID,
                        CustomerID,
                        CustomField1,
                        CustomField2,
                        CustomField3});
            return ((ServiceResultCacheResult)(results[0]));
        }
        
        public System.IAsyncResult BeginGenerateDocument_CacheResultExt(string SourceFileID, string MapFileID, string TemplateDocumentID, string[] TaxonomyIdentifier, v4GeneratorPriorityConstraintsOrder PriorityOrder, DimensionalDataArguments Arguments, string Lang, string CompanyClientID, string CustomerID, string CustomField1, string CustomField2, string CustomField3, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GenerateDocument_CacheResultExt", new object[] {
                        SourceFileID,
                        MapFileID,
                        TemplateDocumentID,
                        TaxonomyIdentifier,
                        PriorityOrder,
                        Arguments,
                        Lang,
                        CompanyClientID,
                        CustomerID,
                        CustomField1,
                        CustomField2,
                        CustomField3}, callback, asyncState);
        }
        
        public ServiceResultCacheResult EndGenerateDocument_CacheResultExt(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ServiceResultCacheResult)(results[0]));
        }
        
        public void GenerateDocument_CacheResultExtAsync(string SourceFileID, string MapFileID, string TemplateDocumentID, string[] TaxonomyIdentifier, v4GeneratorPriorityConstraintsOrder PriorityOrder, DimensionalDataArguments Arguments, string Lang, string CompanyClientID, string CustomerID, string CustomField1, string CustomField2, string CustomField3) {
            this.GenerateDocument_CacheResultExtAsync(SourceFileID, MapFileID, TemplateDocumentID, TaxonomyIdentifier, PriorityOrder, Arguments, Lang, CompanyClientID, CustomerID, CustomField1, CustomField2, CustomField3, null);
        }
        
        public void GenerateDocument_CacheResultExtAsync(string SourceFileID, string MapFileID, string TemplateDocumentID, string[] TaxonomyIdentifier, v4GeneratorPriorityConstraintsOrder PriorityOrder, DimensionalDataArguments Arguments, string Lang, string CompanyClientID, string CustomerID, string CustomField1, string CustomField2, string CustomField3, object userState) {
            if ((this.GenerateDocument_CacheResultExtOperationCompleted == null)) {
                this.GenerateDocument_CacheResultExtOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGenerateDocument_CacheResultExtOperationCompleted);
            }
            this.InvokeAsync("GenerateDocument_CacheResultExt", new object[] {
                        SourceFileID,
                        MapFileID,
                        TemplateDocumentID,
                        TaxonomyIdentifier,
                        PriorityOrder,
                        Arguments,
                        Lang,
                        CompanyClientID,
                        CustomerID,
                        CustomField1,
                        CustomField2,
                        CustomField3}, this.GenerateDocument_CacheResultExtOperationCompleted, userState);
        }
        
        private void OnGenerateDocument_CacheResultExtOperationCompleted(object arg) {
            if ((this.GenerateDocument_CacheResultExtCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GenerateDocument_CacheResultExtCompleted(this, new GenerateDocument_CacheResultExtCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://xbrlone.com/generator/CreateDocument", RequestNamespace="http://xbrlone.com/generator", ResponseNamespace="http://xbrlone.com/generator", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ServiceResultCreateDocument CreateDocument(DataRowDTO[] DataSource, [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] MapFile, string TaxonomyLocation, [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] Translations, v4GeneratorPriorityConstraintsOrder PriorityOrder, DimensionalDataArguments Arguments, string Lang, string FileName, bool DoAuditReport, string StoreToUser) {
            object[] results = this.Invoke("CreateDocument", new object[] {
                        DataSource,
                        MapFile,
                        TaxonomyLocation,
                        Translations,
                        PriorityOrder,
                        Arguments,
                        Lang,
                        FileName,
                        DoAuditReport,
                        StoreToUser});
            return ((ServiceResultCreateDocument)(results[0]));
        }
        
        public System.IAsyncResult BeginCreateDocument(DataRowDTO[] DataSource, byte[] MapFile, string TaxonomyLocation, byte[] Translations, v4GeneratorPriorityConstraintsOrder PriorityOrder, DimensionalDataArguments Arguments, string Lang, string FileName, bool DoAuditReport, string StoreToUser, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CreateDocument", new object[] {
                        DataSource,
                        MapFile,
                        TaxonomyLocation,
                        Translations,
                        PriorityOrder,
                        Arguments,
                        Lang,
                        FileName,
                        DoAuditReport,
                        StoreToUser}, callback, asyncState);
        }
        
        public ServiceResultCreateDocument EndCreateDocument(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ServiceResultCreateDocument)(results[0]));
        }
        
        public void CreateDocumentAsync(DataRowDTO[] DataSource, byte[] MapFile, string TaxonomyLocation, byte[] Translations, v4GeneratorPriorityConstraintsOrder PriorityOrder, DimensionalDataArguments Arguments, string Lang, string FileName, bool DoAuditReport, string StoreToUser) {
            this.CreateDocumentAsync(DataSource, MapFile, TaxonomyLocation, Translations, PriorityOrder, Arguments, Lang, FileName, DoAuditReport, StoreToUser, null);
        }
        
        public void CreateDocumentAsync(DataRowDTO[] DataSource, byte[] MapFile, string TaxonomyLocation, byte[] Translations, v4GeneratorPriorityConstraintsOrder PriorityOrder, DimensionalDataArguments Arguments, string Lang, string FileName, bool DoAuditReport, string StoreToUser, object userState) {
            if ((this.CreateDocumentOperationCompleted == null)) {
                this.CreateDocumentOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCreateDocumentOperationCompleted);
            }
            this.InvokeAsync("CreateDocument", new object[] {
                        DataSource,
                        MapFile,
                        TaxonomyLocation,
                        Translations,
                        PriorityOrder,
                        Arguments,
                        Lang,
                        FileName,
                        DoAuditReport,
                        StoreToUser}, this.CreateDocumentOperationCompleted, userState);
        }
        
        private void OnCreateDocumentOperationCompleted(object arg) {
            if ((this.CreateDocumentCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CreateDocumentCompleted(this, new CreateDocumentCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://xbrlone.com/generator/LogIn", RequestNamespace="http://xbrlone.com/generator", ResponseNamespace="http://xbrlone.com/generator", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ServiceResult LogIn(string UserEmail, string Password) {
            object[] results = this.Invoke("LogIn", new object[] {
                        UserEmail,
                        Password});
            return ((ServiceResult)(results[0]));
        }
        
        public System.IAsyncResult BeginLogIn(string UserEmail, string Password, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("LogIn", new object[] {
                        UserEmail,
                        Password}, callback, asyncState);
        }
        
        public ServiceResult EndLogIn(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ServiceResult)(results[0]));
        }
        
        public void LogInAsync(string UserEmail, string Password) {
            this.LogInAsync(UserEmail, Password, null);
        }
        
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
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://xbrlone.com/generator/LogOut", RequestNamespace="http://xbrlone.com/generator", ResponseNamespace="http://xbrlone.com/generator", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ServiceResult LogOut() {
            object[] results = this.Invoke("LogOut", new object[0]);
            return ((ServiceResult)(results[0]));
        }
        
        public System.IAsyncResult BeginLogOut(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("LogOut", new object[0], callback, asyncState);
        }
        
        public ServiceResult EndLogOut(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ServiceResult)(results[0]));
        }
        
        public void LogOutAsync() {
            this.LogOutAsync(null);
        }
        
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
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://xbrlone.com/generator/UploadFileShared", RequestNamespace="http://xbrlone.com/generator", ResponseNamespace="http://xbrlone.com/generator", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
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
        
        public ServiceResultUploadFile EndUploadFileShared(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ServiceResultUploadFile)(results[0]));
        }
        
        public void UploadFileSharedAsync(byte[] FileStream, FileType Type, string Title, string Description, FileShareType[] Sharings, string FilePassword, string DedicatedCompanyKey, string CompanyClientID, string CustomerID) {
            this.UploadFileSharedAsync(FileStream, Type, Title, Description, Sharings, FilePassword, DedicatedCompanyKey, CompanyClientID, CustomerID, null);
        }
        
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
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://xbrlone.com/generator/UploadFileTargetUser", RequestNamespace="http://xbrlone.com/generator", ResponseNamespace="http://xbrlone.com/generator", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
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
        
        public ServiceResultUploadFile EndUploadFileTargetUser(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ServiceResultUploadFile)(results[0]));
        }
        
        public void UploadFileTargetUserAsync(string TargetUserName, byte[] FileStream, FileType Type, string Title, string Description, FileShareType[] Sharings, string FilePassword, string DedicatedCompanyKey, string CompanyClientID, string CustomerID) {
            this.UploadFileTargetUserAsync(TargetUserName, FileStream, Type, Title, Description, Sharings, FilePassword, DedicatedCompanyKey, CompanyClientID, CustomerID, null);
        }
        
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
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://xbrlone.com/generator/ListFileShared", RequestNamespace="http://xbrlone.com/generator", ResponseNamespace="http://xbrlone.com/generator", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ServiceResultFileSharingReport ListFileShared(string CommunityKey, string CompanyKeyOrEmail) {
            object[] results = this.Invoke("ListFileShared", new object[] {
                        CommunityKey,
                        CompanyKeyOrEmail});
            return ((ServiceResultFileSharingReport)(results[0]));
        }
        
        public System.IAsyncResult BeginListFileShared(string CommunityKey, string CompanyKeyOrEmail, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ListFileShared", new object[] {
                        CommunityKey,
                        CompanyKeyOrEmail}, callback, asyncState);
        }
        
        public ServiceResultFileSharingReport EndListFileShared(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ServiceResultFileSharingReport)(results[0]));
        }
        
        public void ListFileSharedAsync(string CommunityKey, string CompanyKeyOrEmail) {
            this.ListFileSharedAsync(CommunityKey, CompanyKeyOrEmail, null);
        }
        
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
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://xbrlone.com/generator/DownloadFile", RequestNamespace="http://xbrlone.com/generator", ResponseNamespace="http://xbrlone.com/generator", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ServiceResultDownloadFile DownloadFile(string FileID, FileType FileType) {
            object[] results = this.Invoke("DownloadFile", new object[] {
                        FileID,
                        FileType});
            return ((ServiceResultDownloadFile)(results[0]));
        }
        
        public System.IAsyncResult BeginDownloadFile(string FileID, FileType FileType, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("DownloadFile", new object[] {
                        FileID,
                        FileType}, callback, asyncState);
        }
        
        public ServiceResultDownloadFile EndDownloadFile(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ServiceResultDownloadFile)(results[0]));
        }
        
        public void DownloadFileAsync(string FileID, FileType FileType) {
            this.DownloadFileAsync(FileID, FileType, null);
        }
        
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
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://xbrlone.com/generator/DeleteFile", RequestNamespace="http://xbrlone.com/generator", ResponseNamespace="http://xbrlone.com/generator", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ServiceResultDeleteFile DeleteFile(string FileID, FileType FileType) {
            object[] results = this.Invoke("DeleteFile", new object[] {
                        FileID,
                        FileType});
            return ((ServiceResultDeleteFile)(results[0]));
        }
        
        public System.IAsyncResult BeginDeleteFile(string FileID, FileType FileType, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("DeleteFile", new object[] {
                        FileID,
                        FileType}, callback, asyncState);
        }
        
        public ServiceResultDeleteFile EndDeleteFile(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ServiceResultDeleteFile)(results[0]));
        }
        
        public void DeleteFileAsync(string FileID, FileType FileType) {
            this.DeleteFileAsync(FileID, FileType, null);
        }
        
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
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://xbrlone.com/generator/DeleteFileShared", RequestNamespace="http://xbrlone.com/generator", ResponseNamespace="http://xbrlone.com/generator", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ServiceResultDeleteFile DeleteFileShared(string FileID, string FilePassword) {
            object[] results = this.Invoke("DeleteFileShared", new object[] {
                        FileID,
                        FilePassword});
            return ((ServiceResultDeleteFile)(results[0]));
        }
        
        public System.IAsyncResult BeginDeleteFileShared(string FileID, string FilePassword, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("DeleteFileShared", new object[] {
                        FileID,
                        FilePassword}, callback, asyncState);
        }
        
        public ServiceResultDeleteFile EndDeleteFileShared(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ServiceResultDeleteFile)(results[0]));
        }
        
        public void DeleteFileSharedAsync(string FileID, string FilePassword) {
            this.DeleteFileSharedAsync(FileID, FilePassword, null);
        }
        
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
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://xbrlone.com/generator/DownloadFileShared", RequestNamespace="http://xbrlone.com/generator", ResponseNamespace="http://xbrlone.com/generator", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ServiceResultDownloadFile DownloadFileShared(string FileID, FileType FileType, string FilePassword) {
            object[] results = this.Invoke("DownloadFileShared", new object[] {
                        FileID,
                        FileType,
                        FilePassword});
            return ((ServiceResultDownloadFile)(results[0]));
        }
        
        public System.IAsyncResult BeginDownloadFileShared(string FileID, FileType FileType, string FilePassword, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("DownloadFileShared", new object[] {
                        FileID,
                        FileType,
                        FilePassword}, callback, asyncState);
        }
        
        public ServiceResultDownloadFile EndDownloadFileShared(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ServiceResultDownloadFile)(results[0]));
        }
        
        public void DownloadFileSharedAsync(string FileID, FileType FileType, string FilePassword) {
            this.DownloadFileSharedAsync(FileID, FileType, FilePassword, null);
        }
        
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
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://xbrlone.com/generator/ApplySetting", RequestNamespace="http://xbrlone.com/generator", ResponseNamespace="http://xbrlone.com/generator", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool ApplySetting(Setting Setting, string Value) {
            object[] results = this.Invoke("ApplySetting", new object[] {
                        Setting,
                        Value});
            return ((bool)(results[0]));
        }
        
        public System.IAsyncResult BeginApplySetting(Setting Setting, string Value, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ApplySetting", new object[] {
                        Setting,
                        Value}, callback, asyncState);
        }
        
        public bool EndApplySetting(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }

        public void ApplySettingAsync(Setting Setting, string Value) {
            this.ApplySettingAsync(Setting, Value, null);
        }
        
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
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://xbrlone.com/generator/GetSetting", RequestNamespace="http://xbrlone.com/generator", ResponseNamespace="http://xbrlone.com/generator", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetSetting(Setting Setting) {
            object[] results = this.Invoke("GetSetting", new object[] {
                        Setting});
            return ((string)(results[0]));
        }
        
        public System.IAsyncResult BeginGetSetting(Setting Setting, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetSetting", new object[] {
                        Setting}, callback, asyncState);
        }
        
        public string EndGetSetting(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        public void GetSettingAsync(Setting Setting) {
            this.GetSettingAsync(Setting, null);
        }
        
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
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://xbrlone.com/generator/ListCommunityMemberships", RequestNamespace="http://xbrlone.com/generator", ResponseNamespace="http://xbrlone.com/generator", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ServiceResultCommunityMemberships ListCommunityMemberships() {
            object[] results = this.Invoke("ListCommunityMemberships", new object[0]);
            return ((ServiceResultCommunityMemberships)(results[0]));
        }
        
        public System.IAsyncResult BeginListCommunityMemberships(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ListCommunityMemberships", new object[0], callback, asyncState);
        }
        
        public ServiceResultCommunityMemberships EndListCommunityMemberships(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ServiceResultCommunityMemberships)(results[0]));
        }
        
        public void ListCommunityMembershipsAsync() {
            this.ListCommunityMembershipsAsync(null);
        }
        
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
        
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
    }
}
