namespace ObriZa.EBoekhoudenServices {
    /// <remarks/>
    [System.Runtime.Serialization.DataContractAttribute(Name="enMutatieSoorten", Namespace="http://www.e-boekhouden.nl/soap")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public enum enMutatieSoorten {
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        OpeningsSaldo = 0,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        FactuurOntvangen = 1,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        FactuurVerstuurd = 2,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        FactuurbetalingOntvangen = 3,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        FactuurbetalingVerstuurd = 4,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        GeldOntvangen = 5,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        GeldUitgegeven = 6,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Memoriaal = 7,
    }
    
    /// <remarks/>
    [System.Runtime.Serialization.DataContractAttribute(Name="enOpenpostenSoort", Namespace="http://www.e-boekhouden.nl/soap")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public enum enOpenpostenSoort {
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Debiteuren = 0,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Crediteuren = 1,
    }
}
