namespace ObriZa.EBoekhoudenServices {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Runtime.Serialization.DataContractAttribute(Name="cAdministratie", Namespace="http://www.e-boekhouden.nl/soap")]
    public class cAdministratie : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private string BedrijfField;
        
        private string PlaatsField;
        
        private string GuidField;
        
        private string StartBoekjaarField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string Bedrijf {
            get {
                return this.BedrijfField;
            }
            set {
                this.BedrijfField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string Plaats {
            get {
                return this.PlaatsField;
            }
            set {
                this.PlaatsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string Guid {
            get {
                return this.GuidField;
            }
            set {
                this.GuidField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string StartBoekjaar {
            get {
                return this.StartBoekjaarField;
            }
            set {
                this.StartBoekjaarField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Runtime.Serialization.DataContractAttribute(Name="cFactuur", Namespace="http://www.e-boekhouden.nl/soap")]
    public class cFactuur : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private string FactuurnummerField;
        
        private string RelatiecodeField;
        
        private System.DateTime DatumField;
        
        private long BetalingstermijnField;
        
        private string FactuursjabloonField;
        
        private bool PerEmailVerzendenField;
        
        private string EmailOnderwerpField;
        
        private string EmailBerichtField;
        
        private string EmailVanAdresField;
        
        private string EmailVanNaamField;
        
        private bool AutomatischeIncassoField;
        
        private string IncassoIBANField;
        
        private string IncassoMachtigingSoortField;
        
        private string IncassoMachtigingIDField;
        
        private System.DateTime IncassoMachtigingDatumOndertekeningField;
        
        private bool IncassoMachtigingFirstField;
        
        private string IncassoRekeningNummerField;
        
        private string IncassoTnvField;
        
        private string IncassoPlaatsField;
        
        private string IncassoOmschrijvingRegel1Field;
        
        private string IncassoOmschrijvingRegel2Field;
        
        private string IncassoOmschrijvingRegel3Field;
        
        private bool InBoekhoudingPlaatsenField;
        
        private string BoekhoudmutatieOmschrijvingField;
        
        private ArrayOfCFactuurRegel RegelsField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string Factuurnummer {
            get {
                return this.FactuurnummerField;
            }
            set {
                this.FactuurnummerField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string Relatiecode {
            get {
                return this.RelatiecodeField;
            }
            set {
                this.RelatiecodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=2)]
        public System.DateTime Datum {
            get {
                return this.DatumField;
            }
            set {
                this.DatumField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=3)]
        public long Betalingstermijn {
            get {
                return this.BetalingstermijnField;
            }
            set {
                this.BetalingstermijnField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
        public string Factuursjabloon {
            get {
                return this.FactuursjabloonField;
            }
            set {
                this.FactuursjabloonField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=5)]
        public bool PerEmailVerzenden {
            get {
                return this.PerEmailVerzendenField;
            }
            set {
                this.PerEmailVerzendenField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=6)]
        public string EmailOnderwerp {
            get {
                return this.EmailOnderwerpField;
            }
            set {
                this.EmailOnderwerpField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=7)]
        public string EmailBericht {
            get {
                return this.EmailBerichtField;
            }
            set {
                this.EmailBerichtField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=8)]
        public string EmailVanAdres {
            get {
                return this.EmailVanAdresField;
            }
            set {
                this.EmailVanAdresField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=9)]
        public string EmailVanNaam {
            get {
                return this.EmailVanNaamField;
            }
            set {
                this.EmailVanNaamField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=10)]
        public bool AutomatischeIncasso {
            get {
                return this.AutomatischeIncassoField;
            }
            set {
                this.AutomatischeIncassoField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=11)]
        public string IncassoIBAN {
            get {
                return this.IncassoIBANField;
            }
            set {
                this.IncassoIBANField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=12)]
        public string IncassoMachtigingSoort {
            get {
                return this.IncassoMachtigingSoortField;
            }
            set {
                this.IncassoMachtigingSoortField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=13)]
        public string IncassoMachtigingID {
            get {
                return this.IncassoMachtigingIDField;
            }
            set {
                this.IncassoMachtigingIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=14)]
        public System.DateTime IncassoMachtigingDatumOndertekening {
            get {
                return this.IncassoMachtigingDatumOndertekeningField;
            }
            set {
                this.IncassoMachtigingDatumOndertekeningField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=15)]
        public bool IncassoMachtigingFirst {
            get {
                return this.IncassoMachtigingFirstField;
            }
            set {
                this.IncassoMachtigingFirstField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=16)]
        public string IncassoRekeningNummer {
            get {
                return this.IncassoRekeningNummerField;
            }
            set {
                this.IncassoRekeningNummerField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=17)]
        public string IncassoTnv {
            get {
                return this.IncassoTnvField;
            }
            set {
                this.IncassoTnvField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=18)]
        public string IncassoPlaats {
            get {
                return this.IncassoPlaatsField;
            }
            set {
                this.IncassoPlaatsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=19)]
        public string IncassoOmschrijvingRegel1 {
            get {
                return this.IncassoOmschrijvingRegel1Field;
            }
            set {
                this.IncassoOmschrijvingRegel1Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=20)]
        public string IncassoOmschrijvingRegel2 {
            get {
                return this.IncassoOmschrijvingRegel2Field;
            }
            set {
                this.IncassoOmschrijvingRegel2Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=21)]
        public string IncassoOmschrijvingRegel3 {
            get {
                return this.IncassoOmschrijvingRegel3Field;
            }
            set {
                this.IncassoOmschrijvingRegel3Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=22)]
        public bool InBoekhoudingPlaatsen {
            get {
                return this.InBoekhoudingPlaatsenField;
            }
            set {
                this.InBoekhoudingPlaatsenField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=23)]
        public string BoekhoudmutatieOmschrijving {
            get {
                return this.BoekhoudmutatieOmschrijvingField;
            }
            set {
                this.BoekhoudmutatieOmschrijvingField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=24)]
        public ArrayOfCFactuurRegel Regels {
            get {
                return this.RegelsField;
            }
            set {
                this.RegelsField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Runtime.Serialization.DataContractAttribute(Name="cFactuurRegel", Namespace="http://www.e-boekhouden.nl/soap")]
    public class cFactuurRegel : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private double AantalField;
        
        private string EenheidField;
        
        private string CodeField;
        
        private string OmschrijvingField;
        
        private double PrijsPerEenheidField;
        
        private string BTWCodeField;
        
        private string TegenrekeningCodeField;
        
        private long KostenplaatsIDField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public double Aantal {
            get {
                return this.AantalField;
            }
            set {
                this.AantalField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string Eenheid {
            get {
                return this.EenheidField;
            }
            set {
                this.EenheidField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string Code {
            get {
                return this.CodeField;
            }
            set {
                this.CodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string Omschrijving {
            get {
                return this.OmschrijvingField;
            }
            set {
                this.OmschrijvingField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=4)]
        public double PrijsPerEenheid {
            get {
                return this.PrijsPerEenheidField;
            }
            set {
                this.PrijsPerEenheidField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=5)]
        public string BTWCode {
            get {
                return this.BTWCodeField;
            }
            set {
                this.BTWCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=6)]
        public string TegenrekeningCode {
            get {
                return this.TegenrekeningCodeField;
            }
            set {
                this.TegenrekeningCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=7)]
        public long KostenplaatsID {
            get {
                return this.KostenplaatsIDField;
            }
            set {
                this.KostenplaatsIDField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Runtime.Serialization.DataContractAttribute(Name="cFactuurFilter", Namespace="http://www.e-boekhouden.nl/soap")]
    public class cFactuurFilter : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private string FactuurnummerField;
        
        private string RelatiecodeField;
        
        private System.DateTime DatumVanField;
        
        private System.DateTime DatumTmField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string Factuurnummer {
            get {
                return this.FactuurnummerField;
            }
            set {
                this.FactuurnummerField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string Relatiecode {
            get {
                return this.RelatiecodeField;
            }
            set {
                this.RelatiecodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=2)]
        public System.DateTime DatumVan {
            get {
                return this.DatumVanField;
            }
            set {
                this.DatumVanField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=3)]
        public System.DateTime DatumTm {
            get {
                return this.DatumTmField;
            }
            set {
                this.DatumTmField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Runtime.Serialization.CollectionDataContractAttribute(Name="ArrayOfCFactuurList", Namespace="http://www.e-boekhouden.nl/soap", ItemName="cFactuurList")]
    public class ArrayOfCFactuurList : System.Collections.Generic.List<cFactuurList> {
    }

    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Runtime.Serialization.DataContractAttribute(Name="cResultGetSaldi", Namespace="http://www.e-boekhouden.nl/soap")]
    public class cResultGetSaldi : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private cError ErrorMsgField;
        
        private ArrayOfCSaldo SaldiField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public cError ErrorMsg {
            get {
                return this.ErrorMsgField;
            }
            set {
                this.ErrorMsgField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public ArrayOfCSaldo Saldi {
            get {
                return this.SaldiField;
            }
            set {
                this.SaldiField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Runtime.Serialization.DataContractAttribute(Name="cSaldiFilter", Namespace="http://www.e-boekhouden.nl/soap")]
    public class cSaldiFilter : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private long KostenPlaatsIdField;
        
        private System.Nullable<System.DateTime> DatumVanField;
        
        private System.Nullable<System.DateTime> DatumTotField;
        
        private string CategorieField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public long KostenPlaatsId {
            get {
                return this.KostenPlaatsIdField;
            }
            set {
                this.KostenPlaatsIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=1)]
        public System.Nullable<System.DateTime> DatumVan {
            get {
                return this.DatumVanField;
            }
            set {
                this.DatumVanField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=2)]
        public System.Nullable<System.DateTime> DatumTot {
            get {
                return this.DatumTotField;
            }
            set {
                this.DatumTotField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string Categorie {
            get {
                return this.CategorieField;
            }
            set {
                this.CategorieField = value;
            }
        }
    }

    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Runtime.Serialization.DataContractAttribute(Name="cSaldo", Namespace="http://www.e-boekhouden.nl/soap")]
    public class cSaldo : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private long IDField;
        
        private string CodeField;
        
        private string CategorieField;
        
        private double SaldoField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public long ID {
            get {
                return this.IDField;
            }
            set {
                this.IDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string Code {
            get {
                return this.CodeField;
            }
            set {
                this.CodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string Categorie {
            get {
                return this.CategorieField;
            }
            set {
                this.CategorieField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=3)]
        public double Saldo {
            get {
                return this.SaldoField;
            }
            set {
                this.SaldoField = value;
            }
        }
    }
}
