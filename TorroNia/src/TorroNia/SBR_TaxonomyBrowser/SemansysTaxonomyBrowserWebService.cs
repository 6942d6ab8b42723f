namespace TorroNia.SBR_TaxonomyBrowser {
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="SemansysTaxonomyBrowserWebServiceSoap", Namespace="http://xbrlone.com/taxonomybrowser")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(XmlSchemaObject))]
    public partial class SemansysTaxonomyBrowserWebService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback LoadTaxonomyOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetActiveDTSOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetBaseSetsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetLangsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetRoleTypesURIOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetArcRoleTypesURIOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetConceptsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetUnboundConceptsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetConceptLabelOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetRootConceptsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetDescendantConceptsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetStructureRootsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetStructureDescendantsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetHypercubeItemsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetDimensionItemsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetHypercubesOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetDirectPrimaryItemsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetRootPrimaryItemsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetDescendantDomainMembersOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetPrimaryItemHypercubesOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetHyperCubeDimensionsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetDimensionDomainMembersOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetDefaultDomainsOperationCompleted;
        
        private System.Threading.SendOrPostCallback IsDomainMemberDirectPrimaryItemOperationCompleted;

        private System.Threading.SendOrPostCallback GetValidDimensionalMembersOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetDTSOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetDTSBasicOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetComplexTypeDefOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetConceptReferencesOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetConceptReferenceOperationCompleted;
        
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
        
        public SemansysTaxonomyBrowserWebService() {
			this.Url = (BelvaRix.ConfigMgr.SBRTesten ? "https://www.xbrlone.com/pre-webservices/" : "https://www.xbrlone.com/webservices2020/") + "TaxonomyBrowser.asmx";
        }
        
        public event LoadTaxonomyCompletedEventHandler LoadTaxonomyCompleted;
        
        public event SetActiveDTSCompletedEventHandler SetActiveDTSCompleted;
        
        public event GetBaseSetsCompletedEventHandler GetBaseSetsCompleted;
        
        public event GetLangsCompletedEventHandler GetLangsCompleted;
        
        public event GetRoleTypesURICompletedEventHandler GetRoleTypesURICompleted;
        
        public event GetArcRoleTypesURICompletedEventHandler GetArcRoleTypesURICompleted;
        
        public event GetConceptsCompletedEventHandler GetConceptsCompleted;
        
        public event GetUnboundConceptsCompletedEventHandler GetUnboundConceptsCompleted;
        
        public event GetConceptLabelCompletedEventHandler GetConceptLabelCompleted;
        
        public event GetRootConceptsCompletedEventHandler GetRootConceptsCompleted;
        
        public event GetDescendantConceptsCompletedEventHandler GetDescendantConceptsCompleted;
        
        public event GetStructureRootsCompletedEventHandler GetStructureRootsCompleted;
        
        public event GetStructureDescendantsCompletedEventHandler GetStructureDescendantsCompleted;
        
        public event GetHypercubeItemsCompletedEventHandler GetHypercubeItemsCompleted;
        
        public event GetDimensionItemsCompletedEventHandler GetDimensionItemsCompleted;
        
        public event GetHypercubesCompletedEventHandler GetHypercubesCompleted;
        
        public event GetDirectPrimaryItemsCompletedEventHandler GetDirectPrimaryItemsCompleted;
        
        public event GetRootPrimaryItemsCompletedEventHandler GetRootPrimaryItemsCompleted;
        
        public event GetDescendantDomainMembersCompletedEventHandler GetDescendantDomainMembersCompleted;
        
        public event GetPrimaryItemHypercubesCompletedEventHandler GetPrimaryItemHypercubesCompleted;
        
        public event GetHyperCubeDimensionsCompletedEventHandler GetHyperCubeDimensionsCompleted;
        
        public event GetDimensionDomainMembersCompletedEventHandler GetDimensionDomainMembersCompleted;
        
        public event GetDefaultDomainsCompletedEventHandler GetDefaultDomainsCompleted;
        
        public event IsDomainMemberDirectPrimaryItemCompletedEventHandler IsDomainMemberDirectPrimaryItemCompleted;
        
        public event GetValidDimensionalMembersCompletedEventHandler GetValidDimensionalMembersCompleted;
        
        public event GetDTSCompletedEventHandler GetDTSCompleted;
        
        public event GetDTSBasicCompletedEventHandler GetDTSBasicCompleted;
        
        public event GetComplexTypeDefCompletedEventHandler GetComplexTypeDefCompleted;
        
        public event GetConceptReferencesCompletedEventHandler GetConceptReferencesCompleted;
        
        public event GetConceptReferenceCompletedEventHandler GetConceptReferenceCompleted;
        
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
                
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://xbrlone.com/taxonomybrowser/LoadTaxonomy", RequestNamespace="http://xbrlone.com/taxonomybrowser", ResponseNamespace="http://xbrlone.com/taxonomybrowser", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ServiceResultCondition LoadTaxonomy(string TaxonomyUrl) {
            object[] results = this.Invoke("LoadTaxonomy", new object[] {
                        TaxonomyUrl});
            return ((ServiceResultCondition)(results[0]));
        }
        
        public System.IAsyncResult BeginLoadTaxonomy(string TaxonomyUrl, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("LoadTaxonomy", new object[] {
                        TaxonomyUrl}, callback, asyncState);
        }
        
        public ServiceResultCondition EndLoadTaxonomy(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ServiceResultCondition)(results[0]));
        }
        
        public void LoadTaxonomyAsync(string TaxonomyUrl) {
            this.LoadTaxonomyAsync(TaxonomyUrl, null);
        }
        
        public void LoadTaxonomyAsync(string TaxonomyUrl, object userState) {
            if ((this.LoadTaxonomyOperationCompleted == null)) {
                this.LoadTaxonomyOperationCompleted = new System.Threading.SendOrPostCallback(this.OnLoadTaxonomyOperationCompleted);
            }
            this.InvokeAsync("LoadTaxonomy", new object[] {
                        TaxonomyUrl}, this.LoadTaxonomyOperationCompleted, userState);
        }
        
        private void OnLoadTaxonomyOperationCompleted(object arg) {
            if ((this.LoadTaxonomyCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.LoadTaxonomyCompleted(this, new LoadTaxonomyCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://xbrlone.com/taxonomybrowser/SetActiveDTS", RequestNamespace="http://xbrlone.com/taxonomybrowser", ResponseNamespace="http://xbrlone.com/taxonomybrowser", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ServiceResult SetActiveDTS(string TaxonomyUrl) {
            object[] results = this.Invoke("SetActiveDTS", new object[] {
                        TaxonomyUrl});
            return ((ServiceResult)(results[0]));
        }
        
        public System.IAsyncResult BeginSetActiveDTS(string TaxonomyUrl, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SetActiveDTS", new object[] {
                        TaxonomyUrl}, callback, asyncState);
        }
        
        public ServiceResult EndSetActiveDTS(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ServiceResult)(results[0]));
        }
        
        public void SetActiveDTSAsync(string TaxonomyUrl) {
            this.SetActiveDTSAsync(TaxonomyUrl, null);
        }
        
        public void SetActiveDTSAsync(string TaxonomyUrl, object userState) {
            if ((this.SetActiveDTSOperationCompleted == null)) {
                this.SetActiveDTSOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetActiveDTSOperationCompleted);
            }
            this.InvokeAsync("SetActiveDTS", new object[] {
                        TaxonomyUrl}, this.SetActiveDTSOperationCompleted, userState);
        }
        
        private void OnSetActiveDTSOperationCompleted(object arg) {
            if ((this.SetActiveDTSCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SetActiveDTSCompleted(this, new SetActiveDTSCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://xbrlone.com/taxonomybrowser/GetBaseSets", RequestNamespace="http://xbrlone.com/taxonomybrowser", ResponseNamespace="http://xbrlone.com/taxonomybrowser", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ServiceResultBaseSets GetBaseSets(v4XLink_ArcType arcType, string roleType, string arcroleType) {
            object[] results = this.Invoke("GetBaseSets", new object[] {
                        arcType,
                        roleType,
                        arcroleType});
            return ((ServiceResultBaseSets)(results[0]));
        }
        
        public System.IAsyncResult BeginGetBaseSets(v4XLink_ArcType arcType, string roleType, string arcroleType, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetBaseSets", new object[] {
                        arcType,
                        roleType,
                        arcroleType}, callback, asyncState);
        }
        
        public ServiceResultBaseSets EndGetBaseSets(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ServiceResultBaseSets)(results[0]));
        }
        
        public void GetBaseSetsAsync(v4XLink_ArcType arcType, string roleType, string arcroleType) {
            this.GetBaseSetsAsync(arcType, roleType, arcroleType, null);
        }
        
        public void GetBaseSetsAsync(v4XLink_ArcType arcType, string roleType, string arcroleType, object userState) {
            if ((this.GetBaseSetsOperationCompleted == null)) {
                this.GetBaseSetsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetBaseSetsOperationCompleted);
            }
            this.InvokeAsync("GetBaseSets", new object[] {
                        arcType,
                        roleType,
                        arcroleType}, this.GetBaseSetsOperationCompleted, userState);
        }
        
        private void OnGetBaseSetsOperationCompleted(object arg) {
            if ((this.GetBaseSetsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetBaseSetsCompleted(this, new GetBaseSetsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://xbrlone.com/taxonomybrowser/GetLangs", RequestNamespace="http://xbrlone.com/taxonomybrowser", ResponseNamespace="http://xbrlone.com/taxonomybrowser", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ServiceResultLangs GetLangs() {
            object[] results = this.Invoke("GetLangs", new object[0]);
            return ((ServiceResultLangs)(results[0]));
        }
        
        public System.IAsyncResult BeginGetLangs(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetLangs", new object[0], callback, asyncState);
        }
        
        public ServiceResultLangs EndGetLangs(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ServiceResultLangs)(results[0]));
        }
        
        public void GetLangsAsync() {
            this.GetLangsAsync(null);
        }
        
        public void GetLangsAsync(object userState) {
            if ((this.GetLangsOperationCompleted == null)) {
                this.GetLangsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetLangsOperationCompleted);
            }
            this.InvokeAsync("GetLangs", new object[0], this.GetLangsOperationCompleted, userState);
        }
        
        private void OnGetLangsOperationCompleted(object arg) {
            if ((this.GetLangsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetLangsCompleted(this, new GetLangsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://xbrlone.com/taxonomybrowser/GetRoleTypesURI", RequestNamespace="http://xbrlone.com/taxonomybrowser", ResponseNamespace="http://xbrlone.com/taxonomybrowser", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ServiceResultRoles GetRoleTypesURI(bool IncludeStandard, v4XLink_ExtendedType XLinkType) {
            object[] results = this.Invoke("GetRoleTypesURI", new object[] {
                        IncludeStandard,
                        XLinkType});
            return ((ServiceResultRoles)(results[0]));
        }
        
        public System.IAsyncResult BeginGetRoleTypesURI(bool IncludeStandard, v4XLink_ExtendedType XLinkType, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetRoleTypesURI", new object[] {
                        IncludeStandard,
                        XLinkType}, callback, asyncState);
        }
        
        public ServiceResultRoles EndGetRoleTypesURI(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ServiceResultRoles)(results[0]));
        }
        
        public void GetRoleTypesURIAsync(bool IncludeStandard, v4XLink_ExtendedType XLinkType) {
            this.GetRoleTypesURIAsync(IncludeStandard, XLinkType, null);
        }
        
        public void GetRoleTypesURIAsync(bool IncludeStandard, v4XLink_ExtendedType XLinkType, object userState) {
            if ((this.GetRoleTypesURIOperationCompleted == null)) {
                this.GetRoleTypesURIOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetRoleTypesURIOperationCompleted);
            }
            this.InvokeAsync("GetRoleTypesURI", new object[] {
                        IncludeStandard,
                        XLinkType}, this.GetRoleTypesURIOperationCompleted, userState);
        }
        
        private void OnGetRoleTypesURIOperationCompleted(object arg) {
            if ((this.GetRoleTypesURICompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetRoleTypesURICompleted(this, new GetRoleTypesURICompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://xbrlone.com/taxonomybrowser/GetArcRoleTypesURI", RequestNamespace="http://xbrlone.com/taxonomybrowser", ResponseNamespace="http://xbrlone.com/taxonomybrowser", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ServiceResultRoles GetArcRoleTypesURI(bool IncludeStandard, v4XLink_ArcType ArcType) {
            object[] results = this.Invoke("GetArcRoleTypesURI", new object[] {
                        IncludeStandard,
                        ArcType});
            return ((ServiceResultRoles)(results[0]));
        }
        
        public System.IAsyncResult BeginGetArcRoleTypesURI(bool IncludeStandard, v4XLink_ArcType ArcType, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetArcRoleTypesURI", new object[] {
                        IncludeStandard,
                        ArcType}, callback, asyncState);
        }
        
        public ServiceResultRoles EndGetArcRoleTypesURI(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ServiceResultRoles)(results[0]));
        }
        
        public void GetArcRoleTypesURIAsync(bool IncludeStandard, v4XLink_ArcType ArcType) {
            this.GetArcRoleTypesURIAsync(IncludeStandard, ArcType, null);
        }
        
        public void GetArcRoleTypesURIAsync(bool IncludeStandard, v4XLink_ArcType ArcType, object userState) {
            if ((this.GetArcRoleTypesURIOperationCompleted == null)) {
                this.GetArcRoleTypesURIOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetArcRoleTypesURIOperationCompleted);
            }
            this.InvokeAsync("GetArcRoleTypesURI", new object[] {
                        IncludeStandard,
                        ArcType}, this.GetArcRoleTypesURIOperationCompleted, userState);
        }
        
        private void OnGetArcRoleTypesURIOperationCompleted(object arg) {
            if ((this.GetArcRoleTypesURICompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetArcRoleTypesURICompleted(this, new GetArcRoleTypesURICompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://xbrlone.com/taxonomybrowser/GetConcepts", RequestNamespace="http://xbrlone.com/taxonomybrowser", ResponseNamespace="http://xbrlone.com/taxonomybrowser", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ServiceResultConcepts GetConcepts() {
            object[] results = this.Invoke("GetConcepts", new object[0]);
            return ((ServiceResultConcepts)(results[0]));
        }
        
        public System.IAsyncResult BeginGetConcepts(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetConcepts", new object[0], callback, asyncState);
        }
        
        public ServiceResultConcepts EndGetConcepts(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ServiceResultConcepts)(results[0]));
        }
        
        public void GetConceptsAsync() {
            this.GetConceptsAsync(null);
        }
        
        public void GetConceptsAsync(object userState) {
            if ((this.GetConceptsOperationCompleted == null)) {
                this.GetConceptsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetConceptsOperationCompleted);
            }
            this.InvokeAsync("GetConcepts", new object[0], this.GetConceptsOperationCompleted, userState);
        }
        
        private void OnGetConceptsOperationCompleted(object arg) {
            if ((this.GetConceptsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetConceptsCompleted(this, new GetConceptsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://xbrlone.com/taxonomybrowser/GetUnboundConcepts", RequestNamespace="http://xbrlone.com/taxonomybrowser", ResponseNamespace="http://xbrlone.com/taxonomybrowser", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ServiceResultConcepts GetUnboundConcepts() {
            object[] results = this.Invoke("GetUnboundConcepts", new object[0]);
            return ((ServiceResultConcepts)(results[0]));
        }
        
        public System.IAsyncResult BeginGetUnboundConcepts(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetUnboundConcepts", new object[0], callback, asyncState);
        }
        
        public ServiceResultConcepts EndGetUnboundConcepts(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ServiceResultConcepts)(results[0]));
        }
        
        public void GetUnboundConceptsAsync() {
            this.GetUnboundConceptsAsync(null);
        }
        
        public void GetUnboundConceptsAsync(object userState) {
            if ((this.GetUnboundConceptsOperationCompleted == null)) {
                this.GetUnboundConceptsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetUnboundConceptsOperationCompleted);
            }
            this.InvokeAsync("GetUnboundConcepts", new object[0], this.GetUnboundConceptsOperationCompleted, userState);
        }
        
        private void OnGetUnboundConceptsOperationCompleted(object arg) {
            if ((this.GetUnboundConceptsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetUnboundConceptsCompleted(this, new GetUnboundConceptsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://xbrlone.com/taxonomybrowser/GetConceptLabel", RequestNamespace="http://xbrlone.com/taxonomybrowser", ResponseNamespace="http://xbrlone.com/taxonomybrowser", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ServiceResultConceptLabel GetConceptLabel(string ConceptUniqueID, string Lang, string PrefferedLabelRole) {
            object[] results = this.Invoke("GetConceptLabel", new object[] {
                        ConceptUniqueID,
                        Lang,
                        PrefferedLabelRole});
            return ((ServiceResultConceptLabel)(results[0]));
        }
        
        public System.IAsyncResult BeginGetConceptLabel(string ConceptUniqueID, string Lang, string PrefferedLabelRole, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetConceptLabel", new object[] {
                        ConceptUniqueID,
                        Lang,
                        PrefferedLabelRole}, callback, asyncState);
        }
        
        public ServiceResultConceptLabel EndGetConceptLabel(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ServiceResultConceptLabel)(results[0]));
        }
        
        public void GetConceptLabelAsync(string ConceptUniqueID, string Lang, string PrefferedLabelRole) {
            this.GetConceptLabelAsync(ConceptUniqueID, Lang, PrefferedLabelRole, null);
        }
        
        public void GetConceptLabelAsync(string ConceptUniqueID, string Lang, string PrefferedLabelRole, object userState) {
            if ((this.GetConceptLabelOperationCompleted == null)) {
                this.GetConceptLabelOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetConceptLabelOperationCompleted);
            }
            this.InvokeAsync("GetConceptLabel", new object[] {
                        ConceptUniqueID,
                        Lang,
                        PrefferedLabelRole}, this.GetConceptLabelOperationCompleted, userState);
        }
        
        private void OnGetConceptLabelOperationCompleted(object arg) {
            if ((this.GetConceptLabelCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetConceptLabelCompleted(this, new GetConceptLabelCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://xbrlone.com/taxonomybrowser/GetRootConcepts", RequestNamespace="http://xbrlone.com/taxonomybrowser", ResponseNamespace="http://xbrlone.com/taxonomybrowser", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ServiceResultConceptWrappers GetRootConcepts(v4BaseSetKey BaseSetKey) {
            object[] results = this.Invoke("GetRootConcepts", new object[] {
                        BaseSetKey});
            return ((ServiceResultConceptWrappers)(results[0]));
        }
        
        public System.IAsyncResult BeginGetRootConcepts(v4BaseSetKey BaseSetKey, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetRootConcepts", new object[] {
                        BaseSetKey}, callback, asyncState);
        }
        
        public ServiceResultConceptWrappers EndGetRootConcepts(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ServiceResultConceptWrappers)(results[0]));
        }
        
        public void GetRootConceptsAsync(v4BaseSetKey BaseSetKey) {
            this.GetRootConceptsAsync(BaseSetKey, null);
        }
        
        public void GetRootConceptsAsync(v4BaseSetKey BaseSetKey, object userState) {
            if ((this.GetRootConceptsOperationCompleted == null)) {
                this.GetRootConceptsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetRootConceptsOperationCompleted);
            }
            this.InvokeAsync("GetRootConcepts", new object[] {
                        BaseSetKey}, this.GetRootConceptsOperationCompleted, userState);
        }
        
        private void OnGetRootConceptsOperationCompleted(object arg) {
            if ((this.GetRootConceptsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetRootConceptsCompleted(this, new GetRootConceptsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://xbrlone.com/taxonomybrowser/GetDescendantConcepts", RequestNamespace="http://xbrlone.com/taxonomybrowser", ResponseNamespace="http://xbrlone.com/taxonomybrowser", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ServiceResultConceptWrappers GetDescendantConcepts(v4BaseSetKey BaseSetKey, string ConceptUniqueId, bool SortByOrder) {
            object[] results = this.Invoke("GetDescendantConcepts", new object[] {
                        BaseSetKey,
                        ConceptUniqueId,
                        SortByOrder});
            return ((ServiceResultConceptWrappers)(results[0]));
        }
        
        public System.IAsyncResult BeginGetDescendantConcepts(v4BaseSetKey BaseSetKey, string ConceptUniqueId, bool SortByOrder, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetDescendantConcepts", new object[] {
                        BaseSetKey,
                        ConceptUniqueId,
                        SortByOrder}, callback, asyncState);
        }
        
        public ServiceResultConceptWrappers EndGetDescendantConcepts(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ServiceResultConceptWrappers)(results[0]));
        }
        
        public void GetDescendantConceptsAsync(v4BaseSetKey BaseSetKey, string ConceptUniqueId, bool SortByOrder) {
            this.GetDescendantConceptsAsync(BaseSetKey, ConceptUniqueId, SortByOrder, null);
        }
        
        public void GetDescendantConceptsAsync(v4BaseSetKey BaseSetKey, string ConceptUniqueId, bool SortByOrder, object userState) {
            if ((this.GetDescendantConceptsOperationCompleted == null)) {
                this.GetDescendantConceptsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetDescendantConceptsOperationCompleted);
            }
            this.InvokeAsync("GetDescendantConcepts", new object[] {
                        BaseSetKey,
                        ConceptUniqueId,
                        SortByOrder}, this.GetDescendantConceptsOperationCompleted, userState);
        }
        
        private void OnGetDescendantConceptsOperationCompleted(object arg) {
            if ((this.GetDescendantConceptsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetDescendantConceptsCompleted(this, new GetDescendantConceptsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://xbrlone.com/taxonomybrowser/GetStructureRoots", RequestNamespace="http://xbrlone.com/taxonomybrowser", ResponseNamespace="http://xbrlone.com/taxonomybrowser", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ServiceResultConcepts GetStructureRoots() {
            object[] results = this.Invoke("GetStructureRoots", new object[0]);
            return ((ServiceResultConcepts)(results[0]));
        }
        
        public System.IAsyncResult BeginGetStructureRoots(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetStructureRoots", new object[0], callback, asyncState);
        }
        
        public ServiceResultConcepts EndGetStructureRoots(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ServiceResultConcepts)(results[0]));
        }
        
        public void GetStructureRootsAsync() {
            this.GetStructureRootsAsync(null);
        }
        
        public void GetStructureRootsAsync(object userState) {
            if ((this.GetStructureRootsOperationCompleted == null)) {
                this.GetStructureRootsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetStructureRootsOperationCompleted);
            }
            this.InvokeAsync("GetStructureRoots", new object[0], this.GetStructureRootsOperationCompleted, userState);
        }
        
        private void OnGetStructureRootsOperationCompleted(object arg) {
            if ((this.GetStructureRootsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetStructureRootsCompleted(this, new GetStructureRootsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://xbrlone.com/taxonomybrowser/GetStructureDescendants", RequestNamespace="http://xbrlone.com/taxonomybrowser", ResponseNamespace="http://xbrlone.com/taxonomybrowser", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ServiceResultConcepts GetStructureDescendants(string ConceptUniqueId) {
            object[] results = this.Invoke("GetStructureDescendants", new object[] {
                        ConceptUniqueId});
            return ((ServiceResultConcepts)(results[0]));
        }
        
        public System.IAsyncResult BeginGetStructureDescendants(string ConceptUniqueId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetStructureDescendants", new object[] {
                        ConceptUniqueId}, callback, asyncState);
        }
        
        public ServiceResultConcepts EndGetStructureDescendants(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ServiceResultConcepts)(results[0]));
        }
        
        public void GetStructureDescendantsAsync(string ConceptUniqueId) {
            this.GetStructureDescendantsAsync(ConceptUniqueId, null);
        }
        
        public void GetStructureDescendantsAsync(string ConceptUniqueId, object userState) {
            if ((this.GetStructureDescendantsOperationCompleted == null)) {
                this.GetStructureDescendantsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetStructureDescendantsOperationCompleted);
            }
            this.InvokeAsync("GetStructureDescendants", new object[] {
                        ConceptUniqueId}, this.GetStructureDescendantsOperationCompleted, userState);
        }
        
        private void OnGetStructureDescendantsOperationCompleted(object arg) {
            if ((this.GetStructureDescendantsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetStructureDescendantsCompleted(this, new GetStructureDescendantsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://xbrlone.com/taxonomybrowser/GetHypercubeItems", RequestNamespace="http://xbrlone.com/taxonomybrowser", ResponseNamespace="http://xbrlone.com/taxonomybrowser", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ServiceResultConcepts GetHypercubeItems() {
            object[] results = this.Invoke("GetHypercubeItems", new object[0]);
            return ((ServiceResultConcepts)(results[0]));
        }
        
        public System.IAsyncResult BeginGetHypercubeItems(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetHypercubeItems", new object[0], callback, asyncState);
        }
        
        public ServiceResultConcepts EndGetHypercubeItems(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ServiceResultConcepts)(results[0]));
        }
        
        public void GetHypercubeItemsAsync() {
            this.GetHypercubeItemsAsync(null);
        }
        
        public void GetHypercubeItemsAsync(object userState) {
            if ((this.GetHypercubeItemsOperationCompleted == null)) {
                this.GetHypercubeItemsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetHypercubeItemsOperationCompleted);
            }
            this.InvokeAsync("GetHypercubeItems", new object[0], this.GetHypercubeItemsOperationCompleted, userState);
        }
        
        private void OnGetHypercubeItemsOperationCompleted(object arg) {
            if ((this.GetHypercubeItemsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetHypercubeItemsCompleted(this, new GetHypercubeItemsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://xbrlone.com/taxonomybrowser/GetDimensionItems", RequestNamespace="http://xbrlone.com/taxonomybrowser", ResponseNamespace="http://xbrlone.com/taxonomybrowser", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ServiceResultConcepts GetDimensionItems() {
            object[] results = this.Invoke("GetDimensionItems", new object[0]);
            return ((ServiceResultConcepts)(results[0]));
        }
        
        public System.IAsyncResult BeginGetDimensionItems(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetDimensionItems", new object[0], callback, asyncState);
        }
        
        public ServiceResultConcepts EndGetDimensionItems(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ServiceResultConcepts)(results[0]));
        }
        
        public void GetDimensionItemsAsync() {
            this.GetDimensionItemsAsync(null);
        }
        
        public void GetDimensionItemsAsync(object userState) {
            if ((this.GetDimensionItemsOperationCompleted == null)) {
                this.GetDimensionItemsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetDimensionItemsOperationCompleted);
            }
            this.InvokeAsync("GetDimensionItems", new object[0], this.GetDimensionItemsOperationCompleted, userState);
        }
        
        private void OnGetDimensionItemsOperationCompleted(object arg) {
            if ((this.GetDimensionItemsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetDimensionItemsCompleted(this, new GetDimensionItemsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://xbrlone.com/taxonomybrowser/GetHypercubes", RequestNamespace="http://xbrlone.com/taxonomybrowser", ResponseNamespace="http://xbrlone.com/taxonomybrowser", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ServiceResultConceptWrappers GetHypercubes() {
            object[] results = this.Invoke("GetHypercubes", new object[0]);
            return ((ServiceResultConceptWrappers)(results[0]));
        }
        
        public System.IAsyncResult BeginGetHypercubes(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetHypercubes", new object[0], callback, asyncState);
        }
        
        public ServiceResultConceptWrappers EndGetHypercubes(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ServiceResultConceptWrappers)(results[0]));
        }
        
        public void GetHypercubesAsync() {
            this.GetHypercubesAsync(null);
        }
        
        public void GetHypercubesAsync(object userState) {
            if ((this.GetHypercubesOperationCompleted == null)) {
                this.GetHypercubesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetHypercubesOperationCompleted);
            }
            this.InvokeAsync("GetHypercubes", new object[0], this.GetHypercubesOperationCompleted, userState);
        }
        
        private void OnGetHypercubesOperationCompleted(object arg) {
            if ((this.GetHypercubesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetHypercubesCompleted(this, new GetHypercubesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://xbrlone.com/taxonomybrowser/GetDirectPrimaryItems", RequestNamespace="http://xbrlone.com/taxonomybrowser", ResponseNamespace="http://xbrlone.com/taxonomybrowser", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ServiceResultConceptWrappers GetDirectPrimaryItems() {
            object[] results = this.Invoke("GetDirectPrimaryItems", new object[0]);
            return ((ServiceResultConceptWrappers)(results[0]));
        }
        
        public System.IAsyncResult BeginGetDirectPrimaryItems(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetDirectPrimaryItems", new object[0], callback, asyncState);
        }
        
        public ServiceResultConceptWrappers EndGetDirectPrimaryItems(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ServiceResultConceptWrappers)(results[0]));
        }
        
        public void GetDirectPrimaryItemsAsync() {
            this.GetDirectPrimaryItemsAsync(null);
        }
        
        public void GetDirectPrimaryItemsAsync(object userState) {
            if ((this.GetDirectPrimaryItemsOperationCompleted == null)) {
                this.GetDirectPrimaryItemsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetDirectPrimaryItemsOperationCompleted);
            }
            this.InvokeAsync("GetDirectPrimaryItems", new object[0], this.GetDirectPrimaryItemsOperationCompleted, userState);
        }
        
        private void OnGetDirectPrimaryItemsOperationCompleted(object arg) {
            if ((this.GetDirectPrimaryItemsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetDirectPrimaryItemsCompleted(this, new GetDirectPrimaryItemsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://xbrlone.com/taxonomybrowser/GetRootPrimaryItems", RequestNamespace="http://xbrlone.com/taxonomybrowser", ResponseNamespace="http://xbrlone.com/taxonomybrowser", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ServiceResultConceptWrappers GetRootPrimaryItems() {
            object[] results = this.Invoke("GetRootPrimaryItems", new object[0]);
            return ((ServiceResultConceptWrappers)(results[0]));
        }
        
        public System.IAsyncResult BeginGetRootPrimaryItems(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetRootPrimaryItems", new object[0], callback, asyncState);
        }
        
        public ServiceResultConceptWrappers EndGetRootPrimaryItems(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ServiceResultConceptWrappers)(results[0]));
        }
        
        public void GetRootPrimaryItemsAsync() {
            this.GetRootPrimaryItemsAsync(null);
        }
        
        public void GetRootPrimaryItemsAsync(object userState) {
            if ((this.GetRootPrimaryItemsOperationCompleted == null)) {
                this.GetRootPrimaryItemsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetRootPrimaryItemsOperationCompleted);
            }
            this.InvokeAsync("GetRootPrimaryItems", new object[0], this.GetRootPrimaryItemsOperationCompleted, userState);
        }
        
        private void OnGetRootPrimaryItemsOperationCompleted(object arg) {
            if ((this.GetRootPrimaryItemsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetRootPrimaryItemsCompleted(this, new GetRootPrimaryItemsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://xbrlone.com/taxonomybrowser/GetDescendantDomainMembers", RequestNamespace="http://xbrlone.com/taxonomybrowser", ResponseNamespace="http://xbrlone.com/taxonomybrowser", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ServiceResultConceptWrappers GetDescendantDomainMembers(XBRLConceptWrapper ParentMember) {
            object[] results = this.Invoke("GetDescendantDomainMembers", new object[] {
                        ParentMember});
            return ((ServiceResultConceptWrappers)(results[0]));
        }
        
        public System.IAsyncResult BeginGetDescendantDomainMembers(XBRLConceptWrapper ParentMember, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetDescendantDomainMembers", new object[] {
                        ParentMember}, callback, asyncState);
        }
        
        public ServiceResultConceptWrappers EndGetDescendantDomainMembers(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ServiceResultConceptWrappers)(results[0]));
        }
        
        public void GetDescendantDomainMembersAsync(XBRLConceptWrapper ParentMember) {
            this.GetDescendantDomainMembersAsync(ParentMember, null);
        }
        
        public void GetDescendantDomainMembersAsync(XBRLConceptWrapper ParentMember, object userState) {
            if ((this.GetDescendantDomainMembersOperationCompleted == null)) {
                this.GetDescendantDomainMembersOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetDescendantDomainMembersOperationCompleted);
            }
            this.InvokeAsync("GetDescendantDomainMembers", new object[] {
                        ParentMember}, this.GetDescendantDomainMembersOperationCompleted, userState);
        }
        
        private void OnGetDescendantDomainMembersOperationCompleted(object arg) {
            if ((this.GetDescendantDomainMembersCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetDescendantDomainMembersCompleted(this, new GetDescendantDomainMembersCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://xbrlone.com/taxonomybrowser/GetPrimaryItemHypercubes", RequestNamespace="http://xbrlone.com/taxonomybrowser", ResponseNamespace="http://xbrlone.com/taxonomybrowser", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ServiceResultConceptWrappers GetPrimaryItemHypercubes(XBRLConceptWrapper DomainMember, v4XDT_hasHypercubeType HypercubeType, bool IncludeInherited) {
            object[] results = this.Invoke("GetPrimaryItemHypercubes", new object[] {
                        DomainMember,
                        HypercubeType,
                        IncludeInherited});
            return ((ServiceResultConceptWrappers)(results[0]));
        }
        
        public System.IAsyncResult BeginGetPrimaryItemHypercubes(XBRLConceptWrapper DomainMember, v4XDT_hasHypercubeType HypercubeType, bool IncludeInherited, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetPrimaryItemHypercubes", new object[] {
                        DomainMember,
                        HypercubeType,
                        IncludeInherited}, callback, asyncState);
        }
        
        public ServiceResultConceptWrappers EndGetPrimaryItemHypercubes(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ServiceResultConceptWrappers)(results[0]));
        }
        
        public void GetPrimaryItemHypercubesAsync(XBRLConceptWrapper DomainMember, v4XDT_hasHypercubeType HypercubeType, bool IncludeInherited) {
            this.GetPrimaryItemHypercubesAsync(DomainMember, HypercubeType, IncludeInherited, null);
        }
        
        public void GetPrimaryItemHypercubesAsync(XBRLConceptWrapper DomainMember, v4XDT_hasHypercubeType HypercubeType, bool IncludeInherited, object userState) {
            if ((this.GetPrimaryItemHypercubesOperationCompleted == null)) {
                this.GetPrimaryItemHypercubesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetPrimaryItemHypercubesOperationCompleted);
            }
            this.InvokeAsync("GetPrimaryItemHypercubes", new object[] {
                        DomainMember,
                        HypercubeType,
                        IncludeInherited}, this.GetPrimaryItemHypercubesOperationCompleted, userState);
        }
        
        private void OnGetPrimaryItemHypercubesOperationCompleted(object arg) {
            if ((this.GetPrimaryItemHypercubesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetPrimaryItemHypercubesCompleted(this, new GetPrimaryItemHypercubesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://xbrlone.com/taxonomybrowser/GetHyperCubeDimensions", RequestNamespace="http://xbrlone.com/taxonomybrowser", ResponseNamespace="http://xbrlone.com/taxonomybrowser", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ServiceResultConceptWrappers GetHyperCubeDimensions(XBRLConceptWrapper HypercubeConcept) {
            object[] results = this.Invoke("GetHyperCubeDimensions", new object[] {
                        HypercubeConcept});
            return ((ServiceResultConceptWrappers)(results[0]));
        }
        
        public System.IAsyncResult BeginGetHyperCubeDimensions(XBRLConceptWrapper HypercubeConcept, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetHyperCubeDimensions", new object[] {
                        HypercubeConcept}, callback, asyncState);
        }
        
        public ServiceResultConceptWrappers EndGetHyperCubeDimensions(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ServiceResultConceptWrappers)(results[0]));
        }
        
        public void GetHyperCubeDimensionsAsync(XBRLConceptWrapper HypercubeConcept) {
            this.GetHyperCubeDimensionsAsync(HypercubeConcept, null);
        }
        
        public void GetHyperCubeDimensionsAsync(XBRLConceptWrapper HypercubeConcept, object userState) {
            if ((this.GetHyperCubeDimensionsOperationCompleted == null)) {
                this.GetHyperCubeDimensionsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetHyperCubeDimensionsOperationCompleted);
            }
            this.InvokeAsync("GetHyperCubeDimensions", new object[] {
                        HypercubeConcept}, this.GetHyperCubeDimensionsOperationCompleted, userState);
        }
        
        private void OnGetHyperCubeDimensionsOperationCompleted(object arg) {
            if ((this.GetHyperCubeDimensionsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetHyperCubeDimensionsCompleted(this, new GetHyperCubeDimensionsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://xbrlone.com/taxonomybrowser/GetDimensionDomainMembers", RequestNamespace="http://xbrlone.com/taxonomybrowser", ResponseNamespace="http://xbrlone.com/taxonomybrowser", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ServiceResultConceptWrappers GetDimensionDomainMembers(XBRLConceptWrapper DimensionConcept, bool Deeply) {
            object[] results = this.Invoke("GetDimensionDomainMembers", new object[] {
                        DimensionConcept,
                        Deeply});
            return ((ServiceResultConceptWrappers)(results[0]));
        }
        
        public System.IAsyncResult BeginGetDimensionDomainMembers(XBRLConceptWrapper DimensionConcept, bool Deeply, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetDimensionDomainMembers", new object[] {
                        DimensionConcept,
                        Deeply}, callback, asyncState);
        }
        
        public ServiceResultConceptWrappers EndGetDimensionDomainMembers(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ServiceResultConceptWrappers)(results[0]));
        }
        
        public void GetDimensionDomainMembersAsync(XBRLConceptWrapper DimensionConcept, bool Deeply) {
            this.GetDimensionDomainMembersAsync(DimensionConcept, Deeply, null);
        }
        
        public void GetDimensionDomainMembersAsync(XBRLConceptWrapper DimensionConcept, bool Deeply, object userState) {
            if ((this.GetDimensionDomainMembersOperationCompleted == null)) {
                this.GetDimensionDomainMembersOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetDimensionDomainMembersOperationCompleted);
            }
            this.InvokeAsync("GetDimensionDomainMembers", new object[] {
                        DimensionConcept,
                        Deeply}, this.GetDimensionDomainMembersOperationCompleted, userState);
        }
        
        private void OnGetDimensionDomainMembersOperationCompleted(object arg) {
            if ((this.GetDimensionDomainMembersCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetDimensionDomainMembersCompleted(this, new GetDimensionDomainMembersCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://xbrlone.com/taxonomybrowser/GetDefaultDimensionDomains", RequestElementName="GetDefaultDimensionDomains", RequestNamespace="http://xbrlone.com/taxonomybrowser", ResponseElementName="GetDefaultDimensionDomainsResponse", ResponseNamespace="http://xbrlone.com/taxonomybrowser", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("GetDefaultDimensionDomainsResult")]
        public ServiceResultConceptWrappers GetDefaultDomains(XBRLConceptWrapper Dimension) {
            object[] results = this.Invoke("GetDefaultDomains", new object[] {
                        Dimension});
            return ((ServiceResultConceptWrappers)(results[0]));
        }
        
        public System.IAsyncResult BeginGetDefaultDomains(XBRLConceptWrapper Dimension, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetDefaultDomains", new object[] {
                        Dimension}, callback, asyncState);
        }
        
        public ServiceResultConceptWrappers EndGetDefaultDomains(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ServiceResultConceptWrappers)(results[0]));
        }
        
        public void GetDefaultDomainsAsync(XBRLConceptWrapper Dimension) {
            this.GetDefaultDomainsAsync(Dimension, null);
        }
        
        public void GetDefaultDomainsAsync(XBRLConceptWrapper Dimension, object userState) {
            if ((this.GetDefaultDomainsOperationCompleted == null)) {
                this.GetDefaultDomainsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetDefaultDomainsOperationCompleted);
            }
            this.InvokeAsync("GetDefaultDomains", new object[] {
                        Dimension}, this.GetDefaultDomainsOperationCompleted, userState);
        }
        
        private void OnGetDefaultDomainsOperationCompleted(object arg) {
            if ((this.GetDefaultDomainsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetDefaultDomainsCompleted(this, new GetDefaultDomainsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://xbrlone.com/taxonomybrowser/IsDomainMemberDirectPrimaryItem", RequestNamespace="http://xbrlone.com/taxonomybrowser", ResponseNamespace="http://xbrlone.com/taxonomybrowser", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ServiceResultCondition IsDomainMemberDirectPrimaryItem(XBRLConceptWrapper DomainMember) {
            object[] results = this.Invoke("IsDomainMemberDirectPrimaryItem", new object[] {
                        DomainMember});
            return ((ServiceResultCondition)(results[0]));
        }
        
        public System.IAsyncResult BeginIsDomainMemberDirectPrimaryItem(XBRLConceptWrapper DomainMember, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("IsDomainMemberDirectPrimaryItem", new object[] {
                        DomainMember}, callback, asyncState);
        }
        
        public ServiceResultCondition EndIsDomainMemberDirectPrimaryItem(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ServiceResultCondition)(results[0]));
        }
        
        public void IsDomainMemberDirectPrimaryItemAsync(XBRLConceptWrapper DomainMember) {
            this.IsDomainMemberDirectPrimaryItemAsync(DomainMember, null);
        }
        
        public void IsDomainMemberDirectPrimaryItemAsync(XBRLConceptWrapper DomainMember, object userState) {
            if ((this.IsDomainMemberDirectPrimaryItemOperationCompleted == null)) {
                this.IsDomainMemberDirectPrimaryItemOperationCompleted = new System.Threading.SendOrPostCallback(this.OnIsDomainMemberDirectPrimaryItemOperationCompleted);
            }
            this.InvokeAsync("IsDomainMemberDirectPrimaryItem", new object[] {
                        DomainMember}, this.IsDomainMemberDirectPrimaryItemOperationCompleted, userState);
        }
        
        private void OnIsDomainMemberDirectPrimaryItemOperationCompleted(object arg) {
            if ((this.IsDomainMemberDirectPrimaryItemCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.IsDomainMemberDirectPrimaryItemCompleted(this, new IsDomainMemberDirectPrimaryItemCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://xbrlone.com/taxonomybrowser/GetValidDimensionalMembers", RequestNamespace="http://xbrlone.com/taxonomybrowser", ResponseNamespace="http://xbrlone.com/taxonomybrowser", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ServiceResultValidDimensionalMembers GetValidDimensionalMembers(string PrimaryItemUniqueId) {
            object[] results = this.Invoke("GetValidDimensionalMembers", new object[] {
                        PrimaryItemUniqueId});
            return ((ServiceResultValidDimensionalMembers)(results[0]));
        }
        
        public System.IAsyncResult BeginGetValidDimensionalMembers(string PrimaryItemUniqueId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetValidDimensionalMembers", new object[] {
                        PrimaryItemUniqueId}, callback, asyncState);
        }
        
        public ServiceResultValidDimensionalMembers EndGetValidDimensionalMembers(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ServiceResultValidDimensionalMembers)(results[0]));
        }
        
        public void GetValidDimensionalMembersAsync(string PrimaryItemUniqueId) {
            this.GetValidDimensionalMembersAsync(PrimaryItemUniqueId, null);
        }
        
        public void GetValidDimensionalMembersAsync(string PrimaryItemUniqueId, object userState) {
            if ((this.GetValidDimensionalMembersOperationCompleted == null)) {
                this.GetValidDimensionalMembersOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetValidDimensionalMembersOperationCompleted);
            }
            this.InvokeAsync("GetValidDimensionalMembers", new object[] {
                        PrimaryItemUniqueId}, this.GetValidDimensionalMembersOperationCompleted, userState);
        }
        
        private void OnGetValidDimensionalMembersOperationCompleted(object arg) {
            if ((this.GetValidDimensionalMembersCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetValidDimensionalMembersCompleted(this, new GetValidDimensionalMembersCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://xbrlone.com/taxonomybrowser/GetDTS", RequestNamespace="http://xbrlone.com/taxonomybrowser", ResponseNamespace="http://xbrlone.com/taxonomybrowser", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ServiceResultDTS GetDTS(XbrlViewType viewType, string roleType, string languageRole, string language) {
            object[] results = this.Invoke("GetDTS", new object[] {
                        viewType,
                        roleType,
                        languageRole,
                        language});
            return ((ServiceResultDTS)(results[0]));
        }
        
        public System.IAsyncResult BeginGetDTS(XbrlViewType viewType, string roleType, string languageRole, string language, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetDTS", new object[] {
                        viewType,
                        roleType,
                        languageRole,
                        language}, callback, asyncState);
        }
        
        public ServiceResultDTS EndGetDTS(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ServiceResultDTS)(results[0]));
        }
        
        public void GetDTSAsync(XbrlViewType viewType, string roleType, string languageRole, string language) {
            this.GetDTSAsync(viewType, roleType, languageRole, language, null);
        }
        
        public void GetDTSAsync(XbrlViewType viewType, string roleType, string languageRole, string language, object userState) {
            if ((this.GetDTSOperationCompleted == null)) {
                this.GetDTSOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetDTSOperationCompleted);
            }
            this.InvokeAsync("GetDTS", new object[] {
                        viewType,
                        roleType,
                        languageRole,
                        language}, this.GetDTSOperationCompleted, userState);
        }
        
        private void OnGetDTSOperationCompleted(object arg) {
            if ((this.GetDTSCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetDTSCompleted(this, new GetDTSCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://xbrlone.com/taxonomybrowser/GetDTSBasic", RequestNamespace="http://xbrlone.com/taxonomybrowser", ResponseNamespace="http://xbrlone.com/taxonomybrowser", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ServiceResultDTSBasic GetDTSBasic(string roleType, bool includeLabels, string languageRole, string language, bool includeDimensions) {
            object[] results = this.Invoke("GetDTSBasic", new object[] {
                        roleType,
                        includeLabels,
                        languageRole,
                        language,
                        includeDimensions});
            return ((ServiceResultDTSBasic)(results[0]));
        }
        
        public System.IAsyncResult BeginGetDTSBasic(string roleType, bool includeLabels, string languageRole, string language, bool includeDimensions, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetDTSBasic", new object[] {
                        roleType,
                        includeLabels,
                        languageRole,
                        language,
                        includeDimensions}, callback, asyncState);
        }
        
        public ServiceResultDTSBasic EndGetDTSBasic(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ServiceResultDTSBasic)(results[0]));
        }
        
        public void GetDTSBasicAsync(string roleType, bool includeLabels, string languageRole, string language, bool includeDimensions) {
            this.GetDTSBasicAsync(roleType, includeLabels, languageRole, language, includeDimensions, null);
        }
        
        public void GetDTSBasicAsync(string roleType, bool includeLabels, string languageRole, string language, bool includeDimensions, object userState) {
            if ((this.GetDTSBasicOperationCompleted == null)) {
                this.GetDTSBasicOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetDTSBasicOperationCompleted);
            }
            this.InvokeAsync("GetDTSBasic", new object[] {
                        roleType,
                        includeLabels,
                        languageRole,
                        language,
                        includeDimensions}, this.GetDTSBasicOperationCompleted, userState);
        }
        
        private void OnGetDTSBasicOperationCompleted(object arg) {
            if ((this.GetDTSBasicCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetDTSBasicCompleted(this, new GetDTSBasicCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://xbrlone.com/taxonomybrowser/GetComplexTypeDef", RequestNamespace="http://xbrlone.com/taxonomybrowser", ResponseNamespace="http://xbrlone.com/taxonomybrowser", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ServiceResultComplexTypeDef GetComplexTypeDef(string NamespaceUri, string Name) {
            object[] results = this.Invoke("GetComplexTypeDef", new object[] {
                        NamespaceUri,
                        Name});
            return ((ServiceResultComplexTypeDef)(results[0]));
        }
        
        public System.IAsyncResult BeginGetComplexTypeDef(string NamespaceUri, string Name, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetComplexTypeDef", new object[] {
                        NamespaceUri,
                        Name}, callback, asyncState);
        }
        
        public ServiceResultComplexTypeDef EndGetComplexTypeDef(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ServiceResultComplexTypeDef)(results[0]));
        }
        
        public void GetComplexTypeDefAsync(string NamespaceUri, string Name) {
            this.GetComplexTypeDefAsync(NamespaceUri, Name, null);
        }
        
        public void GetComplexTypeDefAsync(string NamespaceUri, string Name, object userState) {
            if ((this.GetComplexTypeDefOperationCompleted == null)) {
                this.GetComplexTypeDefOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetComplexTypeDefOperationCompleted);
            }
            this.InvokeAsync("GetComplexTypeDef", new object[] {
                        NamespaceUri,
                        Name}, this.GetComplexTypeDefOperationCompleted, userState);
        }
        
        private void OnGetComplexTypeDefOperationCompleted(object arg) {
            if ((this.GetComplexTypeDefCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetComplexTypeDefCompleted(this, new GetComplexTypeDefCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://xbrlone.com/taxonomybrowser/GetConceptReferences", RequestNamespace="http://xbrlone.com/taxonomybrowser", ResponseNamespace="http://xbrlone.com/taxonomybrowser", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ServiceResultConceptReferences GetConceptReferences(string ConceptUniqueId) {
            object[] results = this.Invoke("GetConceptReferences", new object[] {
                        ConceptUniqueId});
            return ((ServiceResultConceptReferences)(results[0]));
        }
        
        public System.IAsyncResult BeginGetConceptReferences(string ConceptUniqueId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetConceptReferences", new object[] {
                        ConceptUniqueId}, callback, asyncState);
        }
        
        public ServiceResultConceptReferences EndGetConceptReferences(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ServiceResultConceptReferences)(results[0]));
        }
        
        public void GetConceptReferencesAsync(string ConceptUniqueId) {
            this.GetConceptReferencesAsync(ConceptUniqueId, null);
        }
        
        public void GetConceptReferencesAsync(string ConceptUniqueId, object userState) {
            if ((this.GetConceptReferencesOperationCompleted == null)) {
                this.GetConceptReferencesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetConceptReferencesOperationCompleted);
            }
            this.InvokeAsync("GetConceptReferences", new object[] {
                        ConceptUniqueId}, this.GetConceptReferencesOperationCompleted, userState);
        }
        
        private void OnGetConceptReferencesOperationCompleted(object arg) {
            if ((this.GetConceptReferencesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetConceptReferencesCompleted(this, new GetConceptReferencesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://xbrlone.com/taxonomybrowser/GetConceptReference", RequestNamespace="http://xbrlone.com/taxonomybrowser", ResponseNamespace="http://xbrlone.com/taxonomybrowser", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ServiceResultConceptReference GetConceptReference(string ConceptUniqueId, v4XLink_ArcType ArcType, string RoleType, string ArcRoleType) {
            object[] results = this.Invoke("GetConceptReference", new object[] {
                        ConceptUniqueId,
                        ArcType,
                        RoleType,
                        ArcRoleType});
            return ((ServiceResultConceptReference)(results[0]));
        }
        
        public System.IAsyncResult BeginGetConceptReference(string ConceptUniqueId, v4XLink_ArcType ArcType, string RoleType, string ArcRoleType, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetConceptReference", new object[] {
                        ConceptUniqueId,
                        ArcType,
                        RoleType,
                        ArcRoleType}, callback, asyncState);
        }
        
        public ServiceResultConceptReference EndGetConceptReference(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ServiceResultConceptReference)(results[0]));
        }
        
        public void GetConceptReferenceAsync(string ConceptUniqueId, v4XLink_ArcType ArcType, string RoleType, string ArcRoleType) {
            this.GetConceptReferenceAsync(ConceptUniqueId, ArcType, RoleType, ArcRoleType, null);
        }
        
        public void GetConceptReferenceAsync(string ConceptUniqueId, v4XLink_ArcType ArcType, string RoleType, string ArcRoleType, object userState) {
            if ((this.GetConceptReferenceOperationCompleted == null)) {
                this.GetConceptReferenceOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetConceptReferenceOperationCompleted);
            }
            this.InvokeAsync("GetConceptReference", new object[] {
                        ConceptUniqueId,
                        ArcType,
                        RoleType,
                        ArcRoleType}, this.GetConceptReferenceOperationCompleted, userState);
        }
        
        private void OnGetConceptReferenceOperationCompleted(object arg) {
            if ((this.GetConceptReferenceCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetConceptReferenceCompleted(this, new GetConceptReferenceCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://xbrlone.com/taxonomybrowser/LogIn", RequestNamespace="http://xbrlone.com/taxonomybrowser", ResponseNamespace="http://xbrlone.com/taxonomybrowser", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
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
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://xbrlone.com/taxonomybrowser/LogOut", RequestNamespace="http://xbrlone.com/taxonomybrowser", ResponseNamespace="http://xbrlone.com/taxonomybrowser", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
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
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://xbrlone.com/taxonomybrowser/UploadFileShared", RequestNamespace="http://xbrlone.com/taxonomybrowser", ResponseNamespace="http://xbrlone.com/taxonomybrowser", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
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
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://xbrlone.com/taxonomybrowser/UploadFileTargetUser", RequestNamespace="http://xbrlone.com/taxonomybrowser", ResponseNamespace="http://xbrlone.com/taxonomybrowser", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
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
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://xbrlone.com/taxonomybrowser/ListFileShared", RequestNamespace="http://xbrlone.com/taxonomybrowser", ResponseNamespace="http://xbrlone.com/taxonomybrowser", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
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
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://xbrlone.com/taxonomybrowser/DownloadFile", RequestNamespace="http://xbrlone.com/taxonomybrowser", ResponseNamespace="http://xbrlone.com/taxonomybrowser", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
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
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://xbrlone.com/taxonomybrowser/DeleteFile", RequestNamespace="http://xbrlone.com/taxonomybrowser", ResponseNamespace="http://xbrlone.com/taxonomybrowser", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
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
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://xbrlone.com/taxonomybrowser/DeleteFileShared", RequestNamespace="http://xbrlone.com/taxonomybrowser", ResponseNamespace="http://xbrlone.com/taxonomybrowser", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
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
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://xbrlone.com/taxonomybrowser/DownloadFileShared", RequestNamespace="http://xbrlone.com/taxonomybrowser", ResponseNamespace="http://xbrlone.com/taxonomybrowser", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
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
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://xbrlone.com/taxonomybrowser/ApplySetting", RequestNamespace="http://xbrlone.com/taxonomybrowser", ResponseNamespace="http://xbrlone.com/taxonomybrowser", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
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
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://xbrlone.com/taxonomybrowser/GetSetting", RequestNamespace="http://xbrlone.com/taxonomybrowser", ResponseNamespace="http://xbrlone.com/taxonomybrowser", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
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
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://xbrlone.com/taxonomybrowser/ListCommunityMemberships", RequestNamespace="http://xbrlone.com/taxonomybrowser", ResponseNamespace="http://xbrlone.com/taxonomybrowser", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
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
