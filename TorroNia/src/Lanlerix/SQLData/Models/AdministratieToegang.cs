namespace UploadService.Models {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="AdministratieToegang", Namespace="http://schemas.datacontract.org/2004/07/Lanlerix.SQLData.Models")]
    [System.SerializableAttribute()]
    public class AdministratieToegang : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private UploadService.Models.Administratie AdministratieField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long AdministratieIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string UserIdField;
        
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
        public string UserId {
            get {
                return this.UserIdField;
            }
            set {
                this.UserIdField = value;
            }
        }
    }
}
