namespace TalleTec.LicentieService {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.Runtime.Serialization;
    using System.ComponentModel;

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="BestandUpdate", Namespace="http://schemas.datacontract.org/2004/07/Lanlerix.Updates")]
    [System.SerializableAttribute()]
    public class BestandUpdate : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DownloadLocatieField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private TalleTec.LicentieService.BestandsTypeenumBestandsType TypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string VersieField;
        
        private System.ComponentModel.PropertyChangedEventHandler PropertyChangedField;
        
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
        public string DownloadLocatie {
            get {
                return this.DownloadLocatieField;
            }
            set {
                if ((object.ReferenceEquals(this.DownloadLocatieField, value) != true)) {
                    this.DownloadLocatieField = value;
                    this.RaisePropertyChanged("DownloadLocatie");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public TalleTec.LicentieService.BestandsTypeenumBestandsType Type {
            get {
                return this.TypeField;
            }
            set {
                if ((this.TypeField.Equals(value) != true)) {
                    this.TypeField = value;
                    this.RaisePropertyChanged("Type");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Versie {
            get {
                return this.VersieField;
            }
            set {
                if ((object.ReferenceEquals(this.VersieField, value) != true)) {
                    this.VersieField = value;
                    this.RaisePropertyChanged("Versie");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
            add {
                System.ComponentModel.PropertyChangedEventHandler PropertyChangedHandler = this.PropertyChangedField;
                System.ComponentModel.PropertyChangedEventHandler PropertyChangedHandler2;
                do {
                    PropertyChangedHandler2 = PropertyChangedHandler;
                    System.ComponentModel.PropertyChangedEventHandler PropertyChangedHandler3 =
                    ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Combine(PropertyChangedHandler2, value)));
                    PropertyChangedHandler =
                    System.Threading.Interlocked.CompareExchange(
                    ref this.PropertyChangedField, PropertyChangedHandler3, PropertyChangedHandler2);
                }
                    while ((PropertyChangedHandler != PropertyChangedHandler2));
            }
            remove {
                System.ComponentModel.PropertyChangedEventHandler PropertyChangedHandler = this.PropertyChangedField;
                System.ComponentModel.PropertyChangedEventHandler PropertyChangedHandler2;
                do {
                    PropertyChangedHandler2 = PropertyChangedHandler;
                    System.ComponentModel.PropertyChangedEventHandler PropertyChangedHandler3 =
                    ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Remove(PropertyChangedHandler2, value)));
                    PropertyChangedHandler =
                    System.Threading.Interlocked.CompareExchange(
                    ref this.PropertyChangedField, PropertyChangedHandler3, PropertyChangedHandler2);
                }
                    while ((PropertyChangedHandler != PropertyChangedHandler2));
            }
        }
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChangedField;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
