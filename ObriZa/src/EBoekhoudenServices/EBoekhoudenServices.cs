namespace ObriZa.EBoekhoudenServices {
    using System.Runtime.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="cRelatie", Namespace="http://www.e-boekhouden.nl/soap")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class cRelatie : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private long IDField;
        
        private System.DateTime AddDatumField;
        
        private string CodeField;
        
        private string BedrijfField;
        
        private string ContactpersoonField;
        
        private string GeslachtField;
        
        private string AdresField;
        
        private string PostcodeField;
        
        private string PlaatsField;
        
        private string LandField;
        
        private string Adres2Field;
        
        private string Postcode2Field;
        
        private string Plaats2Field;
        
        private string Land2Field;
        
        private string TelefoonField;
        
        private string GSMField;
        
        private string FAXField;
        
        private string EmailField;
        
        private string SiteField;
        
        private string NotitieField;
        
        private string BankrekeningField;
        
        private string GirorekeningField;
        
        private string BTWNummerField;
        
        private string KvkNummerField;
        
        private string AanhefField;
        
        private string IBANField;
        
        private string BICField;
        
        private string BPField;
        
        private string Def1Field;
        
        private string Def2Field;
        
        private string Def3Field;
        
        private string Def4Field;
        
        private string Def5Field;
        
        private string Def6Field;
        
        private string Def7Field;
        
        private string Def8Field;
        
        private string Def9Field;
        
        private string Def10Field;
        
        private string LAField;
        
        private long Gb_IDField;
        
        private long GeenEmailField;
        
        private long NieuwsbriefgroepenCountField;
        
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
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=1)]
        public System.DateTime AddDatum {
            get {
                return this.AddDatumField;
            }
            set {
                this.AddDatumField = value;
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
        public string Bedrijf {
            get {
                return this.BedrijfField;
            }
            set {
                this.BedrijfField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
        public string Contactpersoon {
            get {
                return this.ContactpersoonField;
            }
            set {
                this.ContactpersoonField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=5)]
        public string Geslacht {
            get {
                return this.GeslachtField;
            }
            set {
                this.GeslachtField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=6)]
        public string Adres {
            get {
                return this.AdresField;
            }
            set {
                this.AdresField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=7)]
        public string Postcode {
            get {
                return this.PostcodeField;
            }
            set {
                this.PostcodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=8)]
        public string Plaats {
            get {
                return this.PlaatsField;
            }
            set {
                this.PlaatsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=9)]
        public string Land {
            get {
                return this.LandField;
            }
            set {
                this.LandField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=10)]
        public string Adres2 {
            get {
                return this.Adres2Field;
            }
            set {
                this.Adres2Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=11)]
        public string Postcode2 {
            get {
                return this.Postcode2Field;
            }
            set {
                this.Postcode2Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=12)]
        public string Plaats2 {
            get {
                return this.Plaats2Field;
            }
            set {
                this.Plaats2Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=13)]
        public string Land2 {
            get {
                return this.Land2Field;
            }
            set {
                this.Land2Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=14)]
        public string Telefoon {
            get {
                return this.TelefoonField;
            }
            set {
                this.TelefoonField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=15)]
        public string GSM {
            get {
                return this.GSMField;
            }
            set {
                this.GSMField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=16)]
        public string FAX {
            get {
                return this.FAXField;
            }
            set {
                this.FAXField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=17)]
        public string Email {
            get {
                return this.EmailField;
            }
            set {
                this.EmailField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=18)]
        public string Site {
            get {
                return this.SiteField;
            }
            set {
                this.SiteField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=19)]
        public string Notitie {
            get {
                return this.NotitieField;
            }
            set {
                this.NotitieField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=20)]
        public string Bankrekening {
            get {
                return this.BankrekeningField;
            }
            set {
                this.BankrekeningField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=21)]
        public string Girorekening {
            get {
                return this.GirorekeningField;
            }
            set {
                this.GirorekeningField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=22)]
        public string BTWNummer {
            get {
                return this.BTWNummerField;
            }
            set {
                this.BTWNummerField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=23)]
        public string KvkNummer {
            get {
                return this.KvkNummerField;
            }
            set {
                this.KvkNummerField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=24)]
        public string Aanhef {
            get {
                return this.AanhefField;
            }
            set {
                this.AanhefField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=25)]
        public string IBAN {
            get {
                return this.IBANField;
            }
            set {
                this.IBANField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=26)]
        public string BIC {
            get {
                return this.BICField;
            }
            set {
                this.BICField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=27)]
        public string BP {
            get {
                return this.BPField;
            }
            set {
                this.BPField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=28)]
        public string Def1 {
            get {
                return this.Def1Field;
            }
            set {
                this.Def1Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=29)]
        public string Def2 {
            get {
                return this.Def2Field;
            }
            set {
                this.Def2Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=30)]
        public string Def3 {
            get {
                return this.Def3Field;
            }
            set {
                this.Def3Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=31)]
        public string Def4 {
            get {
                return this.Def4Field;
            }
            set {
                this.Def4Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=32)]
        public string Def5 {
            get {
                return this.Def5Field;
            }
            set {
                this.Def5Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=33)]
        public string Def6 {
            get {
                return this.Def6Field;
            }
            set {
                this.Def6Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=34)]
        public string Def7 {
            get {
                return this.Def7Field;
            }
            set {
                this.Def7Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=35)]
        public string Def8 {
            get {
                return this.Def8Field;
            }
            set {
                this.Def8Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=36)]
        public string Def9 {
            get {
                return this.Def9Field;
            }
            set {
                this.Def9Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=37)]
        public string Def10 {
            get {
                return this.Def10Field;
            }
            set {
                this.Def10Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=38)]
        public string LA {
            get {
                return this.LAField;
            }
            set {
                this.LAField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=39)]
        public long Gb_ID {
            get {
                return this.Gb_IDField;
            }
            set {
                this.Gb_IDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=40)]
        public long GeenEmail {
            get {
                return this.GeenEmailField;
            }
            set {
                this.GeenEmailField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=41)]
        public long NieuwsbriefgroepenCount {
            get {
                return this.NieuwsbriefgroepenCountField;
            }
            set {
                this.NieuwsbriefgroepenCountField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="cRelatieFilter", Namespace="http://www.e-boekhouden.nl/soap")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class cRelatieFilter : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private string TrefwoordField;
        
        private string CodeField;
        
        private long IDField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string Trefwoord {
            get {
                return this.TrefwoordField;
            }
            set {
                this.TrefwoordField = value;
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
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=2)]
        public long ID {
            get {
                return this.IDField;
            }
            set {
                this.IDField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="cResultGetRelaties", Namespace="http://www.e-boekhouden.nl/soap")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class cResultGetRelaties : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private cError ErrorMsgField;
        
        private ArrayOfCRelatie RelatiesField;
        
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
        public ArrayOfCRelatie Relaties {
            get {
                return this.RelatiesField;
            }
            set {
                this.RelatiesField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.CollectionDataContractAttribute(Name="ArrayOfCOpenPost", Namespace="http://www.e-boekhouden.nl/soap", ItemName="cOpenPost")]
    public class ArrayOfCOpenPost : System.Collections.Generic.List<cOpenPost> {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="cOpenPost", Namespace="http://www.e-boekhouden.nl/soap")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class cOpenPost : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private System.DateTime MutDatumField;
        
        private string MutFactuurField;
        
        private string RelCodeField;
        
        private string RelBedrijfField;
        
        private double BedragField;
        
        private double VoldaanField;
        
        private double OpenstaandField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public System.DateTime MutDatum {
            get {
                return this.MutDatumField;
            }
            set {
                this.MutDatumField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string MutFactuur {
            get {
                return this.MutFactuurField;
            }
            set {
                this.MutFactuurField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string RelCode {
            get {
                return this.RelCodeField;
            }
            set {
                this.RelCodeField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string RelBedrijf {
            get {
                return this.RelBedrijfField;
            }
            set {
                this.RelBedrijfField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=4)]
        public double Bedrag {
            get {
                return this.BedragField;
            }
            set {
                this.BedragField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=5)]
        public double Voldaan {
            get {
                return this.VoldaanField;
            }
            set {
                this.VoldaanField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=6)]
        public double Openstaand {
            get {
                return this.OpenstaandField;
            }
            set {
                this.OpenstaandField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="cKostenplaatsFilter", Namespace="http://www.e-boekhouden.nl/soap")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class cKostenplaatsFilter : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private long KostenplaatsIDField;
        
        private long KostenplaatsParentIDField;
        
        private string OmschrijvingField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long KostenplaatsID {
            get {
                return this.KostenplaatsIDField;
            }
            set {
                this.KostenplaatsIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long KostenplaatsParentID {
            get {
                return this.KostenplaatsParentIDField;
            }
            set {
                this.KostenplaatsParentIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string Omschrijving {
            get {
                return this.OmschrijvingField;
            }
            set {
                this.OmschrijvingField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="cResultGetKostenplaatsen", Namespace="http://www.e-boekhouden.nl/soap")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class cResultGetKostenplaatsen : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private cError ErrorMsgField;
        
        private ArrayOfCKostenplaats KostenplaatsenField;
        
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
        public ArrayOfCKostenplaats Kostenplaatsen {
            get {
                return this.KostenplaatsenField;
            }
            set {
                this.KostenplaatsenField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="cKostenplaats", Namespace="http://www.e-boekhouden.nl/soap")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class cKostenplaats : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private long KostenplaatsIdField;
        
        private string OmschrijvingField;
        
        private long KostenplaatsParentIdField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public long KostenplaatsId {
            get {
                return this.KostenplaatsIdField;
            }
            set {
                this.KostenplaatsIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string Omschrijving {
            get {
                return this.OmschrijvingField;
            }
            set {
                this.OmschrijvingField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=2)]
        public long KostenplaatsParentId {
            get {
                return this.KostenplaatsParentIdField;
            }
            set {
                this.KostenplaatsParentIdField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="cArtikelFilter", Namespace="http://www.e-boekhouden.nl/soap")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class cArtikelFilter : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private long ArtikelIDField;
        
        private string ArtikelOmschrijvingField;
        
        private string ArtikelCodeField;
        
        private string GroepOmschrijvingField;
        
        private string GroepCodeField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long ArtikelID {
            get {
                return this.ArtikelIDField;
            }
            set {
                this.ArtikelIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string ArtikelOmschrijving {
            get {
                return this.ArtikelOmschrijvingField;
            }
            set {
                this.ArtikelOmschrijvingField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string ArtikelCode {
            get {
                return this.ArtikelCodeField;
            }
            set {
                this.ArtikelCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string GroepOmschrijving {
            get {
                return this.GroepOmschrijvingField;
            }
            set {
                this.GroepOmschrijvingField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
        public string GroepCode {
            get {
                return this.GroepCodeField;
            }
            set {
                this.GroepCodeField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="cResultGetArtikelen", Namespace="http://www.e-boekhouden.nl/soap")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class cResultGetArtikelen : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private cError ErrorMsgField;
        
        private ArrayOfCArtikel ArtikelenField;
        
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
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public ArrayOfCArtikel Artikelen {
            get {
                return this.ArtikelenField;
            }
            set {
                this.ArtikelenField = value;
            }
        }
    }
}
