namespace TorroNia.SBR_TableRender {
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="SemansysTableRenderWebServiceSoap", Namespace="http://xbrlone.com/TableRender/")]
    public partial class SemansysTableRenderWebService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback TryRenderDocumentOperationCompleted;
        
        private System.Threading.SendOrPostCallback TryConsistentOperationCompleted;
        
        private System.Threading.SendOrPostCallback UniformTryConsistentOperationCompleted;
        
        private System.Threading.SendOrPostCallback TryConsistentCustomOperationCompleted;
        
        private System.Threading.SendOrPostCallback TrySemansysOperationCompleted;
        
        private System.Threading.SendOrPostCallback RenderAssertionsOperationCompleted;
        
        private System.Threading.SendOrPostCallback UniformRenderAssertionsOperationCompleted;
        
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

        private System.Threading.SendOrPostCallback IsUniformInstanceOperationCompleted;
        
        private System.Threading.SendOrPostCallback DoUniformInstanceDocumentOperationCompleted;
        
        public SemansysTableRenderWebService() {
            this.Url = (BelvaRix.ConfigMgr.SBRTesten ? "https://www.xbrlone.com/pre-webservices/" : "https://www.xbrlone.com/webservices2020/") + "TableRender.asmx";
        }
        
        public event TryRenderDocumentCompletedEventHandler TryRenderDocumentCompleted;
        
        public event TryConsistentCompletedEventHandler TryConsistentCompleted;
        
        public event UniformTryConsistentCompletedEventHandler UniformTryConsistentCompleted;
        
        public event TryConsistentCustomCompletedEventHandler TryConsistentCustomCompleted;
        
        public event TrySemansysCompletedEventHandler TrySemansysCompleted;
        
        public event RenderAssertionsCompletedEventHandler RenderAssertionsCompleted;
        
        public event UniformRenderAssertionsCompletedEventHandler UniformRenderAssertionsCompleted;
        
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

        public event IsUniformInstanceCompletedEventHandler IsUniformInstanceCompleted;
        
        public event DoUniformInstanceDocumentCompletedEventHandler DoUniformInstanceDocumentCompleted;
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://xbrlone.com/TableRender/TryRenderDocument", RequestNamespace="http://xbrlone.com/TableRender/", ResponseNamespace="http://xbrlone.com/TableRender/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ServiceResultRenderDocument TryRenderDocument([System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] XBRLDocumentContent, string Case, string Scaling, string Culture, string LabelRole, int SplitTableColumns, int MaxLongText, bool ReportInfoPages, bool ShowRestrictions, bool DPM, bool ExtraPDF, int FontSizePDF) {
            object[] results = this.Invoke("TryRenderDocument", new object[] {
                        XBRLDocumentContent,
                        Case,
                        Scaling,
                        Culture,
                        LabelRole,
                        SplitTableColumns,
                        MaxLongText,
                        ReportInfoPages,
                        ShowRestrictions,
                        DPM,
                        ExtraPDF,
                        FontSizePDF});
            return ((ServiceResultRenderDocument)(results[0]));
        }
        
        public System.IAsyncResult BeginTryRenderDocument(byte[] XBRLDocumentContent, string Case, string Scaling, string Culture, string LabelRole, int SplitTableColumns, int MaxLongText, bool ReportInfoPages, bool ShowRestrictions, bool DPM, bool ExtraPDF, int FontSizePDF, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("TryRenderDocument", new object[] {
                        XBRLDocumentContent,
                        Case,
                        Scaling,
                        Culture,
                        LabelRole,
                        SplitTableColumns,
                        MaxLongText,
                        ReportInfoPages,
                        ShowRestrictions,
                        DPM,
                        ExtraPDF,
                        FontSizePDF}, callback, asyncState);
        }
        
        public ServiceResultRenderDocument EndTryRenderDocument(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ServiceResultRenderDocument)(results[0]));
        }
        
        public void TryRenderDocumentAsync(byte[] XBRLDocumentContent, string Case, string Scaling, string Culture, string LabelRole, int SplitTableColumns, int MaxLongText, bool ReportInfoPages, bool ShowRestrictions, bool DPM, bool ExtraPDF, int FontSizePDF) {
            this.TryRenderDocumentAsync(XBRLDocumentContent, Case, Scaling, Culture, LabelRole, SplitTableColumns, MaxLongText, ReportInfoPages, ShowRestrictions, DPM, ExtraPDF, FontSizePDF, null);
        }
        
        public void TryRenderDocumentAsync(byte[] XBRLDocumentContent, string Case, string Scaling, string Culture, string LabelRole, int SplitTableColumns, int MaxLongText, bool ReportInfoPages, bool ShowRestrictions, bool DPM, bool ExtraPDF, int FontSizePDF, object userState) {
            if ((this.TryRenderDocumentOperationCompleted == null)) {
                this.TryRenderDocumentOperationCompleted = new System.Threading.SendOrPostCallback(this.OnTryRenderDocumentOperationCompleted);
            }
            this.InvokeAsync("TryRenderDocument", new object[] {
                        XBRLDocumentContent,
                        Case,
                        Scaling,
                        Culture,
                        LabelRole,
                        SplitTableColumns,
                        MaxLongText,
                        ReportInfoPages,
                        ShowRestrictions,
                        DPM,
                        ExtraPDF,
                        FontSizePDF}, this.TryRenderDocumentOperationCompleted, userState);
        }
        
        private void OnTryRenderDocumentOperationCompleted(object arg) {
            if ((this.TryRenderDocumentCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.TryRenderDocumentCompleted(this, new TryRenderDocumentCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://xbrlone.com/TableRender/TryConsistent", RequestNamespace="http://xbrlone.com/TableRender/", ResponseNamespace="http://xbrlone.com/TableRender/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ServiceResultRenderDocument TryConsistent([System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] XBRLDocumentContent, string Scaling, string Culture, string LabelRole, int SplitTableColumns, int MaxLongText, bool ReportInfoPages, bool ExtraPDF, int FontSizePDF, string CustomPDFLogo, string CompanyClientID, string CustomerID, string CustomField1, string CustomField2, string CustomField3) {
            object[] results = this.Invoke("TryConsistent", new object[] {
                        XBRLDocumentContent,
                        Scaling,
                        Culture,
                        LabelRole,
                        SplitTableColumns,
                        MaxLongText,
                        ReportInfoPages,
                        ExtraPDF,
                        FontSizePDF,
                        CustomPDFLogo,
                        CompanyClientID,
                        CustomerID,
                        CustomField1,
                        CustomField2,
                        CustomField3});
            return ((ServiceResultRenderDocument)(results[0]));
        }
        
        public System.IAsyncResult BeginTryConsistent(byte[] XBRLDocumentContent, string Scaling, string Culture, string LabelRole, int SplitTableColumns, int MaxLongText, bool ReportInfoPages, bool ExtraPDF, int FontSizePDF, string CustomPDFLogo, string CompanyClientID, string CustomerID, string CustomField1, string CustomField2, string CustomField3, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("TryConsistent", new object[] {
                        XBRLDocumentContent,
                        Scaling,
                        Culture,
                        LabelRole,
                        SplitTableColumns,
                        MaxLongText,
                        ReportInfoPages,
                        ExtraPDF,
                        FontSizePDF,
                        CustomPDFLogo,
                        CompanyClientID,
                        CustomerID,
                        CustomField1,
                        CustomField2,
                        CustomField3}, callback, asyncState);
        }
        
        public ServiceResultRenderDocument EndTryConsistent(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ServiceResultRenderDocument)(results[0]));
        }
        
        public void TryConsistentAsync(byte[] XBRLDocumentContent, string Scaling, string Culture, string LabelRole, int SplitTableColumns, int MaxLongText, bool ReportInfoPages, bool ExtraPDF, int FontSizePDF, string CustomPDFLogo, string CompanyClientID, string CustomerID, string CustomField1, string CustomField2, string CustomField3) {
            this.TryConsistentAsync(XBRLDocumentContent, Scaling, Culture, LabelRole, SplitTableColumns, MaxLongText, ReportInfoPages, ExtraPDF, FontSizePDF, CustomPDFLogo, CompanyClientID, CustomerID, CustomField1, CustomField2, CustomField3, null);
        }
        
        public void TryConsistentAsync(byte[] XBRLDocumentContent, string Scaling, string Culture, string LabelRole, int SplitTableColumns, int MaxLongText, bool ReportInfoPages, bool ExtraPDF, int FontSizePDF, string CustomPDFLogo, string CompanyClientID, string CustomerID, string CustomField1, string CustomField2, string CustomField3, object userState) {
            if ((this.TryConsistentOperationCompleted == null)) {
                this.TryConsistentOperationCompleted = new System.Threading.SendOrPostCallback(this.OnTryConsistentOperationCompleted);
            }
            this.InvokeAsync("TryConsistent", new object[] {
                        XBRLDocumentContent,
                        Scaling,
                        Culture,
                        LabelRole,
                        SplitTableColumns,
                        MaxLongText,
                        ReportInfoPages,
                        ExtraPDF,
                        FontSizePDF,
                        CustomPDFLogo,
                        CompanyClientID,
                        CustomerID,
                        CustomField1,
                        CustomField2,
                        CustomField3}, this.TryConsistentOperationCompleted, userState);
        }
        
        private void OnTryConsistentOperationCompleted(object arg) {
            if ((this.TryConsistentCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.TryConsistentCompleted(this, new TryConsistentCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://xbrlone.com/TableRender/UniformTryConsistent", RequestNamespace="http://xbrlone.com/TableRender/", ResponseNamespace="http://xbrlone.com/TableRender/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ServiceResultUniformRenderDocument UniformTryConsistent([System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] XBRLDocumentContent, string Scaling, string Culture, string LabelRole, int SplitTableColumns, int MaxLongText, bool ReportInfoPages, bool ExtraPDF, int FontSizePDF, string CustomPDFLogo, string CompanyClientID, string CustomerID, string CustomField1, string CustomField2, string CustomField3, UniformProcessArgs UniformProcessArgs) {
            object[] results = this.Invoke("UniformTryConsistent", new object[] {
                        XBRLDocumentContent,
                        Scaling,
                        Culture,
                        LabelRole,
                        SplitTableColumns,
                        MaxLongText,
                        ReportInfoPages,
                        ExtraPDF,
                        FontSizePDF,
                        CustomPDFLogo,
                        CompanyClientID,
                        CustomerID,
                        CustomField1,
                        CustomField2,
                        CustomField3,
                        UniformProcessArgs});
            return ((ServiceResultUniformRenderDocument)(results[0]));
        }
        
        public System.IAsyncResult BeginUniformTryConsistent(byte[] XBRLDocumentContent, string Scaling, string Culture, string LabelRole, int SplitTableColumns, int MaxLongText, bool ReportInfoPages, bool ExtraPDF, int FontSizePDF, string CustomPDFLogo, string CompanyClientID, string CustomerID, string CustomField1, string CustomField2, string CustomField3, UniformProcessArgs UniformProcessArgs, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("UniformTryConsistent", new object[] {
                        XBRLDocumentContent,
                        Scaling,
                        Culture,
                        LabelRole,
                        SplitTableColumns,
                        MaxLongText,
                        ReportInfoPages,
                        ExtraPDF,
                        FontSizePDF,
                        CustomPDFLogo,
                        CompanyClientID,
                        CustomerID,
                        CustomField1,
                        CustomField2,
                        CustomField3,
                        UniformProcessArgs}, callback, asyncState);
        }
        
        public ServiceResultUniformRenderDocument EndUniformTryConsistent(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ServiceResultUniformRenderDocument)(results[0]));
        }

        public void UniformTryConsistentAsync(byte[] XBRLDocumentContent, string Scaling, string Culture, string LabelRole, int SplitTableColumns, int MaxLongText, bool ReportInfoPages, bool ExtraPDF, int FontSizePDF, string CustomPDFLogo, string CompanyClientID, string CustomerID, string CustomField1, string CustomField2, string CustomField3, UniformProcessArgs UniformProcessArgs) {
            this.UniformTryConsistentAsync(XBRLDocumentContent, Scaling, Culture, LabelRole, SplitTableColumns, MaxLongText, ReportInfoPages, ExtraPDF, FontSizePDF, CustomPDFLogo, CompanyClientID, CustomerID, CustomField1, CustomField2, CustomField3, UniformProcessArgs, null);
        }
        
        public void UniformTryConsistentAsync(byte[] XBRLDocumentContent, string Scaling, string Culture, string LabelRole, int SplitTableColumns, int MaxLongText, bool ReportInfoPages, bool ExtraPDF, int FontSizePDF, string CustomPDFLogo, string CompanyClientID, string CustomerID, string CustomField1, string CustomField2, string CustomField3, UniformProcessArgs UniformProcessArgs, object userState) {
            if ((this.UniformTryConsistentOperationCompleted == null)) {
                this.UniformTryConsistentOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUniformTryConsistentOperationCompleted);
            }
            this.InvokeAsync("UniformTryConsistent", new object[] {
                        XBRLDocumentContent,
                        Scaling,
                        Culture,
                        LabelRole,
                        SplitTableColumns,
                        MaxLongText,
                        ReportInfoPages,
                        ExtraPDF,
                        FontSizePDF,
                        CustomPDFLogo,
                        CompanyClientID,
                        CustomerID,
                        CustomField1,
                        CustomField2,
                        CustomField3,
                        UniformProcessArgs}, this.UniformTryConsistentOperationCompleted, userState);
        }
        
        private void OnUniformTryConsistentOperationCompleted(object arg) {
            if ((this.UniformTryConsistentCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UniformTryConsistentCompleted(this, new UniformTryConsistentCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://xbrlone.com/TableRender/TryConsistentCustom", RequestNamespace="http://xbrlone.com/TableRender/", ResponseNamespace="http://xbrlone.com/TableRender/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ServiceResultRenderDocument TryConsistentCustom([System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] XBRLDocumentContent, [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] ConfigurationFile, string Scaling, string Culture, string LabelRole, int SplitTableColumns, int MaxLongText, bool ReportInfoPages, bool ExtraPDF, int FontSizePDF, string CustomPDFLogo, string CompanyClientID, string CustomerID, string CustomField1, string CustomField2, string CustomField3) {
            object[] results = this.Invoke("TryConsistentCustom", new object[] {
                        XBRLDocumentContent,
                        ConfigurationFile,
                        Scaling,
                        Culture,
                        LabelRole,
                        SplitTableColumns,
                        MaxLongText,
                        ReportInfoPages,
                        ExtraPDF,
                        FontSizePDF,
                        CustomPDFLogo,
                        CompanyClientID,
                        CustomerID,
                        CustomField1,
                        CustomField2,
                        CustomField3});
            return ((ServiceResultRenderDocument)(results[0]));
        }
        
        public System.IAsyncResult BeginTryConsistentCustom(byte[] XBRLDocumentContent, byte[] ConfigurationFile, string Scaling, string Culture, string LabelRole, int SplitTableColumns, int MaxLongText, bool ReportInfoPages, bool ExtraPDF, int FontSizePDF, string CustomPDFLogo, string CompanyClientID, string CustomerID, string CustomField1, string CustomField2, string CustomField3, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("TryConsistentCustom", new object[] {
                        XBRLDocumentContent,
                        ConfigurationFile,
                        Scaling,
                        Culture,
                        LabelRole,
                        SplitTableColumns,
                        MaxLongText,
                        ReportInfoPages,
                        ExtraPDF,
                        FontSizePDF,
                        CustomPDFLogo,
                        CompanyClientID,
                        CustomerID,
                        CustomField1,
                        CustomField2,
                        CustomField3}, callback, asyncState);
        }
        
        public ServiceResultRenderDocument EndTryConsistentCustom(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ServiceResultRenderDocument)(results[0]));
        }
        
        public void TryConsistentCustomAsync(byte[] XBRLDocumentContent, byte[] ConfigurationFile, string Scaling, string Culture, string LabelRole, int SplitTableColumns, int MaxLongText, bool ReportInfoPages, bool ExtraPDF, int FontSizePDF, string CustomPDFLogo, string CompanyClientID, string CustomerID, string CustomField1, string CustomField2, string CustomField3) {
            this.TryConsistentCustomAsync(XBRLDocumentContent, ConfigurationFile, Scaling, Culture, LabelRole, SplitTableColumns, MaxLongText, ReportInfoPages, ExtraPDF, FontSizePDF, CustomPDFLogo, CompanyClientID, CustomerID, CustomField1, CustomField2, CustomField3, null);
        }
        
        public void TryConsistentCustomAsync(byte[] XBRLDocumentContent, byte[] ConfigurationFile, string Scaling, string Culture, string LabelRole, int SplitTableColumns, int MaxLongText, bool ReportInfoPages, bool ExtraPDF, int FontSizePDF, string CustomPDFLogo, string CompanyClientID, string CustomerID, string CustomField1, string CustomField2, string CustomField3, object userState) {
            if ((this.TryConsistentCustomOperationCompleted == null)) {
                this.TryConsistentCustomOperationCompleted = new System.Threading.SendOrPostCallback(this.OnTryConsistentCustomOperationCompleted);
            }
            this.InvokeAsync("TryConsistentCustom", new object[] {
                        XBRLDocumentContent,
                        ConfigurationFile,
                        Scaling,
                        Culture,
                        LabelRole,
                        SplitTableColumns,
                        MaxLongText,
                        ReportInfoPages,
                        ExtraPDF,
                        FontSizePDF,
                        CustomPDFLogo,
                        CompanyClientID,
                        CustomerID,
                        CustomField1,
                        CustomField2,
                        CustomField3}, this.TryConsistentCustomOperationCompleted, userState);
        }
        
        private void OnTryConsistentCustomOperationCompleted(object arg) {
            if ((this.TryConsistentCustomCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.TryConsistentCustomCompleted(this, new TryConsistentCustomCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://xbrlone.com/TableRender/TrySemansys", RequestNamespace="http://xbrlone.com/TableRender/", ResponseNamespace="http://xbrlone.com/TableRender/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ServiceResultRenderDocument TrySemansys([System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] XBRLDocumentContent, string Scaling, string Culture, string LabelRole, int SplitTableColumns, int MaxLongText, bool ReportInfoPages, bool ShowRestrictions, bool ShowTableLabel, bool DPM, bool ExtraPDF, int FontSizePDF, string CustomPDFLogo, string CompanyClientID, string CustomerID, string CustomField1, string CustomField2, string CustomField3) {
            object[] results = this.Invoke("TrySemansys", new object[] {
                        XBRLDocumentContent,
                        Scaling,
                        Culture,
                        LabelRole,
                        SplitTableColumns,
                        MaxLongText,
                        ReportInfoPages,
                        ShowRestrictions,
                        ShowTableLabel,
                        DPM,
                        ExtraPDF,
                        FontSizePDF,
                        CustomPDFLogo,
                        CompanyClientID,
                        CustomerID,
                        CustomField1,
                        CustomField2,
                        CustomField3});
            return ((ServiceResultRenderDocument)(results[0]));
        }
        
        public System.IAsyncResult BeginTrySemansys(byte[] XBRLDocumentContent, string Scaling, string Culture, string LabelRole, int SplitTableColumns, int MaxLongText, bool ReportInfoPages, bool ShowRestrictions, bool ShowTableLabel, bool DPM, bool ExtraPDF, int FontSizePDF, string CustomPDFLogo, string CompanyClientID, string CustomerID, string CustomField1, string CustomField2, string CustomField3, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("TrySemansys", new object[] {
                        XBRLDocumentContent,
                        Scaling,
                        Culture,
                        LabelRole,
                        SplitTableColumns,
                        MaxLongText,
                        ReportInfoPages,
                        ShowRestrictions,
                        ShowTableLabel,
                        DPM,
                        ExtraPDF,
                        FontSizePDF,
                        CustomPDFLogo,
                        CompanyClientID,
                        CustomerID,
                        CustomField1,
                        CustomField2,
                        CustomField3}, callback, asyncState);
        }
        
        public ServiceResultRenderDocument EndTrySemansys(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ServiceResultRenderDocument)(results[0]));
        }
        
        public void TrySemansysAsync(byte[] XBRLDocumentContent, string Scaling, string Culture, string LabelRole, int SplitTableColumns, int MaxLongText, bool ReportInfoPages, bool ShowRestrictions, bool ShowTableLabel, bool DPM, bool ExtraPDF, int FontSizePDF, string CustomPDFLogo, string CompanyClientID, string CustomerID, string CustomField1, string CustomField2, string CustomField3) {
            this.TrySemansysAsync(XBRLDocumentContent, Scaling, Culture, LabelRole, SplitTableColumns, MaxLongText, ReportInfoPages, ShowRestrictions, ShowTableLabel, DPM, ExtraPDF, FontSizePDF, CustomPDFLogo, CompanyClientID, CustomerID, CustomField1, CustomField2, CustomField3, null);
        }
        
        public void TrySemansysAsync(byte[] XBRLDocumentContent, string Scaling, string Culture, string LabelRole, int SplitTableColumns, int MaxLongText, bool ReportInfoPages, bool ShowRestrictions, bool ShowTableLabel, bool DPM, bool ExtraPDF, int FontSizePDF, string CustomPDFLogo, string CompanyClientID, string CustomerID, string CustomField1, string CustomField2, string CustomField3, object userState) {
            if ((this.TrySemansysOperationCompleted == null)) {
                this.TrySemansysOperationCompleted = new System.Threading.SendOrPostCallback(this.OnTrySemansysOperationCompleted);
            }
            this.InvokeAsync("TrySemansys", new object[] {
                        XBRLDocumentContent,
                        Scaling,
                        Culture,
                        LabelRole,
                        SplitTableColumns,
                        MaxLongText,
                        ReportInfoPages,
                        ShowRestrictions,
                        ShowTableLabel,
                        DPM,
                        ExtraPDF,
                        FontSizePDF,
                        CustomPDFLogo,
                        CompanyClientID,
                        CustomerID,
                        CustomField1,
                        CustomField2,
                        CustomField3}, this.TrySemansysOperationCompleted, userState);
        }
        
        private void OnTrySemansysOperationCompleted(object arg) {
            if ((this.TrySemansysCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.TrySemansysCompleted(this, new TrySemansysCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://xbrlone.com/TableRender/RenderAssertions", RequestNamespace="http://xbrlone.com/TableRender/", ResponseNamespace="http://xbrlone.com/TableRender/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ServiceResultRenderDocument RenderAssertions([System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] XBRLDocumentContent, string Scaling, string Culture, string LabelRole, int SplitTableColumns, int MaxLongText, bool ReportInfoPages, bool ExtraPDF, int FontSizePDF, string CustomPDFLogo, string CompanyClientID, string CustomerID, string CustomField1, string CustomField2, string CustomField3, [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] AssertionsLablesContent) {
            object[] results = this.Invoke("RenderAssertions", new object[] {
                        XBRLDocumentContent,
                        Scaling,
                        Culture,
                        LabelRole,
                        SplitTableColumns,
                        MaxLongText,
                        ReportInfoPages,
                        ExtraPDF,
                        FontSizePDF,
                        CustomPDFLogo,
                        CompanyClientID,
                        CustomerID,
                        CustomField1,
                        CustomField2,
                        CustomField3,
                        AssertionsLablesContent});
            return ((ServiceResultRenderDocument)(results[0]));
        }
        
        public System.IAsyncResult BeginRenderAssertions(byte[] XBRLDocumentContent, string Scaling, string Culture, string LabelRole, int SplitTableColumns, int MaxLongText, bool ReportInfoPages, bool ExtraPDF, int FontSizePDF, string CustomPDFLogo, string CompanyClientID, string CustomerID, string CustomField1, string CustomField2, string CustomField3, byte[] AssertionsLablesContent, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("RenderAssertions", new object[] {
                        XBRLDocumentContent,
                        Scaling,
                        Culture,
                        LabelRole,
                        SplitTableColumns,
                        MaxLongText,
                        ReportInfoPages,
                        ExtraPDF,
                        FontSizePDF,
                        CustomPDFLogo,
                        CompanyClientID,
                        CustomerID,
                        CustomField1,
                        CustomField2,
                        CustomField3,
                        AssertionsLablesContent}, callback, asyncState);
        }
        
        public ServiceResultRenderDocument EndRenderAssertions(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ServiceResultRenderDocument)(results[0]));
        }
        
        public void RenderAssertionsAsync(byte[] XBRLDocumentContent, string Scaling, string Culture, string LabelRole, int SplitTableColumns, int MaxLongText, bool ReportInfoPages, bool ExtraPDF, int FontSizePDF, string CustomPDFLogo, string CompanyClientID, string CustomerID, string CustomField1, string CustomField2, string CustomField3, byte[] AssertionsLablesContent) {
            this.RenderAssertionsAsync(XBRLDocumentContent, Scaling, Culture, LabelRole, SplitTableColumns, MaxLongText, ReportInfoPages, ExtraPDF, FontSizePDF, CustomPDFLogo, CompanyClientID, CustomerID, CustomField1, CustomField2, CustomField3, AssertionsLablesContent, null);
        }
        
        public void RenderAssertionsAsync(byte[] XBRLDocumentContent, string Scaling, string Culture, string LabelRole, int SplitTableColumns, int MaxLongText, bool ReportInfoPages, bool ExtraPDF, int FontSizePDF, string CustomPDFLogo, string CompanyClientID, string CustomerID, string CustomField1, string CustomField2, string CustomField3, byte[] AssertionsLablesContent, object userState) {
            if ((this.RenderAssertionsOperationCompleted == null)) {
                this.RenderAssertionsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRenderAssertionsOperationCompleted);
            }
            this.InvokeAsync("RenderAssertions", new object[] {
                        XBRLDocumentContent,
                        Scaling,
                        Culture,
                        LabelRole,
                        SplitTableColumns,
                        MaxLongText,
                        ReportInfoPages,
                        ExtraPDF,
                        FontSizePDF,
                        CustomPDFLogo,
                        CompanyClientID,
                        CustomerID,
                        CustomField1,
                        CustomField2,
                        CustomField3,
                        AssertionsLablesContent}, this.RenderAssertionsOperationCompleted, userState);
        }
        
        private void OnRenderAssertionsOperationCompleted(object arg) {
            if ((this.RenderAssertionsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RenderAssertionsCompleted(this, new RenderAssertionsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://xbrlone.com/TableRender/UniformRenderAssertions", RequestNamespace="http://xbrlone.com/TableRender/", ResponseNamespace="http://xbrlone.com/TableRender/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ServiceResultUniformRenderDocument UniformRenderAssertions([System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] XBRLDocumentContent, string Scaling, string Culture, string LabelRole, int SplitTableColumns, int MaxLongText, bool ReportInfoPages, bool ExtraPDF, int FontSizePDF, string CustomPDFLogo, string CompanyClientID, string CustomerID, string CustomField1, string CustomField2, string CustomField3, [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] AssertionsLablesContent, UniformProcessArgs UniformProcessArgs) {
            object[] results = this.Invoke("UniformRenderAssertions", new object[] {
                        XBRLDocumentContent,
                        Scaling,
                        Culture,
                        LabelRole,
                        SplitTableColumns,
                        MaxLongText,
                        ReportInfoPages,
                        ExtraPDF,
                        FontSizePDF,
                        CustomPDFLogo,
                        CompanyClientID,
                        CustomerID,
                        CustomField1,
                        CustomField2,
                        CustomField3,
                        AssertionsLablesContent,
                        UniformProcessArgs});
            return ((ServiceResultUniformRenderDocument)(results[0]));
        }
        
        public System.IAsyncResult BeginUniformRenderAssertions(byte[] XBRLDocumentContent, string Scaling, string Culture, string LabelRole, int SplitTableColumns, int MaxLongText, bool ReportInfoPages, bool ExtraPDF, int FontSizePDF, string CustomPDFLogo, string CompanyClientID, string CustomerID, string CustomField1, string CustomField2, string CustomField3, byte[] AssertionsLablesContent, UniformProcessArgs UniformProcessArgs, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("UniformRenderAssertions", new object[] {
                        XBRLDocumentContent,
                        Scaling,
                        Culture,
                        LabelRole,
                        SplitTableColumns,
                        MaxLongText,
                        ReportInfoPages,
                        ExtraPDF,
                        FontSizePDF,
                        CustomPDFLogo,
                        CompanyClientID,
                        CustomerID,
                        CustomField1,
                        CustomField2,
                        CustomField3,
                        AssertionsLablesContent,
                        UniformProcessArgs}, callback, asyncState);
        }
        
        public ServiceResultUniformRenderDocument EndUniformRenderAssertions(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ServiceResultUniformRenderDocument)(results[0]));
        }
        
        public void UniformRenderAssertionsAsync(byte[] XBRLDocumentContent, string Scaling, string Culture, string LabelRole, int SplitTableColumns, int MaxLongText, bool ReportInfoPages, bool ExtraPDF, int FontSizePDF, string CustomPDFLogo, string CompanyClientID, string CustomerID, string CustomField1, string CustomField2, string CustomField3, byte[] AssertionsLablesContent, UniformProcessArgs UniformProcessArgs) {
            this.UniformRenderAssertionsAsync(XBRLDocumentContent, Scaling, Culture, LabelRole, SplitTableColumns, MaxLongText, ReportInfoPages, ExtraPDF, FontSizePDF, CustomPDFLogo, CompanyClientID, CustomerID, CustomField1, CustomField2, CustomField3, AssertionsLablesContent, UniformProcessArgs, null);
        }
        
        public void UniformRenderAssertionsAsync(byte[] XBRLDocumentContent, string Scaling, string Culture, string LabelRole, int SplitTableColumns, int MaxLongText, bool ReportInfoPages, bool ExtraPDF, int FontSizePDF, string CustomPDFLogo, string CompanyClientID, string CustomerID, string CustomField1, string CustomField2, string CustomField3, byte[] AssertionsLablesContent, UniformProcessArgs UniformProcessArgs, object userState) {
            if ((this.UniformRenderAssertionsOperationCompleted == null)) {
                this.UniformRenderAssertionsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUniformRenderAssertionsOperationCompleted);
            }
            this.InvokeAsync("UniformRenderAssertions", new object[] {
                        XBRLDocumentContent,
                        Scaling,
                        Culture,
                        LabelRole,
                        SplitTableColumns,
                        MaxLongText,
                        ReportInfoPages,
                        ExtraPDF,
                        FontSizePDF,
                        CustomPDFLogo,
                        CompanyClientID,
                        CustomerID,
                        CustomField1,
                        CustomField2,
                        CustomField3,
                        AssertionsLablesContent,
                        UniformProcessArgs}, this.UniformRenderAssertionsOperationCompleted, userState);
        }
        
        private void OnUniformRenderAssertionsOperationCompleted(object arg) {
            if ((this.UniformRenderAssertionsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UniformRenderAssertionsCompleted(this, new UniformRenderAssertionsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://xbrlone.com/TableRender/LogIn", RequestNamespace="http://xbrlone.com/TableRender/", ResponseNamespace="http://xbrlone.com/TableRender/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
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
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://xbrlone.com/TableRender/LogOut", RequestNamespace="http://xbrlone.com/TableRender/", ResponseNamespace="http://xbrlone.com/TableRender/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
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
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://xbrlone.com/TableRender/UploadFileShared", RequestNamespace="http://xbrlone.com/TableRender/", ResponseNamespace="http://xbrlone.com/TableRender/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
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
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://xbrlone.com/TableRender/UploadFileTargetUser", RequestNamespace="http://xbrlone.com/TableRender/", ResponseNamespace="http://xbrlone.com/TableRender/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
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
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://xbrlone.com/TableRender/ListFileShared", RequestNamespace="http://xbrlone.com/TableRender/", ResponseNamespace="http://xbrlone.com/TableRender/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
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
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://xbrlone.com/TableRender/DownloadFile", RequestNamespace="http://xbrlone.com/TableRender/", ResponseNamespace="http://xbrlone.com/TableRender/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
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
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://xbrlone.com/TableRender/DeleteFile", RequestNamespace="http://xbrlone.com/TableRender/", ResponseNamespace="http://xbrlone.com/TableRender/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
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
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://xbrlone.com/TableRender/DeleteFileShared", RequestNamespace="http://xbrlone.com/TableRender/", ResponseNamespace="http://xbrlone.com/TableRender/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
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
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://xbrlone.com/TableRender/DownloadFileShared", RequestNamespace="http://xbrlone.com/TableRender/", ResponseNamespace="http://xbrlone.com/TableRender/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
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
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://xbrlone.com/TableRender/ApplySetting", RequestNamespace="http://xbrlone.com/TableRender/", ResponseNamespace="http://xbrlone.com/TableRender/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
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
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://xbrlone.com/TableRender/GetSetting", RequestNamespace="http://xbrlone.com/TableRender/", ResponseNamespace="http://xbrlone.com/TableRender/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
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
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://xbrlone.com/TableRender/ListCommunityMemberships", RequestNamespace="http://xbrlone.com/TableRender/", ResponseNamespace="http://xbrlone.com/TableRender/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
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

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://xbrlone.com/TableRender/IsUniformInstance", RequestNamespace="http://xbrlone.com/TableRender/", ResponseNamespace="http://xbrlone.com/TableRender/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public IsUniformInstanceServiceResult IsUniformInstance([System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] XbrlInstanceDocument, bool IncludeXmlLog, bool IncludeHtmlReport, bool IncludePdfReport, string CompanyClientId, string CompanyCustomerId, string CustomField1, string CustomField2, string CustomField3) {
            object[] results = this.Invoke("IsUniformInstance", new object[] {
                        XbrlInstanceDocument,
                        IncludeXmlLog,
                        IncludeHtmlReport,
                        IncludePdfReport,
                        CompanyClientId,
                        CompanyCustomerId,
                        CustomField1,
                        CustomField2,
                        CustomField3});
            return ((IsUniformInstanceServiceResult)(results[0]));
        }
        
        public System.IAsyncResult BeginIsUniformInstance(byte[] XbrlInstanceDocument, bool IncludeXmlLog, bool IncludeHtmlReport, bool IncludePdfReport, string CompanyClientId, string CompanyCustomerId, string CustomField1, string CustomField2, string CustomField3, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("IsUniformInstance", new object[] {
                        XbrlInstanceDocument,
                        IncludeXmlLog,
                        IncludeHtmlReport,
                        IncludePdfReport,
                        CompanyClientId,
                        CompanyCustomerId,
                        CustomField1,
                        CustomField2,
                        CustomField3}, callback, asyncState);
        }
        
        public IsUniformInstanceServiceResult EndIsUniformInstance(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((IsUniformInstanceServiceResult)(results[0]));
        }
        
        public void IsUniformInstanceAsync(byte[] XbrlInstanceDocument, bool IncludeXmlLog, bool IncludeHtmlReport, bool IncludePdfReport, string CompanyClientId, string CompanyCustomerId, string CustomField1, string CustomField2, string CustomField3) {
            this.IsUniformInstanceAsync(XbrlInstanceDocument, IncludeXmlLog, IncludeHtmlReport, IncludePdfReport, CompanyClientId, CompanyCustomerId, CustomField1, CustomField2, CustomField3, null);
        }
        
        public void IsUniformInstanceAsync(byte[] XbrlInstanceDocument, bool IncludeXmlLog, bool IncludeHtmlReport, bool IncludePdfReport, string CompanyClientId, string CompanyCustomerId, string CustomField1, string CustomField2, string CustomField3, object userState) {
            if ((this.IsUniformInstanceOperationCompleted == null)) {
                this.IsUniformInstanceOperationCompleted = new System.Threading.SendOrPostCallback(this.OnIsUniformInstanceOperationCompleted);
            }
            this.InvokeAsync("IsUniformInstance", new object[] {
                        XbrlInstanceDocument,
                        IncludeXmlLog,
                        IncludeHtmlReport,
                        IncludePdfReport,
                        CompanyClientId,
                        CompanyCustomerId,
                        CustomField1,
                        CustomField2,
                        CustomField3}, this.IsUniformInstanceOperationCompleted, userState);
        }
        
        private void OnIsUniformInstanceOperationCompleted(object arg) {
            if ((this.IsUniformInstanceCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.IsUniformInstanceCompleted(this, new IsUniformInstanceCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://xbrlone.com/TableRender/DoUniformInstanceDocument", RequestNamespace="http://xbrlone.com/TableRender/", ResponseNamespace="http://xbrlone.com/TableRender/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public DoUniformInstanceServiceResult DoUniformInstanceDocument([System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] xbrlInstanceDocument, UniformArgs uniformArgs, string lang, bool includeXmlLog, bool includeHtmlReport, bool includePdfReport, string companyClientId, string companyCustomerId, string customField1, string customField2, string customField3) {
            object[] results = this.Invoke("DoUniformInstanceDocument", new object[] {
                        xbrlInstanceDocument,
                        uniformArgs,
                        lang,
                        includeXmlLog,
                        includeHtmlReport,
                        includePdfReport,
                        companyClientId,
                        companyCustomerId,
                        customField1,
                        customField2,
                        customField3});
            return ((DoUniformInstanceServiceResult)(results[0]));
        }
        
        public System.IAsyncResult BeginDoUniformInstanceDocument(byte[] xbrlInstanceDocument, UniformArgs uniformArgs, string lang, bool includeXmlLog, bool includeHtmlReport, bool includePdfReport, string companyClientId, string companyCustomerId, string customField1, string customField2, string customField3, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("DoUniformInstanceDocument", new object[] {
                        xbrlInstanceDocument,
                        uniformArgs,
                        lang,
                        includeXmlLog,
                        includeHtmlReport,
                        includePdfReport,
                        companyClientId,
                        companyCustomerId,
                        customField1,
                        customField2,
                        customField3}, callback, asyncState);
        }
        
        public DoUniformInstanceServiceResult EndDoUniformInstanceDocument(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((DoUniformInstanceServiceResult)(results[0]));
        }
        
        public void DoUniformInstanceDocumentAsync(byte[] xbrlInstanceDocument, UniformArgs uniformArgs, string lang, bool includeXmlLog, bool includeHtmlReport, bool includePdfReport, string companyClientId, string companyCustomerId, string customField1, string customField2, string customField3) {
            this.DoUniformInstanceDocumentAsync(xbrlInstanceDocument, uniformArgs, lang, includeXmlLog, includeHtmlReport, includePdfReport, companyClientId, companyCustomerId, customField1, customField2, customField3, null);
        }
        
        public void DoUniformInstanceDocumentAsync(byte[] xbrlInstanceDocument, UniformArgs uniformArgs, string lang, bool includeXmlLog, bool includeHtmlReport, bool includePdfReport, string companyClientId, string companyCustomerId, string customField1, string customField2, string customField3, object userState) {
            if ((this.DoUniformInstanceDocumentOperationCompleted == null)) {
                this.DoUniformInstanceDocumentOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDoUniformInstanceDocumentOperationCompleted);
            }
            this.InvokeAsync("DoUniformInstanceDocument", new object[] {
                        xbrlInstanceDocument,
                        uniformArgs,
                        lang,
                        includeXmlLog,
                        includeHtmlReport,
                        includePdfReport,
                        companyClientId,
                        companyCustomerId,
                        customField1,
                        customField2,
                        customField3}, this.DoUniformInstanceDocumentOperationCompleted, userState);
        }
        
        private void OnDoUniformInstanceDocumentOperationCompleted(object arg) {
            if ((this.DoUniformInstanceDocumentCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DoUniformInstanceDocumentCompleted(this, new DoUniformInstanceDocumentCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
    }
}
