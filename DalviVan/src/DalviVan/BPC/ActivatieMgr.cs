/*
 * Manages the application's licensing: start-up checks for required files, activating and
 * deactivating the application against the licence web service, and counting per-administration
 * licences. Activation, deactivation and module lookups send parameters that EncryptionHelper
 * encrypts from the activation code and a key tied either to the machine or to the current Windows
 * user, depending on ConfigMgr.NieuwLicentieSysteem. The same key is the RijndaelEncryptor
 * passphrase for the activation code and end date kept in ConfigMgr. When a guarded server call
 * throws, most handlers set ConfigMgr.GeenNetwerkverbinding, and methods that test that flag then
 * skip the server and decide from cached config values and the local Klantrelatielijst. The static
 * counters AdminLicBeschikbaar and AdminLicGebruikt carry results from ActiveerApplicatie or
 * BepaalAdministratieLicenties into AdministratieLicentie, so one of those should run first.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Security.Permissions;
using System.Security.Principal;
using System.Text;
using DalviVan.BeheerServices;
using ValbeVel;
using BelvaRix;

namespace DalviVan.BPC
{
   public static class ActivatieMgr
    {
        /// <summary>
        /// Reads the class name from the current stack frame; it serves as the section key for
        /// every Taalmodule message lookup in this class.
        /// </summary>
        private static string NaamKlasse
        {
            get
            {
                StackTrace myStackTrace = new StackTrace();
                return myStackTrace.GetFrame(0).GetMethod().ReflectedType.Name;
            }
        }

        /// <summary>
        /// Machine key: four Machine properties joined by underscores. It is the key when
        /// ConfigMgr.NieuwLicentieSysteem is false. If any of those properties changes, decrypting
        /// the stored activation code and end date no longer gives the original values.
        /// </summary>
        private static string UniekeMachineCode
        {
            get
            {
				return string.Format("{0}_{1}_{2}_{3}", Machine.GetInstance().DeviceId, Machine.GetInstance().Naam, Machine.GetInstance().ProcessorId, Machine.GetInstance().Fabrikant);
            }
        }

        /// <summary>
        /// User key used when ConfigMgr.NieuwLicentieSysteem is true, so a licence is tied to a
        /// Windows account instead of a machine.
        /// </summary>
        private static string UniekeGebruikersCode
        {
            get
            {
                WindowsIdentity w = WindowsIdentity.GetCurrent();
                return "USER_" + w.GebruikerSid() + "_" + System.IO.Path.GetFileName(w.Name);
            }
        }

        /// <summary>
        /// Returns empty when the selected language file exists. Otherwise it falls back to the
        /// standard language and returns a localized warning, which makes PreStartupControle stop.
        /// It throws when no language module is found at all.
        /// </summary>
        private static string ControleerTaalModule()
        {
            string foutmelding = "";
            string volledigPadBestand = DirectoryMgr.VolledigPadBestandGeselecteerdeTaal();

            if (File.Exists(volledigPadBestand))
            {
                return string.Empty;
            }

            // Controleer andere taalmodules
            foutmelding = string.Empty;
            // Switches the selected language to the standard one so the path below, and every
            // later Taalmodule lookup, points at the fallback file.
            ConfigMgr.GeselecteerdeTaal = ConfigMgr.StandaardTaal;
            volledigPadBestand = DirectoryMgr.VolledigPadBestandGeselecteerdeTaal();
            if (File.Exists(volledigPadBestand))
            {
                Taalmodule.GetInstance().VolledigPad = DirectoryMgr.VolledigPadBestandGeselecteerdeTaal();
                Taalmodule.GetInstance().Inlezen();
                // The fallback module is loaded first so this warning can itself be localized; @@
                // becomes the fallback file's path, because the variable was reassigned above.
                foutmelding = Taalmodule.GetInstance().Foutmelding(NaamKlasse, "PreStartupControle_TaalmoduleNietGevonden");
                foutmelding = foutmelding.Replace("@@", volledigPadBestand);
            }
            else
            {
                // No language module is readable, so the text comes from ConfigMgr's built-in
                // messages instead of Taalmodule.
                foutmelding = ConfigMgr.StandaardFoutmelding("PreStartupControle_GeenTaalmodules");
                foutmelding = foutmelding.Replace("@@", volledigPadBestand);
                throw new FileNotFoundException(foutmelding);
            }

            return foutmelding;
        }

        /// <summary>
        /// Creates the directory for the client-relationship file when neither the file nor its
        /// directory exists. It returns an empty string on every path, so it can only stop start-up
        /// by throwing.
        /// </summary>
        private static string ControleerBestandMetKlantrelaties()
        {
            string foutmelding = "";

            // Controleer of bestand met Klantrelaties nog bestaat, anders wordt hij aangemaakt
            string volledigPadBestandKlantrelaties = DirectoryMgr.VolledigPadVanBestandMetKlantrelaties();
            // The directory is only created here; the file itself is not written by this method.
            if (!File.Exists(volledigPadBestandKlantrelaties) && !Directory.Exists(System.IO.Path.GetDirectoryName(volledigPadBestandKlantrelaties)))
            {
                Directory.CreateDirectory(System.IO.Path.GetDirectoryName(volledigPadBestandKlantrelaties));
            }

            IList<Klantrelatie> klantrelatielijst = DataUtilities.Klantrelatielijst;

            return foutmelding;
        }
   
        /// <summary>
        /// Throws instead of returning a message, so a missing conversion-filter file aborts
        /// PreStartupControle with an exception the caller must handle.
        /// </summary>
        private static string ControleerAanwezigheidConversiefilters()
        {
            // Controleren of in localappdata conversiefilters zijn toegevoegd
            if (!File.Exists(DirectoryMgr.VolledigPadConversiefilters()))
            {
                string foutmelding = Taalmodule.GetInstance().Foutmelding(NaamKlasse, "PreStartupControle_GeenConversiefilters");
                // @@ is replaced by the updates website address so the user is told where to get
                // the filters.
                foutmelding = foutmelding.Replace("@@", ConfigMgr.URIWebsiteQuavotorUpdates.ToString());
                throw new FileNotFoundException(foutmelding);
            }
            return string.Empty;
        }

        /// <summary>
        /// Last start-up check; it returns a message instead of throwing, so start-up can report it
        /// without an exception.
        /// </summary>
        private static string ControleerAanwezigheidRapportageTemplates()
        {
            string foutmelding = "";

            // Controleren of in localappdata rapportagetemplates zijn toegevoegd
            List<string> lijstMetRapportageTemplatesInDirectory = DirectoryMgr.BepaalLijstMetVolledigePadenRapportagetemplates();
            // Only an empty template list counts as missing; any number of templates above zero
            // passes.
            if (lijstMetRapportageTemplatesInDirectory.Count == 0)
            {
                foutmelding = Taalmodule.GetInstance().Foutmelding(NaamKlasse, "PreStartupControle_GeenRapportageTemplates");
                // Two placeholders are filled: @@ with the template directory and $$ with the
                // updates website.
                foutmelding = foutmelding.Replace("@@", DirectoryMgr.VolledigPadDirectoryMetRapportageTemplates());
                foutmelding = foutmelding.Replace("$$", ConfigMgr.URIWebsiteQuavotorUpdates.ToString());
            }

            return foutmelding;
        }

        /// <summary>
        /// Decrypts the stored licence end date with the machine or user key. When there is no
        /// stored value, decryption fails or the text doesn't parse, it returns
        /// DateTimeOffset.MinValue as local time, which EinddatumVerstreken treats as already past.
        /// </summary>
        private static DateTime DecodeerEinddatum()
        {
            DateTimeOffset result = DateTimeOffset.MinValue;

            string einddatumLicentie = ConfigMgr.VersleuteldeEinddatumLicentie;

            if (string.IsNullOrEmpty(einddatumLicentie))
            {
                return result.LocalDateTime;
            }

            // Must pick the same key that ActiveerApplicatie used when it stored the values,
            // otherwise decryption fails and the method falls back to MinValue.
            string _UniekeMachineCode = ConfigMgr.NieuwLicentieSysteem ? UniekeGebruikersCode : UniekeMachineCode;
            try
            {
                // PassPhrase is a static setting on RijndaelEncryptor, so every method here sets
                // it right before each Encrypt or Decrypt call instead of relying on an earlier
                // value.
                RijndaelEncryptor.PassPhrase = _UniekeMachineCode;
                string einddatumLicentieOntsleuteld = RijndaelEncryptor.Decrypt(einddatumLicentie);


                // Parsed with the invariant culture, so the stored text is read the same way
                // whatever the user's regional settings. A failed parse leaves result at its
                // default, which equals MinValue.
                if (DateTimeOffset.TryParse(einddatumLicentieOntsleuteld, CultureInfo.InvariantCulture, DateTimeStyles.None, out result))
                {
                    // MODULE CONTROLE: KeusVrijheidsLicentie
                    if (ConfigMgr.Types.Contains(ConfigMgr.LicentieType.KeusVrijheidsLicentie))
                    {
                        // With the KeusVrijheidsLicentie type the effective end date is nine
                        // months after the stored one; for example, a stored date in January
                        // becomes a date in October of that year.
                        result = result.AddMonths(9);
                    }
                    
                    return result.LocalDateTime;
                }
                else
                {
                    return result.LocalDateTime;
                }
            }
            catch (System.Exception)
            {
            }

            // Reached only when an exception was swallowed; result then holds whatever value it
            // had before the exception, so a decryption failure gives MinValue.
            return result.LocalDateTime;
        }

        /// <summary>
        /// Runs the start-up checks in a fixed order and returns the first non-empty message, or
        /// the result of the last check. The language check runs first because the later checks
        /// build their messages through Taalmodule. Exceptions from the language and
        /// conversion-filter checks are not caught here.
        /// </summary>
        public static string PreStartupControle()
        {
            string returnValue = ControleerTaalModule();

            if (!string.IsNullOrEmpty(returnValue))
            {
                return returnValue;
            }

            returnValue = ControleerBestandMetKlantrelaties();

            if (!string.IsNullOrEmpty(returnValue))
            {
                return returnValue;
            }

            returnValue = ControleerAanwezigheidConversiefilters();

            if (!string.IsNullOrEmpty(returnValue))
            {
                return returnValue;
            }

            returnValue = ControleerAanwezigheidRapportageTemplates();

            return returnValue;
        }

        /// <summary>
        /// Days of licence left, counting today: the gap in ticks between the end date and today's
        /// midnight, divided by the ticks in one day, plus one.
        /// </summary>
        public static long AantalDagenGeldig
        {
            get
            {
                DateTime datum = DecodeerEinddatum();
                long aantalTicks = datum.Ticks - DateTime.Today.Ticks;
                // new DateTime().AddDays(1).Ticks is the tick count of one day. Integer division
                // truncates toward zero: an end date of tomorrow 00:00 gives 1 + 1 = 2, today at
                // 12:00 gives 0 + 1 = 1, and yesterday 00:00 gives -1 + 1 = 0.
                return (aantalTicks / new DateTime().AddDays(1).Ticks) + 1;
            }
        }

        /// <summary>
        /// Only tests that an encrypted activation code is stored; it does not check that it
        /// belongs to this machine or user.
        /// </summary>
        public static bool ApplicatieIsGeactiveerd
        {
            get
            {
                return !string.IsNullOrEmpty(ConfigMgr.VersleuteldeActivatiecode);
            }
        }

        /// <summary>
        /// True only when the stored encrypted activation code decrypts, with this machine's or
        /// user's key, to the stored plain code. A config copied to another machine or account
        /// yields a different key and fails the comparison. Decrypt exceptions are not caught here
        /// and reach the caller.
        /// </summary>
        public static bool ApplicatieIsOpHuidigeMachineGeactiveerd
        {
            get
            {
                string activatiecode = ConfigMgr.Activatiecode;
                if (string.IsNullOrEmpty(activatiecode))
                {
                    return false;
                }

                string versleuteldeActivatiecode = ConfigMgr.VersleuteldeActivatiecode;
                if (string.IsNullOrEmpty(versleuteldeActivatiecode))
                {
                    return false;
                }

                string _UniekeMachineCode = ConfigMgr.NieuwLicentieSysteem ? UniekeGebruikersCode : UniekeMachineCode;
                RijndaelEncryptor.PassPhrase = _UniekeMachineCode;
                string ontsleuteldeActivatiecode = RijndaelEncryptor.Decrypt(versleuteldeActivatiecode);

                // Compares with the current culture. Both sides come from the same activation code
                // when the keys match.
                return activatiecode.Equals(ontsleuteldeActivatiecode, StringComparison.CurrentCulture);

            }
        }

        /// <summary>
        /// Compares date parts only, so a licence ending today still counts as valid until
        /// midnight.
        /// </summary>
        public static bool EinddatumVerstreken
        {
            get
            {
                DateTime datum = DecodeerEinddatum();
                return datum.Date < DateTime.Now.Date;

            }
        }

        /// <summary>
        /// Activates the code with the licence service. It returns an empty string on success and a
        /// localized message otherwise. Only on Ok or Already_Active does it store the activation
        /// code, its encrypted copy, the end date and the module code in ConfigMgr. No path in this
        /// method sets toonKoopMelding to anything but false. Exceptions from the service calls
        /// propagate to the caller.
        /// </summary>
        public static string ActiveerApplicatie(string activatiecode, out bool toonKoopMelding)
        {
            string foutmelding = string.Empty;
            toonKoopMelding = false;

            // An empty code is rejected before any network call, and nothing in ConfigMgr changes.
            if (string.IsNullOrEmpty(activatiecode))
            {
                return Taalmodule.GetInstance().Melding(NaamKlasse, "ActiveerApllicatie_CodeNietIngevuld");
            }

            // Turns off the Expect: 100-continue header for HTTP requests in the whole process
            // before the web service is called.
            ServicePointManager.Expect100Continue = false;

            string _UniekeMachineCode = ConfigMgr.NieuwLicentieSysteem ? UniekeGebruikersCode : UniekeMachineCode;
            List<string> webserviceParameters = EncryptionHelper.VersleutelWebserviceParameters(activatiecode, _UniekeMachineCode);

            var wsClientLicenties = BeheerService.LicentieServiceClient();
            List<LicentieService.ModuleServiceModel> service = wsClientLicenties.Modules(webserviceParameters);
            // Builds the module codes to claim: entries that have a module and a quantity above
            // zero, without ADMINS, RAPPORT and SBRPLUS, which are handled by
            // AdministratieLicentie and ActiveerRapport.
            List<string> useLicense = service.Where(item => item != null && item.Module != null && item.Module.Code != "ADMINS" && item.Module.Code != "RAPPORT" && item.Module.Code != "SBRPLUS" && item.AantalBijLicentie > 0).Select(item => item.Module.Code).ToList();

            // The product version of the entry executable is sent along, so the service can answer
            // Invalid_Version.
            string toestelVersie = Assembly.GetEntryAssembly().Location;
            FileVersionInfo versionInfo = FileVersionInfo.GetVersionInfo(toestelVersie);
            string versie = versionInfo.ProductVersion.ToString();

            string einddatumLicentieOntsleuteld = string.Empty;

            string moduleCode = string.Empty;
            
            // Sums every ADMINS entry; two entries of 5 and 10 give 15 available administrations.
            // The total is also stored in ConfigMgr.AantalAdministraties.
            AdminLicBeschikbaar = service.Where(x => x.Module.Code == "ADMINS").Sum(x => x.AantalBijLicentie);
            ConfigMgr.AantalAdministraties = AdminLicBeschikbaar;
            AdminLicGebruikt = service.Where(x => x.Module.Code == "ADMINS").Sum(x => x.Gebruikt);

            // The end date and module code come back through out parameters and are stored only in
            // the success cases below.
            var licentieControleResults = wsClientLicenties.ActiveerLicentieVersie(out einddatumLicentieOntsleuteld, out moduleCode, webserviceParameters, useLicense, versie);

            string versleuteldeActivatiecode;
            switch (licentieControleResults)
            {
                // A code that is already active on this key is treated the same as a fresh
                // activation, so activating again rewrites the same stored values.
                case LicentieService.LicentieControleResults.Ok:
                case LicentieService.LicentieControleResults.Already_Active:
                    // The encrypted copy is made with the machine or user key;
                    // ApplicatieIsOpHuidigeMachineGeactiveerd later checks this copy against the
                    // plain code.
                    RijndaelEncryptor.PassPhrase = ConfigMgr.NieuwLicentieSysteem ? UniekeGebruikersCode : UniekeMachineCode;
                    versleuteldeActivatiecode = RijndaelEncryptor.Encrypt(activatiecode);
                    ConfigMgr.VersleuteldeActivatiecode = versleuteldeActivatiecode;
                    ConfigMgr.Activatiecode = activatiecode;
                    // The end date is stored as received; DecodeerEinddatum decrypts it later with
                    // the same machine or user key.
                    ConfigMgr.VersleuteldeEinddatumLicentie = einddatumLicentieOntsleuteld;
                    ConfigMgr.ModuleCode = moduleCode;
                    break;
                case LicentieService.LicentieControleResults.Invalid_Version:
                    {
                        foutmelding = Taalmodule.GetInstance().Melding(NaamKlasse, "Invalid_Version");
                        break;
                    }
                case LicentieService.LicentieControleResults.License_Expired:
                    {
                        foutmelding = Taalmodule.GetInstance().Melding(NaamKlasse, "ActiveerApplicatie_LicentieVerlopen");
                        break;
                    }
                case LicentieService.LicentieControleResults.NoMoreLicense:
                    {
                        foutmelding = Taalmodule.GetInstance().Melding(NaamKlasse, "ActiveerApplicatie_GeenVrijeLicentie");
                        break;
                    }
                // Any other service result, including unknown values, gets the generic failure
                // message and leaves ConfigMgr untouched.
                default:
                    {
                        foutmelding = Taalmodule.GetInstance().Melding(NaamKlasse, "ActiveerApplicatie_Mislukt");
                        break;
                    }
            }

            return foutmelding;
        }

        /// <summary>
        /// Releases this machine's or user's activation at the licence service. On Ok or
        /// Unknown_Machine it clears the stored activation data and returns true. Other results
        /// leave ConfigMgr unchanged and return false. Exceptions are logged and give false without
        /// setting the offline flag.
        /// </summary>
        public static bool DeactiveerApplicatie()
        {
            bool returnValue = false;
            try
            {
                string _UniekeMachineCode = ConfigMgr.NieuwLicentieSysteem ? UniekeGebruikersCode : UniekeMachineCode;
                List<string> webserviceParameters = EncryptionHelper.VersleutelWebserviceParameters(ConfigMgr.Activatiecode, _UniekeMachineCode);

                var wsClientLicenties = BeheerService.LicentieServiceClient();
                var licentieControleResults = wsClientLicenties.DeactiveerLicentie(webserviceParameters);
                switch (licentieControleResults)
                {
                    // Unknown_Machine counts as success, so local data is cleared even when the
                    // server no longer knows this key.
                    case LicentieService.LicentieControleResults.Ok:
                    case LicentieService.LicentieControleResults.Unknown_Machine:
                        {
                            ConfigMgr.VersleuteldeEinddatumLicentie = string.Empty;
                            ConfigMgr.VersleuteldeActivatiecode = string.Empty;
                            ConfigMgr.Activatiecode = string.Empty;
                            ConfigMgr.AdministatieLicentie = string.Empty;
                            returnValue = true;
                            break;
                        }
                }
            }
            catch (System.Exception ex)
            {
                // Logged through the Enterprise Library logger; the caller only sees false.
                Microsoft.Practices.EnterpriseLibrary.Logging.Logger.Write(ex);
                return false;
            }

            return returnValue;
        }

        /// <summary>
        /// Number of administration licences held. AdministratieLicentie treats 0 as unlimited and
        /// then grants every request.
        /// </summary>
        public static int AdminLicBeschikbaar = 0;

        /// <summary>
        /// Number of administration licences in use. The AdministratieLicentie paths raise or lower
        /// it by one, or set it from a recount.
        /// </summary>
        public static int AdminLicGebruikt = 0;

        /// <summary>
        /// Refreshes both administration counters. It asks the server when online and caches the
        /// licence count in ConfigMgr.AdministratieLicenties; offline it uses that cache and counts
        /// local top-level administrations.
        /// </summary>
        public static void BepaalAdministratieLicenties()
        {
            AdminLicBeschikbaar = 0;
            AdminLicGebruikt = 0;

            // The counters are reset to zero first, so if the server has no ADMINS entry with a
            // positive quantity, AdminLicBeschikbaar stays 0 (unlimited).
            if (!ConfigMgr.GeenNetwerkverbinding)
            {
                try
                {
                    List<LicentieService.ModuleServiceModel> ListModuleServiceModel = null;
                    // BepaalBeschikbareModules returns null when offline or on failure; calling
                    // Where on null then throws, and the catch below switches to offline mode.
                    ListModuleServiceModel = BepaalBeschikbareModules();
                    var currentModuleServiceModel = ListModuleServiceModel.Where(m => m.Module != null && m.Module.Code.Equals("ADMINS")).FirstOrDefault();
                    if (currentModuleServiceModel != null && currentModuleServiceModel.AantalBijLicentie > 0)
                    {
                        AdminLicBeschikbaar = currentModuleServiceModel.AantalBijLicentie;
                        AdminLicGebruikt = currentModuleServiceModel.Gebruikt;
                        // Caches the server's count so the offline branch below, and later
                        // sessions, can still enforce it.
                        ConfigMgr.AdministratieLicenties = AdminLicBeschikbaar;
                    }
                }
                catch
                {
                    ConfigMgr.GeenNetwerkverbinding = true;
                }
            }

            // Not an else: when the server call above failed and set the flag, this offline
            // fallback runs within the same call.
            if (ConfigMgr.GeenNetwerkverbinding)
            {
                AdminLicBeschikbaar = ConfigMgr.AdministratieLicenties;
                // Offline, usage is recounted from the relationships that have no parent company,
                // no consolidation and are not deleted; for example, 3 such and 2 consolidations
                // give 3.
                AdminLicGebruikt = DataUtilities.Klantrelatielijst.Where(x => string.IsNullOrEmpty(x.Moederbedrijf_ID) && string.IsNullOrEmpty(x.Consolidatie_ID) && !x.Verwijderd).Count();
            }
        }

        /// <summary>
        /// Administrations the server reported as not activated in the last bulk
        /// AdministratieLicentie call; reset to 0 on each call.
        /// </summary>
        public static int AdminLicNietGeactiveerd = 0;

        /// <summary>
        /// Claims or releases administration licences. With updateklantrelatie null, it sends all
        /// top-level relationships in one call and recomputes AdminLicGebruikt; otherwise it claims
        /// or releases (vrijgeven) that single relationship and adjusts its Verwijderd flag and the
        /// counter by one. Returns whether the request is allowed. Offline, or after a server
        /// failure, it decides from ConfigMgr.AdministratieLicenties and the local count.
        /// </summary>
        public static bool AdministratieLicentie(bool vrijgeven, Klantrelatie updateklantrelatie = null)
        {
            AdminLicNietGeactiveerd = 0;
            
            // Depends on AdminLicBeschikbaar being set beforehand; while it is 0, every request is
            // granted without a server call.
            if (AdminLicBeschikbaar == 0)
            {
                return true; //onbeperkte admins
            }

            // Relationships with a parent company or consolidation ID never use a licence.
            if (updateklantrelatie != null)
            {
                if (!string.IsNullOrEmpty(updateklantrelatie.Moederbedrijf_ID) || !string.IsNullOrEmpty(updateklantrelatie.Consolidatie_ID))
                {
                    return true; //consolidaties zijn gratis
                }
            }

            bool returnValue = false;
            
            List<string> moduleCode = new List<string>();
            moduleCode.Add("ADMINS");

            if (!ConfigMgr.GeenNetwerkverbinding)
            {
                try
                {
                    var wsClientLicenties = BeheerService.LicentieServiceClient();

                    int cnt = 0;
                    string accountantsClientKey = "";
                    // Bulk mode sends every top-level relationship, including deleted ones, in one
                    // key string; only non-deleted ones are counted in cnt.
                    if (updateklantrelatie == null)
                    {
                        foreach (Klantrelatie klantrelatie in DataUtilities.Klantrelatielijst.Where(x => string.IsNullOrEmpty(x.Consolidatie_ID) && string.IsNullOrEmpty(x.Moederbedrijf_ID)))
                        {
                            if (!klantrelatie.Verwijderd)
                            {
                                cnt++;
                            }
                            // Each entry is "|@|", then "!" when releasing or deleted, then
                            // "Id_Handelsnaam" padded and cut to 50 characters and trimmed. Id 12
                            // and name "Bakkerij" give "|@|12_Bakkerij"; a longer combination is
                            // cut at 50 characters, so names that differ only after that point
                            // send the same text.
                            accountantsClientKey = accountantsClientKey + "|@|" + ((vrijgeven || klantrelatie.Verwijderd) ? "!" : "") + (klantrelatie.Id + "_" + klantrelatie.Handelsnaam).PadRight(50).Substring(0, 50).Trim();
                        }
                    }
                    else
                    {
                        // Single mode sends one entry without the "|@|" separator; a leading "!"
                        // asks the server to release instead of claim.
                        accountantsClientKey = (vrijgeven ? "!" : "") + (updateklantrelatie.Id + "_" + updateklantrelatie.Handelsnaam).PadRight(50).Substring(0, 50).Trim();
                    }

                    // Here the second key is the client list instead of the machine or user key.
                    List<string> webserviceParameters = EncryptionHelper.VersleutelWebserviceParameters(ConfigMgr.Activatiecode, accountantsClientKey);

                    string toestelVersie = Assembly.GetExecutingAssembly().Location;
                    FileVersionInfo versionInfo = FileVersionInfo.GetVersionInfo(toestelVersie);
                    string versie = versionInfo.ProductVersion.ToString();
                    string result = string.Empty;
                    string einddatumLicentieOntsleuteld = string.Empty;
                    string AdminLic = "";

                    // Only Ok grants the request; the out value AdminLic carries a count that bulk
                    // mode uses below.
                    LicentieService.LicentieControleResults licentieControleResults2 = wsClientLicenties.AlternatiefLicentieSysteem(out AdminLic, webserviceParameters, moduleCode);

                    switch (licentieControleResults2)
                    {
                        case LicentieService.LicentieControleResults.Ok:
                            {
                                returnValue = true;
                                break;
                            }
                    }

                    if (updateklantrelatie == null)
                    {
                        // Example: 8 non-deleted administrations, with the server reporting 2 not
                        // activated, give AdminLicGebruikt 6. A non-numeric AdminLic throws
                        // FormatException, which is caught and switches to offline mode.
                        AdminLicNietGeactiveerd = int.Parse(AdminLic);
                        AdminLicGebruikt = cnt - AdminLicNietGeactiveerd;
                    }
                    else
                    {
                        // A release is always accepted locally, whatever the server answered: the
                        // counter drops by one and the relationship is marked deleted.
                        if (vrijgeven)
                        {
                            returnValue = true;
                            AdminLicGebruikt--;
                            updateklantrelatie.Verwijderd = true;
                        }
                        else
                        {
                            if (returnValue)
                            {
                                AdminLicGebruikt++;
                                updateklantrelatie.Verwijderd = false;
                            }
                        }
                    }
                }
                catch
                {
                    ConfigMgr.GeenNetwerkverbinding = true;
                }
            }

            // Also runs right after a failure in the online branch, because the catch set the
            // flag.
            if (ConfigMgr.GeenNetwerkverbinding)
            {
                int AantalAdministraties = DataUtilities.Klantrelatielijst.Where(x => string.IsNullOrEmpty(x.Moederbedrijf_ID) && string.IsNullOrEmpty(x.Consolidatie_ID) && !x.Verwijderd).Count();
                if (updateklantrelatie == null)
                {
                    returnValue = AantalAdministraties <= ConfigMgr.AdministratieLicenties;
                    if (returnValue)
                    {
                        AdminLicGebruikt = AantalAdministraties;
                    }
                }
                else
                {
                    if (vrijgeven)
                    {
                        returnValue = true;
                        AdminLicGebruikt--;
                        updateklantrelatie.Verwijderd = true;
                    }
                    else
                    {
                        // A claim needs room for one more: with 4 licences cached and 4 active
                        // administrations, 5 <= 4 is false, so neither the counter nor the
                        // relationship changes.
                        returnValue = (AantalAdministraties + 1) <= ConfigMgr.AdministratieLicenties;
                        if (returnValue)
                        {
                            AdminLicGebruikt++;
                            updateklantrelatie.Verwijderd = false;
                        }
                    }
                }
            }

            return returnValue;
        }
        
        /// <summary>
        /// Asks the service to activate the RAPPORT module for one export code. Returns true on Ok
        /// or Already_Active. It returns false offline or after any failure, and stores nothing in
        /// ConfigMgr.
        /// </summary>
        public static bool ActiveerRapport(string ExportCode)
        {
            bool result = false;

            List<string> moduleCode = new List<string>();
            moduleCode.Add("RAPPORT");

            if (!ConfigMgr.GeenNetwerkverbinding)
            {
                try
                {
                    var wsClientLicenties = BeheerService.LicentieServiceClient();

                    List<string> webserviceParameters = EncryptionHelper.VersleutelWebserviceParameters(ConfigMgr.Activatiecode, ExportCode);

                    string toestelVersie = Assembly.GetExecutingAssembly().Location;
                    FileVersionInfo versionInfo = FileVersionInfo.GetVersionInfo(toestelVersie);
                    string versie = versionInfo.ProductVersion.ToString();
                    string license = string.Empty;
                    string resultModuleCode = string.Empty;

                    // The export code takes the place of the machine key in the encrypted
                    // parameters; the returned licence text and module code are not kept.
                    LicentieService.LicentieControleResults licentieControleResults = wsClientLicenties.ActiveerLicentieVersie(out license, out resultModuleCode, webserviceParameters, moduleCode, versie);

                    switch (licentieControleResults)
                    {
                        case LicentieService.LicentieControleResults.Ok:
                            {
                                result = true;
                                break;
                            }
                        case LicentieService.LicentieControleResults.Already_Active:
                            {
                                result = true;
                                break;
                            }
                        default:
                            break;
                    }

                }
                catch
                {
                    ConfigMgr.GeenNetwerkverbinding = true;
                }
            }

            // This is also reached after the catch above set the flag, so a failed call always
            // yields false.
            if (ConfigMgr.GeenNetwerkverbinding)
            {
                return false;
            }

            return result;
        }

        /// <summary>
        /// Releases one administration licence at the server. Consolidations and subsidiaries
        /// return true at once. Any result other than Ok returns false. When offline, or after a
        /// failure, it returns true, so the release is accepted locally and not sent to the server.
        /// </summary>
        public static bool DeactiveerAdministratie(Klantrelatie klantrelatie)
        {
            if (!string.IsNullOrEmpty(klantrelatie.Moederbedrijf_ID) || !string.IsNullOrEmpty(klantrelatie.Consolidatie_ID))
            {
                return true; //consolidaties zijn gratis
            }

            if (!ConfigMgr.GeenNetwerkverbinding)
            {
                try
                {
                    bool returnValue = false;
                    // Same 50-character key format as in AdministratieLicentie, without a "!"
                    // prefix; the deactivation call itself marks this as a release.
                    string accountsClientKey = ((klantrelatie.Id + "_" + klantrelatie.Handelsnaam).PadRight(50)).Substring(0, 50).Trim();
                    List<string> webserviceParameters = EncryptionHelper.VersleutelWebserviceParameters(ConfigMgr.Activatiecode, accountsClientKey);
                    var wsClientLicenties = BeheerService.LicentieServiceClient();

                    // Sets the process-wide default proxy and makes a BasicHttpBinding use it, so
                    // the WCF client follows the configured proxy; without a proxy the default is
                    // cleared.
                    var proxyData = ProxyData.Instance;
                    if (proxyData.UseProxy)
                    {
                        WebRequest.DefaultWebProxy = proxyData.Proxy;
                        var binding = wsClientLicenties.Endpoint.Binding as System.ServiceModel.BasicHttpBinding;
                        if (binding != null && !binding.UseDefaultWebProxy)
                        {
                            binding.UseDefaultWebProxy = true;
                        }
                    }
                    else
                    {
                        WebRequest.DefaultWebProxy = null;
                    }

                    LicentieService.LicentieControleResults licentieControleResults = wsClientLicenties.DeactiveerLicentie(webserviceParameters);
                    switch (licentieControleResults)
                    {
                        case LicentieService.LicentieControleResults.Ok:
                            {
                                returnValue = true;
                                break;
                            }
                    }


                    return returnValue;
                }
                catch
                {
                    ConfigMgr.GeenNetwerkverbinding = true;
                }
            }

            // Reached only after a failure or when already offline; both return true.
            if (ConfigMgr.GeenNetwerkverbinding)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Builds one line "ticks||||A||||B" for the buy-now flow. A is the activation code
        /// encrypted with the current time's tick count as key; B is the machine code encrypted
        /// with the activation code as key. The receiver can read the ticks, decrypt A with them,
        /// and use the result to decrypt B.
        /// </summary>
        public static string GeefVersleuteldeKoopNuGegevens()
        {
            // Always the machine key, even when ConfigMgr.NieuwLicentieSysteem selects the user
            // key elsewhere.
            string machineCode = UniekeMachineCode;
            string activatiecode = ConfigMgr.Activatiecode;

            StringBuilder returnValue = new StringBuilder();

            string datum, datumZonActivatiecode, machineCodeZonActivatiecode;
            DateTime now = DateTime.Now;


            datum = now.Ticks.ToString(); ;
            RijndaelEncryptor.PassPhrase = datum;
            datumZonActivatiecode = RijndaelEncryptor.Encrypt(activatiecode);

            RijndaelEncryptor.PassPhrase = activatiecode;
            machineCodeZonActivatiecode = RijndaelEncryptor.Encrypt(machineCode);

            // AppendLine adds a line terminator after the three parts.
            returnValue.AppendLine(datum + "||||" + datumZonActivatiecode + "||||" + machineCodeZonActivatiecode);

            return returnValue.ToString();
        }

        /// <summary>
        /// Fetches the module list for the stored activation code, after applying the proxy
        /// settings as DeactiveerAdministratie does. Returns null when already offline or when the
        /// call fails; in the failure case it also sets the offline flag. Callers must handle null.
        /// </summary>
        public static List<LicentieService.ModuleServiceModel> BepaalBeschikbareModules()
        {
            if (!ConfigMgr.GeenNetwerkverbinding)
            {
                try
                {
                    string _UniekeMachineCode = ConfigMgr.NieuwLicentieSysteem ? UniekeGebruikersCode : UniekeMachineCode;
                    List<string> webserviceParameters = EncryptionHelper.VersleutelWebserviceParameters(ConfigMgr.Activatiecode, _UniekeMachineCode);

                    var wsClientLicenties = BeheerService.LicentieServiceClient();

                    var proxyData = ProxyData.Instance;
                    if (proxyData.UseProxy)
                    {
                        WebRequest.DefaultWebProxy = proxyData.Proxy;
                        var binding = wsClientLicenties.Endpoint.Binding as System.ServiceModel.BasicHttpBinding;
                        if (binding != null && !binding.UseDefaultWebProxy)
                        {
                            binding.UseDefaultWebProxy = true;
                        }
                    }
                    else
                    {
                        WebRequest.DefaultWebProxy = null;
                    }

                    List<LicentieService.ModuleServiceModel> ListModuleServiceModel = wsClientLicenties.Modules(webserviceParameters);
                    return ListModuleServiceModel;
                }
                catch
                {
                    ConfigMgr.GeenNetwerkverbinding = true;
                    return null;
                }
            }

            return null;
        }

        /// <summary>
        /// Checks at start-up whether the stored activation is still valid. It re-runs
        /// ActiveerApplicatie online, which rewrites the stored data on success. If that throws, it
        /// switches to offline mode and accepts the licence only when it is activated, matches this
        /// machine or user, has not expired, and has licence types set. A service answer other than
        /// success gives false without that offline fallback.
        /// </summary>
        public static bool ControleerActivatie()
        {
            bool result = false;

            List<string> moduleCode = new List<string>();
            List<string> moduleCodes = new List<string>();

            if (!string.IsNullOrEmpty(ConfigMgr.Activatiecode))
            {

                try
                {
                    // Success is an empty message; the out flag is not looked at.
                    string resultaat = ActiveerApplicatie(ConfigMgr.Activatiecode, out result);

                    if (string.IsNullOrEmpty(resultaat))
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }

                }
                catch (Exception ex)
                {
                    Microsoft.Practices.EnterpriseLibrary.Logging.Logger.Write(ex);
                    // From here on, the methods that test the offline flag skip the server for the
                    // rest of the session.
                    ConfigMgr.GeenNetwerkverbinding = true;
                    if (ApplicatieIsGeactiveerd)
                    {
                        // The offline decision rests on locally stored data: the encrypted
                        // activation code must decrypt to the stored code with this key, and
                        // DecodeerEinddatum must yield a date no earlier than today.
                        if (ApplicatieIsOpHuidigeMachineGeactiveerd && !EinddatumVerstreken)
                        {
                            if (ConfigMgr.Types != null && ConfigMgr.Types.Count > 0)
                            {
                                return true;
                            }
                            else
                            {
                                return false;
                            }
                        }
                        else
                        {
                            return false;
                        }
                    }
                    else
                    {
                        return false;
                    }
                }
            }
            else
            {
                return false;
            }
        }
    }
}
