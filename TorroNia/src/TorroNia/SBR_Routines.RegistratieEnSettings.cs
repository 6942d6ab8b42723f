/*
 * Handles SBR registration, per-administration settings, licence activation and taxonomy helper
 * data. Registration and settings objects are saved and loaded as XML with XmlSerializer. They
 * live in the SBR data folder of either a client relation (enkelvoudig) or a consolidation, and
 * errors are logged rather than rethrown. Registreren logs into the client management web service,
 * creates a subscription and reports the outcome as a two-string array. The static Taxonomie is
 * shared state: LogRapportNaarTabel reads its flat element list to describe validation errors, and
 * Opvragen_Dimensies must fill Taxonomie.Element before Bijwerken_Dimensies writes the chosen
 * values back.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Reflection;
using System.IO;
using System.Windows.Forms;
using System.Net;
using System.Diagnostics;
using System.Resources;
using System.Xml.Serialization;
using System.Xml.Linq;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;

namespace TorroNia
{
    public static partial class SBR_Routines
    {
        public static string Lanlerix_EMail = "info@vendor.example";
        /// <summary>
        /// Chosen once, when the type is initialised, from the SBR test flag, so changing SBRTesten
        /// afterwards does not switch this value.
        /// </summary>
        public static string Lanlerix_Wachtwoord = (BelvaRix.ConfigMgr.SBRTesten) ? "TEST_PASSWORD_PLACEHOLDER" : "PASSWORD_PLACEHOLDER";

        /// <summary>
        /// Shared by every method here that reads PlatteLijst or Element, so it must be loaded
        /// before LogRapportNaarTabel or the dimension routines run.
        /// </summary>
        public static Taxonomie Taxonomie = null;
        public static Taxonomie BijwTaxonomie = null;

        public static Panel CPanel = null;

        public static string LegeGetalWaarde = "@|@GETAL@|@";
        public static string GeenGetalWelMapping = "@|@WELMAPPING@|@";

        /// <summary>
        /// A null registration is ignored. An existing file at the computed path is overwritten.
        /// Write errors go to the log and the caller sees no failure.
        /// </summary>
        public static void Opslaan_Registratie(bool enkelvoudig, ValbeVel.Klantrelatie klantrelatie, ValbeVel.Consolidatie consolidatie, Registratie registratie)
        {
            if (registratie == null) return;

            try
            {
                string bestand = VolledigPadSBRBestand(enkelvoudig, klantrelatie, consolidatie, SBRType.Registratie, null, null, true);
                XmlSerializer writer = new XmlSerializer(typeof(Registratie));
                using (StreamWriter file = new StreamWriter(bestand))
                {
                    writer.Serialize(file, registratie);
                }
            }
            catch (Exception ex)
            {
                Microsoft.Practices.EnterpriseLibrary.Logging.Logger.Write(ex);
            }
        }

        /// <summary>
        /// Returns a pair of error key and message, and two empty strings mean success. For
        /// example, a failed login gives "InloggenMislukt" with an empty message, and a rejected
        /// subscription gives "RegistrerenIsMislukt" with the service's report text.
        /// </summary>
        public static string[] Registreren(Registratie registratie)
        {
            // Lanlerix registrations copy the company and contact details into the global
            // configuration first, so these are stored even when the login below fails.
            if (registratie.Type == RegistratieType.Lanlerix)
            {
                BelvaRix.ConfigMgr.SBRBedrijfsnaam = registratie.Bedrijfsnaam;
                BelvaRix.ConfigMgr.SBRAdres = registratie.Adres;
                BelvaRix.ConfigMgr.SBRPostcode = registratie.Postcode;
                BelvaRix.ConfigMgr.SBRPlaats = registratie.Plaats;
                BelvaRix.ConfigMgr.SBRKVKNummer = registratie.KVKNummer;
                BelvaRix.ConfigMgr.SBRIntermediair = registratie.Intermediair;
                BelvaRix.ConfigMgr.SBRAchternaam = registratie.Achternaam;
                BelvaRix.ConfigMgr.SBRVoornaam = registratie.Voornaam;
                BelvaRix.ConfigMgr.SBREMail = registratie.EMail;
            }

            SBR_ClientManagement.SemansysClientManagementWebService wsClient = new SBR_ClientManagement.SemansysClientManagementWebService();
            // The cookie container keeps the session from LogIn so that CreateSubscription and
            // LogOut run within it.
            wsClient.CookieContainer = new CookieContainer();

            SBR_ClientManagement.ServiceResult resultaat = null;
            try
            {
                resultaat = wsClient.LogIn(registratie.Gebruikersnaam, registratie.Wachtwoord);
            }
            catch (Exception ex)
            {
                Microsoft.Practices.EnterpriseLibrary.Logging.Logger.Write(ex);
            }
            // A thrown exception and a refused login both end here, because resultaat stays null
            // when LogIn throws.
            if (resultaat == null || !resultaat.Success)
            {
                return new string[] { "InloggenMislukt", "" };
            }

            // Intermediaries get the "im_basis" product and all other registrations get
            // "sme_basis".
            string productcode = (registratie.Intermediair) ? "im_basis" : "sme_basis";

            SBR_ClientManagement.ServiceResultCreateSubscription subscriptieresultaat = null;
            try
            {
                subscriptieresultaat = wsClient.CreateSubscription(registratie.Bedrijfsnaam, "", registratie.Adres, registratie.Postcode, registratie.Plaats, registratie.KVKNummer, "", registratie.Voornaam, registratie.Achternaam, registratie.EMail, "", productcode);
            }
            catch (Exception ex)
            {
                Microsoft.Practices.EnterpriseLibrary.Logging.Logger.Write(ex);
                return new string[] { "RegistrerenIsMislukt", ex.Message }; ;
            }

            // A non-empty report message counts as failure even when Success is true.
            if (!subscriptieresultaat.Success || !string.IsNullOrEmpty(subscriptieresultaat.ReportMessage))
            {
                Microsoft.Practices.EnterpriseLibrary.Logging.Logger.Write(subscriptieresultaat.ReportMessage);
                return new string[] { "RegistrerenIsMislukt", subscriptieresultaat.ReportMessage };
            }

            // Log out only on the success path. The early returns above leave the session to the
            // service.
            wsClient.LogOut();

            // The password generated by the service is stored on the registration. For Lanlerix it
            // is also put into the configuration.
            registratie.RegWachtwoord = subscriptieresultaat.NewUserPassword;

            if (registratie.Type == RegistratieType.Lanlerix)
            {
                BelvaRix.ConfigMgr.SBRWachtwoord = registratie.RegWachtwoord;
            }
            return new string[] { "", "" };
        }

        /// <summary>
        /// Returns null when both owners are null, when the settings file does not exist, or when
        /// reading fails. The file is Admin_Settings.xml for a single administration and
        /// Cons_Settings.xml for a consolidation.
        /// </summary>
        public static SBRSettings Opvragen_Settings(bool enkelvoudig, ValbeVel.Klantrelatie klantrelatie, ValbeVel.Consolidatie consolidatie)
        {
            SBRSettings sBRSettings = null;
            if (klantrelatie == null && consolidatie == null) return sBRSettings;

            try
            {
                string bestand = Path.Combine(ValbeVel.DirectoryMgr.VolledigPadSBRdata(enkelvoudig, klantrelatie, consolidatie), ((enkelvoudig) ? "Admin" : "Cons") + "_Settings.xml");
                if (!File.Exists(bestand)) return sBRSettings;
                XmlSerializer reader = new XmlSerializer(typeof(SBRSettings));
                using (StreamReader file = new StreamReader(bestand))
                {
                    sBRSettings = (SBRSettings)reader.Deserialize(file);
                }
                // DataMap is upper-cased so callers can compare folder names without regard to
                // case.
                sBRSettings.DataMap = sBRSettings.DataMap.ToUpper();
                return sBRSettings;
            }
            catch (Exception ex)
            {
                Microsoft.Practices.EnterpriseLibrary.Logging.Logger.Write(ex);
                return sBRSettings;
            }
        }

        /// <summary>
        /// Unlike Opvragen_Settings, this checks the owner that matches the mode: a client relation
        /// when enkelvoudig, otherwise a consolidation.
        /// </summary>
        public static void Opslaan_Settings(bool enkelvoudig, ValbeVel.Klantrelatie klantrelatie, ValbeVel.Consolidatie consolidatie, SBRSettings settings)
        {
            if (settings == null) return;
            if (enkelvoudig && klantrelatie == null) return;
            if (!enkelvoudig && consolidatie == null) return;

            string map = ValbeVel.DirectoryMgr.VolledigPadSBRdata(enkelvoudig, klantrelatie, consolidatie);
            // Creating the folder sits outside the try, so a failure there reaches the caller
            // instead of being logged.
            if (!Directory.Exists(map))
            {
                Directory.CreateDirectory(map);
            }

            try 
	        {	        
		        string bestand = Path.Combine(ValbeVel.DirectoryMgr.VolledigPadSBRdata(enkelvoudig, klantrelatie, consolidatie), ((enkelvoudig) ? "Admin": "Cons") + "_Settings.xml");
                XmlSerializer writer = new XmlSerializer(typeof(SBRSettings));
                using (StreamWriter file = new StreamWriter(bestand))
                {
                    writer.Serialize(file, settings);
                }
	        }
	        catch (Exception ex)
	        {
		        Microsoft.Practices.EnterpriseLibrary.Logging.Logger.Write(ex);
	        }
        }

        private static string UniekeMachineCode
        {
            get
            {
                // Joins four machine properties with underscores into one identifying string.
                return BelvaRix.Machine.GetInstance().DeviceId + "_" +
                    BelvaRix.Machine.GetInstance().Naam + "_" +
                    BelvaRix.Machine.GetInstance().ProcessorId + "_" +
                    BelvaRix.Machine.GetInstance().Fabrikant;
            }
        }

        private static string UniekeGebruikersCode
        {
            get
            {
                var wi = System.Security.Principal.WindowsIdentity.GetCurrent();
                return "USER_" + BelvaRix.GebruikerExtensions.GebruikerSid(wi) + "_" + Path.GetFileName(wi.Name);
            }
        }

        /// <summary>
        /// Returns true only when the licence service answers Ok or Already_Active. Any exception
        /// marks the configuration as having no network connection, and while that flag is set the
        /// service is skipped and false is returned.
        /// </summary>
        public static bool ActiveerSBRAdministratie(ValbeVel.Klantrelatie klantrelatie)
        {
            bool ok = false;

            List<string> licentieType = new List<string>();
            licentieType.Add("SBRPLUS");
            
            if (BelvaRix.ConfigMgr.GeenNetwerkverbinding == false)
            {
                try
                {
                    var service = TorroNia.BeheerServices.BeheerService.LicentieServiceClient();
                    // Padded to 50 and cut at 50 characters, then trimmed: Id 12 with Handelsnaam
                    // "Bakker" gives "12_Bakker", and a longer combination is cut after its 50th
                    // character.
                    string klantrelatiecode = (klantrelatie.Id + "_" + klantrelatie.Handelsnaam).PadRight(50).Substring(0, 50).Trim();

                    var parameters = BelvaRix.EncryptionHelper.VersleutelWebserviceParameters(BelvaRix.ConfigMgr.Activatiecode, klantrelatiecode);

                    Assembly asm = Assembly.GetExecutingAssembly();
                    FileVersionInfo fvi = FileVersionInfo.GetVersionInfo(asm.Location);
                    string programmaversie = fvi.ProductVersion.ToString();
                    string uitgerolde_licentieserver = string.Empty;

                    var result = service.AlternatiefLicentieSysteem(out uitgerolde_licentieserver, parameters, licentieType);
                    
                    switch (result)
                    {
                        case LicentieService.LicentieControleResults.Ok:
                            ok = true;
                            break;
                        case LicentieService.LicentieControleResults.Already_Active:
                            ok = true;
                            break;
                    }
                }
                catch
                {
                    BelvaRix.ConfigMgr.GeenNetwerkverbinding = true;
                }
            }
            if (BelvaRix.ConfigMgr.GeenNetwerkverbinding == true)
            {
                return false;
            }

            return ok;
        }

        /// <summary>
        /// Turns the XML validation log into rows, one per matching taxonomy element. Only messages
        /// whose type contains "error" and that carry attributes are used. An unknown work taxonomy
        /// code, or any exception, returns the table with columns but no rows.
        /// </summary>
        public static DataTable LogRapportNaarTabel(string werktaxonomiecode, string lograpportxml)
        {
            DataTable result = new DataTable();

            result.Columns.Add("Code");
            result.Columns.Add("Category");
            result.Columns.Add("Body");
            result.Columns.Add("Note");
            result.Columns.Add("ElementID");
            result.Columns.Add("ElementDesc");

            try
            {
                if (!string.IsNullOrEmpty(werktaxonomiecode))
                {
                    var taxonomieen = SBR_Routines.Opvragen_WerkTaxonomies();
                    var taxonomie = taxonomieen.FirstOrDefault(x => x.Code == werktaxonomiecode);
                    if (taxonomie == null) return result;
                    // With a code given, the matching work taxonomy goes to Opvragen_Taxonomie
                    // before the static Taxonomie's flat list is searched. Without a code, the
                    // list already loaded is used.
                    SBR_Routines.Opvragen_Taxonomie(taxonomie, false, true);
                }

                SBR_LogRapport.Report lograpport = null;
                XmlSerializer reader1 = new XmlSerializer(typeof(SBR_LogRapport.Report));
                using (StringReader file = new StringReader(lograpportxml))
                {
                    lograpport = (SBR_LogRapport.Report)reader1.Deserialize(file);
                }

                foreach (SBR_LogRapport.ReportMessage rp in lograpport.Items)
                {
                    if (rp.Type != null && rp.Attributes != null && rp.Type.ToLower().Contains("error"))
                    {
                        foreach (SBR_LogRapport.ReportMessageAttributes attribute in rp.Attributes)
                        {
                            // Matches the exact id and also input elements whose id continues with
                            // "|", so elementId "A" matches "A" and, if it is an input, "A|x".
                            foreach (Element elem in Taxonomie.PlatteLijst.Where(x => (x.Id == attribute.elementId || (x.Id.StartsWith(attribute.elementId + "|") && x.Invoer))))
                            {
                                string omschrijving = "";
                                Element e = elem;
                                // Builds a path of descriptions from the element up through its
                                // parents. For "Omzet|extra" under "Resultaat", the text becomes
                                // "Omzet" after the split, then "Omzet, Resultaat".
                                while (e != null)
                                {
                                    omschrijving += e.Omschrijving;
                                    if (omschrijving.Contains('|'))
                                    {
                                        omschrijving = omschrijving.Split('|').First();
                                    }
                                    e = e.Parent;
                                    if (e != null)
                                    {
                                        omschrijving += ", ";
                                    }
                                }
                                result.Rows.Add(new object[] { rp.Code, rp.Category, rp.Body, rp.Note, attribute.elementId, omschrijving });
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Microsoft.Practices.EnterpriseLibrary.Logging.Logger.Write(ex);
            }
            return result;
        }

        /// <summary>
        /// Replaces Taxonomie.Element with a new element holding the union of the non-typed
        /// dimensions of all input elements. Dimensions and choices are deduplicated by Id, and the
        /// first occurrence's description and value win. The result is sorted by description.
        /// </summary>
        static public void Opvragen_Dimensies()
        {
            Taxonomie.Element = new Element();
            foreach (Element elem in Taxonomie.PlatteLijst.Where(x => x.Invoer))
            {
                foreach (Dimensie elemdimensie in elem.Dimensies.Where(x => !x.Typed))
                {
                    Dimensie dimensie = Taxonomie.Element.Dimensies.FirstOrDefault(x => x.Id == elemdimensie.Id);
                    if (dimensie == null)
                    {
                        dimensie = new Dimensie() { Id = elemdimensie.Id, Omschrijving = elemdimensie.Omschrijving, Typed = elemdimensie.Typed, Waarde = elemdimensie.Waarde };
                        Taxonomie.Element.Dimensies.Add(dimensie);
                    }
                    foreach (Keuze elemkeuze in elemdimensie.Keuzes)
                    {
                        Keuze keuze = dimensie.Keuzes.FirstOrDefault(x => x.Id == elemkeuze.Id);
                        if (keuze == null)
                        {
                            dimensie.Keuzes.Add(new Keuze() { Id = elemkeuze.Id, Omschrijving = elemkeuze.Omschrijving });
                        }
                    }
                }
            }
            Taxonomie.Element.Dimensies = Taxonomie.Element.Dimensies.OrderBy(x => x.Omschrijving).ToList();
            foreach (Dimensie item in Taxonomie.Element.Dimensies)
            {
                item.Keuzes = item.Keuzes.OrderBy(x => x.Omschrijving).ToList();
            }
        }

        /// <summary>
        /// Copies each dimension value chosen on Taxonomie.Element back to every element, typed
        /// dimensions included. If the chosen value is not one of an element's choice descriptions,
        /// that element gets its first choice's description.
        /// </summary>
        static public void Bijwerken_Dimensies()
        {
            foreach (Element elem in Taxonomie.PlatteLijst)
            {
                foreach (Dimensie elemdimensie in elem.Dimensies)
                {
                    Dimensie dimensie = Taxonomie.Element.Dimensies.FirstOrDefault(x => x.Id == elemdimensie.Id);
                    if (dimensie != null)
                    {
                        if (elemdimensie.Keuzes.Any(x => x.Omschrijving == dimensie.Waarde))
                        {
                            elemdimensie.Waarde = dimensie.Waarde;
                        }
                        else
                        {
                            elemdimensie.Waarde = elemdimensie.Keuzes.First().Omschrijving;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Builds a tree label. For RegelNr 7, "Omzet", a consolidation element without a typed
        /// dimension and waarde "X", the result is "007_Omzet (C) (X)".
        /// </summary>
        public static string BepaalNodeOmschrijving(Element element, string waarde)
        {
            string consformateur;
            string dimfomateur;
            string str;
            if (!element.Consolidatie)
            {
                consformateur = "";
            }
            else
            {
                consformateur = " (C)";
            }
            if (!element.TypedDimensie)
            {
                dimfomateur = "";
            }
            else
            {
                dimfomateur = " (D)";
            }
            if (string.IsNullOrEmpty(waarde))
            {
                str = "";
            }
            else
            {
                str = string.Concat(" (", waarde, ")");
            }
            return string.Concat(new String[] { element.RegelNr.ToString("000"), "_", element.Omschrijving, consformateur, dimfomateur, str });
        }
    }
}
