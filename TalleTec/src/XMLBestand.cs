using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using System.Xml.Schema;
using System.Xml.XPath;
using System.Xml;
using System.Xml.Serialization;
using System.IO;
using Microsoft.Practices.EnterpriseLibrary.ExceptionHandling;
using System.Windows.Forms;

namespace TalleTec {
    /// <summary>
    /// XML-bestand dat ingelezen, opgeslagen en tegen een XSD-bestand gevalideerd kan worden.
    /// </summary>
    public class XMLBestand : Bestand {

        #region Velden

        /// <summary>
        /// Null until ValideerXML runs, so the handler ignores events raised before that.
        /// </summary>
        private StringBuilder foutmeldingBijValidatie;
        protected XDocument documentInhoud;
        private string padnaamXSDValidatieBestand;

        #endregion

        #region Overschreven properties

        public override string Klassenaam {
            get {
                return "XMLBestand";
            }
        }

        #endregion

        #region Publieke properties

        [XmlIgnore]
        public XDocument Inhoud {
            get { return documentInhoud; }
            set { documentInhoud = value; }
        }

        /// <summary>
        /// Biedt de padnaam van het XSD-Validatiebestand waartegen de XML-inhoud getoetst kan worden.
        /// </summary>
        public string PadnaamXSDValidatieBestand {
            get { return padnaamXSDValidatieBestand; }
        }

        #endregion

        #region Privé methodes

        /// <summary>
        /// Handler voor validatiefouten.
        /// </summary>
        private void AfhandelenXMLValidatiefouten(object sender, ValidationEventArgs e) {
            if (foutmeldingBijValidatie != null) {
                foutmeldingBijValidatie.Append(e.Message);
            }
        }

        /// <summary>
        /// Biedt een verzameling waarden van attributen die gevonden worden door de XPath-expressie.
        /// Lege waardes worden overgeslagen.
        /// </summary>
        protected Collection<string> WaardesXAttributen(string xpathExpressie) {
            Collection<string> teller = new Collection<string>();
            // XPathEvaluate returns object; the casts assume the expression selects attributes. An
            // expression that yields a number, string or elements throws InvalidCastException.
            IEnumerable<XAttribute> list = ((System.Collections.IEnumerable)documentInhoud
                .XPathEvaluate(xpathExpressie))
                .Cast<XAttribute>();

            foreach (XAttribute element in list) {
                if (!string.IsNullOrEmpty(element.Value)) {
                    // Only spaces, carriage returns and line feeds are trimmed. A value of only
                    // such characters is not skipped and is added as an empty string.
                    teller.Add(element.Value.Trim(' ', '\r', '\n'));
                }
            }
            return teller;
        }

        /// <summary>
        /// Biedt een verzameling waarden van elementen die gevonden worden door de XPath-expressie.
        /// Lege waardes worden overgeslagen.
        /// </summary>
        protected Collection<string> WaardesXElementen(string xpathExpressie) {
            Collection<string> teller = new Collection<string>();
            IEnumerable<XElement> list = documentInhoud.XPathSelectElements(xpathExpressie);

            foreach (XElement element in list) {
                if (!string.IsNullOrEmpty(element.Value)) {
                    teller.Add(element.Value.Trim(' ', '\r', '\n'));
                }
            }
            return teller;
        }

        protected string WaardeEnkelXElement(string xpathExpressie) {
            // Returns null, not an empty string, when nothing matches or the text is empty. Only
            // the first match is used.
            string waarde = null;
            XElement element = documentInhoud.XPathSelectElement(xpathExpressie);
            if (element != null && !string.IsNullOrEmpty(element.Value)) {
                waarde = element.Value.Trim(' ', '\r', '\n'); // De linefeeds kunnen komen door het formatteren van tags over meerdere regels.
            }
            return waarde;
        }

        /// <summary>
        /// These two evaluate relative to the root element, unlike the helpers above, which
        /// evaluate against the document itself.
        /// </summary>
        protected XElement EnkelXElement(string xpathExpressie) {
            return documentInhoud.Root.XPathSelectElement(xpathExpressie);
        }

        protected IEnumerable<XElement> XElementen(string xpathExpressie) {
            return documentInhoud.Root.XPathSelectElements(xpathExpressie);
        }

        #endregion

        #region Publieke methodes

        /// <summary>
        /// Valideert de XML en geeft eventuele meldingen terug als string.
        /// </summary>
        /// <returns>Een string met waarschuwingen.</returns>
        public string ValideerXML() {
            // Geef lege string terug als er geen validatiebestand gedefinieerd is.
            if (string.IsNullOrEmpty(padnaamXSDValidatieBestand)) {
                return string.Empty;
            }

            // Opbouwen foutmelding (indien gevraagd door latere errors)
            string melding = Taalmodule.GetInstance().Foutmelding(Klassenaam, "ValideerXML_BestandNietGevonden");
            // @@ in the language text is the placeholder for the file path.
            melding = melding.Replace("@@", this.VolledigPad);

            // Controle of bestand bestaat.
            if (File.Exists(VolledigPad) == false) {
                // Validation reads the file on disk, not documentInhoud, so changes in Inhoud that
                // were not saved are not validated.
                throw new FileNotFoundException(melding);
            }

            // A new builder per call, so messages from an earlier validation do not carry over.
            foutmeldingBijValidatie = new StringBuilder();

            // Schema inladen...
            XmlSchemaSet schemaSet = new XmlSchemaSet();
            schemaSet.Add("", this.padnaamXSDValidatieBestand);

            // ..en aan bestand koppelen.
            XmlReaderSettings settings = new XmlReaderSettings();
            settings.ValidationType = ValidationType.Schema;
            settings.Schemas = schemaSet;

            // With a handler attached, schema errors go to it instead of being thrown, so they
            // come back as text. Malformed XML still throws XmlException from Read.
            settings.ValidationEventHandler += new ValidationEventHandler(this.AfhandelenXMLValidatiefouten);

            XmlReader reader = XmlReader.Create(VolledigPad, settings);
            while (reader.Read()) ;
            reader.Close();

            // Messages are joined without a separator; an empty string means no errors were
            // reported.
            return foutmeldingBijValidatie.ToString();
        }

        /// <summary>
        /// Leest het bestand in.
        /// </summary>
        /// <exception cref="FileNotFoundException">Wanneer het bestand niet bestaat.</exception>
        /// <exception cref="Exception">Wanneer inlezen XMLDocument mislukt.</exception>
        public override void Inlezen() {
            // The catch rethrows unchanged, so callers get the localized FileNotFoundException or
            // the exception from XDocument.Load as is.
            try {
                // Controleren op geldige padnaam.
                if (File.Exists(VolledigPad) == false) {
                    // Opbouwen foutmelding.
                    string melding = Taalmodule.GetInstance().Foutmelding(Klassenaam, "Inlezen_BestandNietGevonden");
                    melding = melding.Replace("@@", this.VolledigPad);

                    throw new FileNotFoundException(melding);
                }
                
                // On a failed load documentInhoud keeps its previous content.
                documentInhoud = XDocument.Load(VolledigPad);
            } catch (Exception) {
                throw;
            }
        }

        /// <summary>
        /// Slaat het bestand op.
        /// </summary>
        /// <exception cref="Exception">Wanneer opslaan mislukt en het exceptionbeleid opnieuw gooien vraagt.</exception>
        public override void Opslaan() {
            try {
                // Controleren of het bestand bestaat.
                if (File.Exists(VolledigPad)) {
                    // Controleren op alleen-leesbaarheid.
                    if ((File.GetAttributes(VolledigPad) & FileAttributes.ReadOnly) == FileAttributes.ReadOnly) {
                        // An existing read-only file is refused with a localized message before
                        // Save is tried.
                        string foutmelding = Taalmodule.GetInstance().Foutmelding(Klassenaam, "Opslaan_BestandReadOnly");
                        foutmelding = foutmelding.Replace("@@", this.VolledigPad);

                        throw new UnauthorizedAccessException(foutmelding);
                    }
                } else {
                    // Ontbrekende directory aanmaken.
                    if (!Directory.Exists(Path.GetDirectoryName(VolledigPad))) {
                        // A new file may sit in a directory that does not exist yet; it is created
                        // before Save.
                        Directory.CreateDirectory(Path.GetDirectoryName(VolledigPad));
                    }
                }
            
                // Omzetten object naar XML en opslaan bestand.
                documentInhoud.Save(VolledigPad);
            } catch(Exception e) {
                // Errors go through the "BLL Exception" policy and are rethrown only when it asks
                // for it; otherwise Opslaan returns normally without the file having been written.
                bool rethrow = ExceptionPolicy.HandleException(e, "BLL Exception");
                if (rethrow) throw;
            }
        }

        #endregion

        #region Constructors

        /// <summary>
        /// Do not use.
        /// Default constructor.
        /// </summary>
        protected XMLBestand() {
        }

        /// <summary>
        /// Constructor.
        /// Attention: this constructor does not validate the XML!
        /// </summary>
        /// <param name="volledigPadXMLBestand">Volledig pad van het XML-bestand.</param>
        public XMLBestand(string volledigPadXMLBestand)
            : base(volledigPadXMLBestand) {
            // Empty rather than null, so ValideerXML skips validation for objects built with this
            // constructor.
            padnaamXSDValidatieBestand = string.Empty;
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="volledigPadXMLBestand">Volledig pad van het XML-bestand.</param>
        /// <param name="padnaamXSDValidatieBestand">Padnaam van het XSD-bestand.</param>
        public XMLBestand(string volledigPadXMLBestand, string padnaamXSDValidatieBestand)
            : this(volledigPadXMLBestand) {
            // Overwrites the empty value set by the chained constructor; null or empty here also
            // means no validation.
            this.padnaamXSDValidatieBestand = padnaamXSDValidatieBestand;
        }

        #endregion
    }
}
