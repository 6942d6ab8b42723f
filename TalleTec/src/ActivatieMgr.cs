/*
 * Handles licence activation for the application against a remote licence service, and reads the
 * activation state and licence end date stored through ConfigMgr. A passphrase is built from
 * either the current Windows user or the machine, depending on ConfigMgr.NieuwLicentieSysteem. It
 * is set on the shared static RijndaelEncryptor just before each Encrypt or Decrypt call.
 * Activation sends the entered code with the licensed module codes and the product version to the
 * service. On success it stores the encrypted code, the plain code, the encrypted end date and the
 * module code. Later checks decrypt these stored values with the same passphrase, so they only
 * match for the same user or machine.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Security.Principal;
using System.Text;
using System.Windows.Forms;
using Microsoft.Practices.EnterpriseLibrary.ExceptionHandling;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using TalleTec.LicentieService;
using BelvaRix;
using ValbeVel;

namespace TalleTec
{
    public static class ActivatieMgr
    {
        private static string NaamKlasse
        {
            // Frame 0 is this getter itself, so ReflectedType is ActivatieMgr and the value is
            // "ActivatieMgr". Taalmodule uses it as the section key for message lookups.
            get { return new StackTrace().GetFrame(0).GetMethod().ReflectedType.Name; }
        }

        #region Licentie
        private static string UniekeMachineCode
        {
            get
            {
                // Joins four Machine properties with underscores. Under the old licence system
                // this string is the encryption passphrase, so any change to one of the properties
                // makes stored values undecryptable.
                return string.Format("{0}_{1}_{2}_{3}",
                    Machine.GetInstance().DeviceId,
                    Machine.GetInstance().Naam,
                    Machine.GetInstance().ProcessorId,
                    Machine.GetInstance().Fabrikant);
            }
        }

        /// <summary>
        /// Geeft de code voor de huidige windowsgebruiker mee.
        /// </summary>
        public static string UniekeGebruikersCode
        {
            get
            {
                WindowsIdentity identity = WindowsIdentity.GetCurrent();
                string code = string.Format("USER_{0}_{1}", identity.User, Path.GetFileName(identity.Name));
                return code;
            }
        }

        private static string ControleerTaalModule()
        {
            string bestandsNaam = DirectoryMgr.VolledigPadBestandGeselecteerdeTaal();
            // If the file for the selected language exists, nothing is reported.
            if (File.Exists(bestandsNaam))
            {
                return string.Empty;
            }
            string result = string.Empty;
            // Falls back by switching the configured language itself to the default, so the path
            // is recomputed for that language.
            ConfigMgr.GeselecteerdeTaal = ConfigMgr.StandaardTaal;
            bestandsNaam = DirectoryMgr.VolledigPadBestandGeselecteerdeTaal();
            if (File.Exists(bestandsNaam))
            {
                Taalmodule.GetInstance().VolledigPad = DirectoryMgr.VolledigPadBestandGeselecteerdeTaal();
                Taalmodule.GetInstance().Inlezen();
                result = Taalmodule.GetInstance().Foutmelding(NaamKlasse, "PreStartupControle_TaalmoduleNietGevonden");
                // At this point bestandsNaam holds the default language's path, so the message
                // names the fallback file, not the missing one.
                result = result.Replace("@@", bestandsNaam);
            }
            else
            {
                result = ConfigMgr.StandaardFoutmelding("PreStartupControle_GeenTaalmodules");
                result = result.Replace("@@", bestandsNaam);
                // With no usable language file, a localized message cannot be loaded, so
                // ConfigMgr's built-in message is used and thrown instead of returned.
                throw new FileNotFoundException(result);
            }
            return result;
        }

        private static DateTime DecodeerEinddatum()
        {
            DateTimeOffset resultUitParse = DateTimeOffset.MinValue;
            string versleutelsDatum = ConfigMgr.VersleuteldeEinddatumLicentie;
            if (string.IsNullOrEmpty(versleutelsDatum))
            {
                // An empty stored date and any failed decrypt or parse both give the local form of
                // DateTimeOffset.MinValue. EinddatumVerstreken therefore reports that as expired.
                return resultUitParse.LocalDateTime;
            }
            string passPhrase = ConfigMgr.NieuwLicentieSysteem ? UniekeGebruikersCode : UniekeMachineCode;
            try
            {
                // The passphrase must match the one used when ActiveerApplicatie encrypted the
                // date, or Decrypt fails or yields text that does not parse.
                RijndaelEncryptor.PassPhrase = passPhrase;
                string normalDatum = RijndaelEncryptor.Decrypt(versleutelsDatum);
                // The decrypted text is parsed culture-independently, so the result does not
                // depend on the user's regional settings.
                if (DateTimeOffset.TryParse(normalDatum, CultureInfo.InvariantCulture, DateTimeStyles.None, out resultUitParse))
                {
                    return resultUitParse.LocalDateTime;
                }
            }
            catch (Exception)
            {

            }
            return resultUitParse.LocalDateTime;
        }
        /// <summary>
        /// Het aantal dagen dat de bepaalde speedboekoptie geldig is.
        /// </summary>
        public static long AantalDagenGeldig
        {
            get
            {
                DateTime einddatum = DecodeerEinddatum();
                long diff = einddatum.Ticks - DateTime.Today.Ticks;
                // Dividing by the ticks of one day (MinValue has zero ticks) gives whole days, and
                // the +1 counts the end day itself. For example, an end date 10 days from today
                // gives 10 + 1 = 11.
                return (diff / DateTime.MinValue.AddDays(1).Ticks) + 1;
            }
        }

        /// <summary>
        /// Controleert of de applicatie geactiveerd werdt.
        /// </summary>
        public static bool ApplicatieIsGeactiveerd
        {
            get
            {
                // Only checks that an encrypted code is stored, not that it decrypts on this
                // machine or for this user.
                return !string.IsNullOrEmpty(ConfigMgr.VersleuteldeActivatiecode);
            }
        }

        /// <summary>
        /// Controleert of de applicatie op de huidige machine geactiveerd werdt.
        /// </summary>
        public static bool ApplicatieIsOpHuidigeMachineGeactiveerd
        {
            get
            {
                string activationcode = ConfigMgr.Activatiecode;
                if (string.IsNullOrEmpty(activationcode))
                {
                    return false;
                }

                string encryptedActivationCode = ConfigMgr.VersleuteldeActivatiecode;
                if (string.IsNullOrEmpty(encryptedActivationCode))
                {
                    return false;
                }

                // A configuration copied to another machine or user decrypts with a different
                // passphrase, so the comparison below fails. There is no try block here, so a
                // Decrypt exception reaches the caller.
                string passPhrase = ConfigMgr.NieuwLicentieSysteem ? UniekeGebruikersCode : UniekeMachineCode;
                RijndaelEncryptor.PassPhrase = passPhrase;
                string decryptActivationcode = RijndaelEncryptor.Decrypt(encryptedActivationCode);
                return activationcode.Equals(decryptActivationcode, StringComparison.CurrentCulture) ? true : false;
            }
        }

        /// <summary>
        /// Controleert of de licentiedatum verstreken is.
        /// </summary>
        /// <returns>True is de licentie verstreken is</returns>
        public static bool EinddatumVerstreken
        {
            get
            {
                DateTime einddatum = DecodeerEinddatum();
                // Compares dates only, so the licence is still valid for the whole of its end day.
                return einddatum.Date < DateTime.Now.Date;
            }
        }

        /// <summary>
        /// activeert een licentie
        /// </summary>
        /// <param name="activatiecode">ingegeven activatiecode</param>
        public static string ActiveerApplicatie(string activatiecode, out bool toonKoopMelding)
        {
            string result = string.Empty;
            // The out parameter is assigned before any return, as the compiler requires. The shown
            // code never sets it to true.
            toonKoopMelding = false;
            if (string.IsNullOrEmpty(activatiecode))
            {
                // An empty return value means success, so every failure path returns a localized
                // message instead.
                return Taalmodule.GetInstance().Melding(NaamKlasse, "ActiveerApllicatie_CodeNietIngevuld");
            }

            //tbv. licentie
            ServicePointManager.Expect100Continue = false;

            try
            {
                #region paswoordbeveiliging

                // The activation code and the user or machine passphrase are packed into the
                // encrypted parameter list that each service call needs.
                List<string> parametersWithoutPaswoord = EncryptionHelper.VersleutelWebserviceParameters(activatiecode, ConfigMgr.NieuwLicentieSysteem ? UniekeGebruikersCode : UniekeMachineCode);

                #endregion

                LicentieServiceClient client = BeheerService.LicentieServiceClient();

                List<ModuleServiceModel> modules = client.Modules(parametersWithoutPaswoord);
                // Keeps only modules with a code, other than ADMINS and RAPPORT, that have at
                // least one licence. Their codes are sent with the activation request.
                IEnumerable<string> subcodes = from item in modules
                                               where item != null
                                                     && item.Module != null
                                                     && item.Module.Code != "ADMINS"
                                                     && item.Module.Code != "RAPPORT"
                                                     && item.AantalBijLicentie > 0
                                               select item.Module.Code;
                List<string> subcodes_list = subcodes.ToList();

                Assembly assembly = Assembly.GetEntryAssembly();
                FileInfo assemblyInfo = new FileInfo(assembly.Location);
                // Removing "updater" from the lowercased file name makes an updater executable
                // report the version of the main executable in the same folder. For example,
                // appupdater.exe becomes app.exe.
                string exeNaam = assemblyInfo.Name.ToLower().Replace("updater", "");
                FileVersionInfo versionInfo = FileVersionInfo.GetVersionInfo(Path.Combine(assemblyInfo.Directory.FullName, exeNaam));
                string procesVersie = versionInfo.ProductVersion.ToString();

                string versleuteldeEinddatumLicentie = string.Empty;
                string module_Code = string.Empty;
                LicentieControleResults result_Controle = client.ActiveerLicentieVersie(out versleuteldeEinddatumLicentie, out module_Code, parametersWithoutPaswoord, subcodes_list, procesVersie);
                switch (result_Controle)
                {
                    //succesvol gegevens gesynchroniseerd
                    case LicentieControleResults.Ok:
                    // An already active licence is treated like a fresh one, so the stored values
                    // are rewritten with the data the service returned.
                    case LicentieControleResults.Already_Active:
                        //versleutel activatiecode                            
                        RijndaelEncryptor.PassPhrase = ConfigMgr.NieuwLicentieSysteem ? UniekeGebruikersCode : UniekeMachineCode;
                        string versleuteldeActicatiecode = RijndaelEncryptor.Encrypt(activatiecode);
                        ConfigMgr.VersleuteldeActivatiecode = versleuteldeActicatiecode;
                        ConfigMgr.Activatiecode = activatiecode;
                        // The end date is stored still encrypted, exactly as the service returned
                        // it. DecodeerEinddatum decrypts it later with this same passphrase.
                        ConfigMgr.VersleuteldeEinddatumLicentie = versleuteldeEinddatumLicentie;
                        ConfigMgr.ModuleCode = module_Code;
                        break;

                    //procesversie komt niet overeen met procesversie in de cloud
                    case LicentieControleResults.Invalid_Version:
                        result = Taalmodule.GetInstance().Melding(NaamKlasse, "Invalid_Version");
                        break;

                    //aangevraagde licentie is verlopen
                    case LicentieControleResults.License_Expired:
                        result = Taalmodule.GetInstance().Melding(NaamKlasse, "ActiveerApplicatie_LicentieVerlopen");
                        break;

                    //er zijn geen vrije licenties meer
                    case LicentieControleResults.NoMoreLicense:
                        result = Taalmodule.GetInstance().Melding(NaamKlasse, "ActiveerApplicatie_GeenVrijeLicentie");
                        break;

                    default:
                        result = Taalmodule.GetInstance().Melding(NaamKlasse, "ActiveerApplicatie_Mislukt");
                        break;
                }
            }
            catch (Exception ex)
            {
                // Any failure, including a network or service error, is logged and reported to the
                // user as a need for a connection.
                Logger.Write(ex.ToString());
                result = Taalmodule.GetInstance().Melding(NaamKlasse, "ActiveerApplicatie_ConnectionNeeded");
            }

            return result;
        }

        /// <summary>
        /// Verwijderd de huidige waarden.
        /// </summary>
        /// <returns></returns>
        public static bool DeactiveerApplicatie()
        {
            bool result = false;
            try
            {
                List<string> parameters = EncryptionHelper.VersleutelWebserviceParameters(ConfigMgr.Activatiecode, ConfigMgr.NieuwLicentieSysteem ? UniekeGebruikersCode : UniekeMachineCode);
                LicentieServiceClient client = BeheerService.LicentieServiceClient();
                LicentieControleResults result_Controle = client.DeactiveerLicentie(parameters);
                switch (result_Controle)
                {
                    case LicentieControleResults.Ok:
                    // Unknown_Machine also clears the local activation, so a licence the service
                    // no longer knows is removed locally as well.
                    case LicentieControleResults.Unknown_Machine:
                        ConfigMgr.VersleuteldeEinddatumLicentie = string.Empty;
                        ConfigMgr.VersleuteldeActivatiecode = string.Empty;
                        ConfigMgr.Activatiecode = string.Empty;
                        result = true;
                        break;
                }
            }
            catch (Exception ex)
            {
                // The Enterprise Library policy "BLL Exception" decides whether to rethrow.
                // Otherwise the method returns false with the configuration unchanged.
                bool rethrow = ExceptionPolicy.HandleException(ex, "BLL Exception");
                if (rethrow)
                {
                    throw;
                }
            }
            return result;
        }
        #endregion

        #region Versleutelde gegevens in geval van een fout

        /// <summary>
        /// haalt de versleutelde machinegegevens op
        /// </summary>
        /// <returns>een versleutelde string met machinegegevens</returns>
        public static string GeefVersleuteldeKoopNuGegevens()
        {
            // Always uses the machine code, whatever licence system is configured.
            string uniekemachinecode = UniekeMachineCode;
            string activatiecode = ConfigMgr.Activatiecode;

            StringBuilder sb = new StringBuilder();

            //versleutel dat geheel
            string key1, key2, key3;
            key1 = DateTime.Now.Ticks.ToString();
            RijndaelEncryptor.PassPhrase = key1;//aparte key1 stoppen we in het versleutelde getal
            // Each key protects the next: key1 (the current tick count) encrypts the activation
            // code, and the activation code encrypts the machine code. Whoever receives all three
            // parts can decrypt them in that order.
            key2 = RijndaelEncryptor.Encrypt(activatiecode);
            // This leaves the shared passphrase set to the activation code, so later encryption
            // calls must set their own first.
            RijndaelEncryptor.PassPhrase = activatiecode;//aparte key2 stoppen we in het versleutelde machinegetal
            key3 = RijndaelEncryptor.Encrypt(uniekemachinecode);
            // The three parts are separated by "||||", and AppendLine adds a trailing line break
            // to the result.
            sb.AppendLine(key1 + "||||" + key2 + "||||" + key3);
            return sb.ToString();
        }
        #endregion

        #region Licenties bepalen
        /// <summary>
        /// Haalt de licenties op.
        /// </summary>
        /// <returns>Lijst met de beschikbare licenties.</returns>
        public static List<ModuleServiceModel> BepaalBeschikbareModules()
        {
            List<string> parameters = EncryptionHelper.VersleutelWebserviceParameters(ConfigMgr.Activatiecode, ConfigMgr.NieuwLicentieSysteem ? UniekeGebruikersCode : UniekeMachineCode);
            LicentieServiceClient client = BeheerService.LicentieServiceClient();
            // Returns the service's list unfiltered; unlike in ActiveerApplicatie, exceptions are
            // not caught.
            List<ModuleServiceModel> modules = client.Modules(parameters);
            return modules;
        }
        #endregion

    }
}
