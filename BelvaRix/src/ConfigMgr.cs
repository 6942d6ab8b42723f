/*
 * Gives the rest of the program one static place for settings, licence checks and user rights.
 * Most properties read the exe's appSettings through ConfigurationManager and write through
 * SlaAppsettingOp, which saves the file and reloads the section so the next read sees the change.
 * Per-user values such as SBR contact details live in an XML dictionary under the roaming AppData
 * folder instead. Licence data is decrypted with RijndaelEncryptor, whose static PassPhrase must
 * be set right before each Encrypt or Decrypt call. The decrypted module list is cached in Types
 * and answers every module flag until ModuleCode clears it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Drawing.Imaging;
using System.Drawing;
using System.Windows.Forms;
using System.Management;
using System.Data.SqlClient;
using System.Security.Cryptography;
using System.Configuration;
using Microsoft.Practices.EnterpriseLibrary.ExceptionHandling;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using System.Xml.Serialization;
namespace BelvaRix
{
    public class ConfigMgr
    {
        /// <summary>
        /// Members are matched by exact name to the decrypted licence entries in Types, so
        /// differently cased names such as DASHBOARD and Dashboard are separate members.
        /// </summary>
        public enum LicentieType
        {
            DEMO, TEST, LANLERIX, MELSALIX, DAVIVER, CONSOLIDAT, DATABASE, EXPORT, FINAN, CYNETO, VERENIGING,
            SBRPLUS, UPDATES, PRESENT, KOSTPLAATS, KOSTDRAG, FINANALYSE, KLUWER, DASHBOARD, TECKNOW, FISCGEMAK, UNIT4FISC, EXPGREYT, BUDGETPLUS, AFASFISC, FISCONLINE, SPEEDDASH,
            SPEEDBKMW, HYPERION, BEPWIJZRUB, WERKDOSSR, WLTKPKOERS, VDKMPEIND, PROJECTEN, SBROCW, EXPKOOLEN, MultiValuta, Alle, Professional, BTW, AccountantsplatformFree, Accountantsplatform, AccountantsplatformUpgrade, FullMonty, JournaliseringModule, Excel, ProtegoData, DataNoFin, ModuleConsolidatieAGP, SetupLanlerixGereed, VulKoersVanuitDeJuisteValuta, KeusVrijheidsLicentie, LanlerixAAExportDC, Consolidatie, Standaard, KostenplaatsenModule, Lanlerix, Demo, Bedrijfstoren, EDITIE_FINLYT, alles, FiscaalOnlineDeclaratieOndersteuning, AdviesPlus, ZZPRapportage, AnalyseWorkspaces, ManagementDash, Presenter, SBRExport, TrainingsLicentieAccountancyApp, Vereniging, FinancieleActiviteiten, Dashboard
        }
        public enum ModuleTypeTonen
        {
            CONSOLIDAT, DATABASE, EXPORT, FINAN, SBRPLUS, PRESENT, KOSTPLAATS, KOSTDRAG, FINANALYSE, KLUWER, UPDATES,
            DASHBOARD, TECKNOW, FISCGEMAK, UNIT4FISC, BUDGETPLUS, PROJECTEN
        }
        public enum LicentieTypeTonen
        {
            DEMO, LANLERIX, VERENIGING, MELSALIX, CYNETO
        }
        /// <summary>
        /// Access levels returned by BepaalRechtenGebruiker; WIJZ, TOON and AANM correspond to the
        /// lowercase markers "wijz", "toon" and "aanm" in a rights string, and GEEN means none
        /// matched.
        /// </summary>
        public enum Rechten
        {
            GEEN, WIJZ, TOON, AANM
        }
        public enum Taal
        {
            Dutch, English, Deutsch
        }
        /// <summary>
        /// Joins four Machine values with underscores; Machine.GetInstance() is called once per
        /// value.
        /// </summary>
        private static string UniekeMachineCode
        {
            get
            {
                return Machine.GetInstance().DeviceId + "_" + Machine.GetInstance().Naam + "_" + Machine.GetInstance().ProcessorId + "_" + Machine.GetInstance().Fabrikant;
            }
        }
        /// <summary>
        /// Cache behind Types; null means "not yet built". It is set back to null only by the
        /// ModuleCode setter.
        /// </summary>
        static List<LicentieType> _types = null;

        public static bool RuntimeMode = false;

        /// <summary>
        /// Builds the licence list once and then returns the same list object on every later read.
        /// </summary>
        public static List<LicentieType> Types
        {
            get
            {
                // An empty or missing CALT also leaves a non-null empty list here, so it is not
                // re-read until ModuleCode resets the cache.
                if (_types == null)
                {
                    _types = new List<LicentieType>();

                    // NieuwLicentieSysteem returns true, so CALT is read from UserSettings.
                    var calt = NieuwLicentieSysteem ? UserSettings.Instance.CALT : ConfigurationManager.AppSettings["CALT"];
                    if (string.IsNullOrEmpty(calt))
                    {
                        return _types;
                    }
                    string lics = string.Empty;

                    try
                    {
                        // The stored end-date value (RELD) is the key for CALT, so CALT must have
                        // been encrypted with that same RELD value. Changing
                        // VersleuteldeEinddatumLicentie does not clear the cached list.
                        RijndaelEncryptor.PassPhrase = VersleuteldeEinddatumLicentie;
                        lics = RijndaelEncryptor.Decrypt(calt);
                    }
                    catch (Exception ex)
                    {
                        // A failed decryption is only logged; lics stays empty and the licence
                        // list ends up empty rather than throwing.
                        Logger.Write(ex);
                    }

                    // Entries in the decrypted licence text are separated by the literal "[~]",
                    // and empty pieces are dropped. For example "LANLERIX[~]CONSOLIDAT[~]" gives
                    // two entries. If decryption failed above, lics is still empty and the list
                    // stays empty.
                    string[] licSplit = lics.Split(new string[] { "[~]" }, StringSplitOptions.RemoveEmptyEntries);
                    foreach (string lic in licSplit)
                    {

                        // The starting value is overwritten by TryParse; names that match no
                        // member are skipped and duplicates are kept.
                        LicentieType licentype = LicentieType.AFASFISC;
                        if (Enum.TryParse(lic, out licentype))
                        {
                            _types.Add(licentype);
                        }
                    }
                }
                return _types;
            }
        }

        /// <summary>
        /// Overwrites a setting or creates it when missing: the indexer returns null for an unknown
        /// key, so setting Value throws and the catch adds the key instead.
        /// </summary>
        public static void SlaAppsettingOp(string key, string value)
        {
            Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);

            try
            {
                config.AppSettings.Settings[key].Value = value;
            }
            catch (Exception)
            {
                config.AppSettings.Settings.Add(key, value);
            }

            // Saving writes the exe configuration file. HerlaadAppsettings makes the next
            // ConfigurationManager.AppSettings read see the new value; without it the cached
            // section would keep returning the old value.
            config.Save(ConfigurationSaveMode.Modified);
            HerlaadAppsettings();
        }

        /// <summary>
        /// RefreshSection, and under Mono (whose RefreshSection leaves the loaded exe configuration
        /// in place, also in System.Web's configuration system that the first use of System.Web puts
        /// in place) a new ordinary configuration system, so the next read loads the saved file.
        /// </summary>
        public static void HerlaadAppsettings()
        {
            // Drops the cached appSettings section so ConfigurationManager rereads it.
            ConfigurationManager.RefreshSection("appSettings");
            // GetField returns null on a runtime without a static "configSystem" field, and the
            // null-conditional call then skips the replacement.
            System.Reflection.FieldInfo systeem = typeof(ConfigurationManager).GetField("configSystem", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static);
            systeem?.SetValue(null, Activator.CreateInstance(systeem.FieldType.Assembly.GetType("System.Configuration.ClientConfigurationSystem"), true));
        }

        /// <summary>
        /// Run once to move appSettings out of the exe config; only RefreshSection follows, not the
        /// fuller HerlaadAppsettings reload.
        /// </summary>
        public static void UpdateAppsettingsToFile()
        {
            Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            // This moves appSettings into the external file "LanlerixSettings.config" next to
            // the exe config. Full mode writes every setting, not only the changed ones.
            config.AppSettings.SectionInformation.ConfigSource = "LanlerixSettings.config";
            config.Save(ConfigurationSaveMode.Full);
            ConfigurationManager.RefreshSection("appSettings");
        }

        /// <summary>
        /// Adds a setting only when the key is absent; an existing value is left untouched, and any
        /// exception, including a failed save, is swallowed.
        /// </summary>
        public static void VoegAppsettingToe(string key, string value)
        {
            Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);

            try
            {
                if (config.AppSettings.Settings[key] == null)
                {
                    config.AppSettings.Settings.Add(key, value);
                    config.Save(ConfigurationSaveMode.Modified);
                    HerlaadAppsettings();
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Returns the appSettings text stored under the given id, or null when no such key exists.
        /// </summary>
        public static string StandaardFoutmelding(string id)
        {
            return ConfigurationManager.AppSettings[id];
        }
        /// <summary>
        /// True for administrators and for users whose rights resolve to WIJZ; TOON, AANM and GEEN
        /// give false.
        /// </summary>
        public static bool MagRapportAangepastWorden(string rechtenadministratie)
        {
            if (Administrator) return true;
            if (BepaalRechtenGebruiker(rechtenadministratie) == ConfigMgr.Rechten.WIJZ)
                return true;
            return false;
        }

        /// <summary>
        /// Administrators are never limited to creating PDFs; for others only the AANM level gives
        /// true.
        /// </summary>
        public static bool AlleenAanmakenPDFDocumenten(string rechtenadministratie)
        {
            if (Administrator) return false;
            if (BepaalRechtenGebruiker(rechtenadministratie) == ConfigMgr.Rechten.AANM)
                return true;
            return false;
        }

        /// <summary>
        /// Looks for "|name|level|" markers in a lowercase comparison, first for the current
        /// Windows user and then for "iedereen", and at each step checks wijz, toon and aanm in
        /// that order. Example: for user jan and "|jan|toon||iedereen|wijz|", the user marker wins
        /// and TOON is returned. The trailing pipe after the name keeps "|janet|wijz|" from
        /// matching jan. A null rights string throws for non-administrators.
        /// </summary>
        public static ConfigMgr.Rechten BepaalRechtenGebruiker(string rechtenadministratie)
        {
            if (Administrator) return ConfigMgr.Rechten.WIJZ;
            string zoek = "|" + Environment.UserName.Trim().ToLower();
            if (rechtenadministratie.ToLower().Contains(zoek + "|wijz|"))
            {
                return ConfigMgr.Rechten.WIJZ;
            }
            if (rechtenadministratie.ToLower().Contains(zoek + "|toon|"))
            {
                return ConfigMgr.Rechten.TOON;
            }
            if (rechtenadministratie.ToLower().Contains(zoek + "|aanm|"))
            {
                return ConfigMgr.Rechten.AANM;
            }
            zoek = "|iedereen";
            if (rechtenadministratie.ToLower().Contains(zoek + "|wijz|"))
            {
                return ConfigMgr.Rechten.WIJZ;
            }
            if (rechtenadministratie.ToLower().Contains(zoek + "|toon|"))
            {
                return ConfigMgr.Rechten.TOON;
            }
            if (rechtenadministratie.ToLower().Contains(zoek + "|aanm|"))
            {
                return ConfigMgr.Rechten.AANM;
            }

            return ConfigMgr.Rechten.GEEN;
        }
        /// <summary>
        /// Combines the account SID text with the account name after its last backslash, so
        /// "DOMAIN\jan" contributes "jan".
        /// </summary>
        public static string UniekeGebruikersCode
        {
            get
            {
                return "USER_" + System.Security.Principal.WindowsIdentity.GetCurrent().GebruikerSid() + "_" + Path.GetFileName(System.Security.Principal.WindowsIdentity.GetCurrent().Name);

            }
        }

        /// <summary>
        /// Returns "" when the settings file or the key is missing; the whole file is deserialized
        /// on each call.
        /// </summary>
        public static string Get_GebruikersInstellingen(string key)
        {
            if (!System.IO.File.Exists(VolledigPadBestandGebruikersInstellingen()))
            {
                return "";
            }
            XmlSerializer xs = new XmlSerializer(typeof(LDictionary<string, string>));
            LDictionary<string, string> theData = new LDictionary<string, string>();
            using (StreamReader reader = new StreamReader(VolledigPadBestandGebruikersInstellingen()))
            {
                theData =  (LDictionary<string, string>)xs.Deserialize(reader);
                
            }
            if (!theData.ContainsKey(key))
                return "";
            return theData[key];
        }
        /// <summary>
        /// Read-modify-write of the whole dictionary: loads the file when present, adds or replaces
        /// the key, creates the folder if needed and rewrites the file in full. Two processes
        /// writing at once can overwrite each other's changes.
        /// </summary>
        public static void Set_GebruikersInstellingen(string key, string value)
        {
            XmlSerializer xs = new XmlSerializer(typeof(LDictionary<string, string>));
            LDictionary<string, string> theData = new LDictionary<string, string>();
            if (System.IO.File.Exists(VolledigPadBestandGebruikersInstellingen()))
            {
                using (StreamReader reader = new StreamReader(VolledigPadBestandGebruikersInstellingen()))
                {
                    theData = (LDictionary<string, string>)xs.Deserialize(reader);

                }
            }
            if (theData.ContainsKey(key))
            {
                theData[key] = value;
            }
            else
            {
                theData.Add(key, value);
            }
            if (!System.IO.Directory.Exists(System.IO.Path.GetDirectoryName(ConfigMgr.VolledigPadBestandGebruikersInstellingen())))
            {
                System.IO.Directory.CreateDirectory(System.IO.Path.GetDirectoryName(ConfigMgr.VolledigPadBestandGebruikersInstellingen()));
            }
            using (StreamWriter writer = new StreamWriter(VolledigPadBestandGebruikersInstellingen()))
            {
                xs.Serialize(writer, theData);
                
            }
        }



        /// <summary>
        /// Builds the per-user settings path from the roaming ApplicationData folder, a "Lanlerix"
        /// subfolder and "GebruikersInstellingen.xml".
        /// </summary>
        public static string VolledigPadBestandGebruikersInstellingen()
        {
            return System.IO.Path.Combine(System.IO.Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData), "Lanlerix"), "GebruikersInstellingen.xml");
        }


        public static string VolledigPadValbeVel
        {
            get { return ConfigurationManager.AppSettings["VolledigPadValbeVel"] as string; }
            set { SlaAppsettingOp("VolledigPadValbeVel", value); }
        }
        public static string GeselecteerdeTaalRubricering;

        /// <summary>
        /// TryParse leaves false when the setting is missing or not "True"/"False", so suppression
        /// is off by default.
        /// </summary>
        public static bool NullRegelsOnderdrukken
        {
            get
            {
                bool onderdrukken;
                bool.TryParse(ConfigurationManager.AppSettings["NullRegelsOnderdrukken"], out onderdrukken);
                return onderdrukken;
            }
            set { SlaAppsettingOp("NullRegelsOnderdrukken", value.ToString()); }
        }

        public static string VolledigPadExportbestanden
        {
            get { return ConfigurationManager.AppSettings["VolledigPadExportbestanden"] as string; }
            set { SlaAppsettingOp("VolledigPadExportbestanden", value); }
        }

        /// <summary>
        /// Stored in the per-user file under the key "VolledigPadEigenRapportage", not under the
        /// property's own name.
        /// </summary>
        public static string VolledigPadLaatsteRapportage
        {
            get { return Get_GebruikersInstellingen("VolledigPadEigenRapportage") as string; }
            set { Set_GebruikersInstellingen("VolledigPadEigenRapportage", value); }
        }
        public static string VolledigPadLaatstGebruikteBronbestand
        {
            get { return Get_GebruikersInstellingen("VolledigPadLaatstGebruikteBronbestand") as string; }
            set { Set_GebruikersInstellingen("VolledigPadLaatstGebruikteBronbestand", value); }
        }
        /// <summary>
        /// Activatiecode is also part of every other passphrase in this class; changing it means
        /// values encrypted earlier with the old code no longer decrypt.
        /// </summary>
        public static string Activatiecode
        {
            get { return ConfigurationManager.AppSettings["ActivationKey"] as string; }
            set { SlaAppsettingOp("ActivationKey", value); }
        }
        /// <summary>
        /// Because NieuwLicentieSysteem returns true, both getter and setter go through
        /// UserSettings, and the setter persists at once with Opslaan.
        /// </summary>
        public static string VersleuteldeEinddatumLicentie
        {
            get
            {
                if (NieuwLicentieSysteem)
                {
                    return UserSettings.Instance.RELD;
                }
                return ConfigurationManager.AppSettings["RELD"] as string;
            }
            set
            {
                if(NieuwLicentieSysteem)
                {
                    UserSettings.Instance.RELD = value;
                    UserSettings.Instance.Opslaan();
                }
                else
                {
                    SlaAppsettingOp("RELD", value);
                }
            }
        }
        public static string VersleuteldeRegistratiecode
        {
            get { return ConfigurationManager.AppSettings["REWW"] as string; }
            set { SlaAppsettingOp("REWW", value); }
        }
        /// <summary>
        /// Same routing as VersleuteldeEinddatumLicentie, stored as VEAC in UserSettings.
        /// </summary>
        public static string VersleuteldeActivatiecode
        {
            get
            {
                if (NieuwLicentieSysteem)
                {
                    return UserSettings.Instance.VEAC;
                }
                return ConfigurationManager.AppSettings["VEAC"] as string;
            }
            set
            {
                if (NieuwLicentieSysteem)
                {
                    UserSettings.Instance.VEAC = value; UserSettings.Instance.Opslaan();
                }
                else
                {
                    SlaAppsettingOp("VEAC", value);
                }
            }
        }

        /// <summary>
        /// Expects "r,g,b" and a whole-number pen width; a missing colour setting makes Split
        /// throw. A new Pen is created on every read and belongs to the caller to dispose.
        /// </summary>
        public static Pen KleurOmranding
        {
            get
            {
                Pen result = null;
                string rgb = ConfigurationManager.AppSettings["RgbKleurOmrandingTekstbox"];
                string pendikte = ConfigurationManager.AppSettings["PendikteOmrandingTekstbox"];
                string[] splitted = rgb.Split(new char[] { ',' });
                result = new Pen(Color.FromArgb(splitted[0].ParseTo<int>(), splitted[1].ParseTo<int>(), splitted[2].ParseTo<int>()), pendikte.ParseTo<int>());
                return result;
            }
        }

        /// <summary>
        /// Returns Color.Empty, the zero-valued Color, unless the setting has exactly three
        /// comma-separated parts; "240,240,240" gives an opaque light grey. Color.FromArgb throws
        /// when a part is outside 0 to 255.
        /// </summary>
        public static Color AchtergrondkleurScherm
        {
            get
            {
                Color kleur;
                kleur = new Color();
                string rgb = ConfigurationManager.AppSettings["RgbAchtergrondkleurScherm"];
                if (!string.IsNullOrEmpty(rgb))
                {
                    string[] splitted = rgb.Split(new char[] { ',' });
                    if (splitted.Length == 3)
                    {
                        kleur = Color.FromArgb(splitted[0].ParseTo<int>(), splitted[1].ParseTo<int>(), splitted[2].ParseTo<int>());
                    }
                }
                return kleur;
            }
        }
        /// <summary>
        /// Same parsing as AchtergrondkleurScherm, applied to RgbVoorgrondkleurScherm.
        /// </summary>
        public static Color VoorgrondkleurScherm
        {
            get
            {
                Color kleur;
                kleur = new Color();
                string rgb = ConfigurationManager.AppSettings["RgbVoorgrondkleurScherm"];
                if (!string.IsNullOrEmpty(rgb))
                {
                    string[] splitted = rgb.Split(new char[] { ',' });
                    if (splitted.Length == 3)
                    {
                        kleur = Color.FromArgb(splitted[0].ParseTo<int>(), splitted[1].ParseTo<int>(), splitted[2].ParseTo<int>());
                    }
                }
                return kleur;
            }
        }
        public static string GeselecteerdeTaal
        {
            get { return ConfigurationManager.AppSettings["SelectedLanguageModule"] as string; }
            set { SlaAppsettingOp("SelectedLanguageModule", value); }
        }
        public static string StandaardTaal
        {
            get { return ConfigurationManager.AppSettings["DefaultLanguageModule"] as string; }
            set { SlaAppsettingOp("DefaultLanguageModule", value); }
        }

        /// <summary>
        /// A missing or unparsable value falls back to fifty years before now, which is also
        /// written back so the next read parses successfully. Reading and writing both use the
        /// nl-NL culture so the stored text round-trips.
        /// </summary>
        public static DateTime LaatsteControleDatum
        {
            get
            {
                DateTime result = DateTime.Now.AddYears(-50);
                try
                {
                    result = DateTime.Parse(ConfigurationManager.AppSettings["LaatsteControleDatum"] as string, System.Globalization.CultureInfo.GetCultureInfo("nl-NL"));
                }
                catch (Exception)
                {
                    SlaAppsettingOp("LaatsteControleDatum", result.ToString(System.Globalization.CultureInfo.GetCultureInfo("nl-NL")));
                }
                return result;
            }
            set { SlaAppsettingOp("LaatsteControleDatum", value.ToString(System.Globalization.CultureInfo.GetCultureInfo("nl-NL"))); }
        }
        /// <summary>
        /// Same fallback-and-write-back pattern as LaatsteControleDatum, with a fixed default date
        /// instead of one relative to now.
        /// </summary>
        public static DateTime LaatsteControleDatumFileUpdates
        {
            get
            {
                DateTime result = new DateTime(2015, 02, 01);
                try
                {
                    result = DateTime.Parse(ConfigurationManager.AppSettings["LaatsteControleDatumFileUpdates"] as string, System.Globalization.CultureInfo.GetCultureInfo("nl-NL"));
                }
                catch (Exception)
                {
                    SlaAppsettingOp("LaatsteControleDatumFileUpdates", result.ToString(System.Globalization.CultureInfo.GetCultureInfo("nl-NL")));
                }
                return result;
            }
            set { SlaAppsettingOp("LaatsteControleDatumFileUpdates", value.ToString(System.Globalization.CultureInfo.GetCultureInfo("nl-NL"))); }
        }
        /// <summary>
        /// Same pattern as LaatsteControleDatum for the key LaatsteControleDatumApplication.
        /// </summary>
        public static DateTime LaatsteControleDatumAppUpdate
        {
            get
            {
                DateTime result = DateTime.Now.AddYears(-50);
                try
                {
                    result = DateTime.Parse(ConfigurationManager.AppSettings["LaatsteControleDatumApplication"] as string, System.Globalization.CultureInfo.GetCultureInfo("nl-NL"));
                }
                catch (Exception)
                {
                    SlaAppsettingOp("LaatsteControleDatumApplication", result.ToString(System.Globalization.CultureInfo.GetCultureInfo("nl-NL")));
                }
                return result;
            }
            set { SlaAppsettingOp("LaatsteControleDatumApplication", value.ToString(System.Globalization.CultureInfo.GetCultureInfo("nl-NL"))); }
        }
        /// <summary>
        /// Unlike the neighbouring flags there is no default here: a missing key makes bool.Parse
        /// throw.
        /// </summary>
        public static bool ControleerOpUpdates
        {
            get { return bool.Parse(ConfigurationManager.AppSettings["ControleerOpUpdates"] as string); }
            set { SlaAppsettingOp("ControleerOpUpdates", value.ToString()); }
        }

        public static bool SynchroniseerStartdirectory
        {
            // A missing key means false; any text other than "True" or "False" in any casing still
            // throws.
            get { return bool.Parse(ConfigurationManager.AppSettings["SynchroniseerStartdirectory"] as string ?? "false"); }
            set { SlaAppsettingOp("SynchroniseerStartdirectory", value.ToString()); }
        }

        public static bool ToonReleasenotes
        {
            get { return bool.Parse(ConfigurationManager.AppSettings["ToonReleasenotes"] as string ?? "true"); }
            set { SlaAppsettingOp("ToonReleasenotes", value.ToString()); }
        }

        /// <summary>
        /// Fixed at true, which routes CALT, RELD and VEAC through UserSettings.
        /// </summary>
        public static bool NieuwLicentieSysteem
        {
            get { return true; }
        }

        /// <summary>
        /// Decrypts VALC with Activatiecode plus "ADMINLIC" and parses the first four characters.
        /// The setter zero-pads to four digits, so 25 is stored as "0025"; 12345 becomes "12345",
        /// which reads back as 1234. Nothing is written while GeenNetwerkverbinding is set.
        /// </summary>
        public static int AantalAdministraties
        {
            get
            {
                int result = 0;
                string tekst =AdministatieLicentie;
                if (!string.IsNullOrEmpty(tekst))
                {
                    RijndaelEncryptor.PassPhrase = Activatiecode + "ADMINLIC";
                    tekst = RijndaelEncryptor.Decrypt(tekst);
                    result = int.Parse(tekst.Substring(0, 4));
                }
                return result;
            }
            set
            {
                if (GeenNetwerkverbinding) return;
                string tekst = "";
                tekst += value.ToString().PadLeft(4, '0');
                RijndaelEncryptor.PassPhrase = Activatiecode + "ADMINLIC";
                tekst = RijndaelEncryptor.Encrypt(tekst);
                AdministatieLicentie = tekst;

            }
        }

        /// <summary>
        /// Raw encrypted count as stored under VALC; AantalAdministraties and
        /// AdministratieLicenties both decode it.
        /// </summary>
        public static string AdministatieLicentie
        {
            get { return ConfigurationManager.AppSettings["VALC"] as string; }
            set { SlaAppsettingOp("VALC", value); }
        }

        /// <summary>
        /// Write-only; stores the encrypted licence list and clears the Types cache so every module
        /// flag is recomputed on the next read.
        /// </summary>
        public static string ModuleCode
        {
            set
            {
                if (NieuwLicentieSysteem)
                {
                    UserSettings.Instance.CALT = value;
                    UserSettings.Instance.Opslaan();
                }
                else
                {
                    SlaAppsettingOp("CALT", value);
                }
                _types = null;
            }
        }
        /// <summary>
        /// In-memory flag only, never saved; while true it blocks writes of the administration
        /// licence count.
        /// </summary>
        static bool geennetwerkverbinding = false;
        public static bool GeenNetwerkverbinding
        {
            set { geennetwerkverbinding = value; }
            get { return geennetwerkverbinding; }
        }
        public static bool DemoLicentie
        {
            get
            {
                return Types.Any(type => type == LicentieType.DEMO);
            }
        }

        public static bool VerenigingsVersie
        {
            get
            {
                return Types.Any(type => type == LicentieType.VERENIGING);
            }
        }

        public static bool MelsalixVersie
        {
            get
            {
                // DAVIVER counts as a Melsalix version as well as a Melsalix association version.
                return Types.Any(type => type == LicentieType.MELSALIX || type == LicentieType.DAVIVER );
            }
        }
        public static bool MelsalixVerenigingsversie
        {
            get
            {
                return Types.Any(type => type == LicentieType.DAVIVER);
            }
        }
        public static bool CynetoVersie
        {
            get
            {
                return Types.Any(type => type == LicentieType.CYNETO);
            }
        }

        /// <summary>
        /// Either LANLERIX or CYNETO counts as a standard licence.
        /// </summary>
        public static bool StandaardLicentie
        {
            get
            {
                return Types.Any(type => type == LicentieType.LANLERIX || type == LicentieType.CYNETO);
            }
        }

        public static bool ConsolidatieModule
        {
            get
            {
                return Types.Any(type => type == LicentieType.CONSOLIDAT);
            }
        }

        public static bool DBKoppelingModule
        {
            get
            {
                return Types.Any(type => type == LicentieType.DATABASE);
            }
        }

        public static bool SbrModule
        {
            get
            {
                // SBR is never enabled in the Melsalix or Cyneto variants, even when SBRPLUS is
                // licensed.
                if (MelsalixVersie || CynetoVersie)
                {
                    return false;
                }
                return Types.Any(type => type == LicentieType.SBRPLUS);
            }
        }

        public static bool KostenplaatsenModule
        {
            get
            {
                return Types.Any(type => type == LicentieType.KOSTPLAATS);
            }
        }

        public static bool KostendragerModule
        {
            get
            {
                return Types.Any(type => type == LicentieType.KOSTDRAG);
            }
        }

        public static bool FinancieleAnalyse
        {
            get
            {
                return Types.Any(type => type == LicentieType.FINANALYSE);
            }
        }
        public static bool Projecten
        {
            get
            {
                return Types.Any(type => type == LicentieType.PROJECTEN);
            }
        }
        public static bool Budget
        {
            get
            {
                return Types.Any(type => type == LicentieType.BUDGETPLUS);
            }
        }
        public static bool Test
        {
            get
            {
                return Types.Any(type => type == LicentieType.TEST);
            }
        }

        public static bool Maatwerk
        {
            get
            {
                return Types.Any(type => type == LicentieType.SPEEDBKMW);
            }
        }
        public static bool SBROCW
        {
            get
            {
                return Types.Any(type => type == LicentieType.SBROCW);
            }
        }

        /// <summary>
        /// Based only on the variant, not on a DASHBOARD licence entry. It is false for Cyneto and
        /// for both Melsalix variants, since MelsalixVersie includes DAVIVER.
        /// </summary>
        public static bool DashboardLanlerix
        {
            get
            {
                return (!CynetoVersie && !MelsalixVersie);
                
            }
        }
        /// <summary>
        /// When licensed, RubriekboomManager restricts tree changes to the users listed in
        /// RubriekboomManagers.
        /// </summary>
        public static bool BeperkingOpWijzigenRubriekboom
        {
            get
            {
                return Types.Any(type => type == LicentieType.BEPWIJZRUB);

            }
        }

        /// <summary>
        /// The Uri constructor throws when the setting is missing or not an absolute URI; the same
        /// applies to the two properties below.
        /// </summary>
        public static Uri URIWebsiteKoopNu
        {
            get { return new Uri(ConfigurationManager.AppSettings["URIWebsiteKoopNu"] as string); }
            set { SlaAppsettingOp("URIWebsiteKoopNu", value.ToString()); }
        }
        public static Uri URIWebsiteQuavotorUpdates
        {
            get { return new Uri(ConfigurationManager.AppSettings["URIWebsiteQuavotorUpdates"] as string); }
            set { SlaAppsettingOp("URIWebsiteQuavotorUpdates", value.ToString()); }
        }
        public static Uri URIWebsiteQuavotorHelp
        {
            get { return new Uri(ConfigurationManager.AppSettings["URIWebsiteQuavotorHelp"] as string); }
            set { SlaAppsettingOp("URIWebsiteQuavotorHelp", value.ToString()); }
        }
        /// <summary>
        /// Expects "family;size", for example "Arial;10". Anything else falls back to Microsoft
        /// Sans Serif at 11.25 points. The size is written and parsed with the current culture, so
        /// "9,75" and "9.75" only round-trip on the same culture. A new Font is created on every
        /// read.
        /// </summary>
        public static Font Hoofdfont
        {
            get
            {
                Font font = new Font("Microsoft Sans Serif", 11.25F);

                string hoofdfont = ConfigurationManager.AppSettings["Hoofdfont"];
                if (!string.IsNullOrEmpty(hoofdfont))
                {
                    string[] splitted = hoofdfont.Split(new char[] { ';' });
                    if (splitted.Length == 2)
                    {
                        font = new Font(splitted[0], (float)Convert.ToDouble(splitted[1]));
                    }
                }
                return font;
            }

            set { SlaAppsettingOp("Hoofdfont", value.FontFamily.Name + ";" + value.SizeInPoints.ToString()); }
        }

        public static bool NaamImpRecOvernemenInDC
        {
            // Only the exact text "1" means true; a missing key makes Equals throw.
            get { return (ConfigurationManager.AppSettings["NaamImpRecOvernemenInDC"] as string).Equals("1"); }
            set { SlaAppsettingOp("NaamImpRecOvernemenInDC", value ? "1" : "0"); }
        }

        public static bool LanlerixVersie
        {
            // A missing key gives false instead of throwing; any other text must parse as a bool.
            get { return ConfigurationManager.AppSettings["BronBestandLocatie43"] != null && bool.Parse(ConfigurationManager.AppSettings["BronBestandLocatie43"]); }
            set { SlaAppsettingOp("BronBestandLocatie43", value.ToString()); }
        }
        public static string Administrators
        {
            get
            {
                return ConfigurationManager.AppSettings["Administrators"] as string;
            }
        }
        /// <summary>
        /// An empty or missing Administrators list makes every user an administrator; otherwise the
        /// current Windows user name must appear as "|name|", compared in lowercase.
        /// </summary>
        public static bool Administrator
        {
            get
            {
                return string.IsNullOrEmpty(Administrators) || Administrators.ToLower().Contains("|" + Environment.UserName.Trim().ToLower() + "|");
            }
        }
        /// <summary>
        /// The fields below are held in memory only and are lost when the process ends.
        /// </summary>
        static string laatstaangemaaktpdfdocument;
        public static string LaatstAangemaaktPDFDocument
        {
            get { return laatstaangemaaktpdfdocument; }
            set { laatstaangemaaktpdfdocument = value; }
        }
        static string statusexportdashboard;
        public static string StatusExportDashboard
        {
            get { return statusexportdashboard; }
            set { statusexportdashboard = value; }
        }
        static string statusexportgreyt;
        public static string StatusExportCyneto
        {
            get { return statusexportgreyt; }
            set { statusexportgreyt = value; }
        }
        static string statusexportlanlerixonline;
        public static string StatusExportLanlerixOnline
        {
            get { return statusexportlanlerixonline; }
            set { statusexportlanlerixonline = value; }
        }
        public static string BestandsnaamMetOpmaak
        {
            get { return ConfigurationManager.AppSettings["BestandsnaamMetOpmaak"] as string ?? ""; }
            set { SlaAppsettingOp("BestandsnaamMetOpmaak", value); }
        }
        public static string AdministratieTegenrekeningen
        {
            get { return ConfigurationManager.AppSettings["AdministratieTegenrekeningen"] as string ?? ""; }
            set { SlaAppsettingOp("AdministratieTegenrekeningen", value); }
        }
        public static bool LanlerixSQL
        {
            get { return bool.Parse(ConfigurationManager.AppSettings["LanlerixSQL"] as string ?? "false"); }
            set { SlaAppsettingOp("LanlerixSQL", value.ToString()); }
        }
        public static string LanlerixSQLServer
        {
            get { return ConfigurationManager.AppSettings["LanlerixSQLServer"] as string; }
            set { SlaAppsettingOp("LanlerixSQLServer", value); }
        }
        public static string LanlerixSQLDatabase
        {
            get { return ConfigurationManager.AppSettings["LanlerixSQLDatabase"] as string; }
            set { SlaAppsettingOp("LanlerixSQLDatabase", value); }
        }
        public static string LanlerixSQLGebruikersnaam
        {
            get { return ConfigurationManager.AppSettings["LanlerixSQLGebruikersnaam"] as string; }
            set { SlaAppsettingOp("LanlerixSQLGebruikersnaam", value); }
        }
        /// <summary>
        /// The setting holds the password encrypted with Activatiecode plus "SPBSQL"; an empty
        /// value is stored as an empty string and reads back as "".
        /// </summary>
        public static string LanlerixSQLWachtwoord
        {
            get
            {
                RijndaelEncryptor.PassPhrase = Activatiecode + "SPBSQL";
                string ww = "";
                if (!string.IsNullOrEmpty(ConfigurationManager.AppSettings["LanlerixSQLWachtwoord"] as string))
                {
                    ww = RijndaelEncryptor.Decrypt(ConfigurationManager.AppSettings["LanlerixSQLWachtwoord"] as string);
                }
                return ww;
            }
            set
            {
                RijndaelEncryptor.PassPhrase = Activatiecode + "SPBSQL";
                string ww = "";
                if (!string.IsNullOrEmpty(value))
                {
                    ww = RijndaelEncryptor.Encrypt(value);
                }
                SlaAppsettingOp("LanlerixSQLWachtwoord", ww);
            }
        }
        /// <summary>
        /// The timeouts are returned as text with defaults of "15" and "30", and callers convert
        /// them.
        /// </summary>
        public static string LanlerixSQLTimeoutVerbinding
        {
            get { return ConfigurationManager.AppSettings["LanlerixSQLTimeoutVerbinding"] as string ?? "15"; }
            set { SlaAppsettingOp("LanlerixSQLTimeoutVerbinding", value); }
        }
        public static string LanlerixSQLTimeoutCommando
        {
            get { return ConfigurationManager.AppSettings["LanlerixSQLTimeoutCommando"] as string ?? "30"; }
            set { SlaAppsettingOp("LanlerixSQLTimeoutCommando", value); }
        }
        public static string LanlerixSQLConnectionString
        {
            get { return ConfigurationManager.AppSettings["LanlerixSQLConnectionString"] as string; }
            set { SlaAppsettingOp("LanlerixSQLConnectionString", value); }
        }
        /// <summary>
        /// True while SQL mode is on and no conversion timestamp exists; the setter ignores its
        /// value and stores the current time, so assigning false also marks the conversion as done.
        /// </summary>
        public static bool LanlerixSQLConversie
        {
            get { return LanlerixSQL && string.IsNullOrEmpty(ConfigurationManager.AppSettings["LanlerixSQLConversie"] as string); }
            set { SlaAppsettingOp("LanlerixSQLConversie", DateTime.Now.ToString()); }
        }
        public static string LanlerixSQLCorrectie
        {
            get { return ConfigurationManager.AppSettings["LanlerixSQLCorrectie"] as string; }
            set { SlaAppsettingOp("LanlerixSQLCorrectie", value); }
        }

        /// <summary>
        /// The SBR contact fields are stored per Windows user in the XML settings file, not in the
        /// exe configuration.
        /// </summary>
        public static string SBRBedrijfsnaam
        {
            get { return Get_GebruikersInstellingen("SBRBedrijfsnaam") as string; }
            set { Set_GebruikersInstellingen("SBRBedrijfsnaam", value); }
        }
        public static string SBRAdres
        {
            get { return Get_GebruikersInstellingen("SBRAdres") as string; }
            set { Set_GebruikersInstellingen("SBRAdres", value); }
        }
        public static string SBRPostcode
        {
            get { return Get_GebruikersInstellingen("SBRPostcode") as string; }
            set { Set_GebruikersInstellingen("SBRPostcode", value); }
        }
        public static string SBRPlaats
        {
            get { return Get_GebruikersInstellingen("SBRPlaats") as string; }
            set { Set_GebruikersInstellingen("SBRPlaats", value); }
        }
        public static string SBRKVKNummer
        {
            get { return Get_GebruikersInstellingen("SBRKVKNummer") as string; }
            set { Set_GebruikersInstellingen("SBRKVKNummer", value); }
        }
        public static string SBRVoornaam
        {
            get { return Get_GebruikersInstellingen("SBRVoornaam") as string; }
            set { Set_GebruikersInstellingen("SBRVoornaam", value); }
        }
        public static string SBRAchternaam
        {
            get { return Get_GebruikersInstellingen("SBRAchternaam") as string; }
            set { Set_GebruikersInstellingen("SBRAchternaam", value); }
        }
        public static string SBREMail
        {
            get { return Get_GebruikersInstellingen("SBREMail") as string; }
            set { Set_GebruikersInstellingen("SBREMail", value); }    
        }
        /// <summary>
        /// Stored encrypted with Activatiecode plus "SPBSBR" in the per-user file; any decryption
        /// failure is swallowed and gives "".
        /// </summary>
        public static string SBRWachtwoord
        {
            get
            {
                RijndaelEncryptor.PassPhrase = Activatiecode + "SPBSBR";
                string ww = "";
                try
                {
                    if (!string.IsNullOrEmpty(Get_GebruikersInstellingen("SBRWachtwoord") as string))
                    {
                        ww = RijndaelEncryptor.Decrypt(Get_GebruikersInstellingen("SBRWachtwoord") as string);
                    }
                }
                catch
                { }
                return ww;
            }
            set
            {
                RijndaelEncryptor.PassPhrase = Activatiecode + "SPBSBR";
                string ww = "";
                if (!string.IsNullOrEmpty(value))
                {
                    ww = RijndaelEncryptor.Encrypt(value);
                }
                Set_GebruikersInstellingen("SBRWachtwoord", ww);
            }
        }
        /// <summary>
        /// Missing key means false.
        /// </summary>
        public static bool SBRIntermediair
        {
            get { return bool.Parse(ConfigurationManager.AppSettings["SBRIntermediair"] as string ?? "false"); }
            set { SlaAppsettingOp("SBRIntermediair", value.ToString()); }
        }
        /// <summary>
        /// Fixed at false.
        /// </summary>
        public static bool SBRTesten
        {
            get
            {
                return false;
            }
        }

        public static string ExportCynetoSQLServer
        {
            get { return ConfigurationManager.AppSettings["ExportCynetoSQLServer"] as string; }
            set { SlaAppsettingOp("ExportCynetoSQLServer", value); }
        }
        public static string ExportCynetoSQLDatabase
        {
            get { return ConfigurationManager.AppSettings["ExportCynetoSQLDatabase"] as string; }
            set { SlaAppsettingOp("ExportCynetoSQLDatabase", value); }
        }
        public static string ExportCynetoSQLGebruikersnaam
        {
            get { return ConfigurationManager.AppSettings["ExportCynetoSQLGebruikersnaam"] as string; }
            set { SlaAppsettingOp("ExportCynetoSQLGebruikersnaam", value); }
        }
        public static string ExportCynetoSQLWachtwoord
        {
            get
            {
                // The same "SPBSQL" suffix as the Lanlerix SQL password is used, so both
                // passwords share one key.
                RijndaelEncryptor.PassPhrase = Activatiecode + "SPBSQL";
                string ww = "";
                if (!string.IsNullOrEmpty(ConfigurationManager.AppSettings["ExportCynetoSQLWachtwoord"] as string))
                {
                    ww = RijndaelEncryptor.Decrypt(ConfigurationManager.AppSettings["ExportCynetoSQLWachtwoord"] as string);
                }
                return ww;
            }
            set
            {
                RijndaelEncryptor.PassPhrase = Activatiecode + "SPBSQL";
                string ww = "";
                if (!string.IsNullOrEmpty(value))
                {
                    ww = RijndaelEncryptor.Encrypt(value);
                }
                SlaAppsettingOp("ExportCynetoSQLWachtwoord", ww);
            }
        }
        public static string ExportCynetoSQLTimeoutVerbinding
        {
            // Unlike LanlerixSQLTimeoutVerbinding, the connection timeout default here is "30".
            get { return ConfigurationManager.AppSettings["ExportCynetoSQLTimeoutVerbinding"] as string ?? "30"; }
            set { SlaAppsettingOp("ExportCynetoSQLTimeoutVerbinding", value); }
        }
        public static string ExportCynetoSQLTimeoutCommando
        {
            get { return ConfigurationManager.AppSettings["ExportCynetoSQLTimeoutCommando"] as string ?? "30"; }
            set { SlaAppsettingOp("ExportCynetoSQLTimeoutCommando", value); }
        }

        /// <summary>
        /// Missing key means true.
        /// </summary>
        public static bool ValutaResultaatPerPeriode
        {
            get { return bool.Parse(ConfigurationManager.AppSettings["ValutaResultaatPerPeriode"] as string ?? "true"); }
            set { SlaAppsettingOp("ValutaResultaatPerPeriode", value.ToString()); }
        }

        /// <summary>
        /// Requires SQL mode. Then either the rubric-tree restriction is not licensed, or the
        /// current user must appear as "|name|" in RubriekboomManagers, compared in lowercase.
        /// </summary>
        public static bool RubriekboomManager
        {
            get
            {
                return LanlerixSQL && (!BeperkingOpWijzigenRubriekboom || RubriekboomManagers.ToLower().Contains("|" + Environment.UserName.Trim().ToLower() + "|"));
            }
        }

        public static string RubriekboomManagers
        {
            get { return ConfigurationManager.AppSettings["RubriekboomManagers"] as string ?? ""; }
            set { SlaAppsettingOp("RubriekboomManagers", value); }
        }

        /// <summary>
        /// Tied to the HYPERION licence entry.
        /// </summary>
        public static bool BudgetBronbestand
        {
            get
            {
                return Types.Any(type => type == LicentieType.HYPERION);
            }
        }
        /// <summary>
        /// Same encoding as AantalAdministraties, but it reads and writes VALC directly instead of
        /// going through AdministatieLicentie.
        /// </summary>
        public static int AdministratieLicenties
        {
            get
            {
                int result = 0;
                string tekst = ConfigurationManager.AppSettings["VALC"] as string;
                if (!string.IsNullOrEmpty(tekst))
                {
                    RijndaelEncryptor.PassPhrase = Activatiecode + "ADMINLIC";
                    tekst = RijndaelEncryptor.Decrypt(tekst);
                    result = int.Parse(tekst.Substring(0, 4));
                }
                return result;
            }
            set
            {
                if (GeenNetwerkverbinding) return;
                string tekst = "";
                tekst += value.ToString().PadLeft(4, '0');
                RijndaelEncryptor.PassPhrase = Activatiecode + "ADMINLIC";
                tekst = RijndaelEncryptor.Encrypt(tekst);
                SlaAppsettingOp("VALC", tekst);

            }
        }
        /// <summary>
        /// Shows a modal prompt with a text box prefilled from value. The text box content is
        /// copied back into value even when the user cancels, so callers must check the returned
        /// DialogResult.
        /// </summary>
        public static DialogResult InputBox(string title, string promptText, ref string value)
        {
            Form form = new Form();
            Label label = new Label();
            TextBox textBox = new TextBox();
            Button buttonOk = new Button();
            Button buttonCancel = new Button();

            form.Text = title;
            label.Text = promptText;
            textBox.Text = value;

            buttonOk.Text = "OK";
            buttonCancel.Text = "Cancel";
            buttonOk.DialogResult = DialogResult.OK;
            buttonCancel.DialogResult = DialogResult.Cancel;

            label.SetBounds(9, 20, 372, 13);
            textBox.SetBounds(12, 36, 372, 20);
            buttonOk.SetBounds(228, 72, 75, 23);
            buttonCancel.SetBounds(309, 72, 75, 23);

            label.AutoSize = true;
            // Anchoring to the right as well makes the text box stretch with the form's width.
            textBox.Anchor = textBox.Anchor | AnchorStyles.Right;
            buttonOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            buttonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;

            form.ClientSize = new Size(396, 107);
            form.Controls.AddRange(new Control[] { label, textBox, buttonOk, buttonCancel });
            // A long prompt widens the form: with AutoSize the label's right edge plus 10 sets the
            // width, with 300 as the minimum. For example, a label ending at 450 gives a width of
            // 460.
            form.ClientSize = new Size(Math.Max(300, label.Right + 10), form.ClientSize.Height);
            form.FormBorderStyle = FormBorderStyle.FixedDialog;
            form.StartPosition = FormStartPosition.CenterScreen;
            form.MinimizeBox = false;
            form.MaximizeBox = false;
            // Enter triggers OK and Escape triggers Cancel, and each button's DialogResult closes
            // the form.
            form.AcceptButton = buttonOk;
            form.CancelButton = buttonCancel;

            DialogResult dialogResult = form.ShowDialog();
            value = textBox.Text;
            return dialogResult;
        }
    }
}
