namespace Service_References.web_service {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    public delegate void UpdateJournaalpostCompletedEventHandler(object sender, UpdateJournaalpostCompletedEventArgs e);
}
