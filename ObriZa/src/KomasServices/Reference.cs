namespace ObriZa.KomasServices {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="KOMASLanleRixSoap", Namespace="http://www.komas.nl")]
    public partial class KOMASLanleRix : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback AanvraagOperationCompleted;
        
        private System.Threading.SendOrPostCallback AanvraagBedrijvenLijstOperationCompleted;
        
        private System.Threading.SendOrPostCallback TestOperationCompleted;
        
        /// <remarks/>
        public KOMASLanleRix(string domein) {
            this.Url = domein + "/KOMASLanleRix.Aanvraag.cls";
        }

		/// <remarks/>
        public event AanvraagCompletedEventHandler AanvraagCompleted;
        
        /// <remarks/>
        public event AanvraagBedrijvenLijstCompletedEventHandler AanvraagBedrijvenLijstCompleted;
        
        /// <remarks/>
        public event TestCompletedEventHandler TestCompleted;
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.komas.nl/KOMASLanleRix.Aanvraag.Aanvraag", RequestNamespace="http://www.komas.nl", ResponseNamespace="http://www.komas.nl", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public LanleRixResult Aanvraag([System.Xml.Serialization.XmlElementAttribute("Aanvraag")] LanleRixRequest Aanvraag1) {
            object[] results = this.Invoke("Aanvraag", new object[] {
                        Aanvraag1});
            return ((LanleRixResult)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginAanvraag(LanleRixRequest Aanvraag1, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("Aanvraag", new object[] {
                        Aanvraag1}, callback, asyncState);
        }
        
        /// <remarks/>
        public LanleRixResult EndAanvraag(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((LanleRixResult)(results[0]));
        }
        
        /// <remarks/>
        public void AanvraagAsync(LanleRixRequest Aanvraag1) {
            this.AanvraagAsync(Aanvraag1, null);
        }
        
        /// <remarks/>
        public void AanvraagAsync(LanleRixRequest Aanvraag1, object userState) {
            if ((this.AanvraagOperationCompleted == null)) {
                this.AanvraagOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAanvraagOperationCompleted);
            }
            this.InvokeAsync("Aanvraag", new object[] {
                        Aanvraag1}, this.AanvraagOperationCompleted, userState);
        }
        
        private void OnAanvraagOperationCompleted(object arg) {
            if ((this.AanvraagCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.AanvraagCompleted(this, new AanvraagCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.komas.nl/KOMASLanleRix.Aanvraag.AanvraagBedrijvenLijst", RequestNamespace="http://www.komas.nl", ResponseNamespace="http://www.komas.nl", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public LanleRixBedrijvenLijst AanvraagBedrijvenLijst() {
            object[] results = this.Invoke("AanvraagBedrijvenLijst", new object[0]);
            return ((LanleRixBedrijvenLijst)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginAanvraagBedrijvenLijst(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("AanvraagBedrijvenLijst", new object[0], callback, asyncState);
        }
        
        /// <remarks/>
        public LanleRixBedrijvenLijst EndAanvraagBedrijvenLijst(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((LanleRixBedrijvenLijst)(results[0]));
        }
        
        /// <remarks/>
        public void AanvraagBedrijvenLijstAsync() {
            this.AanvraagBedrijvenLijstAsync(null);
        }
        
        /// <remarks/>
        public void AanvraagBedrijvenLijstAsync(object userState) {
            if ((this.AanvraagBedrijvenLijstOperationCompleted == null)) {
                this.AanvraagBedrijvenLijstOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAanvraagBedrijvenLijstOperationCompleted);
            }
            this.InvokeAsync("AanvraagBedrijvenLijst", new object[0], this.AanvraagBedrijvenLijstOperationCompleted, userState);
        }
        
        private void OnAanvraagBedrijvenLijstOperationCompleted(object arg) {
            if ((this.AanvraagBedrijvenLijstCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.AanvraagBedrijvenLijstCompleted(this, new AanvraagBedrijvenLijstCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.komas.nl/KOMASLanleRix.Aanvraag.Test", RequestNamespace="http://www.komas.nl", ResponseNamespace="http://www.komas.nl", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string Test() {
            object[] results = this.Invoke("Test", new object[0]);
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginTest(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("Test", new object[0], callback, asyncState);
        }
        
        /// <remarks/>
        public string EndTest(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void TestAsync() {
            this.TestAsync(null);
        }
        
        /// <remarks/>
        public void TestAsync(object userState) {
            if ((this.TestOperationCompleted == null)) {
                this.TestOperationCompleted = new System.Threading.SendOrPostCallback(this.OnTestOperationCompleted);
            }
            this.InvokeAsync("Test", new object[0], this.TestOperationCompleted, userState);
        }
        
        private void OnTestOperationCompleted(object arg) {
            if ((this.TestCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.TestCompleted(this, new TestCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.komas.nl")]
    public partial class LanleRixRequest {
        
        private string bedrijfsnummerField;
        
        private string boekjaarField;
        
        private string periodeTMField;
        
        private string kostenplaatsenField;
        
        /// <remarks/>
        public string Bedrijfsnummer {
            get {
                return this.bedrijfsnummerField;
            }
            set {
                this.bedrijfsnummerField = value;
            }
        }
        
        /// <remarks/>
        public string Boekjaar {
            get {
                return this.boekjaarField;
            }
            set {
                this.boekjaarField = value;
            }
        }
        
        /// <remarks/>
        public string PeriodeTM {
            get {
                return this.periodeTMField;
            }
            set {
                this.periodeTMField = value;
            }
        }
        
        /// <remarks/>
        public string Kostenplaatsen {
            get {
                return this.kostenplaatsenField;
            }
            set {
                this.kostenplaatsenField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.komas.nl")]
    public partial class Bedrijf {
        
        private string nummerField;
        
        private string naamField;
        
        private string adresField;
        
        private string postcodeField;
        
        private string woonplaatsField;
        
        private string landField;
        
        private string kvKNummerField;
        
        private string bTWNummerField;
        
        /// <remarks/>
        public string Nummer {
            get {
                return this.nummerField;
            }
            set {
                this.nummerField = value;
            }
        }
        
        /// <remarks/>
        public string Naam {
            get {
                return this.naamField;
            }
            set {
                this.naamField = value;
            }
        }
        
        /// <remarks/>
        public string Adres {
            get {
                return this.adresField;
            }
            set {
                this.adresField = value;
            }
        }
        
        /// <remarks/>
        public string Postcode {
            get {
                return this.postcodeField;
            }
            set {
                this.postcodeField = value;
            }
        }
        
        /// <remarks/>
        public string Woonplaats {
            get {
                return this.woonplaatsField;
            }
            set {
                this.woonplaatsField = value;
            }
        }
        
        /// <remarks/>
        public string Land {
            get {
                return this.landField;
            }
            set {
                this.landField = value;
            }
        }
        
        /// <remarks/>
        public string KvKNummer {
            get {
                return this.kvKNummerField;
            }
            set {
                this.kvKNummerField = value;
            }
        }
        
        /// <remarks/>
        public string BTWNummer {
            get {
                return this.bTWNummerField;
            }
            set {
                this.bTWNummerField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.komas.nl")]
    public partial class LanleRixBedrijvenLijst {
        
        private Bedrijf[] bedrijvenLijstField;
        
        /// <remarks/>
        public Bedrijf[] BedrijvenLijst {
            get {
                return this.bedrijvenLijstField;
            }
            set {
                this.bedrijvenLijstField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.komas.nl")]
    public partial class Kostenplaats {
        
        private string nummerField;
        
        private string omschrijvingField;
        
        private string saldoField;
        
        /// <remarks/>
        public string Nummer {
            get {
                return this.nummerField;
            }
            set {
                this.nummerField = value;
            }
        }
        
        /// <remarks/>
        public string Omschrijving {
            get {
                return this.omschrijvingField;
            }
            set {
                this.omschrijvingField = value;
            }
        }
        
        /// <remarks/>
        public string Saldo {
            get {
                return this.saldoField;
            }
            set {
                this.saldoField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.komas.nl")]
    public partial class GrootboekSaldo {
        
        private string grootboekNummerField;
        
        private string omschrijvingField;
        
        private string typeField;
        
        private string rGScodeField;
        
        private string beginSaldoField;
        
        private string debetField;
        
        private string creditField;
        
        private string budgetField;
        
        private string saldoField;
        
        private Kostenplaats[] kostenplaatsenField;
        
        /// <remarks/>
        public string GrootboekNummer {
            get {
                return this.grootboekNummerField;
            }
            set {
                this.grootboekNummerField = value;
            }
        }
        
        /// <remarks/>
        public string Omschrijving {
            get {
                return this.omschrijvingField;
            }
            set {
                this.omschrijvingField = value;
            }
        }
        
        /// <remarks/>
        public string Type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
        
        /// <remarks/>
        public string RGScode {
            get {
                return this.rGScodeField;
            }
            set {
                this.rGScodeField = value;
            }
        }
        
        /// <remarks/>
        public string BeginSaldo {
            get {
                return this.beginSaldoField;
            }
            set {
                this.beginSaldoField = value;
            }
        }
        
        /// <remarks/>
        public string Debet {
            get {
                return this.debetField;
            }
            set {
                this.debetField = value;
            }
        }
        
        /// <remarks/>
        public string Credit {
            get {
                return this.creditField;
            }
            set {
                this.creditField = value;
            }
        }
        
        /// <remarks/>
        public string Budget {
            get {
                return this.budgetField;
            }
            set {
                this.budgetField = value;
            }
        }
        
        /// <remarks/>
        public string Saldo {
            get {
                return this.saldoField;
            }
            set {
                this.saldoField = value;
            }
        }
        
        /// <remarks/>
        public Kostenplaats[] Kostenplaatsen {
            get {
                return this.kostenplaatsenField;
            }
            set {
                this.kostenplaatsenField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.komas.nl")]
    public partial class LanleRixResult {
        
        private string bedrijfsnummerField;
        
        private string startBoekjaarField;
        
        private string aantalPeriodesField;
        
        private GrootboekSaldo[] grootboekSaldoField;
        
        /// <remarks/>
        public string Bedrijfsnummer {
            get {
                return this.bedrijfsnummerField;
            }
            set {
                this.bedrijfsnummerField = value;
            }
        }
        
        /// <remarks/>
        public string StartBoekjaar {
            get {
                return this.startBoekjaarField;
            }
            set {
                this.startBoekjaarField = value;
            }
        }
        
        /// <remarks/>
        public string AantalPeriodes {
            get {
                return this.aantalPeriodesField;
            }
            set {
                this.aantalPeriodesField = value;
            }
        }
        
        /// <remarks/>
        public GrootboekSaldo[] GrootboekSaldo {
            get {
                return this.grootboekSaldoField;
            }
            set {
                this.grootboekSaldoField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class AanvraagCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal AanvraagCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public LanleRixResult Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((LanleRixResult)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class AanvraagBedrijvenLijstCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal AanvraagBedrijvenLijstCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public LanleRixBedrijvenLijst Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((LanleRixBedrijvenLijst)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class TestCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal TestCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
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
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    public delegate void AanvraagCompletedEventHandler(object sender, AanvraagCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    public delegate void AanvraagBedrijvenLijstCompletedEventHandler(object sender, AanvraagBedrijvenLijstCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    public delegate void TestCompletedEventHandler(object sender, TestCompletedEventArgs e);
}
