namespace ObriZa.MelveLor_Ccent {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:com.exact.efe:ccent:ccent")]
    public class pi_dscontext {
        
        private pi_dscontextItmpCcent[] itmpCcentField;
        
        private pi_dscontextItmpCcentOriginal[] itmpCcentOriginalField;
        
        private pi_dscontextItmpPrpval[] itmpPrpvalField;
        
        private pi_dscontextItmpPrpvalOriginal[] itmpPrpvalOriginalField;
        
        private pi_dscontextItmpStexob[] itmpStexobField;
        
        private pi_dscontextItmpStexobOriginal[] itmpStexobOriginalField;
        
        private pi_dscontextTtvariables[] ttvariablesField;
        
        [System.Xml.Serialization.XmlElementAttribute("itmpCcent", Order=0)]
        public pi_dscontextItmpCcent[] itmpCcent {
            get {
                return this.itmpCcentField;
            }
            set {
                this.itmpCcentField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("itmpCcentOriginal", Order=1)]
        public pi_dscontextItmpCcentOriginal[] itmpCcentOriginal {
            get {
                return this.itmpCcentOriginalField;
            }
            set {
                this.itmpCcentOriginalField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("itmpPrpval", Order=2)]
        public pi_dscontextItmpPrpval[] itmpPrpval {
            get {
                return this.itmpPrpvalField;
            }
            set {
                this.itmpPrpvalField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("itmpPrpvalOriginal", Order=3)]
        public pi_dscontextItmpPrpvalOriginal[] itmpPrpvalOriginal {
            get {
                return this.itmpPrpvalOriginalField;
            }
            set {
                this.itmpPrpvalOriginalField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("itmpStexob", Order=4)]
        public pi_dscontextItmpStexob[] itmpStexob {
            get {
                return this.itmpStexobField;
            }
            set {
                this.itmpStexobField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("itmpStexobOriginal", Order=5)]
        public pi_dscontextItmpStexobOriginal[] itmpStexobOriginal {
            get {
                return this.itmpStexobOriginalField;
            }
            set {
                this.itmpStexobOriginalField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ttvariables", Order=6)]
        public pi_dscontextTtvariables[] ttvariables {
            get {
                return this.ttvariablesField;
            }
            set {
                this.ttvariablesField = value;
            }
        }
    }
}
