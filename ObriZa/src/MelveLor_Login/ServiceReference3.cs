namespace ObriZa.MelveLor_Login {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="login", WrapperNamespace="urn:com.exact.efe:login:login", IsWrapped=true)]
    public class loginRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:com.exact.efe:login:login", Order=0)]
        public string pi_cUserID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:com.exact.efe:login:login", Order=1)]
        public string pi_cPassword;
        
        public loginRequest() {
        }
        
        public loginRequest(string pi_cUserID, string pi_cPassword) {

            this.pi_cUserID = pi_cUserID;
            this.pi_cPassword = pi_cPassword;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="loginResponse", WrapperNamespace="urn:com.exact.efe:login:login", IsWrapped=true)]
    public class loginResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:com.exact.efe:login:login", Order=0)]
        public string result;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:com.exact.efe:login:login", Order=1)]
        public string po_cSecurity_data;
        
        public loginResponse() {
        }
        
        public loginResponse(string result, string po_cSecurity_data) {

            this.result = result;
            this.po_cSecurity_data = po_cSecurity_data;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="urn:com.exact.efe:login:login")]
    public interface loginObj {
        
        [System.ServiceModel.OperationContractAttribute(Action="login#login.login", ReplyAction="login#login.loginResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Document, SupportFaults=true)]
        ObriZa.MelveLor_Login.loginResponse login(ObriZa.MelveLor_Login.loginRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="login#login.login", ReplyAction="login#login.loginResponse")]
        System.Threading.Tasks.Task<ObriZa.MelveLor_Login.loginResponse> loginAsync(ObriZa.MelveLor_Login.loginRequest request);
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class loginObjClient : System.ServiceModel.ClientBase<ObriZa.MelveLor_Login.loginObj>, ObriZa.MelveLor_Login.loginObj {
        
        /// <summary>
        /// Initializes a new instance of the <see cref="loginObjClient"/> class.
        /// </summary>
        public loginObjClient() {
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="loginObjClient"/> class.
        /// </summary>
        /// <param name="endpointConfigurationName">Configuration name.</param>
        public loginObjClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="loginObjClient"/> class.
        /// </summary>
        /// <param name="endpointConfigurationName">Configuration name.</param>
        /// <param name="remoteAddress">Remote address.</param>
        public loginObjClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="loginObjClient"/> class.
        /// </summary>
        /// <param name="endpointConfigurationName">Configuration name.</param>
        /// <param name="remoteAddress">Remote address.</param>
        public loginObjClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="loginObjClient"/> class.
        /// </summary>
        /// <param name="binding">The binding to use.</param>
        /// <param name="remoteAddress">Remote address.</param>
        public loginObjClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ObriZa.MelveLor_Login.loginResponse ObriZa.MelveLor_Login.loginObj.login(ObriZa.MelveLor_Login.loginRequest request) {
            return base.Channel.login(request);
        }
        
        public string login(string pi_cUserID, string pi_cPassword, out string po_cSecurity_data) {
            ObriZa.MelveLor_Login.loginRequest inValue = new ObriZa.MelveLor_Login.loginRequest();
            inValue.pi_cUserID = pi_cUserID;
            inValue.pi_cPassword = pi_cPassword;
            ObriZa.MelveLor_Login.loginResponse retVal = ((ObriZa.MelveLor_Login.loginObj)(this)).login(inValue);
            po_cSecurity_data = retVal.po_cSecurity_data;
            return retVal.result;
        }
        
        public System.Threading.Tasks.Task<ObriZa.MelveLor_Login.loginResponse> loginAsync(ObriZa.MelveLor_Login.loginRequest request) {
            return base.Channel.loginAsync(request);
        }
    }
}
