// The Lantevo budget service (WCF) contract, its response message and client, written in svcutil's form from QueryRequest.cs and the connectors' calls.

[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
[System.ServiceModel.ServiceContractAttribute(Namespace="http://www.lantevo.com/", ConfigurationName="BudgetService")]
public interface BudgetService {
    
    [System.ServiceModel.OperationContractAttribute(Action="http://www.lantevo.com/BudgetService/Query", ReplyAction="*")]
    QueryResponse Query(QueryRequest request);
}

[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
[System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
public class QueryResponse {
    [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.lantevo.com/", Order=0)]
    public Lantevo.WebServices.QueryResult QueryResult;
}

[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
public class BudgetServiceClient : System.ServiceModel.ClientBase<BudgetService>, BudgetService {
    
    public BudgetServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
            base(binding, remoteAddress) {
    }
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    QueryResponse BudgetService.Query(QueryRequest request) {
        return base.Channel.Query(request);
    }
    
    public Lantevo.WebServices.QueryResult Query(Lantevo.WebServices.Shared.AuthenticationHeader Authentication, string SessionId, Lantevo.WebServices.Query Query1) {
        QueryRequest inValue = new QueryRequest();
        inValue.Authentication = Authentication;
        inValue.SessionId = SessionId;
        inValue.Query = Query1;
        QueryResponse retVal = ((BudgetService)(this)).Query(inValue);
        return retVal.QueryResult;
    }
}
