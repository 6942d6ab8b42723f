namespace ObriZa.PMT_BusinessintelApi {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="BusinessintelApiBinding", Namespace="http://www.rwretailsolutions.nl/")]
    public class BusinessintelApiService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private AuthHeader authHeaderElementField;
        
        private System.Threading.SendOrPostCallback ReportEmployeeHoursOverviewOperationCompleted;
        
        private System.Threading.SendOrPostCallback ReportEmployeeHoursOverviewPerDayOperationCompleted;
        
        private System.Threading.SendOrPostCallback ReportPlannedAndActualOperationCompleted;
        
        private System.Threading.SendOrPostCallback ReportPlannedAndActualPerDayOperationCompleted;
        
        private System.Threading.SendOrPostCallback ReportEmployeeDetailsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetStoreStructureOperationCompleted;
        
        private System.Threading.SendOrPostCallback ReportEmployeeBalancesOperationCompleted;
        
        private System.Threading.SendOrPostCallback LastClosedWeekOperationCompleted;
        
        public BusinessintelApiService() {
            this.Url = "https://store.personnel-tool.example/soap/businessintel";
        }
        
        /// <remarks/>
        public AuthHeader AuthHeaderElement {
            get {
                return this.authHeaderElementField;
            }
            set {
                this.authHeaderElementField = value;
            }
        }
        
        /// <remarks/>
        public event ReportEmployeeHoursOverviewCompletedEventHandler ReportEmployeeHoursOverviewCompleted;
        
        /// <remarks/>
        public event ReportEmployeeHoursOverviewPerDayCompletedEventHandler ReportEmployeeHoursOverviewPerDayCompleted;
        
        /// <remarks/>
        public event ReportPlannedAndActualCompletedEventHandler ReportPlannedAndActualCompleted;
        
        /// <remarks/>
        public event ReportPlannedAndActualPerDayCompletedEventHandler ReportPlannedAndActualPerDayCompleted;
        
        /// <remarks/>
        public event ReportEmployeeDetailsCompletedEventHandler ReportEmployeeDetailsCompleted;
        
        /// <remarks/>
        public event GetStoreStructureCompletedEventHandler GetStoreStructureCompleted;
        
        /// <remarks/>
        public event ReportEmployeeBalancesCompletedEventHandler ReportEmployeeBalancesCompleted;
        
        /// <remarks/>
        public event LastClosedWeekCompletedEventHandler LastClosedWeekCompleted;
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderElement", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("http://www.rwretailsolutions.nl/ReportEmployeeHoursOverview", RequestNamespace="http://www.rwretailsolutions.nl/", ResponseNamespace="http://www.rwretailsolutions.nl/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlElementAttribute("result")]
        public EmployeeHoursResult ReportEmployeeHoursOverview(string store_id, int year, int week) {
            object[] results = this.Invoke("ReportEmployeeHoursOverview", new object[] {
                        store_id,
                        year,
                        week});
            return ((EmployeeHoursResult)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginReportEmployeeHoursOverview(string store_id, int year, int week, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ReportEmployeeHoursOverview", new object[] {
                        store_id,
                        year,
                        week}, callback, asyncState);
        }
        
        /// <remarks/>
        public EmployeeHoursResult EndReportEmployeeHoursOverview(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((EmployeeHoursResult)(results[0]));
        }
        
        /// <remarks/>
        public void ReportEmployeeHoursOverviewAsync(string store_id, int year, int week) {
            this.ReportEmployeeHoursOverviewAsync(store_id, year, week, null);
        }
        
        /// <remarks/>
        public void ReportEmployeeHoursOverviewAsync(string store_id, int year, int week, object userState) {
            if ((this.ReportEmployeeHoursOverviewOperationCompleted == null)) {
                this.ReportEmployeeHoursOverviewOperationCompleted = new System.Threading.SendOrPostCallback(this.OnReportEmployeeHoursOverviewOperationCompleted);
            }
            this.InvokeAsync("ReportEmployeeHoursOverview", new object[] {
                        store_id,
                        year,
                        week}, this.ReportEmployeeHoursOverviewOperationCompleted, userState);
        }
        
        private void OnReportEmployeeHoursOverviewOperationCompleted(object arg) {
            if ((this.ReportEmployeeHoursOverviewCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ReportEmployeeHoursOverviewCompleted(this, new ReportEmployeeHoursOverviewCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderElement", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("http://www.rwretailsolutions.nl/ReportEmployeeHoursOverviewPerDay", RequestNamespace="http://www.rwretailsolutions.nl/", ResponseNamespace="http://www.rwretailsolutions.nl/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlElementAttribute("result")]
        public EmployeeHoursPerDayResult ReportEmployeeHoursOverviewPerDay(string store_id, int year, int week) {
            object[] results = this.Invoke("ReportEmployeeHoursOverviewPerDay", new object[] {
                        store_id,
                        year,
                        week});
            return ((EmployeeHoursPerDayResult)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginReportEmployeeHoursOverviewPerDay(string store_id, int year, int week, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ReportEmployeeHoursOverviewPerDay", new object[] {
                        store_id,
                        year,
                        week}, callback, asyncState);
        }
        
        /// <remarks/>
        public EmployeeHoursPerDayResult EndReportEmployeeHoursOverviewPerDay(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((EmployeeHoursPerDayResult)(results[0]));
        }
        
        /// <remarks/>
        public void ReportEmployeeHoursOverviewPerDayAsync(string store_id, int year, int week) {
            this.ReportEmployeeHoursOverviewPerDayAsync(store_id, year, week, null);
        }
        
        /// <remarks/>
        public void ReportEmployeeHoursOverviewPerDayAsync(string store_id, int year, int week, object userState) {
            if ((this.ReportEmployeeHoursOverviewPerDayOperationCompleted == null)) {
                this.ReportEmployeeHoursOverviewPerDayOperationCompleted = new System.Threading.SendOrPostCallback(this.OnReportEmployeeHoursOverviewPerDayOperationCompleted);
            }
            this.InvokeAsync("ReportEmployeeHoursOverviewPerDay", new object[] {
                        store_id,
                        year,
                        week}, this.ReportEmployeeHoursOverviewPerDayOperationCompleted, userState);
        }
        
        private void OnReportEmployeeHoursOverviewPerDayOperationCompleted(object arg) {
            if ((this.ReportEmployeeHoursOverviewPerDayCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ReportEmployeeHoursOverviewPerDayCompleted(this, new ReportEmployeeHoursOverviewPerDayCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderElement", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("http://www.rwretailsolutions.nl/ReportPlannedAndActual", RequestNamespace="http://www.rwretailsolutions.nl/", ResponseNamespace="http://www.rwretailsolutions.nl/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlElementAttribute("result")]
        public PlannedAndActualResult ReportPlannedAndActual(string store_id, int year, int week) {
            object[] results = this.Invoke("ReportPlannedAndActual", new object[] {
                        store_id,
                        year,
                        week});
            return ((PlannedAndActualResult)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginReportPlannedAndActual(string store_id, int year, int week, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ReportPlannedAndActual", new object[] {
                        store_id,
                        year,
                        week}, callback, asyncState);
        }
        
        /// <remarks/>
        public PlannedAndActualResult EndReportPlannedAndActual(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((PlannedAndActualResult)(results[0]));
        }
        
        /// <remarks/>
        public void ReportPlannedAndActualAsync(string store_id, int year, int week) {
            this.ReportPlannedAndActualAsync(store_id, year, week, null);
        }
        
        /// <remarks/>
        public void ReportPlannedAndActualAsync(string store_id, int year, int week, object userState) {
            if ((this.ReportPlannedAndActualOperationCompleted == null)) {
                this.ReportPlannedAndActualOperationCompleted = new System.Threading.SendOrPostCallback(this.OnReportPlannedAndActualOperationCompleted);
            }
            this.InvokeAsync("ReportPlannedAndActual", new object[] {
                        store_id,
                        year,
                        week}, this.ReportPlannedAndActualOperationCompleted, userState);
        }
        
        private void OnReportPlannedAndActualOperationCompleted(object arg) {
            if ((this.ReportPlannedAndActualCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ReportPlannedAndActualCompleted(this, new ReportPlannedAndActualCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderElement", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("http://www.rwretailsolutions.nl/ReportPlannedAndActualPerDay", RequestNamespace="http://www.rwretailsolutions.nl/", ResponseNamespace="http://www.rwretailsolutions.nl/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlElementAttribute("result")]
        public PlannedAndActualPerDayResult ReportPlannedAndActualPerDay(string store_id, int year, int week) {
            object[] results = this.Invoke("ReportPlannedAndActualPerDay", new object[] {
                        store_id,
                        year,
                        week});
            return ((PlannedAndActualPerDayResult)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginReportPlannedAndActualPerDay(string store_id, int year, int week, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ReportPlannedAndActualPerDay", new object[] {
                        store_id,
                        year,
                        week}, callback, asyncState);
        }
        
        /// <remarks/>
        public PlannedAndActualPerDayResult EndReportPlannedAndActualPerDay(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((PlannedAndActualPerDayResult)(results[0]));
        }
        
        /// <remarks/>
        public void ReportPlannedAndActualPerDayAsync(string store_id, int year, int week) {
            this.ReportPlannedAndActualPerDayAsync(store_id, year, week, null);
        }
        
        /// <remarks/>
        public void ReportPlannedAndActualPerDayAsync(string store_id, int year, int week, object userState) {
            if ((this.ReportPlannedAndActualPerDayOperationCompleted == null)) {
                this.ReportPlannedAndActualPerDayOperationCompleted = new System.Threading.SendOrPostCallback(this.OnReportPlannedAndActualPerDayOperationCompleted);
            }
            this.InvokeAsync("ReportPlannedAndActualPerDay", new object[] {
                        store_id,
                        year,
                        week}, this.ReportPlannedAndActualPerDayOperationCompleted, userState);
        }
        
        private void OnReportPlannedAndActualPerDayOperationCompleted(object arg) {
            if ((this.ReportPlannedAndActualPerDayCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ReportPlannedAndActualPerDayCompleted(this, new ReportPlannedAndActualPerDayCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderElement", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("http://www.rwretailsolutions.nl/ReportEmployeeDetails", RequestNamespace="http://www.rwretailsolutions.nl/", ResponseNamespace="http://www.rwretailsolutions.nl/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlElementAttribute("result")]
        public EmployeeDetailsResult ReportEmployeeDetails(string store_id, int year, int week) {
            object[] results = this.Invoke("ReportEmployeeDetails", new object[] {
                        store_id,
                        year,
                        week});
            return ((EmployeeDetailsResult)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginReportEmployeeDetails(string store_id, int year, int week, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ReportEmployeeDetails", new object[] {
                        store_id,
                        year,
                        week}, callback, asyncState);
        }
        
        /// <remarks/>
        public EmployeeDetailsResult EndReportEmployeeDetails(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((EmployeeDetailsResult)(results[0]));
        }
        
        /// <remarks/>
        public void ReportEmployeeDetailsAsync(string store_id, int year, int week) {
            this.ReportEmployeeDetailsAsync(store_id, year, week, null);
        }
        
        /// <remarks/>
        public void ReportEmployeeDetailsAsync(string store_id, int year, int week, object userState) {
            if ((this.ReportEmployeeDetailsOperationCompleted == null)) {
                this.ReportEmployeeDetailsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnReportEmployeeDetailsOperationCompleted);
            }
            this.InvokeAsync("ReportEmployeeDetails", new object[] {
                        store_id,
                        year,
                        week}, this.ReportEmployeeDetailsOperationCompleted, userState);
        }
        
        private void OnReportEmployeeDetailsOperationCompleted(object arg) {
            if ((this.ReportEmployeeDetailsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ReportEmployeeDetailsCompleted(this, new ReportEmployeeDetailsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderElement", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("http://www.rwretailsolutions.nl/GetStoreStructure", RequestNamespace="http://www.rwretailsolutions.nl/", ResponseNamespace="http://www.rwretailsolutions.nl/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlElementAttribute("result")]
        public StoreStructureResult GetStoreStructure(string store_id, string year_week, string date) {
            object[] results = this.Invoke("GetStoreStructure", new object[] {
                        store_id,
                        year_week,
                        date});
            return ((StoreStructureResult)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetStoreStructure(string store_id, string year_week, string date, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetStoreStructure", new object[] {
                        store_id,
                        year_week,
                        date}, callback, asyncState);
        }
        
        /// <remarks/>
        public StoreStructureResult EndGetStoreStructure(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((StoreStructureResult)(results[0]));
        }
        
        /// <remarks/>
        public void GetStoreStructureAsync(string store_id, string year_week, string date) {
            this.GetStoreStructureAsync(store_id, year_week, date, null);
        }
        
        /// <remarks/>
        public void GetStoreStructureAsync(string store_id, string year_week, string date, object userState) {
            if ((this.GetStoreStructureOperationCompleted == null)) {
                this.GetStoreStructureOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetStoreStructureOperationCompleted);
            }
            this.InvokeAsync("GetStoreStructure", new object[] {
                        store_id,
                        year_week,
                        date}, this.GetStoreStructureOperationCompleted, userState);
        }
        
        private void OnGetStoreStructureOperationCompleted(object arg) {
            if ((this.GetStoreStructureCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetStoreStructureCompleted(this, new GetStoreStructureCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderElement", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("http://www.rwretailsolutions.nl/ReportEmployeeBalances", RequestNamespace="http://www.rwretailsolutions.nl/", ResponseNamespace="http://www.rwretailsolutions.nl/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlElementAttribute("result")]
        public EmployeeBalancesResult ReportEmployeeBalances(string store_id, int year, int week) {
            object[] results = this.Invoke("ReportEmployeeBalances", new object[] {
                        store_id,
                        year,
                        week});
            return ((EmployeeBalancesResult)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginReportEmployeeBalances(string store_id, int year, int week, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ReportEmployeeBalances", new object[] {
                        store_id,
                        year,
                        week}, callback, asyncState);
        }
        
        /// <remarks/>
        public EmployeeBalancesResult EndReportEmployeeBalances(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((EmployeeBalancesResult)(results[0]));
        }
        
        /// <remarks/>
        public void ReportEmployeeBalancesAsync(string store_id, int year, int week) {
            this.ReportEmployeeBalancesAsync(store_id, year, week, null);
        }
        
        /// <remarks/>
        public void ReportEmployeeBalancesAsync(string store_id, int year, int week, object userState) {
            if ((this.ReportEmployeeBalancesOperationCompleted == null)) {
                this.ReportEmployeeBalancesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnReportEmployeeBalancesOperationCompleted);
            }
            this.InvokeAsync("ReportEmployeeBalances", new object[] {
                        store_id,
                        year,
                        week}, this.ReportEmployeeBalancesOperationCompleted, userState);
        }
        
        private void OnReportEmployeeBalancesOperationCompleted(object arg) {
            if ((this.ReportEmployeeBalancesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ReportEmployeeBalancesCompleted(this, new ReportEmployeeBalancesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderElement", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("http://www.rwretailsolutions.nl/LastClosedWeek", RequestNamespace="http://www.rwretailsolutions.nl/", ResponseNamespace="http://www.rwretailsolutions.nl/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlElementAttribute("result")]
        public LastClosedWeekResult LastClosedWeek(string store_retail_number) {
            object[] results = this.Invoke("LastClosedWeek", new object[] {
                        store_retail_number});
            return ((LastClosedWeekResult)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginLastClosedWeek(string store_retail_number, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("LastClosedWeek", new object[] {
                        store_retail_number}, callback, asyncState);
        }
        
        /// <remarks/>
        public LastClosedWeekResult EndLastClosedWeek(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((LastClosedWeekResult)(results[0]));
        }
        
        /// <remarks/>
        public void LastClosedWeekAsync(string store_retail_number) {
            this.LastClosedWeekAsync(store_retail_number, null);
        }
        
        /// <remarks/>
        public void LastClosedWeekAsync(string store_retail_number, object userState) {
            if ((this.LastClosedWeekOperationCompleted == null)) {
                this.LastClosedWeekOperationCompleted = new System.Threading.SendOrPostCallback(this.OnLastClosedWeekOperationCompleted);
            }
            this.InvokeAsync("LastClosedWeek", new object[] {
                        store_retail_number}, this.LastClosedWeekOperationCompleted, userState);
        }
        
        private void OnLastClosedWeekOperationCompleted(object arg) {
            if ((this.LastClosedWeekCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.LastClosedWeekCompleted(this, new LastClosedWeekCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute("AuthHeaderElement", Namespace="http://www.rwretailsolutions.nl/", IsNullable=false)]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.rwretailsolutions.nl/")]
    public class AuthHeader : System.Web.Services.Protocols.SoapHeader {
        
        private string usernameField;
        
        private string passwordField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string username {
            get {
                return this.usernameField;
            }
            set {
                this.usernameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string password {
            get {
                return this.passwordField;
            }
            set {
                this.passwordField = value;
            }
        }
    }
}
