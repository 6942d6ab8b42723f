namespace UploadService.Models {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Administratie", Namespace="http://schemas.datacontract.org/2004/07/Lanlerix.SQLData.Models")]
    [System.SerializableAttribute()]
    public class Administratie : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long AdministratieIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.Generic.List<UploadService.Models.AdministratieToegang> GebruikersField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.Generic.List<UploadService.Models.Grootboekrekening> GrootboekField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string HuisnrField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> KleurField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LogoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.Guid> OfflineIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OmschrijvingField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.Generic.List<UploadService.Models.Periode> PeriodesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.Generic.List<UploadService.Models.Periodesaldo> PeriodesaldiField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PlaatsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PostcodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.Generic.List<UploadService.Models.Rubricering> RubriceringField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.Generic.List<UploadService.Models.RubriekOmschrijving> RubrieknamenField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string StraatField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ToevoegingField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool VerwijderdField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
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
        public System.Collections.Generic.List<UploadService.Models.AdministratieToegang> Gebruikers {
            get {
                return this.GebruikersField;
            }
            set {
                this.GebruikersField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<UploadService.Models.Grootboekrekening> Grootboek {
            get {
                return this.GrootboekField;
            }
            set {
                this.GrootboekField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Huisnr {
            get {
                return this.HuisnrField;
            }
            set {
                this.HuisnrField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> Kleur {
            get {
                return this.KleurField;
            }
            set {
                this.KleurField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Logo {
            get {
                return this.LogoField;
            }
            set {
                this.LogoField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.Guid> OfflineId {
            get {
                return this.OfflineIdField;
            }
            set {
                this.OfflineIdField = value;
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
        public System.Collections.Generic.List<UploadService.Models.Periode> Periodes {
            get {
                return this.PeriodesField;
            }
            set {
                this.PeriodesField = value;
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
        public string Plaats {
            get {
                return this.PlaatsField;
            }
            set {
                this.PlaatsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Postcode {
            get {
                return this.PostcodeField;
            }
            set {
                this.PostcodeField = value;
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
        public System.Collections.Generic.List<UploadService.Models.RubriekOmschrijving> Rubrieknamen {
            get {
                return this.RubrieknamenField;
            }
            set {
                this.RubrieknamenField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Straat {
            get {
                return this.StraatField;
            }
            set {
                this.StraatField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Toevoeging {
            get {
                return this.ToevoegingField;
            }
            set {
                this.ToevoegingField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Verwijderd {
            get {
                return this.VerwijderdField;
            }
            set {
                this.VerwijderdField = value;
            }
        }
    }
}
