namespace ObriZa.EBoekhoudenServices {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="cFactuurList", Namespace="http://www.e-boekhouden.nl/soap")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ObriZa.EBoekhoudenServices.cError))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ObriZa.EBoekhoudenServices.cResultGetAdministraties))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ObriZa.EBoekhoudenServices.ArrayOfCAdministratie))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ObriZa.EBoekhoudenServices.cAdministratie))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ObriZa.EBoekhoudenServices.cSaldoFilter))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ObriZa.EBoekhoudenServices.cResultGetSaldo))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ObriZa.EBoekhoudenServices.cSaldiFilter))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ObriZa.EBoekhoudenServices.cResultGetSaldi))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ObriZa.EBoekhoudenServices.ArrayOfCSaldo))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ObriZa.EBoekhoudenServices.cSaldo))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ObriZa.EBoekhoudenServices.cFactuur))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ObriZa.EBoekhoudenServices.ArrayOfCFactuurRegel))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ObriZa.EBoekhoudenServices.cFactuurRegel))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ObriZa.EBoekhoudenServices.cResultAddFactuur))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ObriZa.EBoekhoudenServices.cFactuurFilter))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ObriZa.EBoekhoudenServices.cResultGetFacturen))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ObriZa.EBoekhoudenServices.ArrayOfCFactuurList))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ObriZa.EBoekhoudenServices.cMutatie))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ObriZa.EBoekhoudenServices.enMutatieSoorten))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ObriZa.EBoekhoudenServices.ArrayOfCMutatieRegel))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ObriZa.EBoekhoudenServices.cMutatieRegel))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ObriZa.EBoekhoudenServices.cResultAddMutatie))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ObriZa.EBoekhoudenServices.cKostenplaats))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ObriZa.EBoekhoudenServices.cMutatieFilter))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ObriZa.EBoekhoudenServices.cResultGetMutaties))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ObriZa.EBoekhoudenServices.ArrayOfCMutatieList))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ObriZa.EBoekhoudenServices.cMutatieList))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ObriZa.EBoekhoudenServices.ArrayOfCMutatieListRegel))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ObriZa.EBoekhoudenServices.cMutatieListRegel))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ObriZa.EBoekhoudenServices.cGrootboekrekening))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ObriZa.EBoekhoudenServices.cResultAddGrootboekrekening))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ObriZa.EBoekhoudenServices.cGrootboekrekeningFilter))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ObriZa.EBoekhoudenServices.cResultGetGrootboekrekeningen))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ObriZa.EBoekhoudenServices.ArrayOfCGrootboekrekening))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ObriZa.EBoekhoudenServices.cRelatie))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ObriZa.EBoekhoudenServices.cResultAddRelatie))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ObriZa.EBoekhoudenServices.cRelatieFilter))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ObriZa.EBoekhoudenServices.cResultGetRelaties))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ObriZa.EBoekhoudenServices.ArrayOfCRelatie))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ObriZa.EBoekhoudenServices.enOpenpostenSoort))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ObriZa.EBoekhoudenServices.cResultGetOpenPosten))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ObriZa.EBoekhoudenServices.ArrayOfCOpenPost))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ObriZa.EBoekhoudenServices.cOpenPost))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ObriZa.EBoekhoudenServices.cResultOpenSession))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ObriZa.EBoekhoudenServices.cResultAutoLogin))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ObriZa.EBoekhoudenServices.cKostenplaatsFilter))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ObriZa.EBoekhoudenServices.cResultGetKostenplaatsen))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ObriZa.EBoekhoudenServices.ArrayOfCKostenplaats))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ObriZa.EBoekhoudenServices.cArtikel))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ObriZa.EBoekhoudenServices.cArtikelFilter))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ObriZa.EBoekhoudenServices.cResultGetArtikelen))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ObriZa.EBoekhoudenServices.ArrayOfCArtikel))]
    public partial class cFactuurList : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private string FactuurnummerField;
        
        private object RelatiecodeField;
        
        private System.DateTime DatumField;
        
        private long BetalingstermijnField;
        
        private double TotaalExclBTWField;
        
        private double TotaalBTWField;
        
        private double TotaalInclBTWField;
        
        private double TotaalOpenstaandField;
        
        private string URLPDFBestandField;
        
        private ObriZa.EBoekhoudenServices.ArrayOfCFactuurRegel RegelsField;
        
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
        public object Relatiecode {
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
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=4)]
        public double TotaalExclBTW {
            get {
                return this.TotaalExclBTWField;
            }
            set {
                this.TotaalExclBTWField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=5)]
        public double TotaalBTW {
            get {
                return this.TotaalBTWField;
            }
            set {
                this.TotaalBTWField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=6)]
        public double TotaalInclBTW {
            get {
                return this.TotaalInclBTWField;
            }
            set {
                this.TotaalInclBTWField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=7)]
        public double TotaalOpenstaand {
            get {
                return this.TotaalOpenstaandField;
            }
            set {
                this.TotaalOpenstaandField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=8)]
        public string URLPDFBestand {
            get {
                return this.URLPDFBestandField;
            }
            set {
                this.URLPDFBestandField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=9)]
        public ObriZa.EBoekhoudenServices.ArrayOfCFactuurRegel Regels {
            get {
                return this.RegelsField;
            }
            set {
                this.RegelsField = value;
            }
        }
    }
    
    [System.Runtime.Serialization.CollectionDataContractAttribute(Name="ArrayOfCMutatieRegel", Namespace="http://www.e-boekhouden.nl/soap", ItemName="cMutatieRegel")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class ArrayOfCMutatieRegel : System.Collections.Generic.List<ObriZa.EBoekhoudenServices.cMutatieRegel> {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="cMutatie", Namespace="http://www.e-boekhouden.nl/soap")]
    public partial class cMutatie : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private long MutatieNrField;
        
        private ObriZa.EBoekhoudenServices.enMutatieSoorten SoortField;
        
        private System.DateTime DatumField;
        
        private string RekeningField;
        
        private string RelatieCodeField;
        
        private string FactuurnummerField;
        
        private string BoekstukField;
        
        private string OmschrijvingField;
        
        private string BetalingstermijnField;
        
        private string BetalingskenmerkField;
        
        private string InExBTWField;
        
        private ObriZa.EBoekhoudenServices.ArrayOfCMutatieRegel MutatieRegelsField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public long MutatieNr {
            get {
                return this.MutatieNrField;
            }
            set {
                this.MutatieNrField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public ObriZa.EBoekhoudenServices.enMutatieSoorten Soort {
            get {
                return this.SoortField;
            }
            set {
                this.SoortField = value;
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
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string Rekening {
            get {
                return this.RekeningField;
            }
            set {
                this.RekeningField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
        public string RelatieCode {
            get {
                return this.RelatieCodeField;
            }
            set {
                this.RelatieCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=5)]
        public string Factuurnummer {
            get {
                return this.FactuurnummerField;
            }
            set {
                this.FactuurnummerField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=6)]
        public string Boekstuk {
            get {
                return this.BoekstukField;
            }
            set {
                this.BoekstukField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=7)]
        public string Omschrijving {
            get {
                return this.OmschrijvingField;
            }
            set {
                this.OmschrijvingField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=8)]
        public string Betalingstermijn {
            get {
                return this.BetalingstermijnField;
            }
            set {
                this.BetalingstermijnField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=9)]
        public string Betalingskenmerk {
            get {
                return this.BetalingskenmerkField;
            }
            set {
                this.BetalingskenmerkField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=10)]
        public string InExBTW {
            get {
                return this.InExBTWField;
            }
            set {
                this.InExBTWField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=11)]
        public ObriZa.EBoekhoudenServices.ArrayOfCMutatieRegel MutatieRegels {
            get {
                return this.MutatieRegelsField;
            }
            set {
                this.MutatieRegelsField = value;
            }
        }
    }
    
    [System.Runtime.Serialization.CollectionDataContractAttribute(Name="ArrayOfCMutatieList", Namespace="http://www.e-boekhouden.nl/soap", ItemName="cMutatieList")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class ArrayOfCMutatieList : System.Collections.Generic.List<ObriZa.EBoekhoudenServices.cMutatieList> {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="cMutatieList", Namespace="http://www.e-boekhouden.nl/soap")]
    public partial class cMutatieList : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private long MutatieNrField;
        
        private ObriZa.EBoekhoudenServices.enMutatieSoorten SoortField;
        
        private System.DateTime DatumField;
        
        private string RekeningField;
        
        private string RelatieCodeField;
        
        private string FactuurnummerField;
        
        private string BoekstukField;
        
        private string OmschrijvingField;
        
        private string BetalingstermijnField;
        
        private string InExBTWField;
        
        private ObriZa.EBoekhoudenServices.ArrayOfCMutatieListRegel MutatieRegelsField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public long MutatieNr {
            get {
                return this.MutatieNrField;
            }
            set {
                this.MutatieNrField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public ObriZa.EBoekhoudenServices.enMutatieSoorten Soort {
            get {
                return this.SoortField;
            }
            set {
                this.SoortField = value;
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
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string Rekening {
            get {
                return this.RekeningField;
            }
            set {
                this.RekeningField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
        public string RelatieCode {
            get {
                return this.RelatieCodeField;
            }
            set {
                this.RelatieCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=5)]
        public string Factuurnummer {
            get {
                return this.FactuurnummerField;
            }
            set {
                this.FactuurnummerField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=6)]
        public string Boekstuk {
            get {
                return this.BoekstukField;
            }
            set {
                this.BoekstukField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=7)]
        public string Omschrijving {
            get {
                return this.OmschrijvingField;
            }
            set {
                this.OmschrijvingField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=8)]
        public string Betalingstermijn {
            get {
                return this.BetalingstermijnField;
            }
            set {
                this.BetalingstermijnField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=9)]
        public string InExBTW {
            get {
                return this.InExBTWField;
            }
            set {
                this.InExBTWField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=10)]
        public ObriZa.EBoekhoudenServices.ArrayOfCMutatieListRegel MutatieRegels {
            get {
                return this.MutatieRegelsField;
            }
            set {
                this.MutatieRegelsField = value;
            }
        }
    }
    
    [System.Runtime.Serialization.CollectionDataContractAttribute(Name="ArrayOfCMutatieListRegel", Namespace="http://www.e-boekhouden.nl/soap", ItemName="cMutatieListRegel")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class ArrayOfCMutatieListRegel : System.Collections.Generic.List<ObriZa.EBoekhoudenServices.cMutatieListRegel> {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="cMutatieListRegel", Namespace="http://www.e-boekhouden.nl/soap")]
    public partial class cMutatieListRegel : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private decimal BedragInvoerField;
        
        private decimal BedragExclBTWField;
        
        private decimal BedragBTWField;
        
        private decimal BedragInclBTWField;
        
        private string BTWCodeField;
        
        private decimal BTWPercentageField;
        
        private string FactuurnummerField;
        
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
        public decimal BedragInvoer {
            get {
                return this.BedragInvoerField;
            }
            set {
                this.BedragInvoerField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=1)]
        public decimal BedragExclBTW {
            get {
                return this.BedragExclBTWField;
            }
            set {
                this.BedragExclBTWField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=2)]
        public decimal BedragBTW {
            get {
                return this.BedragBTWField;
            }
            set {
                this.BedragBTWField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=3)]
        public decimal BedragInclBTW {
            get {
                return this.BedragInclBTWField;
            }
            set {
                this.BedragInclBTWField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
        public string BTWCode {
            get {
                return this.BTWCodeField;
            }
            set {
                this.BTWCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=5)]
        public decimal BTWPercentage {
            get {
                return this.BTWPercentageField;
            }
            set {
                this.BTWPercentageField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=6)]
        public string Factuurnummer {
            get {
                return this.FactuurnummerField;
            }
            set {
                this.FactuurnummerField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=7)]
        public string TegenrekeningCode {
            get {
                return this.TegenrekeningCodeField;
            }
            set {
                this.TegenrekeningCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=8)]
        public long KostenplaatsID {
            get {
                return this.KostenplaatsIDField;
            }
            set {
                this.KostenplaatsIDField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="cMutatieRegel", Namespace="http://www.e-boekhouden.nl/soap")]
    public partial class cMutatieRegel : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private decimal BedragInvoerField;
        
        private decimal BedragExclBTWField;
        
        private decimal BedragBTWField;
        
        private decimal BedragInclBTWField;
        
        private string BTWCodeField;
        
        private decimal BTWPercentageField;
        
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
        public decimal BedragInvoer {
            get {
                return this.BedragInvoerField;
            }
            set {
                this.BedragInvoerField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=1)]
        public decimal BedragExclBTW {
            get {
                return this.BedragExclBTWField;
            }
            set {
                this.BedragExclBTWField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=2)]
        public decimal BedragBTW {
            get {
                return this.BedragBTWField;
            }
            set {
                this.BedragBTWField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=3)]
        public decimal BedragInclBTW {
            get {
                return this.BedragInclBTWField;
            }
            set {
                this.BedragInclBTWField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
        public string BTWCode {
            get {
                return this.BTWCodeField;
            }
            set {
                this.BTWCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=5)]
        public decimal BTWPercentage {
            get {
                return this.BTWPercentageField;
            }
            set {
                this.BTWPercentageField = value;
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="cResultAddMutatie", Namespace="http://www.e-boekhouden.nl/soap")]
    public partial class cResultAddMutatie : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private ObriZa.EBoekhoudenServices.cError ErrorMsgField;
        
        private long MutatienummerField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public ObriZa.EBoekhoudenServices.cError ErrorMsg {
            get {
                return this.ErrorMsgField;
            }
            set {
                this.ErrorMsgField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public long Mutatienummer {
            get {
                return this.MutatienummerField;
            }
            set {
                this.MutatienummerField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="cMutatieFilter", Namespace="http://www.e-boekhouden.nl/soap")]
    public partial class cMutatieFilter : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private long MutatieNrField;
        
        private long MutatieNrVanField;
        
        private long MutatieNrTmField;
        
        private string FactuurnummerField;
        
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
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public long MutatieNr {
            get {
                return this.MutatieNrField;
            }
            set {
                this.MutatieNrField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long MutatieNrVan {
            get {
                return this.MutatieNrVanField;
            }
            set {
                this.MutatieNrVanField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=2)]
        public long MutatieNrTm {
            get {
                return this.MutatieNrTmField;
            }
            set {
                this.MutatieNrTmField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string Factuurnummer {
            get {
                return this.FactuurnummerField;
            }
            set {
                this.FactuurnummerField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=4)]
        public System.DateTime DatumVan {
            get {
                return this.DatumVanField;
            }
            set {
                this.DatumVanField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=5)]
        public System.DateTime DatumTm {
            get {
                return this.DatumTmField;
            }
            set {
                this.DatumTmField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="cResultGetMutaties", Namespace="http://www.e-boekhouden.nl/soap")]
    public partial class cResultGetMutaties : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private ObriZa.EBoekhoudenServices.cError ErrorMsgField;
        
        private ObriZa.EBoekhoudenServices.ArrayOfCMutatieList MutatiesField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public ObriZa.EBoekhoudenServices.cError ErrorMsg {
            get {
                return this.ErrorMsgField;
            }
            set {
                this.ErrorMsgField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public ObriZa.EBoekhoudenServices.ArrayOfCMutatieList Mutaties {
            get {
                return this.MutatiesField;
            }
            set {
                this.MutatiesField = value;
            }
        }
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="cGrootboekrekening", Namespace="http://www.e-boekhouden.nl/soap")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class cGrootboekrekening : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private long IDField;
        
        private string CodeField;
        
        private string OmschrijvingField;
        
        private string CategorieField;
        
        private string GroepField;
        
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
        public string Omschrijving {
            get {
                return this.OmschrijvingField;
            }
            set {
                this.OmschrijvingField = value;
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
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
        public string Groep {
            get {
                return this.GroepField;
            }
            set {
                this.GroepField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="cResultAddGrootboekrekening", Namespace="http://www.e-boekhouden.nl/soap")]
    public partial class cResultAddGrootboekrekening : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private ObriZa.EBoekhoudenServices.cError ErrorMsgField;
        
        private long Gb_IDField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public ObriZa.EBoekhoudenServices.cError ErrorMsg {
            get {
                return this.ErrorMsgField;
            }
            set {
                this.ErrorMsgField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public long Gb_ID {
            get {
                return this.Gb_IDField;
            }
            set {
                this.Gb_IDField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="cGrootboekrekeningFilter", Namespace="http://www.e-boekhouden.nl/soap")]
    public partial class cGrootboekrekeningFilter : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private long IDField;
        
        private string CodeField;
        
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
    }
}
