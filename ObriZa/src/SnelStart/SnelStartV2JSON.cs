using System;
using System.ServiceModel;
using System.Windows.Forms;
using System.Web;

namespace ObriZa.SnelStart {
    /// <summary>
    /// Company settings of one administration. The lower-case property names are the names a
    /// name-based JSON serializer reads and writes, so renaming one changes the member it maps to.
    /// The setters do no validation, so members marked [required] may still be null, 0 or false
    /// after deserialization.
    /// </summary>
    public class CompanyInfo {
		/// <summary>
		/// Administratie identifier [required]
		///
		///</summary>
        private string _administratieIdentifier;
		/// <summary>
		/// Administratie naam [required]
		///
		///</summary>
        private string _administratieNaam;
		/// <summary>
		/// Bedrijfsnaam [required]
		///
		///</summary>
        private string _bedrijfsnaam;
		/// <summary>
		/// Contactpersoon [optional]
		///
		///</summary>
        private string _contactpersoon;
		/// <summary>
		/// Straatnaam + huisnummer [optional]
		///
		///</summary>
        private string _adres;
		/// <summary>
		/// Postcode [optional]
		///</summary>
        private string _postcode;
		/// <summary>
		/// Plaats [optional]
		///
		///</summary>
        private string _plaats;
		/// <summary>
		/// Telefoon [optional]
		///
		///</summary>
        private string _telefoon;
		/// <summary>
		/// Mobiele Telefoon [optional]
		///
		///</summary>
        private string _mobieleTelefoon;
		/// <summary>
		/// Fax [optional]
		///
		///</summary>
        private string _fax;
		/// <summary>
		/// Bankrekeningnummer [optional]
		///
		///</summary>
        private string _bankrekeningnummer;
		/// <summary>
		/// International Bank Account Number [optional]
		///
		///</summary>
        private string _iban;
		/// <summary>
		/// Bank Identifier Code [optional]
		///
		///</summary>
        private string _bic;
		/// <summary>
		/// BTW Nummer [optional]
		///
		///</summary>
        private string _btwNummer;
		/// <summary>
		/// KvK Nummer [optional]
		///
		///</summary>
        private string _kvKNummer;
		/// <summary>
		/// email [optional]
		///
		///</summary>
        private string _email;
		/// <summary>
		/// website [optional]
		///
		///</summary>
        private string _website;
		/// <summary>
		///  Vrije tekst 1 [optional]
		///</summary>
        private string _vrijeTekst1;
		/// <summary>
		///  Vrije tekst 2 [optional]
		///</summary>
        private string _vrijeTekst2;
		/// <summary>
		///  Vrije tekst 3 [optional]
		///</summary>
        private string _vrijeTekst3;
		/// <summary>
		///  Vrije tekst 4 [optional]
		///</summary>
        private string _vrijeTekst4;
		/// <summary>
		/// Huidig boekjaar [required]
		///
		///</summary>
        private int _huidigBoekjaar;
		/// <summary>
		/// beginmaand Fiscale boekjaar [required]
		///</summary>
        private int _beginmaandFiscaleBoekjaar;
		/// <summary>
		/// BTW aangifteperiode soort [required]
		///</summary>
        private string _btwAangiftePeriodeSoort;
		/// <summary>
		/// ICP aangifte periode soort [required]
		///</summary>
        private string _icpAangiftePeriodeSoort;
		/// <summary>
		/// BTW nummer fiscale eenheid [optional]
		///</summary>
        private string _btwNummerFiscaleEenheid;
		/// <summary>
		/// Tussentijdse suppleties berekenen [required]
		///</summary>
        private bool _tussentijdseSuppletiesBerekenen;
		/// <summary>
		/// Map UBL-bestanden [optional]
		///
		///</summary>
        private string _mapUBLBestanden;
		/// <summary>
		/// BTW percentage aangifte kredietbeperking [required]
		///</summary>
        private float _btwPercentageAangifteKredietbeperking;
		/// <summary>
		/// Markeergedrag inlezen bankafschriften [required]
		///</summary>
        private string _markeergedragInlezenBankafschriften;
		/// <summary>
		/// Voorkeuren tijdens boeken [required]
		///</summary>
        private bool _voorkeurenTijdensBoeken;
		/// <summary>
		/// Aantal voorloopnullen grootboekrekeningen [required]
		///
		///</summary>
        private int _aantalVoorloopnullenGrootboekrekeningen;
		/// <summary>
		/// Kleine ondernemersregeling [optional]
		///</summary>
        private object _kleineOndernemersregeling;
		/// <summary>
		/// Volgend factuurnummer [optional]
		///
		///</summary>
        private int _volgendFactuurnummer;
		/// <summary>
		/// Volgend verkoopordernummer [optional]
		///
		///</summary>
        private int _volgendVerkoopordernummer;
		/// <summary>
		/// Volgend contantbonnummer [optional]
		///
		///</summary>
        private int _volgendContantbonnummer;
		/// <summary>
		/// Volgend inkoopordernummer [optional]
		///
		///</summary>
        private int _volgendInkoopordernummer;
		/// <summary>
		/// Voorraadcontrole orderinvoer [required]
		///
		///</summary>
        private bool _voorraadcontroleOrderinvoer;
		/// <summary>
		/// Abonnement overnemen [required]
		///
		///</summary>
        private bool _abonnementOvernemen;
		/// <summary>
		/// Kolom geleverd automatisch vullen (order overnemen) [optional]
		///</summary>
        private object _kolomGeleverdAutomatischVullen;
		/// <summary>
		/// Voorraadkolommen tonen bij inkoopboeking [required]
		///
		///</summary>
        private bool _voorraadkolommenTonenInInkoop;
		/// <summary>
		/// Backorder gebruiken [required]
		///
		///</summary>
        private bool _backorderGebruiken;
		/// <summary>
		/// Deellevering orders default aan [required]
		///
		///</summary>
        private bool _deelleveringOrdersDefaultAan;
		/// <summary>
		/// Factuur als bijlage verkoopboeking bewaren [required]
		///
		///</summary>
        private bool _factuurAlsBijlageVerkoopboeking;
		/// <summary>
		/// Tekstregels bij overnemen naar backorder [required]
		///
		///</summary>
        private string _tekstregelsOvernemenNaarBackorder;
		/// <summary>
		/// Regelkorting verkooporder [required]
		///</summary>
        private string _regelkortingVerkooporder;
		/// <summary>
		/// Drempelbedrag verkooporderbeheer [required]
		///
		///</summary>
        private float _drempelbedragVerkooporderbeheer;
		/// <summary>
		/// Drempelbedrag verkooporderbeheer maximaal aantal dagen uitstel [required]
		///</summary>
        private int _drempelbedragVerkooporderbeheerMaxDagenUitstel;
		/// <summary>
		///  Verkoopprijs artikelbestand exclusief btw [required]
		///</summary>
        private bool _verkoopprijsArtikelbestandExclusiefBtw;
		/// <summary>
		/// Inkoopprijs artikelbestand exclusief btw [required]
		///
		///</summary>
        private bool _inkoopprijsArtikelbestandExclusiefBtw;
		/// <summary>
		/// Artikelcode soort [optional]
		///</summary>
        private string _artikelcodeSoort;
		/// <summary>
		/// Artikelcode maximale lengte
		///</summary>
        private int _artikelcodeMaxLengte;
		/// <summary>
		/// Begindatum voorraadtelling [optional]
		///</summary>
        private System.Nullable<System.DateTime> _begindatumVoorraadtelling;
		/// <summary>
		/// Voorraad tonen in zoekvenster [required]
		///</summary>
        private bool _voorraadTonenInZoekvenster;
		/// <summary>
		/// Aantal decimalen artikelprijzen  [required]
		///</summary>
        private int _aantalDecimalenArtikelprijzen;
		/// <summary>
		/// Aantal decimalen artikelaantallen [required]
		///</summary>
        private int _aantalDecimalenArtikelaantallen;
		/// <summary>
		/// Verkooporder voorraad vanaf niveau  [required]
		///</summary>
        private string _verkooporderVoorraadVanafNiveau;
		/// <summary>
		/// Voorraadsysteem [required]
		///</summary>
        private string _voorraadSysteem;
		/// <summary>
		/// Moment voorraad bijwerken [required]
		///</summary>
        private string _momentVoorraadBijwerken;
		/// <summary>
		/// Rekening te ontvangen inkoopfacturen [required]
		///</summary>
        private object _rekeningTeOntvangenInkoopfacturen;
		/// <summary>
		/// Dagboek voorraadverschillen [optional]
		///</summary>
        private object _dagboekVoorraadverschillen;

        public string administratieIdentifier {
            get { return _administratieIdentifier; }
            set { _administratieIdentifier = value; }
        }
        public string administratieNaam {
            get { return _administratieNaam; }
            set { _administratieNaam = value; }
        }
        public string bedrijfsnaam {
            get { return _bedrijfsnaam; }
            set { _bedrijfsnaam = value; }
        }
        public string contactpersoon {
            get { return _contactpersoon; }
            set { _contactpersoon = value; }
        }
        public string adres {
            get { return _adres; }
            set { _adres = value; }
        }
        public string postcode {
            get { return _postcode; }
            set { _postcode = value; }
        }
        public string plaats {
            get { return _plaats; }
            set { _plaats = value; }
        }
        public string telefoon {
            get { return _telefoon; }
            set { _telefoon = value; }
        }
        public string mobieleTelefoon {
            get { return _mobieleTelefoon; }
            set { _mobieleTelefoon = value; }
        }
        public string fax {
            get { return _fax; }
            set { _fax = value; }
        }
        public string bankrekeningnummer {
            get { return _bankrekeningnummer; }
            set { _bankrekeningnummer = value; }
        }
        public string iban {
            get { return _iban; }
            set { _iban = value; }
        }
        public string bic {
            get { return _bic; }
            set { _bic = value; }
        }
        public string btwNummer {
            get { return _btwNummer; }
            set { _btwNummer = value; }
        }
        public string kvKNummer {
            get { return _kvKNummer; }
            set { _kvKNummer = value; }
        }
        public string email {
            get { return _email; }
            set { _email = value; }
        }
        public string website {
            get { return _website; }
            set { _website = value; }
        }
        public string vrijeTekst1 {
            get { return _vrijeTekst1; }
            set { _vrijeTekst1 = value; }
        }
        public string vrijeTekst2 {
            get { return _vrijeTekst2; }
            set { _vrijeTekst2 = value; }
        }
        public string vrijeTekst3 {
            get { return _vrijeTekst3; }
            set { _vrijeTekst3 = value; }
        }
        public string vrijeTekst4 {
            get { return _vrijeTekst4; }
            set { _vrijeTekst4 = value; }
        }
        public int huidigBoekjaar {
            get { return _huidigBoekjaar; }
            set { _huidigBoekjaar = value; }
        }
        public int beginmaandFiscaleBoekjaar {
            get { return _beginmaandFiscaleBoekjaar; }
            set { _beginmaandFiscaleBoekjaar = value; }
        }
        public string btwAangiftePeriodeSoort {
            get { return _btwAangiftePeriodeSoort; }
            set { _btwAangiftePeriodeSoort = value; }
        }
        public string icpAangiftePeriodeSoort {
            get { return _icpAangiftePeriodeSoort; }
            set { _icpAangiftePeriodeSoort = value; }
        }
        public string btwNummerFiscaleEenheid {
            get { return _btwNummerFiscaleEenheid; }
            set { _btwNummerFiscaleEenheid = value; }
        }
        public bool tussentijdseSuppletiesBerekenen {
            get { return _tussentijdseSuppletiesBerekenen; }
            set { _tussentijdseSuppletiesBerekenen = value; }
        }
        public string mapUBLBestanden {
            get { return _mapUBLBestanden; }
            set { _mapUBLBestanden = value; }
        }
        /// <summary>
        /// float: whole percentages such as 21 are exact, but a fraction such as 0.1 is not, so
        /// compare with a tolerance.
        /// </summary>
        public float btwPercentageAangifteKredietbeperking {
            get { return _btwPercentageAangifteKredietbeperking; }
            set { _btwPercentageAangifteKredietbeperking = value; }
        }
        public string markeergedragInlezenBankafschriften {
            get { return _markeergedragInlezenBankafschriften; }
            set { _markeergedragInlezenBankafschriften = value; }
        }
        public bool voorkeurenTijdensBoeken {
            get { return _voorkeurenTijdensBoeken; }
            set { _voorkeurenTijdensBoeken = value; }
        }
        public int aantalVoorloopnullenGrootboekrekeningen {
            get { return _aantalVoorloopnullenGrootboekrekeningen; }
            set { _aantalVoorloopnullenGrootboekrekeningen = value; }
        }
        /// <summary>
        /// Typed as object rather than Kleineondernemersregeling, so it holds whatever the
        /// deserializer builds for this member, or null when absent. Check the runtime type before
        /// reading fields from it.
        /// </summary>
        public object kleineOndernemersregeling {
            get { return _kleineOndernemersregeling; }
            set { _kleineOndernemersregeling = value; }
        }
        /// <summary>
        /// int cannot be null, so an absent optional number reads as 0 and cannot be told apart
        /// from a real 0. The same holds for every int, bool and float member in this class.
        /// </summary>
        public int volgendFactuurnummer {
            get { return _volgendFactuurnummer; }
            set { _volgendFactuurnummer = value; }
        }
        public int volgendVerkoopordernummer {
            get { return _volgendVerkoopordernummer; }
            set { _volgendVerkoopordernummer = value; }
        }
        public int volgendContantbonnummer {
            get { return _volgendContantbonnummer; }
            set { _volgendContantbonnummer = value; }
        }
        public int volgendInkoopordernummer {
            get { return _volgendInkoopordernummer; }
            set { _volgendInkoopordernummer = value; }
        }
        public bool voorraadcontroleOrderinvoer {
            get { return _voorraadcontroleOrderinvoer; }
            set { _voorraadcontroleOrderinvoer = value; }
        }
        public bool abonnementOvernemen {
            get { return _abonnementOvernemen; }
            set { _abonnementOvernemen = value; }
        }
        /// <summary>
        /// Typed as object and null when absent; inspect what it holds before use.
        /// </summary>
        public object kolomGeleverdAutomatischVullen {
            get { return _kolomGeleverdAutomatischVullen; }
            set { _kolomGeleverdAutomatischVullen = value; }
        }
        public bool voorraadkolommenTonenInInkoop {
            get { return _voorraadkolommenTonenInInkoop; }
            set { _voorraadkolommenTonenInInkoop = value; }
        }
        public bool backorderGebruiken {
            get { return _backorderGebruiken; }
            set { _backorderGebruiken = value; }
        }
        public bool deelleveringOrdersDefaultAan {
            get { return _deelleveringOrdersDefaultAan; }
            set { _deelleveringOrdersDefaultAan = value; }
        }
        public bool factuurAlsBijlageVerkoopboeking {
            get { return _factuurAlsBijlageVerkoopboeking; }
            set { _factuurAlsBijlageVerkoopboeking = value; }
        }
        public string tekstregelsOvernemenNaarBackorder {
            get { return _tekstregelsOvernemenNaarBackorder; }
            set { _tekstregelsOvernemenNaarBackorder = value; }
        }
        public string regelkortingVerkooporder {
            get { return _regelkortingVerkooporder; }
            set { _regelkortingVerkooporder = value; }
        }
        /// <summary>
        /// float keeps about seven significant digits. Above 2^20 its steps are 0.125, so
        /// 1234567.89 is held as 1234567.875. Round before comparing with decimal amounts such as
        /// the balances below.
        /// </summary>
        public float drempelbedragVerkooporderbeheer {
            get { return _drempelbedragVerkooporderbeheer; }
            set { _drempelbedragVerkooporderbeheer = value; }
        }
        public int drempelbedragVerkooporderbeheerMaxDagenUitstel {
            get { return _drempelbedragVerkooporderbeheerMaxDagenUitstel; }
            set { _drempelbedragVerkooporderbeheerMaxDagenUitstel = value; }
        }
        public bool verkoopprijsArtikelbestandExclusiefBtw {
            get { return _verkoopprijsArtikelbestandExclusiefBtw; }
            set { _verkoopprijsArtikelbestandExclusiefBtw = value; }
        }
        public bool inkoopprijsArtikelbestandExclusiefBtw {
            get { return _inkoopprijsArtikelbestandExclusiefBtw; }
            set { _inkoopprijsArtikelbestandExclusiefBtw = value; }
        }
        public string artikelcodeSoort {
            get { return _artikelcodeSoort; }
            set { _artikelcodeSoort = value; }
        }
        public int artikelcodeMaxLengte {
            get { return _artikelcodeMaxLengte; }
            set { _artikelcodeMaxLengte = value; }
        }
        /// <summary>
        /// The only nullable value type here. Null means no start date was given, whereas the int,
        /// bool and float members fall back to 0 or false.
        /// </summary>
        public System.Nullable<System.DateTime> begindatumVoorraadtelling {
            get { return _begindatumVoorraadtelling; }
            set { _begindatumVoorraadtelling = value; }
        }
        public bool voorraadTonenInZoekvenster {
            get { return _voorraadTonenInZoekvenster; }
            set { _voorraadTonenInZoekvenster = value; }
        }
        public int aantalDecimalenArtikelprijzen {
            get { return _aantalDecimalenArtikelprijzen; }
            set { _aantalDecimalenArtikelprijzen = value; }
        }
        public int aantalDecimalenArtikelaantallen {
            get { return _aantalDecimalenArtikelaantallen; }
            set { _aantalDecimalenArtikelaantallen = value; }
        }
        public string verkooporderVoorraadVanafNiveau {
            get { return _verkooporderVoorraadVanafNiveau; }
            set { _verkooporderVoorraadVanafNiveau = value; }
        }
        public string voorraadSysteem {
            get { return _voorraadSysteem; }
            set { _voorraadSysteem = value; }
        }
        public string momentVoorraadBijwerken {
            get { return _momentVoorraadBijwerken; }
            set { _momentVoorraadBijwerken = value; }
        }
        /// <summary>
        /// Typed as object and null when absent; inspect what it holds before use, as with
        /// dagboekVoorraadverschillen below.
        /// </summary>
        public object rekeningTeOntvangenInkoopfacturen {
            get { return _rekeningTeOntvangenInkoopfacturen; }
            set { _rekeningTeOntvangenInkoopfacturen = value; }
        }
        public object dagboekVoorraadverschillen {
            get { return _dagboekVoorraadverschillen; }
            set { _dagboekVoorraadverschillen = value; }
        }
    }

    /// <summary>
    /// Small-business scheme settings. CompanyInfo.kleineOndernemersregeling is typed object, so
    /// this class is not bound to it by type.
    /// </summary>
    public class Kleineondernemersregeling
    {
		/// <summary>
		/// Is kleine ondernemers regeling actief [required]
		///
		///</summary>
        private bool _isKleineOndernemersRegelingActief;
		/// <summary>
		/// Maximaal bedrag volledige verrekening
		///
		///</summary>
        private float _maximaalBedragVolledigeVerrekening;
		/// <summary>
		/// Maximaal bedrag kleine ondernemersregeling
		///
		///</summary>
        private float _maximaalBedragKleineOndernemersRegeling;

        /// <summary>
        /// Reads false both when the scheme is off and when the member was absent.
        /// </summary>
        public bool isKleineOndernemersRegelingActief {
            get { return _isKleineOndernemersRegelingActief; }
            set { _isKleineOndernemersRegelingActief = value; }
        }
        /// <summary>
        /// float, so large limits lose cents in the same way as drempelbedragVerkooporderbeheer. An
        /// absent limit reads as 0, the same as a real limit of 0.
        /// </summary>
        public float maximaalBedragVolledigeVerrekening {
            get { return _maximaalBedragVolledigeVerrekening; }
            set { _maximaalBedragVolledigeVerrekening = value; }
        }
        public float maximaalBedragKleineOndernemersRegeling {
            get { return _maximaalBedragKleineOndernemersRegeling; }
            set { _maximaalBedragKleineOndernemersRegeling = value; }
        }
    }

    public class Grootboek
    {
		/// <summary>
		/// Tijdstip laatste wijziging
		///
		///</summary>
        private string _modifiedOn;
		/// <summary>
		/// [required]
		///
		///</summary>
        private string _omschrijving;
		/// <summary>
		/// [required]
		///
		///</summary>
        private bool _kostenplaatsVerplicht;
		/// <summary>
		/// [required]
		///
		///</summary>
        private string _rekeningCode;
		/// <summary>
		/// [required]
		///
		///</summary>
        private bool _nonactief;
		/// <summary>
		/// [required]
		///
		///</summary>
        private string _nummer;
		/// <summary>
		/// Grootboekfunctie
		///
		///</summary>
        private string _grootboekfunctie;
		/// <summary>
		/// [required]
		///
		///</summary>
        private Rgscode[] _rgsCode;
		/// <summary>
		/// [optional]
		///
		///</summary>
        private string[] _btwSoort;
        /// <summary>
        /// id and uri identify this account. Key.grootboek and BalanceDetails.grootboekIdentifier
        /// carry the same two fields, so match on id.
        /// </summary>
        private string _id;
        private string _uri;

        /// <summary>
        /// A string, not a DateTime, so parse it before comparing. Ordinal string order only
        /// follows time order when every value uses the same fixed-width format.
        /// </summary>
        public string modifiedOn {
            get { return _modifiedOn; }
            set { _modifiedOn = value; }
        }
        public string omschrijving {
            get { return _omschrijving; }
            set { _omschrijving = value; }
        }
        public bool kostenplaatsVerplicht {
            get { return _kostenplaatsVerplicht; }
            set { _kostenplaatsVerplicht = value; }
        }
        public string rekeningCode {
            get { return _rekeningCode; }
            set { _rekeningCode = value; }
        }
        public bool nonactief {
            get { return _nonactief; }
            set { _nonactief = value; }
        }
        /// <summary>
        /// A string, so leading zeros in account numbers are kept. Converting it to int would drop
        /// them and make "0100" and "100" equal.
        /// </summary>
        public string nummer {
            get { return _nummer; }
            set { _nummer = value; }
        }
        public string grootboekfunctie {
            get { return _grootboekfunctie; }
            set { _grootboekfunctie = value; }
        }
        /// <summary>
        /// May be null when absent. Each entry pairs a code with the versie of the reporting
        /// structure, so select by versie rather than taking the first entry.
        /// </summary>
        public Rgscode[] rgsCode {
            get { return _rgsCode; }
            set { _rgsCode = value; }
        }
        /// <summary>
        /// Optional and an array, so expect null as well as an empty array or several entries.
        /// </summary>
        public string[] btwSoort {
            get { return _btwSoort; }
            set { _btwSoort = value; }
        }
        public string id {
            get { return _id; }
            set { _id = value; }
        }
        public string uri {
            get { return _uri; }
            set { _uri = value; }
        }
    }

    /// <summary>
    /// An rgsCode is only read together with its versie; the code string alone does not say which
    /// structure it belongs to.
    /// </summary>
    public class Rgscode
    {
		/// <summary>
		/// Versie Rapportage Grootboek Structuur
		///
		///</summary>
        private string _versie;
		/// <summary>
		/// Rgs code voor rapportage grootboek structuur
		///
		///</summary>
        private string _rgsCode;

        public string versie {
            get { return _versie; }
            set { _versie = value; }
        }
        public string rgsCode {
            get { return _rgsCode; }
            set { _rgsCode = value; }
        }
    }

    /// <summary>
    /// One balance per ledger and cost-centre pair, identified by key. An account total is the sum
    /// of saldo over every item whose key.grootboek.id matches. For example, 100 with no cost
    /// centre plus 250 and -50 on two cost centres gives 300, while the item without a cost centre
    /// alone gives 100.
    /// </summary>
    public class GrootboekSaldo
    {
		/// <summary>
		/// Het periodesaldo per grootboek-kostenplaats
		///
		///</summary>
        private decimal _saldo;
        private Key _key;

        /// <summary>
        /// decimal, so adding saldo values over several keys stays exact to the cent.
        /// </summary>
        public decimal saldo {
            get { return _saldo; }
            set { _saldo = value; }
        }
        public Key key {
            get { return _key; }
            set { _key = value; }
        }
    }

    /// <summary>
    /// Selects which journal lines build one balance. A null or empty kostenplaats does not mean
    /// all cost centres: per its field comment, only lines without a cost centre count. A key
    /// holding only a grootboek therefore never gives the account total.
    /// </summary>
    public class Key
    {
		/// <summary>
		/// Saldo opbouwen uit journaalregels met het gekozen grootboek
		///</summary>
        private GrootboekId _grootboek;
		/// <summary>
		/// Saldo opbouwen uit journaalregels met de gekozen kostenplaats. Indien ingevuld moeten de journaalregels voldoen aan grootboek en kostenplaats. Indien leeg, dan worden alleen de journaalregels gebruikt die geen kostenplaats gebruiken.
		///
		///</summary>
        private KostenplaatsId _kostenplaats;

        public GrootboekId grootboek {
            get { return _grootboek; }
            set { _grootboek = value; }
        }
        public KostenplaatsId kostenplaats {
            get { return _kostenplaats; }
            set { _kostenplaats = value; }
        }
    }

    /// <summary>
    /// Same shape as KostenplaatsId and Grootboekidentifier, but the three are distinct types. A
    /// value of one cannot be assigned to a member typed as another; copy id and uri across
    /// instead.
    /// </summary>
    public class GrootboekId
    {
		/// <summary>
		/// De IdDTO geeft het interne administratie nummer van de SnelStart boekhouding
		///
		///</summary>
        private string _id;
		/// <summary>
		/// De URI uit deze DTO verwijst naar de betreffende rekening of relatie
		///
		///</summary>
        private string _uri;

        public string id {
            get { return _id; }
            set { _id = value; }
        }
        public string uri {
            get { return _uri; }
            set { _uri = value; }
        }
    }

    public class KostenplaatsId
    {
		/// <summary>
		/// De IdDTO geeft het interne administratie nummer van de SnelStart boekhouding
		///</summary>
        private string _id;
		/// <summary>
		/// De URI uit deze DTO verwijst naar de betreffende rekening of relatie
		///
		///</summary>
        private string _uri;

        public string id {
            get { return _id; }
            set { _id = value; }
        }
        public string uri {
            get { return _uri; }
            set { _uri = value; }
        }
    }

    /// <summary>
    /// A cost centre. nummer is a string, so leading zeros survive. nonactief reads false both when
    /// the centre is active and when the member was absent.
    /// </summary>
    public class Kostenplaats
    {
		/// <summary>
		/// De omschrijving van de kostenplaats.
		///
		///</summary>
        private string _omschrijving;
		/// <summary>
		/// Boolean of de kostenplaats (momenteel) non-actief is.
		///</summary>
        private bool _nonactief;
		/// <summary>
		/// Het nummer van de kostenplaats.
		///
		///</summary>
        private string _nummer;
		/// <summary>
		/// De IdDTO geeft het interne administratie nummer van de SnelStart boekhouding
		///
		///</summary>
        private string _id;
		/// <summary>
		/// De URI uit deze DTO verwijst naar de betreffende rekening of relatie
		///
		///</summary>
        private string _uri;

        public string omschrijving {
            get { return _omschrijving; }
            set { _omschrijving = value; }
        }
        public bool nonactief {
            get { return _nonactief; }
            set { _nonactief = value; }
        }
        public string nummer {
            get { return _nummer; }
            set { _nummer = value; }
        }
        public string id {
            get { return _id; }
            set { _id = value; }
        }
        public string uri {
            get { return _uri; }
            set { _uri = value; }
        }
    }

    public class BalanceDetails
    {
        /// <summary>
        /// grootboekIdentifier.id ties this row to a Grootboek. The number and description next to
        /// it are plain strings and may be null when absent.
        /// </summary>
        private Grootboekidentifier _grootboekIdentifier;
        private string _grootboekOmschrijving;
        private string _grootboekNummer;
		/// <summary>
		/// Het totaal van alle boekingen met een positief saldo in de gevraagde periode
		///
		///</summary>
        private decimal _debet;
		/// <summary>
		/// Het totaal van alle boekingen met een negatief saldo in de gevraagde periode
		///
		///</summary>
        private decimal _credit;
		/// <summary>
		/// Het startsaldo van het grootboek-kostenplaats in de periode.
		///
		///</summary>
        private decimal _startSaldoPeriode;
		/// <summary>
		/// Het eindsaldo van het grootboek-kostenplaats na de periode.
		///
		///</summary>
        private decimal _eindSaldoPeriode;
		/// <summary>
		/// Het saldo van het grootboek-kostenplaats aan het begin van het boekjaar.
		///
		///</summary>
        private decimal _startSaldoBoekjaar;
        private Rgscode[] _rgsCode;

        public Grootboekidentifier grootboekIdentifier {
            get { return _grootboekIdentifier; }
            set { _grootboekIdentifier = value; }
        }
        public string grootboekOmschrijving {
            get { return _grootboekOmschrijving; }
            set { _grootboekOmschrijving = value; }
        }
        public string grootboekNummer {
            get { return _grootboekNummer; }
            set { _grootboekNummer = value; }
        }
        /// <summary>
        /// Per the field comments, debet sums the positive bookings and credit the negative ones in
        /// the requested period. Both are decimal, so totals built from them stay exact to the
        /// cent.
        /// </summary>
        public decimal debet {
            get { return _debet; }
            set { _debet = value; }
        }
        public decimal credit {
            get { return _credit; }
            set { _credit = value; }
        }
        public decimal startSaldoPeriode {
            get { return _startSaldoPeriode; }
            set { _startSaldoPeriode = value; }
        }
        public decimal eindSaldoPeriode {
            get { return _eindSaldoPeriode; }
            set { _eindSaldoPeriode = value; }
        }
        /// <summary>
        /// Balance at the start of the fiscal year, as opposed to startSaldoPeriode at the start of
        /// the requested period. Keep the two apart when the period does not open the year.
        /// </summary>
        public decimal startSaldoBoekjaar {
            get { return _startSaldoBoekjaar; }
            set { _startSaldoBoekjaar = value; }
        }
        /// <summary>
        /// May be null when absent. As on Grootboek, select an entry by versie.
        /// </summary>
        public Rgscode[] rgsCode {
            get { return _rgsCode; }
            set { _rgsCode = value; }
        }
    }
    public class Grootboekidentifier
    {
		/// <summary>
		/// De IdDTO geeft het interne administratie nummer van de SnelStart boekhouding
		///
		///</summary>
        private string _id;
		/// <summary>
		/// De URI uit deze DTO verwijst naar de betreffende rekening of relatie
		///
		///</summary>
        private string _uri;

        public string id {
            get { return _id; }
            set { _id = value; }
        }
        public string uri {
            get { return _uri; }
            set { _uri = value; }
        }
    }
}
