[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
public class soapAppSoapClient : System.ServiceModel.ClientBase<soapAppSoap>, soapAppSoap {
    
    public soapAppSoapClient() {
    }
    
    public soapAppSoapClient(string endpointConfigurationName) : 
            base(endpointConfigurationName) {
    }
    
    public soapAppSoapClient(string endpointConfigurationName, string remoteAddress) : 
            base(endpointConfigurationName, remoteAddress) {
    }
    
    public soapAppSoapClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
            base(endpointConfigurationName, remoteAddress) {
    }
    
    public soapAppSoapClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
            base(binding, remoteAddress) {
    }
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    GetAdministratiesResponse soapAppSoap.GetAdministraties(GetAdministratiesRequest request) {
        return base.Channel.GetAdministraties(request);
    }
    
    public ObriZa.EBoekhoudenServices.cResultGetAdministraties GetAdministraties(string SessionID, string SecurityCode2) {
        GetAdministratiesRequest inValue = new GetAdministratiesRequest();
        inValue.Body = new GetAdministratiesRequestBody();
        inValue.Body.SessionID = SessionID;
        inValue.Body.SecurityCode2 = SecurityCode2;
        GetAdministratiesResponse retVal = ((soapAppSoap)(this)).GetAdministraties(inValue);
        return retVal.Body.GetAdministratiesResult;
    }
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    System.Threading.Tasks.Task<GetAdministratiesResponse> soapAppSoap.GetAdministratiesAsync(GetAdministratiesRequest request) {
        return base.Channel.GetAdministratiesAsync(request);
    }
    
    public System.Threading.Tasks.Task<GetAdministratiesResponse> GetAdministratiesAsync(string SessionID, string SecurityCode2) {
        GetAdministratiesRequest inValue = new GetAdministratiesRequest();
        inValue.Body = new GetAdministratiesRequestBody();
        inValue.Body.SessionID = SessionID;
        inValue.Body.SecurityCode2 = SecurityCode2;
        return ((soapAppSoap)(this)).GetAdministratiesAsync(inValue);
    }
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    GetSaldoResponse soapAppSoap.GetSaldo(GetSaldoRequest request) {
        return base.Channel.GetSaldo(request);
    }
    
    public ObriZa.EBoekhoudenServices.cResultGetSaldo GetSaldo(string SessionID, string SecurityCode2, ObriZa.EBoekhoudenServices.cSaldoFilter cFilter) {
        GetSaldoRequest inValue = new GetSaldoRequest();
        inValue.Body = new GetSaldoRequestBody();
        inValue.Body.SessionID = SessionID;
        inValue.Body.SecurityCode2 = SecurityCode2;
        inValue.Body.cFilter = cFilter;
        GetSaldoResponse retVal = ((soapAppSoap)(this)).GetSaldo(inValue);
        return retVal.Body.GetSaldoResult;
    }
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    System.Threading.Tasks.Task<GetSaldoResponse> soapAppSoap.GetSaldoAsync(GetSaldoRequest request) {
        return base.Channel.GetSaldoAsync(request);
    }
    
    public System.Threading.Tasks.Task<GetSaldoResponse> GetSaldoAsync(string SessionID, string SecurityCode2, ObriZa.EBoekhoudenServices.cSaldoFilter cFilter) {
        GetSaldoRequest inValue = new GetSaldoRequest();
        inValue.Body = new GetSaldoRequestBody();
        inValue.Body.SessionID = SessionID;
        inValue.Body.SecurityCode2 = SecurityCode2;
        inValue.Body.cFilter = cFilter;
        return ((soapAppSoap)(this)).GetSaldoAsync(inValue);
    }
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    GetSaldiResponse soapAppSoap.GetSaldi(GetSaldiRequest request) {
        return base.Channel.GetSaldi(request);
    }
    
    public ObriZa.EBoekhoudenServices.cResultGetSaldi GetSaldi(string SessionID, string SecurityCode2, ObriZa.EBoekhoudenServices.cSaldiFilter cFilter) {
        GetSaldiRequest inValue = new GetSaldiRequest();
        inValue.Body = new GetSaldiRequestBody();
        inValue.Body.SessionID = SessionID;
        inValue.Body.SecurityCode2 = SecurityCode2;
        inValue.Body.cFilter = cFilter;
        GetSaldiResponse retVal = ((soapAppSoap)(this)).GetSaldi(inValue);
        return retVal.Body.GetSaldiResult;
    }
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    System.Threading.Tasks.Task<GetSaldiResponse> soapAppSoap.GetSaldiAsync(GetSaldiRequest request) {
        return base.Channel.GetSaldiAsync(request);
    }
    
    public System.Threading.Tasks.Task<GetSaldiResponse> GetSaldiAsync(string SessionID, string SecurityCode2, ObriZa.EBoekhoudenServices.cSaldiFilter cFilter) {
        GetSaldiRequest inValue = new GetSaldiRequest();
        inValue.Body = new GetSaldiRequestBody();
        inValue.Body.SessionID = SessionID;
        inValue.Body.SecurityCode2 = SecurityCode2;
        inValue.Body.cFilter = cFilter;
        return ((soapAppSoap)(this)).GetSaldiAsync(inValue);
    }
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    AddFactuurResponse soapAppSoap.AddFactuur(AddFactuurRequest request) {
        return base.Channel.AddFactuur(request);
    }
    
    public ObriZa.EBoekhoudenServices.cResultAddFactuur AddFactuur(string SessionID, string SecurityCode2, ObriZa.EBoekhoudenServices.cFactuur oFact) {
        AddFactuurRequest inValue = new AddFactuurRequest();
        inValue.Body = new AddFactuurRequestBody();
        inValue.Body.SessionID = SessionID;
        inValue.Body.SecurityCode2 = SecurityCode2;
        inValue.Body.oFact = oFact;
        AddFactuurResponse retVal = ((soapAppSoap)(this)).AddFactuur(inValue);
        return retVal.Body.AddFactuurResult;
    }
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    System.Threading.Tasks.Task<AddFactuurResponse> soapAppSoap.AddFactuurAsync(AddFactuurRequest request) {
        return base.Channel.AddFactuurAsync(request);
    }
    
    public System.Threading.Tasks.Task<AddFactuurResponse> AddFactuurAsync(string SessionID, string SecurityCode2, ObriZa.EBoekhoudenServices.cFactuur oFact) {
        AddFactuurRequest inValue = new AddFactuurRequest();
        inValue.Body = new AddFactuurRequestBody();
        inValue.Body.SessionID = SessionID;
        inValue.Body.SecurityCode2 = SecurityCode2;
        inValue.Body.oFact = oFact;
        return ((soapAppSoap)(this)).AddFactuurAsync(inValue);
    }
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    GetFacturenResponse soapAppSoap.GetFacturen(GetFacturenRequest request) {
        return base.Channel.GetFacturen(request);
    }
    
    public ObriZa.EBoekhoudenServices.cResultGetFacturen GetFacturen(string SessionID, string SecurityCode2, ObriZa.EBoekhoudenServices.cFactuurFilter cFilter) {
        GetFacturenRequest inValue = new GetFacturenRequest();
        inValue.Body = new GetFacturenRequestBody();
        inValue.Body.SessionID = SessionID;
        inValue.Body.SecurityCode2 = SecurityCode2;
        inValue.Body.cFilter = cFilter;
        GetFacturenResponse retVal = ((soapAppSoap)(this)).GetFacturen(inValue);
        return retVal.Body.GetFacturenResult;
    }
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    System.Threading.Tasks.Task<GetFacturenResponse> soapAppSoap.GetFacturenAsync(GetFacturenRequest request) {
        return base.Channel.GetFacturenAsync(request);
    }
    
    public System.Threading.Tasks.Task<GetFacturenResponse> GetFacturenAsync(string SessionID, string SecurityCode2, ObriZa.EBoekhoudenServices.cFactuurFilter cFilter) {
        GetFacturenRequest inValue = new GetFacturenRequest();
        inValue.Body = new GetFacturenRequestBody();
        inValue.Body.SessionID = SessionID;
        inValue.Body.SecurityCode2 = SecurityCode2;
        inValue.Body.cFilter = cFilter;
        return ((soapAppSoap)(this)).GetFacturenAsync(inValue);
    }
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    AddMutatieResponse soapAppSoap.AddMutatie(AddMutatieRequest request) {
        return base.Channel.AddMutatie(request);
    }
    
    public ObriZa.EBoekhoudenServices.cResultAddMutatie AddMutatie(string SessionID, string SecurityCode2, ObriZa.EBoekhoudenServices.cMutatie oMut) {
        AddMutatieRequest inValue = new AddMutatieRequest();
        inValue.Body = new AddMutatieRequestBody();
        inValue.Body.SessionID = SessionID;
        inValue.Body.SecurityCode2 = SecurityCode2;
        inValue.Body.oMut = oMut;
        AddMutatieResponse retVal = ((soapAppSoap)(this)).AddMutatie(inValue);
        return retVal.Body.AddMutatieResult;
    }
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    System.Threading.Tasks.Task<AddMutatieResponse> soapAppSoap.AddMutatieAsync(AddMutatieRequest request) {
        return base.Channel.AddMutatieAsync(request);
    }
    
    public System.Threading.Tasks.Task<AddMutatieResponse> AddMutatieAsync(string SessionID, string SecurityCode2, ObriZa.EBoekhoudenServices.cMutatie oMut) {
        AddMutatieRequest inValue = new AddMutatieRequest();
        inValue.Body = new AddMutatieRequestBody();
        inValue.Body.SessionID = SessionID;
        inValue.Body.SecurityCode2 = SecurityCode2;
        inValue.Body.oMut = oMut;
        return ((soapAppSoap)(this)).AddMutatieAsync(inValue);
    }
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    GetMutatiesResponse soapAppSoap.GetMutaties(GetMutatiesRequest request) {
        return base.Channel.GetMutaties(request);
    }
    
    public ObriZa.EBoekhoudenServices.cResultGetMutaties GetMutaties(string SessionID, string SecurityCode2, ObriZa.EBoekhoudenServices.cMutatieFilter cFilter) {
        GetMutatiesRequest inValue = new GetMutatiesRequest();
        inValue.Body = new GetMutatiesRequestBody();
        inValue.Body.SessionID = SessionID;
        inValue.Body.SecurityCode2 = SecurityCode2;
        inValue.Body.cFilter = cFilter;
        GetMutatiesResponse retVal = ((soapAppSoap)(this)).GetMutaties(inValue);
        return retVal.Body.GetMutatiesResult;
    }
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    System.Threading.Tasks.Task<GetMutatiesResponse> soapAppSoap.GetMutatiesAsync(GetMutatiesRequest request) {
        return base.Channel.GetMutatiesAsync(request);
    }
    
    public System.Threading.Tasks.Task<GetMutatiesResponse> GetMutatiesAsync(string SessionID, string SecurityCode2, ObriZa.EBoekhoudenServices.cMutatieFilter cFilter) {
        GetMutatiesRequest inValue = new GetMutatiesRequest();
        inValue.Body = new GetMutatiesRequestBody();
        inValue.Body.SessionID = SessionID;
        inValue.Body.SecurityCode2 = SecurityCode2;
        inValue.Body.cFilter = cFilter;
        return ((soapAppSoap)(this)).GetMutatiesAsync(inValue);
    }
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    AddGrootboekrekeningResponse soapAppSoap.AddGrootboekrekening(AddGrootboekrekeningRequest request) {
        return base.Channel.AddGrootboekrekening(request);
    }
    
    public ObriZa.EBoekhoudenServices.cResultAddGrootboekrekening AddGrootboekrekening(string SessionID, string SecurityCode2, ObriZa.EBoekhoudenServices.cGrootboekrekening oGb) {
        AddGrootboekrekeningRequest inValue = new AddGrootboekrekeningRequest();
        inValue.Body = new AddGrootboekrekeningRequestBody();
        inValue.Body.SessionID = SessionID;
        inValue.Body.SecurityCode2 = SecurityCode2;
        inValue.Body.oGb = oGb;
        AddGrootboekrekeningResponse retVal = ((soapAppSoap)(this)).AddGrootboekrekening(inValue);
        return retVal.Body.AddGrootboekrekeningResult;
    }
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    System.Threading.Tasks.Task<AddGrootboekrekeningResponse> soapAppSoap.AddGrootboekrekeningAsync(AddGrootboekrekeningRequest request) {
        return base.Channel.AddGrootboekrekeningAsync(request);
    }
    
    public System.Threading.Tasks.Task<AddGrootboekrekeningResponse> AddGrootboekrekeningAsync(string SessionID, string SecurityCode2, ObriZa.EBoekhoudenServices.cGrootboekrekening oGb) {
        AddGrootboekrekeningRequest inValue = new AddGrootboekrekeningRequest();
        inValue.Body = new AddGrootboekrekeningRequestBody();
        inValue.Body.SessionID = SessionID;
        inValue.Body.SecurityCode2 = SecurityCode2;
        inValue.Body.oGb = oGb;
        return ((soapAppSoap)(this)).AddGrootboekrekeningAsync(inValue);
    }
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    UpdateGrootboekrekeningResponse soapAppSoap.UpdateGrootboekrekening(UpdateGrootboekrekeningRequest request) {
        return base.Channel.UpdateGrootboekrekening(request);
    }
    
    public ObriZa.EBoekhoudenServices.cError UpdateGrootboekrekening(string SessionID, string SecurityCode2, ObriZa.EBoekhoudenServices.cGrootboekrekening oGb) {
        UpdateGrootboekrekeningRequest inValue = new UpdateGrootboekrekeningRequest();
        inValue.Body = new UpdateGrootboekrekeningRequestBody();
        inValue.Body.SessionID = SessionID;
        inValue.Body.SecurityCode2 = SecurityCode2;
        inValue.Body.oGb = oGb;
        UpdateGrootboekrekeningResponse retVal = ((soapAppSoap)(this)).UpdateGrootboekrekening(inValue);
        return retVal.Body.UpdateGrootboekrekeningResult;
    }
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    System.Threading.Tasks.Task<UpdateGrootboekrekeningResponse> soapAppSoap.UpdateGrootboekrekeningAsync(UpdateGrootboekrekeningRequest request) {
        return base.Channel.UpdateGrootboekrekeningAsync(request);
    }
    
    public System.Threading.Tasks.Task<UpdateGrootboekrekeningResponse> UpdateGrootboekrekeningAsync(string SessionID, string SecurityCode2, ObriZa.EBoekhoudenServices.cGrootboekrekening oGb) {
        UpdateGrootboekrekeningRequest inValue = new UpdateGrootboekrekeningRequest();
        inValue.Body = new UpdateGrootboekrekeningRequestBody();
        inValue.Body.SessionID = SessionID;
        inValue.Body.SecurityCode2 = SecurityCode2;
        inValue.Body.oGb = oGb;
        return ((soapAppSoap)(this)).UpdateGrootboekrekeningAsync(inValue);
    }
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    GetGrootboekrekeningenResponse soapAppSoap.GetGrootboekrekeningen(GetGrootboekrekeningenRequest request) {
        return base.Channel.GetGrootboekrekeningen(request);
    }
    
    public ObriZa.EBoekhoudenServices.cResultGetGrootboekrekeningen GetGrootboekrekeningen(string SessionID, string SecurityCode2, ObriZa.EBoekhoudenServices.cGrootboekrekeningFilter cFilter) {
        GetGrootboekrekeningenRequest inValue = new GetGrootboekrekeningenRequest();
        inValue.Body = new GetGrootboekrekeningenRequestBody();
        inValue.Body.SessionID = SessionID;
        inValue.Body.SecurityCode2 = SecurityCode2;
        inValue.Body.cFilter = cFilter;
        GetGrootboekrekeningenResponse retVal = ((soapAppSoap)(this)).GetGrootboekrekeningen(inValue);
        return retVal.Body.GetGrootboekrekeningenResult;
    }
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    System.Threading.Tasks.Task<GetGrootboekrekeningenResponse> soapAppSoap.GetGrootboekrekeningenAsync(GetGrootboekrekeningenRequest request) {
        return base.Channel.GetGrootboekrekeningenAsync(request);
    }
    
    public System.Threading.Tasks.Task<GetGrootboekrekeningenResponse> GetGrootboekrekeningenAsync(string SessionID, string SecurityCode2, ObriZa.EBoekhoudenServices.cGrootboekrekeningFilter cFilter) {
        GetGrootboekrekeningenRequest inValue = new GetGrootboekrekeningenRequest();
        inValue.Body = new GetGrootboekrekeningenRequestBody();
        inValue.Body.SessionID = SessionID;
        inValue.Body.SecurityCode2 = SecurityCode2;
        inValue.Body.cFilter = cFilter;
        return ((soapAppSoap)(this)).GetGrootboekrekeningenAsync(inValue);
    }
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    AddRelatieResponse soapAppSoap.AddRelatie(AddRelatieRequest request) {
        return base.Channel.AddRelatie(request);
    }
    
    public ObriZa.EBoekhoudenServices.cResultAddRelatie AddRelatie(string SessionID, string SecurityCode2, ObriZa.EBoekhoudenServices.cRelatie oRel) {
        AddRelatieRequest inValue = new AddRelatieRequest();
        inValue.Body = new AddRelatieRequestBody();
        inValue.Body.SessionID = SessionID;
        inValue.Body.SecurityCode2 = SecurityCode2;
        inValue.Body.oRel = oRel;
        AddRelatieResponse retVal = ((soapAppSoap)(this)).AddRelatie(inValue);
        return retVal.Body.AddRelatieResult;
    }
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    System.Threading.Tasks.Task<AddRelatieResponse> soapAppSoap.AddRelatieAsync(AddRelatieRequest request) {
        return base.Channel.AddRelatieAsync(request);
    }
    
    public System.Threading.Tasks.Task<AddRelatieResponse> AddRelatieAsync(string SessionID, string SecurityCode2, ObriZa.EBoekhoudenServices.cRelatie oRel) {
        AddRelatieRequest inValue = new AddRelatieRequest();
        inValue.Body = new AddRelatieRequestBody();
        inValue.Body.SessionID = SessionID;
        inValue.Body.SecurityCode2 = SecurityCode2;
        inValue.Body.oRel = oRel;
        return ((soapAppSoap)(this)).AddRelatieAsync(inValue);
    }
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    UpdateRelatieResponse soapAppSoap.UpdateRelatie(UpdateRelatieRequest request) {
        return base.Channel.UpdateRelatie(request);
    }
    
    public ObriZa.EBoekhoudenServices.cError UpdateRelatie(string SessionID, string SecurityCode2, ObriZa.EBoekhoudenServices.cRelatie oRel) {
        UpdateRelatieRequest inValue = new UpdateRelatieRequest();
        inValue.Body = new UpdateRelatieRequestBody();
        inValue.Body.SessionID = SessionID;
        inValue.Body.SecurityCode2 = SecurityCode2;
        inValue.Body.oRel = oRel;
        UpdateRelatieResponse retVal = ((soapAppSoap)(this)).UpdateRelatie(inValue);
        return retVal.Body.UpdateRelatieResult;
    }
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    System.Threading.Tasks.Task<UpdateRelatieResponse> soapAppSoap.UpdateRelatieAsync(UpdateRelatieRequest request) {
        return base.Channel.UpdateRelatieAsync(request);
    }
    
    public System.Threading.Tasks.Task<UpdateRelatieResponse> UpdateRelatieAsync(string SessionID, string SecurityCode2, ObriZa.EBoekhoudenServices.cRelatie oRel) {
        UpdateRelatieRequest inValue = new UpdateRelatieRequest();
        inValue.Body = new UpdateRelatieRequestBody();
        inValue.Body.SessionID = SessionID;
        inValue.Body.SecurityCode2 = SecurityCode2;
        inValue.Body.oRel = oRel;
        return ((soapAppSoap)(this)).UpdateRelatieAsync(inValue);
    }
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    GetRelatiesResponse soapAppSoap.GetRelaties(GetRelatiesRequest request) {
        return base.Channel.GetRelaties(request);
    }
    
    public ObriZa.EBoekhoudenServices.cResultGetRelaties GetRelaties(string SessionID, string SecurityCode2, ObriZa.EBoekhoudenServices.cRelatieFilter cFilter) {
        GetRelatiesRequest inValue = new GetRelatiesRequest();
        inValue.Body = new GetRelatiesRequestBody();
        inValue.Body.SessionID = SessionID;
        inValue.Body.SecurityCode2 = SecurityCode2;
        inValue.Body.cFilter = cFilter;
        GetRelatiesResponse retVal = ((soapAppSoap)(this)).GetRelaties(inValue);
        return retVal.Body.GetRelatiesResult;
    }
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    System.Threading.Tasks.Task<GetRelatiesResponse> soapAppSoap.GetRelatiesAsync(GetRelatiesRequest request) {
        return base.Channel.GetRelatiesAsync(request);
    }
    
    public System.Threading.Tasks.Task<GetRelatiesResponse> GetRelatiesAsync(string SessionID, string SecurityCode2, ObriZa.EBoekhoudenServices.cRelatieFilter cFilter) {
        GetRelatiesRequest inValue = new GetRelatiesRequest();
        inValue.Body = new GetRelatiesRequestBody();
        inValue.Body.SessionID = SessionID;
        inValue.Body.SecurityCode2 = SecurityCode2;
        inValue.Body.cFilter = cFilter;
        return ((soapAppSoap)(this)).GetRelatiesAsync(inValue);
    }
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    GetOpenPostenResponse soapAppSoap.GetOpenPosten(GetOpenPostenRequest request) {
        return base.Channel.GetOpenPosten(request);
    }
    
    public ObriZa.EBoekhoudenServices.cResultGetOpenPosten GetOpenPosten(string SessionID, string SecurityCode2, ObriZa.EBoekhoudenServices.enOpenpostenSoort OpSoort) {
        GetOpenPostenRequest inValue = new GetOpenPostenRequest();
        inValue.Body = new GetOpenPostenRequestBody();
        inValue.Body.SessionID = SessionID;
        inValue.Body.SecurityCode2 = SecurityCode2;
        inValue.Body.OpSoort = OpSoort;
        GetOpenPostenResponse retVal = ((soapAppSoap)(this)).GetOpenPosten(inValue);
        return retVal.Body.GetOpenPostenResult;
    }
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    System.Threading.Tasks.Task<GetOpenPostenResponse> soapAppSoap.GetOpenPostenAsync(GetOpenPostenRequest request) {
        return base.Channel.GetOpenPostenAsync(request);
    }
    
    public System.Threading.Tasks.Task<GetOpenPostenResponse> GetOpenPostenAsync(string SessionID, string SecurityCode2, ObriZa.EBoekhoudenServices.enOpenpostenSoort OpSoort) {
        GetOpenPostenRequest inValue = new GetOpenPostenRequest();
        inValue.Body = new GetOpenPostenRequestBody();
        inValue.Body.SessionID = SessionID;
        inValue.Body.SecurityCode2 = SecurityCode2;
        inValue.Body.OpSoort = OpSoort;
        return ((soapAppSoap)(this)).GetOpenPostenAsync(inValue);
    }
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    OpenSessionResponse soapAppSoap.OpenSession(OpenSessionRequest request) {
        return base.Channel.OpenSession(request);
    }
    
    public ObriZa.EBoekhoudenServices.cResultOpenSession OpenSession(string Username, string SecurityCode1, string SecurityCode2, string Source) {
        OpenSessionRequest inValue = new OpenSessionRequest();
        inValue.Body = new OpenSessionRequestBody();
        inValue.Body.Username = Username;
        inValue.Body.SecurityCode1 = SecurityCode1;
        inValue.Body.SecurityCode2 = SecurityCode2;
        inValue.Body.Source = Source;
        OpenSessionResponse retVal = ((soapAppSoap)(this)).OpenSession(inValue);
        return retVal.Body.OpenSessionResult;
    }
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    System.Threading.Tasks.Task<OpenSessionResponse> soapAppSoap.OpenSessionAsync(OpenSessionRequest request) {
        return base.Channel.OpenSessionAsync(request);
    }
    
    public System.Threading.Tasks.Task<OpenSessionResponse> OpenSessionAsync(string Username, string SecurityCode1, string SecurityCode2, string Source) {
        OpenSessionRequest inValue = new OpenSessionRequest();
        inValue.Body = new OpenSessionRequestBody();
        inValue.Body.Username = Username;
        inValue.Body.SecurityCode1 = SecurityCode1;
        inValue.Body.SecurityCode2 = SecurityCode2;
        inValue.Body.Source = Source;
        return ((soapAppSoap)(this)).OpenSessionAsync(inValue);
    }
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    OpenSessionSubResponse soapAppSoap.OpenSessionSub(OpenSessionSubRequest request) {
        return base.Channel.OpenSessionSub(request);
    }
    
    public ObriZa.EBoekhoudenServices.cResultOpenSession OpenSessionSub(string Username, string SecurityCode1, string SecurityCode2, string Source, string AdministratieGUID) {
        OpenSessionSubRequest inValue = new OpenSessionSubRequest();
        inValue.Body = new OpenSessionSubRequestBody();
        inValue.Body.Username = Username;
        inValue.Body.SecurityCode1 = SecurityCode1;
        inValue.Body.SecurityCode2 = SecurityCode2;
        inValue.Body.Source = Source;
        inValue.Body.AdministratieGUID = AdministratieGUID;
        OpenSessionSubResponse retVal = ((soapAppSoap)(this)).OpenSessionSub(inValue);
        return retVal.Body.OpenSessionSubResult;
    }
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    System.Threading.Tasks.Task<OpenSessionSubResponse> soapAppSoap.OpenSessionSubAsync(OpenSessionSubRequest request) {
        return base.Channel.OpenSessionSubAsync(request);
    }
    
    public System.Threading.Tasks.Task<OpenSessionSubResponse> OpenSessionSubAsync(string Username, string SecurityCode1, string SecurityCode2, string Source, string AdministratieGUID) {
        OpenSessionSubRequest inValue = new OpenSessionSubRequest();
        inValue.Body = new OpenSessionSubRequestBody();
        inValue.Body.Username = Username;
        inValue.Body.SecurityCode1 = SecurityCode1;
        inValue.Body.SecurityCode2 = SecurityCode2;
        inValue.Body.Source = Source;
        inValue.Body.AdministratieGUID = AdministratieGUID;
        return ((soapAppSoap)(this)).OpenSessionSubAsync(inValue);
    }
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    CloseSessionResponse soapAppSoap.CloseSession(CloseSessionRequest request) {
        return base.Channel.CloseSession(request);
    }
    
    public void CloseSession(string SessionID) {
        CloseSessionRequest inValue = new CloseSessionRequest();
        inValue.Body = new CloseSessionRequestBody();
        inValue.Body.SessionID = SessionID;
        CloseSessionResponse retVal = ((soapAppSoap)(this)).CloseSession(inValue);
    }
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    System.Threading.Tasks.Task<CloseSessionResponse> soapAppSoap.CloseSessionAsync(CloseSessionRequest request) {
        return base.Channel.CloseSessionAsync(request);
    }
    
    public System.Threading.Tasks.Task<CloseSessionResponse> CloseSessionAsync(string SessionID) {
        CloseSessionRequest inValue = new CloseSessionRequest();
        inValue.Body = new CloseSessionRequestBody();
        inValue.Body.SessionID = SessionID;
        return ((soapAppSoap)(this)).CloseSessionAsync(inValue);
    }
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    AutoLoginResponse soapAppSoap.AutoLogin(AutoLoginRequest request) {
        return base.Channel.AutoLogin(request);
    }
    
    public ObriZa.EBoekhoudenServices.cResultAutoLogin AutoLogin(string Username, string SessionID, string SecurityCode2) {
        AutoLoginRequest inValue = new AutoLoginRequest();
        inValue.Body = new AutoLoginRequestBody();
        inValue.Body.Username = Username;
        inValue.Body.SessionID = SessionID;
        inValue.Body.SecurityCode2 = SecurityCode2;
        AutoLoginResponse retVal = ((soapAppSoap)(this)).AutoLogin(inValue);
        return retVal.Body.AutoLoginResult;
    }
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    System.Threading.Tasks.Task<AutoLoginResponse> soapAppSoap.AutoLoginAsync(AutoLoginRequest request) {
        return base.Channel.AutoLoginAsync(request);
    }
    
    public System.Threading.Tasks.Task<AutoLoginResponse> AutoLoginAsync(string Username, string SessionID, string SecurityCode2) {
        AutoLoginRequest inValue = new AutoLoginRequest();
        inValue.Body = new AutoLoginRequestBody();
        inValue.Body.Username = Username;
        inValue.Body.SessionID = SessionID;
        inValue.Body.SecurityCode2 = SecurityCode2;
        return ((soapAppSoap)(this)).AutoLoginAsync(inValue);
    }
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    GetKostenplaatsenResponse soapAppSoap.GetKostenplaatsen(GetKostenplaatsenRequest request) {
        return base.Channel.GetKostenplaatsen(request);
    }
    
    public ObriZa.EBoekhoudenServices.cResultGetKostenplaatsen GetKostenplaatsen(string SessionID, string SecurityCode2, ObriZa.EBoekhoudenServices.cKostenplaatsFilter cFilter) {
        GetKostenplaatsenRequest inValue = new GetKostenplaatsenRequest();
        inValue.Body = new GetKostenplaatsenRequestBody();
        inValue.Body.SessionID = SessionID;
        inValue.Body.SecurityCode2 = SecurityCode2;
        inValue.Body.cFilter = cFilter;
        GetKostenplaatsenResponse retVal = ((soapAppSoap)(this)).GetKostenplaatsen(inValue);
        return retVal.Body.GetKostenplaatsenResult;
    }
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    System.Threading.Tasks.Task<GetKostenplaatsenResponse> soapAppSoap.GetKostenplaatsenAsync(GetKostenplaatsenRequest request) {
        return base.Channel.GetKostenplaatsenAsync(request);
    }
    
    public System.Threading.Tasks.Task<GetKostenplaatsenResponse> GetKostenplaatsenAsync(string SessionID, string SecurityCode2, ObriZa.EBoekhoudenServices.cKostenplaatsFilter cFilter) {
        GetKostenplaatsenRequest inValue = new GetKostenplaatsenRequest();
        inValue.Body = new GetKostenplaatsenRequestBody();
        inValue.Body.SessionID = SessionID;
        inValue.Body.SecurityCode2 = SecurityCode2;
        inValue.Body.cFilter = cFilter;
        return ((soapAppSoap)(this)).GetKostenplaatsenAsync(inValue);
    }
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    GetArtikelenResponse soapAppSoap.GetArtikelen(GetArtikelenRequest request) {
        return base.Channel.GetArtikelen(request);
    }
    
    public ObriZa.EBoekhoudenServices.cResultGetArtikelen GetArtikelen(string SessionID, string SecurityCode2, ObriZa.EBoekhoudenServices.cArtikelFilter cFilter) {
        GetArtikelenRequest inValue = new GetArtikelenRequest();
        inValue.Body = new GetArtikelenRequestBody();
        inValue.Body.SessionID = SessionID;
        inValue.Body.SecurityCode2 = SecurityCode2;
        inValue.Body.cFilter = cFilter;
        GetArtikelenResponse retVal = ((soapAppSoap)(this)).GetArtikelen(inValue);
        return retVal.Body.GetArtikelenResult;
    }
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    System.Threading.Tasks.Task<GetArtikelenResponse> soapAppSoap.GetArtikelenAsync(GetArtikelenRequest request) {
        return base.Channel.GetArtikelenAsync(request);
    }
    
    public System.Threading.Tasks.Task<GetArtikelenResponse> GetArtikelenAsync(string SessionID, string SecurityCode2, ObriZa.EBoekhoudenServices.cArtikelFilter cFilter) {
        GetArtikelenRequest inValue = new GetArtikelenRequest();
        inValue.Body = new GetArtikelenRequestBody();
        inValue.Body.SessionID = SessionID;
        inValue.Body.SecurityCode2 = SecurityCode2;
        inValue.Body.cFilter = cFilter;
        return ((soapAppSoap)(this)).GetArtikelenAsync(inValue);
    }
}
