#region Includes
using Microsoft.Practices.EnterpriseLibrary.ExceptionHandling;
using ValbeVel;
#endregion

namespace TalleTec {
    /// <summary>
    /// Taalbestand met categorieen van alle tekst tezamen.
    /// </summary>
    public class Taalmodule : XMLBestand {

        #region Velden
        /// <summary>
        /// Filled on first use by GetInstance. Because it is public it can be replaced from
        /// outside, and setting it to null makes the next GetInstance read the language file again.
        /// </summary>
        public static Taalmodule _instance;
        #endregion

        #region Constructors

        /// <summary>
        /// Constructor.
        ///  -- Private in verband met singleton
        /// </summary>
        /// <param name="volledigPad">Volledig pad van het bestand</param>
        private Taalmodule(string volledigPad)
            : base(volledigPad) {
        }

        #endregion

        #region Overschreven eigenschappen

        /// <summary>
        /// Biedt de enige instantie van de taalmodule.
        /// </summary>
        public static Taalmodule Instance {
            // Same object as GetInstance; the first access reads the language file.
            get { return GetInstance(); }
        }

        #endregion

        #region Statische methoden

        /// <summary>
        /// Biedt een taalmodule object.
        /// Laadt de gekozen taalmodule uit dezelfde directory als het programma.
        /// </summary>
        /// <returns>Een taalmodule.</returns>
        public static Taalmodule GetInstance() {
            if (_instance == null) {
                // _instance is assigned before Inlezen because Inlezen calls GetInstance for its
                // error text when the file is missing; assigning afterwards would recurse into a
                // new instance each time.
                _instance = new Taalmodule(DirectoryMgr.VolledigPadBestandGeselecteerdeTaal());
                _instance.Inlezen();
            }

            return _instance;
        }

        /// <summary>
        /// Geeft een tekst terug zonder gebruik van een instance vanwege context.
        /// </summary>
        /// <param name="id">Unique ID van de zoekgeving zoals 'FrmReleasenote'</param>
        public static string Tekst(string id) {
            // Fixed Dutch texts with no file lookup, usable before the language file can be read.
            // An unknown id returns an empty string. The ids are distinct, so at most one branch
            // matches. Callers fill the @@ placeholders.
            string setTekst = "";

            if (id == "FrmReleasenote") {
                setTekst = "Mededeling";
            }
            if (id == "FrmUpdateApplicatie") {
                setTekst = "Controleren op updates";
            }
            if (id == "txtUitlegNieuweMsi") {
                // In these verbatim strings \n stays as two characters, a backslash and an n, not
                // a line break.
                setTekst = @"Er is een nieuwe versie van de software beschikbaar.\n \nWilt u deze nu downloaden?";
            }
            if (id == "txtUitlegUpdates") {
                setTekst = @"Er zijn mogelijk nieuwe rapporten, filters of hulpbestanden beschikbaar.\n \nWilt u deze nu downloaden?";
            }
            if (id == "lblJa") {
                setTekst = @"Ja";
            }
            if (id == "lblNee") {
                setTekst = @"Nee";
            }
            if (id == "Update_Talen") {
                setTekst = "Talen";
            }
            if (id == "Update_Filters") {
                setTekst = "Filters";
            }
            if (id == "Update_Rapporten") {
                setTekst = "Rapporten";
            }
            if (id == "Update_Lanlerix_Applicatie") {
                setTekst = "Lanlerix applicatie";
            }
            if (id == "Update_Downloaden") {
                setTekst = "Downloaden";
            }
            if (id == "Update_Bestand") {
                setTekst = "Bestand";
            }
            if (id == "BestandsGrootte") {
                setTekst = "Het bestand @@ is wel gedownload, maar heeft geen inhoud. Neem contact op met uw systeembeheerder.";
            }
            if (id == "InstalleerUpdates") {
                setTekst = "Er is een fout opgetreden bij het installeren van updates.";
            }
            if (id == "ControleerApplicatieUpdate_DownloadenMislukt") {
                setTekst = "Het downloaden van bestand:@@ is mislukt. Neem contact op met de systeembeheerder.";
            }
            if (id == "ControleerFileUpdates_DownloadenMislukt") {
                setTekst = "Het downloaden van de volgende bestanden is mislukt:@@Neem a.u.b. contact op met de systeembeheerder.";
            }
            if (id == "GeenLogo") {
                setTekst = "Er is een fout opgetreden bij het tonen van het startscherm. Het bestand \"@@\" is niet gevonden. Neem contact op met uw systeembeheerder.";
            }
            return setTekst;
        }

        /// <summary>
        /// Biedt de naam van de huidige klasse.
        /// </summary>
        private static string NaamKlasse {
            // Frame 0 is this getter, whose reflected type is Taalmodule, so NaamMaand reads the
            // month names under klasse naam='Taalmodule'.
            get { return new System.Diagnostics.StackTrace().GetFrame(0).GetMethod().ReflectedType.Name; }
        }
        
        #endregion

        #region Publieke methoden

        /// <summary>
        /// Geeft de tekstwaarde terug uit het 'Control'-gedeelte van de taalmodule.
        /// </summary>
        /// <param name="objectNaam">Naam van het object zoals 'btnWijzigen'</param>
        /// <param name="id">ID (kind) van het element (klasse) waarvan de tekst teruggegeven moet worden, zoals 'ColumnHeaderText'</param>
        /// <returns>Geeft de zoekawaarde terug uit het 'Control'-gedeelte van de taalmodule.</returns>
        public string ControlTekst(string objectNaam, string id) {
            if (string.IsNullOrEmpty(id)) {
                return string.Empty;
            }

            // objectNaam and id are put into the XPath verbatim. objectNaam must not contain a
            // single quote and id must be a valid path step. Example: "FrmX" and "lblTitel" give
            // /taalmodule/controls/klasse[@naam='FrmX']/lblTitel.
            string xpathExpressie = @"/taalmodule/controls/klasse[@naam='" + objectNaam + "']/" + id;
            // Null when the text is missing. ControlTekst, Tekst, Tooltip, Algemeen and
            // TaalAfhankelijkBestand pass that null on; only Melding and Foutmelding substitute a
            // marker text.
            return WaardeEnkelXElement(xpathExpressie);
        }

        /// <summary>
        /// Geeft de tekstwaarde terug uit het 'Teksten'-gedeelte van de taalmodule.
        /// </summary>
        /// <param name="objectNaam">Naam van het object zoals 'btnWijzigen'</param>
        /// <param name="id">ID (kind) van het element (klasse) waarvan de tekst teruggegeven moet worden, zoals 'ColumnHeaderText'</param>
        /// <returns>Geeft de zoekawaarde terug uit het 'Teksten'-gedeelte van de taalmodule.</returns>
        public string Tekst(string objectNaam, string id) {
            if (string.IsNullOrEmpty(id)) {
                return string.Empty;
            }

            string xpathExpressie = @"/taalmodule/teksten/klasse[@naam='" + objectNaam + "']/" + id;
            return WaardeEnkelXElement(xpathExpressie);
        }

        /// <summary>
        /// Geeft de tekstwaarde terug uit het 'Meldingen'-gedeelte van de taalmodule.
        /// </summary>
        /// <param name="objectNaam">Naam van het object zoals 'btnWijzigen'</param>
        /// <param name="id">ID (kind) van het element (klasse) waarvan de tekst teruggegeven moet worden, zoals 'ColumnHeaderText'</param>
        /// <returns>Geeft de zoekawaarde terug uit het 'Meldingen'-gedeelte van de taalmodule.</returns>
        public string Melding(string objectNaam, string id) {
            if (string.IsNullOrEmpty(id)) {
                return string.Empty;
            }

            string xpathExpressie = @"/taalmodule/meldingen/klasse[@naam='" + objectNaam + "']/" + id;
            string retval = WaardeEnkelXElement(xpathExpressie);

            // A missing text becomes a readable marker such as "Melding niet gevonden: FrmUpdate -
            // Titel", so callers never get null back.
            if (string.IsNullOrEmpty(retval)) {
                retval = string.Format("Melding niet gevonden: {0} - {1}", objectNaam, id);
            }
            return retval;
        }

        /// <summary>
        /// Geeft de tekstwaarde terug uit het 'Foutmeldingen'-gedeelte van de taalmodule.
        /// </summary>
        /// <param name="objectNaam">Naam van het object zoals 'btnWijzigen'</param>
        /// <param name="id">ID (kind) van het element (klasse) waarvan de tekst teruggegeven moet worden, zoals 'ColumnHeaderText'</param>
        /// <returns>Geeft de zoekawaarde terug uit het 'Foutmeldingen'-gedeelte van de taalmodule.</returns>
        public string Foutmelding(string objectNaam, string id) {
            if (string.IsNullOrEmpty(id)) {
                return string.Empty;
            }

            string xpathExpressie = @"/taalmodule/foutmeldingen/klasse[@naam='" + objectNaam + "']/" + id;
            string retval = WaardeEnkelXElement(xpathExpressie);

            if (string.IsNullOrEmpty(retval)) {
                // XMLBestand calls Replace("@@", ...) on this result, which relies on it never
                // being null.
                retval = string.Format("Foutmelding niet gevonden: {0} - {1}", objectNaam, id);
            }
            return retval;
        }

        /// <summary>
        /// Geeft de tekstwaarde terug uit het 'Tooltips'-gedeelte van de taalmodule.
        /// </summary>
        /// <param name="objectNaam">Naam van het object zoals 'btnWijzigen'</param>
        /// <param name="id">ID (kind) van het element (klasse) waarvan de tekst teruggegeven moet worden, zoals 'ColumnHeaderText'</param>
        /// <returns>Geeft de zoekawaarde terug uit het 'Tooltips'-gedeelte van de taalmodule.</returns>
        public string Tooltip(string objectNaam, string id) {
            if (string.IsNullOrEmpty(id)) {
                return string.Empty;
            }

            string xpathExpressie = @"/taalmodule/tooltips/klasse[@naam='" + objectNaam + "']/" + id;
            return WaardeEnkelXElement(xpathExpressie);
        }

        /// <summary>
        /// Geeft de tekstwaarde terug uit het 'Algemeen'-gedeelte van de taalmodule.
        /// </summary>
        /// <param name="id">Specifieke ID van het element onder Algemeen</param>
        /// <returns>Geeft de beschreven taalwaarde terug.</returns>
        public string Algemeen(string id) {
            if (string.IsNullOrEmpty(id)) {
                return string.Empty;
            }

            // The algemeen section has no klasse level; id is a path directly under it.
            string xpathExpressie = @"/taalmodule/algemeen/" + id;
            return WaardeEnkelXElement(xpathExpressie);
        }

        /// <summary>
        /// Geeft de taalafhankelijke bestandsnaam terug.
        /// </summary>
        /// <param name="bestand">Bestand zoals ftpLogo</param>
        /// <returns>De taalafhankelijke bestandsnaam.</returns>
        public string TaalAfhankelijkBestand(string bestand) {
            if (string.IsNullOrEmpty(bestand)) {
                return string.Empty;
            }

            // Here the match is on the naam attribute of a bestand element, and the element text
            // is the file name.
            string xpathExpressie = @"/taalmodule/bestanden/bestand[@naam='" + bestand + "']";
            return WaardeEnkelXElement(xpathExpressie);
        }

        /// <summary>
        /// Biedt de naam van de maand.
        /// </summary>
        /// <param name="maandId">De ID van de maand waarvan de naam gewenst wordt.</param>
        /// <returns>De naam van de maand.</returns>
        public string NaamMaand(int maandId) {
            string setTekst = string.Empty;
            // A month outside 1 to 12 returns an empty string; a missing month text returns null
            // from Tekst.
            switch (maandId) {
                case 1:
                    setTekst = Tekst(NaamKlasse, "januari");
                    break;
                case 2:
                    setTekst = Tekst(NaamKlasse, "februari");
                    break;
                case 3:
                    setTekst = Tekst(NaamKlasse, "maart");
                    break;
                case 4:
                    setTekst = Tekst(NaamKlasse, "april");
                    break;
                case 5:
                    setTekst = Tekst(NaamKlasse, "mei");
                    break;
                case 6:
                    setTekst = Tekst(NaamKlasse, "juni");
                    break;
                case 7:
                    setTekst = Tekst(NaamKlasse, "juli");
                    break;
                case 8:
                    setTekst = Tekst(NaamKlasse, "augustus");
                    break;
                case 9:
                    setTekst = Tekst(NaamKlasse, "september");
                    break;
                case 10:
                    setTekst = Tekst(NaamKlasse, "oktober");
                    break;
                case 11:
                    setTekst = Tekst(NaamKlasse, "november");
                    break;
                case 12:
                    setTekst = Tekst(NaamKlasse, "december");
                    break;
            }
            return setTekst;
        }

        #endregion
    }
}
