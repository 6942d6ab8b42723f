[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
[System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
public class QueryRequest {
    [System.ServiceModel.MessageHeaderAttribute(Namespace="http://www.lantevo.com/")]
    public Lantevo.WebServices.Shared.AuthenticationHeader Authentication;
    
    [System.ServiceModel.MessageHeaderAttribute(Namespace="http://www.lantevo.com/")]
    public string SessionId;
    
    [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.lantevo.com/", Order=0)]
    public Lantevo.WebServices.Query Query;
    
    public QueryRequest() {
    }
    
    public QueryRequest(Lantevo.WebServices.Shared.AuthenticationHeader Authentication, string SessionId, Lantevo.WebServices.Query Query) {
        this.Authentication = Authentication;
        this.SessionId = SessionId;
        this.Query = Query;
    }
}
