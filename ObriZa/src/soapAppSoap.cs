using System;

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
[System.ServiceModel.ServiceContractAttribute(Namespace="http://www.e-boekhouden.nl/soap", ConfigurationName="soapAppSoap")]
public interface soapAppSoap {

    [System.ServiceModel.OperationContractAttribute(Action="http://www.e-boekhouden.nl/soap/GetAdministraties", ReplyAction="*")]
    GetAdministratiesResponse GetAdministraties(GetAdministratiesRequest request);

    [System.ServiceModel.OperationContractAttribute(Action="http://www.e-boekhouden.nl/soap/GetAdministraties", ReplyAction="*")]
    System.Threading.Tasks.Task<GetAdministratiesResponse> GetAdministratiesAsync(GetAdministratiesRequest request);

    [System.ServiceModel.OperationContractAttribute(Action="http://www.e-boekhouden.nl/soap/GetSaldo", ReplyAction="*")]
    GetSaldoResponse GetSaldo(GetSaldoRequest request);

    [System.ServiceModel.OperationContractAttribute(Action="http://www.e-boekhouden.nl/soap/GetSaldo", ReplyAction="*")]
    System.Threading.Tasks.Task<GetSaldoResponse> GetSaldoAsync(GetSaldoRequest request);

    [System.ServiceModel.OperationContractAttribute(Action="http://www.e-boekhouden.nl/soap/GetSaldi", ReplyAction="*")]
    GetSaldiResponse GetSaldi(GetSaldiRequest request);

    [System.ServiceModel.OperationContractAttribute(Action="http://www.e-boekhouden.nl/soap/GetSaldi", ReplyAction="*")]
    System.Threading.Tasks.Task<GetSaldiResponse> GetSaldiAsync(GetSaldiRequest request);

    [System.ServiceModel.OperationContractAttribute(Action="http://www.e-boekhouden.nl/soap/AddFactuur", ReplyAction="*")]
    AddFactuurResponse AddFactuur(AddFactuurRequest request);

    [System.ServiceModel.OperationContractAttribute(Action="http://www.e-boekhouden.nl/soap/AddFactuur", ReplyAction="*")]
    System.Threading.Tasks.Task<AddFactuurResponse> AddFactuurAsync(AddFactuurRequest request);

    [System.ServiceModel.OperationContractAttribute(Action="http://www.e-boekhouden.nl/soap/GetFacturen", ReplyAction="*")]
    GetFacturenResponse GetFacturen(GetFacturenRequest request);

    [System.ServiceModel.OperationContractAttribute(Action="http://www.e-boekhouden.nl/soap/GetFacturen", ReplyAction="*")]
    System.Threading.Tasks.Task<GetFacturenResponse> GetFacturenAsync(GetFacturenRequest request);

    [System.ServiceModel.OperationContractAttribute(Action="http://www.e-boekhouden.nl/soap/AddMutatie", ReplyAction="*")]
    AddMutatieResponse AddMutatie(AddMutatieRequest request);

    [System.ServiceModel.OperationContractAttribute(Action="http://www.e-boekhouden.nl/soap/AddMutatie", ReplyAction="*")]
    System.Threading.Tasks.Task<AddMutatieResponse> AddMutatieAsync(AddMutatieRequest request);

    [System.ServiceModel.OperationContractAttribute(Action="http://www.e-boekhouden.nl/soap/GetMutaties", ReplyAction="*")]
    GetMutatiesResponse GetMutaties(GetMutatiesRequest request);

    [System.ServiceModel.OperationContractAttribute(Action="http://www.e-boekhouden.nl/soap/GetMutaties", ReplyAction="*")]
    System.Threading.Tasks.Task<GetMutatiesResponse> GetMutatiesAsync(GetMutatiesRequest request);

    [System.ServiceModel.OperationContractAttribute(Action="http://www.e-boekhouden.nl/soap/AddGrootboekrekening", ReplyAction="*")]
    AddGrootboekrekeningResponse AddGrootboekrekening(AddGrootboekrekeningRequest request);

    [System.ServiceModel.OperationContractAttribute(Action="http://www.e-boekhouden.nl/soap/AddGrootboekrekening", ReplyAction="*")]
    System.Threading.Tasks.Task<AddGrootboekrekeningResponse> AddGrootboekrekeningAsync(AddGrootboekrekeningRequest request);

    [System.ServiceModel.OperationContractAttribute(Action="http://www.e-boekhouden.nl/soap/UpdateGrootboekrekening", ReplyAction="*")]
    UpdateGrootboekrekeningResponse UpdateGrootboekrekening(UpdateGrootboekrekeningRequest request);

    [System.ServiceModel.OperationContractAttribute(Action="http://www.e-boekhouden.nl/soap/UpdateGrootboekrekening", ReplyAction="*")]
    System.Threading.Tasks.Task<UpdateGrootboekrekeningResponse> UpdateGrootboekrekeningAsync(UpdateGrootboekrekeningRequest request);

    [System.ServiceModel.OperationContractAttribute(Action="http://www.e-boekhouden.nl/soap/GetGrootboekrekeningen", ReplyAction="*")]
    GetGrootboekrekeningenResponse GetGrootboekrekeningen(GetGrootboekrekeningenRequest request);

    [System.ServiceModel.OperationContractAttribute(Action="http://www.e-boekhouden.nl/soap/GetGrootboekrekeningen", ReplyAction="*")]
    System.Threading.Tasks.Task<GetGrootboekrekeningenResponse> GetGrootboekrekeningenAsync(GetGrootboekrekeningenRequest request);

    [System.ServiceModel.OperationContractAttribute(Action="http://www.e-boekhouden.nl/soap/AddRelatie", ReplyAction="*")]
    AddRelatieResponse AddRelatie(AddRelatieRequest request);

    [System.ServiceModel.OperationContractAttribute(Action="http://www.e-boekhouden.nl/soap/AddRelatie", ReplyAction="*")]
    System.Threading.Tasks.Task<AddRelatieResponse> AddRelatieAsync(AddRelatieRequest request);

    [System.ServiceModel.OperationContractAttribute(Action="http://www.e-boekhouden.nl/soap/UpdateRelatie", ReplyAction="*")]
    UpdateRelatieResponse UpdateRelatie(UpdateRelatieRequest request);

    [System.ServiceModel.OperationContractAttribute(Action="http://www.e-boekhouden.nl/soap/UpdateRelatie", ReplyAction="*")]
    System.Threading.Tasks.Task<UpdateRelatieResponse> UpdateRelatieAsync(UpdateRelatieRequest request);

    [System.ServiceModel.OperationContractAttribute(Action="http://www.e-boekhouden.nl/soap/GetRelaties", ReplyAction="*")]
    GetRelatiesResponse GetRelaties(GetRelatiesRequest request);

    [System.ServiceModel.OperationContractAttribute(Action="http://www.e-boekhouden.nl/soap/GetRelaties", ReplyAction="*")]
    System.Threading.Tasks.Task<GetRelatiesResponse> GetRelatiesAsync(GetRelatiesRequest request);

    [System.ServiceModel.OperationContractAttribute(Action="http://www.e-boekhouden.nl/soap/GetOpenPosten", ReplyAction="*")]
    GetOpenPostenResponse GetOpenPosten(GetOpenPostenRequest request);

    [System.ServiceModel.OperationContractAttribute(Action="http://www.e-boekhouden.nl/soap/GetOpenPosten", ReplyAction="*")]
    System.Threading.Tasks.Task<GetOpenPostenResponse> GetOpenPostenAsync(GetOpenPostenRequest request);

    [System.ServiceModel.OperationContractAttribute(Action="http://www.e-boekhouden.nl/soap/OpenSession", ReplyAction="*")]
    OpenSessionResponse OpenSession(OpenSessionRequest request);

    [System.ServiceModel.OperationContractAttribute(Action="http://www.e-boekhouden.nl/soap/OpenSession", ReplyAction="*")]
    System.Threading.Tasks.Task<OpenSessionResponse> OpenSessionAsync(OpenSessionRequest request);

    [System.ServiceModel.OperationContractAttribute(Action="http://www.e-boekhouden.nl/soap/OpenSessionSub", ReplyAction="*")]
    OpenSessionSubResponse OpenSessionSub(OpenSessionSubRequest request);

    [System.ServiceModel.OperationContractAttribute(Action="http://www.e-boekhouden.nl/soap/OpenSessionSub", ReplyAction="*")]
    System.Threading.Tasks.Task<OpenSessionSubResponse> OpenSessionSubAsync(OpenSessionSubRequest request);

    [System.ServiceModel.OperationContractAttribute(Action="http://www.e-boekhouden.nl/soap/CloseSession", ReplyAction="*")]
    CloseSessionResponse CloseSession(CloseSessionRequest request);

    [System.ServiceModel.OperationContractAttribute(Action="http://www.e-boekhouden.nl/soap/CloseSession", ReplyAction="*")]
    System.Threading.Tasks.Task<CloseSessionResponse> CloseSessionAsync(CloseSessionRequest request);

    [System.ServiceModel.OperationContractAttribute(Action="http://www.e-boekhouden.nl/soap/AutoLogin", ReplyAction="*")]
    AutoLoginResponse AutoLogin(AutoLoginRequest request);

    [System.ServiceModel.OperationContractAttribute(Action="http://www.e-boekhouden.nl/soap/AutoLogin", ReplyAction="*")]
    System.Threading.Tasks.Task<AutoLoginResponse> AutoLoginAsync(AutoLoginRequest request);

    [System.ServiceModel.OperationContractAttribute(Action="http://www.e-boekhouden.nl/soap/GetKostenplaatsen", ReplyAction="*")]
    GetKostenplaatsenResponse GetKostenplaatsen(GetKostenplaatsenRequest request);

    [System.ServiceModel.OperationContractAttribute(Action="http://www.e-boekhouden.nl/soap/GetKostenplaatsen", ReplyAction="*")]
    System.Threading.Tasks.Task<GetKostenplaatsenResponse> GetKostenplaatsenAsync(GetKostenplaatsenRequest request);

    [System.ServiceModel.OperationContractAttribute(Action="http://www.e-boekhouden.nl/soap/GetArtikelen", ReplyAction="*")]
    GetArtikelenResponse GetArtikelen(GetArtikelenRequest request);

    [System.ServiceModel.OperationContractAttribute(Action="http://www.e-boekhouden.nl/soap/GetArtikelen", ReplyAction="*")]
    System.Threading.Tasks.Task<GetArtikelenResponse> GetArtikelenAsync(GetArtikelenRequest request);
}
