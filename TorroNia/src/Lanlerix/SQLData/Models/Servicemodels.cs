namespace UploadService.Models
{
    using System.Runtime.Serialization;
    
    
    /// <summary>
    /// The Grootboekrekening data contract.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="Grootboekrekening", Namespace="http://schemas.datacontract.org/2004/07/Lanlerix.SQLData.Models")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public class Grootboekrekening : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private UploadService.Models.Administratie AdministratieField;
        
        private long AdministratieIdField;
        
        private long GrootboekrekeningIdField;
        
        private string OmschrijvingField;
        
        private System.Collections.Generic.List<UploadService.Models.Periodesaldo> PeriodesaldiField;
        
        private string RekeningnummerField;
        
        private System.Collections.Generic.List<UploadService.Models.Rubricering> RubriceringenField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public UploadService.Models.Administratie Administratie {
            get {
                return this.AdministratieField;
            }
            set {
                this.AdministratieField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long AdministratieId {
            get {
                return this.AdministratieIdField;
            }
            set {
                this.AdministratieIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long GrootboekrekeningId {
            get {
                return this.GrootboekrekeningIdField;
            }
            set {
                this.GrootboekrekeningIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Omschrijving {
            get {
                return this.OmschrijvingField;
            }
            set {
                this.OmschrijvingField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<UploadService.Models.Periodesaldo> Periodesaldi {
            get {
                return this.PeriodesaldiField;
            }
            set {
                this.PeriodesaldiField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Rekeningnummer {
            get {
                return this.RekeningnummerField;
            }
            set {
                this.RekeningnummerField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<UploadService.Models.Rubricering> Rubriceringen {
            get {
                return this.RubriceringenField;
            }
            set {
                this.RubriceringenField = value;
            }
        }
    }
}


namespace UploadService.Models
{
    using System.Runtime.Serialization;
    
    
    /// <summary>
    /// The Periode data contract.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="Periode", Namespace="http://schemas.datacontract.org/2004/07/Lanlerix.SQLData.Models")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public class Periode : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private UploadService.Models.Administratie AdministratieField;
        
        private long AdministratieIdField;
        
        private System.Nullable<System.DateTime> BegindatumField;
        
        private System.Nullable<System.DateTime> EinddatumField;
        
        private int JaarField;
        
        private string OmschrijvingField;
        
        private long PeriodeIdField;
        
        private int PeriodenrField;
        
        private System.Collections.Generic.List<UploadService.Models.Periodesaldo> PeriodesaldiField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public UploadService.Models.Administratie Administratie {
            get {
                return this.AdministratieField;
            }
            set {
                this.AdministratieField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long AdministratieId {
            get {
                return this.AdministratieIdField;
            }
            set {
                this.AdministratieIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> Begindatum {
            get {
                return this.BegindatumField;
            }
            set {
                this.BegindatumField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> Einddatum {
            get {
                return this.EinddatumField;
            }
            set {
                this.EinddatumField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Jaar {
            get {
                return this.JaarField;
            }
            set {
                this.JaarField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Omschrijving {
            get {
                return this.OmschrijvingField;
            }
            set {
                this.OmschrijvingField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long PeriodeId {
            get {
                return this.PeriodeIdField;
            }
            set {
                this.PeriodeIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Periodenr {
            get {
                return this.PeriodenrField;
            }
            set {
                this.PeriodenrField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<UploadService.Models.Periodesaldo> Periodesaldi {
            get {
                return this.PeriodesaldiField;
            }
            set {
                this.PeriodesaldiField = value;
            }
        }
    }
}


namespace UploadService.Models
{
    using System.Runtime.Serialization;
    
    
    /// <summary>
    /// The Periodesaldo data contract.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="Periodesaldo", Namespace="http://schemas.datacontract.org/2004/07/Lanlerix.SQLData.Models")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public class Periodesaldo : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private decimal CreditField;
        
        private decimal DebetField;
        
        private UploadService.Models.Grootboekrekening GrootboekrekeningField;
        
        private UploadService.Models.Periode PeriodeField;
        
        private long PeriodesaldoIdField;
        
        private Lanlerix.SQLData.Models.Scenario ScenarioField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Credit {
            get {
                return this.CreditField;
            }
            set {
                this.CreditField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Debet {
            get {
                return this.DebetField;
            }
            set {
                this.DebetField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public UploadService.Models.Grootboekrekening Grootboekrekening {
            get {
                return this.GrootboekrekeningField;
            }
            set {
                this.GrootboekrekeningField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public UploadService.Models.Periode Periode {
            get {
                return this.PeriodeField;
            }
            set {
                this.PeriodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long PeriodesaldoId {
            get {
                return this.PeriodesaldoIdField;
            }
            set {
                this.PeriodesaldoIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Lanlerix.SQLData.Models.Scenario Scenario {
            get {
                return this.ScenarioField;
            }
            set {
                this.ScenarioField = value;
            }
        }
    }
}


namespace UploadService.Models
{
    using System.Runtime.Serialization;
    
    
    /// <summary>
    /// The Rubricering data contract.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="Rubricering", Namespace="http://schemas.datacontract.org/2004/07/Lanlerix.SQLData.Models")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public class Rubricering : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private UploadService.Models.Administratie AdministratieField;
        
        private long AdministratieIdField;
        
        private UploadService.Models.Grootboekrekening GrootboekrekeningField;
        
        private long RubriceringIdField;
        
        private UploadService.Models.Rubriek RubriekField;
        
        private long RubriekIdField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public UploadService.Models.Administratie Administratie {
            get {
                return this.AdministratieField;
            }
            set {
                this.AdministratieField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long AdministratieId {
            get {
                return this.AdministratieIdField;
            }
            set {
                this.AdministratieIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public UploadService.Models.Grootboekrekening Grootboekrekening {
            get {
                return this.GrootboekrekeningField;
            }
            set {
                this.GrootboekrekeningField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long RubriceringId {
            get {
                return this.RubriceringIdField;
            }
            set {
                this.RubriceringIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public UploadService.Models.Rubriek Rubriek {
            get {
                return this.RubriekField;
            }
            set {
                this.RubriekField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long RubriekId {
            get {
                return this.RubriekIdField;
            }
            set {
                this.RubriekIdField = value;
            }
        }
    }
}


namespace UploadService.Models
{
    using System.Runtime.Serialization;
    
    
    /// <summary>
    /// The RubriekOmschrijving data contract.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="RubriekOmschrijving", Namespace="http://schemas.datacontract.org/2004/07/Lanlerix.SQLData.Models")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public class RubriekOmschrijving : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private UploadService.Models.Administratie AdministratieField;
        
        private long AdministratieIdField;
        
        private string OmschrijvingField;
        
        private UploadService.Models.Rubriek RubriekField;
        
        private long RubriekIdField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public UploadService.Models.Administratie Administratie {
            get {
                return this.AdministratieField;
            }
            set {
                this.AdministratieField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long AdministratieId {
            get {
                return this.AdministratieIdField;
            }
            set {
                this.AdministratieIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Omschrijving {
            get {
                return this.OmschrijvingField;
            }
            set {
                this.OmschrijvingField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public UploadService.Models.Rubriek Rubriek {
            get {
                return this.RubriekField;
            }
            set {
                this.RubriekField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long RubriekId {
            get {
                return this.RubriekIdField;
            }
            set {
                this.RubriekIdField = value;
            }
        }
    }
}


namespace UploadService.Models
{
    using System.Runtime.Serialization;
    
    
    /// <summary>
    /// The Rubriek data contract.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="Rubriek", Namespace="http://schemas.datacontract.org/2004/07/Lanlerix.SQLData.Models")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public class Rubriek : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private System.Collections.Generic.List<UploadService.Models.Rubriek> ChildrenField;
        
        private string OmschrijvingField;
        
        private UploadService.Models.Rubriek Parent_BalansVWField;
        
        private System.Nullable<long> Parent_BalansVW_IdField;
        
        private UploadService.Models.Rubriek Parent_ResultaatField;
        
        private System.Nullable<long> Parent_Resultaat_IdField;
        
        private System.Collections.Generic.List<UploadService.Models.Rubricering> RubriceringField;
        
        private long RubriekIdField;
        
        private Lanlerix.SQLData.Models.Rubriektype RubriektypeField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<UploadService.Models.Rubriek> Children {
            get {
                return this.ChildrenField;
            }
            set {
                this.ChildrenField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Omschrijving {
            get {
                return this.OmschrijvingField;
            }
            set {
                this.OmschrijvingField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public UploadService.Models.Rubriek Parent_BalansVW {
            get {
                return this.Parent_BalansVWField;
            }
            set {
                this.Parent_BalansVWField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<long> Parent_BalansVW_Id {
            get {
                return this.Parent_BalansVW_IdField;
            }
            set {
                this.Parent_BalansVW_IdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public UploadService.Models.Rubriek Parent_Resultaat {
            get {
                return this.Parent_ResultaatField;
            }
            set {
                this.Parent_ResultaatField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<long> Parent_Resultaat_Id {
            get {
                return this.Parent_Resultaat_IdField;
            }
            set {
                this.Parent_Resultaat_IdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<UploadService.Models.Rubricering> Rubricering {
            get {
                return this.RubriceringField;
            }
            set {
                this.RubriceringField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long RubriekId {
            get {
                return this.RubriekIdField;
            }
            set {
                this.RubriekIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Lanlerix.SQLData.Models.Rubriektype Rubriektype {
            get {
                return this.RubriektypeField;
            }
            set {
                this.RubriektypeField = value;
            }
        }
    }
}
