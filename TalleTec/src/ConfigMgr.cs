using System;
using System.Collections.Generic;
using System.Configuration;
using System.Drawing;
using System.Globalization;
using System.Linq;
using BelvaRix;

namespace TalleTec
{
    /// <summary>
    /// Static access point for all appSettings and licence data. The values are read from the
    /// config file on each access, except the module list, which is cached.
    /// </summary>
    public class ConfigMgr
    {
        /// <summary>
        /// Benodigd voor backwards compatibility
        /// </summary>
        public static bool RuntimeMode;

        /// <summary>
        /// Beschikbare modules. Zie Types
        /// </summary>
        private static List<LicentieType> _types;

        #region private methods

        /// <summary>
        /// The four machine values are joined with "_", so an empty value still leaves its
        /// separator, for example "A__C_D".
        /// </summary>
        private static string UniekeMachineCode
        {
            get
            {
                return
                    Machine.GetInstance().DeviceId + "_" +
                    Machine.GetInstance().Naam + "_" +
                    Machine.GetInstance().ProcessorId + "_" +
                    Machine.GetInstance().Fabrikant;
            }
        }

        #endregion Private methods

        #region Publiek

        /// <summary>
        /// Geeft de geactiveerde modules uit de ontsleutelde activatiecode. De modules worden aangeduid bij ConfigMgr.LicentieType
        /// </summary>
        public static List<LicentieType> Types
        {
            get
            {
                // The list is built once and cached. Only the ModuleCode setter clears it, so
                // changing the code through any other path is not seen until restart.
                if (_types == null)
                {
                    _types = new List<LicentieType>();
                    // NieuwLicentieSysteem always returns true, so the code is read from
                    // UserSettings and the CALT appsetting is not consulted.
                    var appsetting = NieuwLicentieSysteem ? UserSettings.Instance.CALT : ConfigurationManager.AppSettings["CALT"];
                    if (string.IsNullOrEmpty(appsetting)) //Geen activatiecode
                    {
                        // Returning the empty list also caches it, so an empty code means no
                        // modules until ModuleCode is set.
                        return _types;
                    }
                    string decrypted = string.Empty;
                    try
                    {
                        // The decryption passphrase is the stored licence end-date value, so the
                        // module code only decrypts when it matches that value and the two must be
                        // written as a pair.
                        RijndaelEncryptor.PassPhrase = VersleuteldeEinddatumLicentie;
                        // If decryption throws, the exception is swallowed and decrypted stays
                        // empty, so the split below yields nothing and the list stays empty, which
                        // means no modules are enabled.
                        decrypted = RijndaelEncryptor.Decrypt(appsetting);
                    }
                    catch (Exception)
                    {
                    }

                    // The decrypted text is a list of enum names separated by "[~]", for example
                    // "LANLERIX[~]EXPORT" gives LANLERIX and EXPORT. Empty pieces from doubled
                    // separators are dropped.
                    foreach (var s in decrypted.Split(new[] { "[~]" }, StringSplitOptions.RemoveEmptyEntries))
                    {
                        try
                        {
                            // Enum.Parse is case-sensitive here and throws on a name that is not
                            // in LicentieType. Such a token is skipped, so the remaining modules
                            // still load.
                            var type = (LicentieType)Enum.Parse(typeof(LicentieType), s);
                            _types.Add(type);
                        }
                        catch (Exception)
                        {
                        }
                    }
                }

                return _types;
            }
        }


        /// <summary>
        /// Sla een appsetting op, bij het verhogen en verlagen van kan je hier gebruik van maken
        /// </summary>
        /// <param name="key">De setting hieronder aanpassen</param>
        /// <param name="value">De nieuwe waarde</param>
        public static void SlaAppsettingOp(string key, string value)
        {
            var config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            try
            {
                // A missing key makes the indexer return null, so .Value throws. The catch then
                // adds the key instead, which makes this method both an update and an insert.
                config.AppSettings.Settings[key].Value = value;
            }
            catch (Exception)
            {
                config.AppSettings.Settings.Add(key, value);
            }
            // Modified writes only the changed settings back to the exe config file.
            config.Save(ConfigurationSaveMode.Modified);
            // Without this refresh, ConfigurationManager.AppSettings keeps returning the cached
            // value and the getters would not see the new one.
            ConfigurationManager.RefreshSection("appSettings");
        }

        /// <summary>
        /// Verplaats alle activatie settings naar LanlerixSettings.config
        /// </summary>
        public static void UpdateAppsettingsToFile()
        {
            var config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            // Points the appSettings section at the named external file, and saving writes the
            // section's settings there.
            config.AppSettings.SectionInformation.ConfigSource = "LanlerixSettings.config";
            // Full saves every property, so the section content is written out even if it was not
            // changed.
            config.Save(ConfigurationSaveMode.Full);
            ConfigurationManager.RefreshSection("appSettings");
        }

        public static void VoegAppsettingToe(string key, string value)
        {
            var config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            try
            {
                // Adds only when the key is absent. An existing value is never overwritten here.
                if (config.AppSettings.Settings[key] == null)
                {
                    config.AppSettings.Settings.Add(key, value);
                    config.Save(ConfigurationSaveMode.Modified);
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Zoek de meegegeven foutmelding in de config om te tonnen
        /// </summary>
        /// <param name="id">id van de foutmelding in de config</param>
        public static string StandaardFoutmelding(string id)
        {
            return ConfigurationManager.AppSettings[id];
        }

        #endregion Publiek

        #region Configurable settings

        /// <summary>
        /// (RuntimeSetting) Standaard locatie database
        /// </summary>
        public static string VolledigPadValbeVel
        {
            get { return ConfigurationManager.AppSettings["VolledigPadValbeVel"]; }
            set { SlaAppsettingOp("VolledigPadValbeVel", value); }
        }

        /// <summary>
        /// (RuntimeSetting) Null regels onderdrukken
        /// </summary>
        public static bool NullRegelsOnderdrukken
        {
            get
            {
                bool result;
                // TryParse leaves false for a missing or invalid value.
                bool.TryParse(ConfigurationManager.AppSettings["NullRegelsOnderdrukken"], out result);
                return result;
            }
            set { SlaAppsettingOp("NullRegelsOnderdrukken", value.ToString()); }
        }

        /// <summary>
        /// (RuntimeSetting) Afronden bedragen op kwartjes
        /// Kan enkel gewijzigd worden in configfile dus connectie als admin vereist
        /// </summary>
        public static bool GetallenAfronden
        {
            get
            {
                bool result;
                bool.TryParse(ConfigurationManager.AppSettings["GetallenAfronden"], out result);
                return result;
            }
            set { SlaAppsettingOp("GetallenAfronden", value.ToString()); }
        }

        /// <summary>
        /// (RuntimeSetting) Standaard locatie voor exportbestanden (protocol creator etc)
        /// </summary>
        public static string VolledigPadExportbestanden
        {
            get { return ConfigurationManager.AppSettings["VolledigPadExportbestanden"]; }
            set { SlaAppsettingOp("VolledigPadExportbestanden", value); }
        }

        /// <summary>
        /// (RuntimeSetting) Volledige pad naar de laatste gegenereerde rapportage (wordt elke keer opnieuw gegenereerd)
        /// </summary>
        public static string VolledigPadLaatsteRapportage
        {
            get { return ConfigurationManager.AppSettings["VolledigPadEigenRapportage"]; }
            set { SlaAppsettingOp("VolledigPadEigenRapportage", value); }
        }

        /// <summary>
        /// (RuntimeSetting) Volledige pad naar het laatst gebruikte bronbestand
        /// </summary>
        public static string VolledigPadLaatstGebruikteBronbestand
        {
            get { return ConfigurationManager.AppSettings["VolledigPadLaatstGebruikteBronbestand"]; }
            set { SlaAppsettingOp("VolledigPadLaatstGebruikteBronbestand", value); }
        }

        /// <summary>
        /// Activatiecode, word onbewerkt opgeslagen
        /// INTERNAL USE
        /// </summary>
        public static string Activatiecode
        {
            get { return ConfigurationManager.AppSettings["ActivationKey"]; }
            set { SlaAppsettingOp("ActivationKey", value); }
        }

        /// <summary>
        /// Einddatum van de licentie (versleuteld niet te decoderen!)
        /// INTERNAL USE
        /// </summary>
        public static string VersleuteldeEinddatumLicentie
        {
            get
            {
                // Read from UserSettings because NieuwLicentieSysteem is true. This value is also
                // the passphrase used to decrypt the module code in Types.
                return NieuwLicentieSysteem ?
                    UserSettings.Instance.RELD :
                    ConfigurationManager.AppSettings["RELD"];
            }
            set
            {
                if (NieuwLicentieSysteem)
                {
                    UserSettings.Instance.RELD = value;
                    // UserSettings changes only persist after Opslaan.
                    UserSettings.Instance.Opslaan();
                }
                else
                {
                    SlaAppsettingOp("RELD", value);
                }
            }
        }

        /// <summary>
        /// Versleutelde registratiecode
        /// </summary>
        public static string VersleuteldeRegistratiecode
        {
            get { return ConfigurationManager.AppSettings["REWW"]; }
            set { SlaAppsettingOp("REWW", value); }
        }

        /// <summary>
        /// Versleutelde activatiecode. (alleen in kern van het programma te gebruiken)
        /// Word gebruikt zodat de activatie niet kan worden overgemaakt naar een andere PC.
        /// INTERNAL USE
        /// </summary>
        public static string VersleuteldeActivatiecode
        {
            get { return NieuwLicentieSysteem ? UserSettings.Instance.VEAC : ConfigurationManager.AppSettings["VEAC"]; }
            set
            {
                if (NieuwLicentieSysteem)
                {
                    UserSettings.Instance.VEAC = value;
                    UserSettings.Instance.Opslaan();
                }
                else
                {
                    SlaAppsettingOp("VEAC", value);
                }
            }
        }

        /// <summary>
        /// (RuntimeSetting) Kleuromranding van textboxen
        /// </summary>
        public static Pen KleurOmranding
        {
            get
            {
                Pen omrandingTextbox = null;

                string rgb = ConfigurationManager.AppSettings["RgbKleurOmrandingTekstbox"];
                string pendikte = ConfigurationManager.AppSettings["PendikteOmrandingTekstbox"];
                // Both keys must exist and the colour must have at least three comma-separated
                // parts. There is no default here, so a missing key throws.
                var rgbarray = rgb.Split(',');
                // For example "200,200,200" with pen width "2" gives a grey pen 2 wide.
                omrandingTextbox = new Pen(Color.FromArgb(DataConverter.ParseTo<int>(rgbarray[0]),
                    DataConverter.ParseTo<int>(rgbarray[1]), DataConverter.ParseTo<int>(rgbarray[2])), DataConverter.ParseTo<int>(pendikte));

                return omrandingTextbox;
            }
        }

        /// <summary>
        /// (RuntimeSetting) Achtergrondkleur van het scherm
        /// </summary>
        public static Color AchtergrondkleurScherm
        {
            get
            {
                // new Color() is the empty colour (all components 0), returned when the key is
                // missing or does not have exactly three parts.
                var color = new Color();
                string rgb = ConfigurationManager.AppSettings["RgbAchtergrondkleurScherm"];
                if (!string.IsNullOrEmpty(rgb))
                {
                    var rgbarray = rgb.Split(',');
                    // For example "240,240,240" gives a light grey. Two or four parts fall back to
                    // the empty colour.
                    if (rgbarray.Length == 3)
                    {
                        color = Color.FromArgb(DataConverter.ParseTo<int>(rgbarray[0]), DataConverter.ParseTo<int>(rgbarray[1]),
                        DataConverter.ParseTo<int>(rgbarray[2]));
                    }
                }

                return color;
            }
        }

        /// <summary>
        /// (RuntimeSetting) Voorgrondkleur van het scherm
        /// </summary>
        public static Color VoorgrondkleurScherm
        {
            get
            {
                var color = new Color();
                string rgb = ConfigurationManager.AppSettings["RgbVoorgrondkleurScherm"];
                if (!string.IsNullOrEmpty(rgb))
                {
                    var rgbarray = rgb.Split(',');
                    if (rgbarray.Length == 3)
                    {
                        color = Color.FromArgb(DataConverter.ParseTo<int>(rgbarray[0]), DataConverter.ParseTo<int>(rgbarray[1]),
                        DataConverter.ParseTo<int>(rgbarray[2]));
                    }
                }

                return color;
            }
        }

        /// <summary>
        /// (RuntimeSetting) Taal
        /// </summary>
        public static string GeselecteerdeTaal
        {
            get { return ConfigurationManager.AppSettings["SelectedLanguageModule"]; }
            set { SlaAppsettingOp("SelectedLanguageModule", value); }
        }

        /// <summary>
        /// Standaard taal, wanneer bij de geselecteerde taal een stringresource niet gevonden kan worden word de standaard taal gebruikt
        /// </summary>
        public static string StandaardTaal
        {
            get { return ConfigurationManager.AppSettings["DefaultLanguageModule"]; }
            set { SlaAppsettingOp("DefaultLanguageModule", value); }
        }

        /// <summary>
        /// De datum waarop de laatste controle naar de standaardmodules is uitgevoerd
        /// </summary>
        public static DateTime LaatsteControleDatum
        {
            get
            {
                // Default is now minus 50 years, so a missing or unreadable date always counts as
                // long ago.
                var result = DateTime.Now.AddYears(-50);
                try
                {
                    // The date is stored and parsed in nl-NL format, for example "1-2-2015
                    // 13:05:00", independent of the user's culture.
                    result = DateTime.Parse(ConfigurationManager.AppSettings["LaatsteControleDatum"], CultureInfo.GetCultureInfo("nl-NL"));
                }
                catch (Exception)
                {
                    // A missing or unparsable value is replaced on disk with the default, so this
                    // getter can write to the config file.
                    ConfigMgr.SlaAppsettingOp("LaatsteControleDatum", result.ToString(CultureInfo.GetCultureInfo("nl-NL")));
                }

                return result;
            }
            set
            {
                SlaAppsettingOp("LaatsteControleDatum", value.ToString(CultureInfo.GetCultureInfo("nl-NL")));
            }
        }

        /// <summary>
        /// De datum waarop de laatste controle naar file updates is uitgevoerd
        /// </summary>
        public static DateTime LaatsteControleDatumFileUpdates
        {
            get
            {
                // Fallback date used when the setting is missing or unreadable. It is written back
                // in the catch below.
                var result = new DateTime(2015, 02, 01);

                try
                {
                    result = DateTime.Parse(ConfigurationManager.AppSettings["LaatsteControleDatumFileUpdates"], CultureInfo.GetCultureInfo("nl-NL"));
                }
                catch (Exception)
                {
                    ConfigMgr.SlaAppsettingOp("LaatsteControleDatumFileUpdates", result.ToString(CultureInfo.GetCultureInfo("nl-NL")));
                }

                return result;
            }
            set
            {
                SlaAppsettingOp("LaatsteControleDatumFileUpdates", value.ToString(CultureInfo.GetCultureInfo("nl-NL")));
            }
        }

        /// <summary>
        /// De datum waarop de laatste controle naar een applicatie-update is uitgevoerd
        /// </summary>
        public static DateTime LaatsteControleDatumAppUpdate
        {
            get
            {
                // Same fallback and write-back rule as LaatsteControleDatum.
                var result = DateTime.Now.AddYears(-50);
                try
                {
                    result = DateTime.Parse(ConfigurationManager.AppSettings["LaatsteControleDatumApplication"], CultureInfo.GetCultureInfo("nl-NL"));
                }
                catch (Exception)
                {
                    ConfigMgr.SlaAppsettingOp("LaatsteControleDatumApplication", result.ToString(CultureInfo.GetCultureInfo("nl-NL")));
                }
                return result;
            }
            set
            {
                SlaAppsettingOp("LaatsteControleDatumApplication", value.ToString(CultureInfo.GetCultureInfo("nl-NL")));
            }
        }

        /// <summary>
        /// Controleer of er standaardmodules moeten worden bijgewerkt
        /// </summary>
        public static bool ControleerOpUpdates
        {
            // bool.Parse throws when the key is missing or not "True"/"False", unlike the getters
            // with a ?? default.
            get { return bool.Parse(ConfigurationManager.AppSettings["ControleerOpUpdates"]); }
            set { SlaAppsettingOp("ControleerOpUpdates", value.ToString()); }
        }

        /// <summary>
        /// Synchroniseer nieuw gegenereerde rapportagedata naar de startdirectory
        /// </summary>
        public static bool SynchroniseerStartdirectory
        {
            // A missing key counts as false.
            get { return bool.Parse(ConfigurationManager.AppSettings["SynchroniseerStartdirectory"] ?? "false"); }
            set { SlaAppsettingOp("SynchroniseerStartdirectory", value.ToString()); }
        }

        /// <summary>
        /// Toon Releasenotes bij programmastart
        /// </summary>
        public static bool ToonReleasenotes
        {
            // A missing key counts as true, so release notes show until the setting is written.
            get { return bool.Parse(ConfigurationManager.AppSettings["ToonReleasenotes"] ?? "true"); }
            set { SlaAppsettingOp("ToonReleasenotes", value.ToString()); }
        }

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
                // Clearing the cache makes the next Types read decrypt the new code.
                _types = null;
            }
        }

        /// <summary>
        /// Geeft aan of de licentie een demolicentie is of niet
        /// </summary>
        public static bool DemoLicentie
        {
            // Every module check goes through Types, so the first check triggers the decryption.
            get { return ConfigMgr.Types.Any(type => type == ConfigMgr.LicentieType.DEMO); }
        }

        /// <summary>
        /// Geeft aan of dit een vereniging versie is
        /// </summary>
        public static bool VerenigingsVersie
        {
            get { return ConfigMgr.Types.Any(type => type == ConfigMgr.LicentieType.VERENIGING); }
        }

        /// <summary>
        /// Geeft aan of dit een melsalix versie is
        /// </summary>
        public static bool MelsalixVersie
        {
            get { return ConfigMgr.Types.Any(type => type == ConfigMgr.LicentieType.MELSALIX); }
        }

        /// <summary>
        /// Geeft aan of dit een standaard en dus lanlerix versie is (geen demo, test etc)
        /// </summary>
        public static bool StandaardLicentie
        {
            get { return ConfigMgr.Types.Any(type => type == ConfigMgr.LicentieType.LANLERIX); }
        }

        /// <summary>
        /// Geeft aan of de consolidatiemodule enabled is
        /// </summary>
        public static bool ConsolidatieModule
        {
            get { return ConfigMgr.Types.Any(type => type == ConfigMgr.LicentieType.CONSOLIDAT); }
        }

        /// <summary>
        /// Geeft aan of de databasemodule enabled is
        /// </summary>
        public static bool DBKoppelingModule
        {
            get { return ConfigMgr.Types.Any(type => type == ConfigMgr.LicentieType.DATABASE); }
        }

        /// <summary>
        /// Geeft aan of de exportmodule enabled is
        /// </summary>
        public static bool ExportModule
        {
            get { return ConfigMgr.Types.Any(type => type == ConfigMgr.LicentieType.EXPORT); }
        }

        /// <summary>
        /// Geeft aan of de kluwermodule enabled is
        /// </summary>
        public static bool ModuleKluwer
        {
            get { return ConfigMgr.Types.Any(type => type == ConfigMgr.LicentieType.KLUWER); }
        }

        /// <summary>
        /// Geeft aan of de sbrmodule enabled is
        /// </summary>
        public static bool SbrModule
        {
            get { return ConfigMgr.Types.Any(type => type == ConfigMgr.LicentieType.SBR); }
        }

        /// <summary>
        /// Geeft aan of de presentermodule enabled is
        /// </summary>
        public static bool PresenterModule
        {
            get { return ConfigMgr.Types.Any(type => type == ConfigMgr.LicentieType.PRESENT); }
        }

        /// <summary>
        /// Geeft aan of de kostenplaatsmodule enabled is
        /// </summary>
        public static bool KostenplaatsenModule
        {
            get { return ConfigMgr.Types.Any(type => type == ConfigMgr.LicentieType.KOSTPLAATS); }
        }

        /// <summary>
        /// Geeft aan of de kostendragermodule enabled is
        /// </summary>
        public static bool KostendragerModule
        {
            get { return ConfigMgr.Types.Any(type => type == ConfigMgr.LicentieType.KOSTDRAG); }
        }

        /// <summary>
        /// Geeft aan of de financiele analyse module enabled is
        /// </summary>
        public static bool FinancieleAnalyse
        {
            get { return ConfigMgr.Types.Any(type => type == ConfigMgr.LicentieType.FINANALYSE); }
        }

        /// <summary>
        /// (RuntimeSetting) Gebruik het volledige pad naar de website lanlerix wanneer er klanten vragen
        /// om online het programma te kopen
        /// </summary>
        public static Uri URIWebsiteKoopNu
        {
            // Throws when the key is missing or the value is not an absolute URI.
            get { return new Uri(ConfigurationManager.AppSettings["URIWebsiteKoopNu"]); }
            set { SlaAppsettingOp("URIWebsiteKoopNu", value.ToString()); }
        }

        /// <summary>
        /// Volledig pad naar de website van Quavotor Updates
        /// </summary>
        public static Uri URIWebsiteQuavotorUpdates
        {
            get { return new Uri(ConfigurationManager.AppSettings["URIWebsiteQuavotorUpdates"]); }
            set { SlaAppsettingOp("URIWebsiteQuavotorUpdates", value.ToString()); }
        }

        /// <summary>
        /// Volledig pad naar de website van Quavotor Help
        /// </summary>
        public static Uri URIWebsiteQuavotorHelp
        {
            get { return new Uri(ConfigurationManager.AppSettings["URIWebsiteQuavotorHelp"]); }
            set { SlaAppsettingOp("URIWebsiteQuavotorHelp", value.ToString()); }
        }

        /// <summary>
        /// Hoofdfont
        /// </summary>
        public static Font Hoofdfont
        {
            get
            {
                // Used when the key is empty or not in "name;size" form.
                Font font = new Font("Microsoft Sans Serif", 11.25f);
                string s = ConfigurationManager.AppSettings["Hoofdfont"];
                if (!string.IsNullOrEmpty(s))
                {
                    var fontarray = s.Split(';');
                    if (fontarray.Length == 2)
                    {
                        font = new Font(fontarray[0], (float)Convert.ToDouble(fontarray[1]));
                    }
                }

                return font;
            }
            set
            {
                // Written as "family;points", for example "Arial;10", the same form the getter
                // reads back.
                SlaAppsettingOp("Hoofdfont", value.FontFamily.Name + ";" + value.SizeInPoints);
            }
        }

        /// <summary>
        /// Pas de naam van de impliciete detailrecordovernemingsregel aan en zet deze in de naam van de detailrecordregel
        /// </summary>
        public static bool NaamImpRecOvernemenInDC
        {
            // Stored as "1" or "0". Any other value reads as false, and a missing key throws.
            get { return ConfigurationManager.AppSettings["NaamImpRecOvernemenInDC"].Equals("1"); }
            set { SlaAppsettingOp("NaamImpRecOvernemenInDC", value ? "1" : "0"); }
        }

        /// <summary>
        /// (RuntimeSetting) Create the lanlerix version
        /// </summary>
        public static bool LanlerixVersie
        {
            // A missing key counts as false. A present value must parse as a bool.
            get { return ConfigurationManager.AppSettings["BronBestandLocatie43"] != null && bool.Parse(ConfigurationManager.AppSettings["BronBestandLocatie43"]); }
            set { SlaAppsettingOp("BronBestandLocatie43", value.ToString()); }
        }

        /// <summary>
        /// Hoe gaat de klantrelaties gesorteerd opgebouwd worden uiteindelijk
        /// </summary>
        public static string SorteringKlantrelaties
        {
            get { return ConfigurationManager.AppSettings["SortingKlantrelaties"]; }
            set { SlaAppsettingOp("SortingKlantrelaties", value); }
        }

        /// <summary>
        /// Bij de installiatie van updates eerst bevestiging vragen
        /// </summary>
        public static bool BevestigFileUpdates
        {
            // A missing key counts as false.
            get { return ConfigurationManager.AppSettings["BevestigFileUpdates"] != null && bool.Parse(ConfigurationManager.AppSettings["BevestigFileUpdates"]); }
            set { SlaAppsettingOp("BevestigFileUpdates", value.ToString()); }
        }

        public static bool NieuwLicentieSysteem { get { return true; } }

        /// <summary>
        /// Geeft aan of het een lokale installatie is
        /// </summary>
        public static bool LokaleInstallatie
        {
            get
            {
                bool result;
                bool.TryParse(ConfigurationManager.AppSettings["LokaleInstallatie"], out result);
                return result;
            }
            set { SlaAppsettingOp("LokaleInstallatie", value.ToString()); }
        }

        #endregion Configurable settings

        #region Enumerables

        /// <summary>
        /// Talen
        /// </summary>
        public enum Taal
        {
            /// <summary>
            /// Nederlands
            /// </summary>
            Dutch,

            /// <summary>
            /// Engels
            /// </summary>
            English,

            /// <summary>
            /// Duits
            /// </summary>
            Deutsch
        }

        /// <summary>
        /// De mogelijke modules
        /// </summary>
        public enum LicentieType
        {
            /// <summary>
            /// Beveiligde module
            /// </summary>
            DEMO,
            /// <summary>
            /// Volledig geactiveerde module, wordt gebruikt voor testdoeleinden
            /// </summary>
            TEST,
            /// <summary>
            /// Vaste module
            /// </summary>
            LANLERIX,
            /// <summary>
            /// Vaste module
            /// </summary>
            MELSALIX,
            /// <summary>
            /// Beveiligde module
            /// </summary>
            CONSOLIDAT,
            /// <summary>
            /// Beveiligde module
            /// </summary>
            DATABASE,
            /// <summary>
            /// Beveiligde module (Powerdesk)
            /// </summary>
            EXPORT,
            /// <summary>
            /// Niet meer mogelijk om te kopen maar werkt nog wel
            /// </summary>
            FINAN,
            /// <summary>
            /// Vaste module
            /// </summary>
            VERENIGING,
            /// <summary>
            /// Beveiligde module
            /// </summary>
            SBR,
            /// <summary>
            /// Vaste module (onmogelijk om uit te vinken)
            /// </summary>
            UPDATES,
            PRESENT,
            KOSTPLAATS,
            KOSTDRAG,
            FINANALYSE,
            BUDGET,
            KLUWER,
            DASHBOARD,
            TECKNOW,
            FISCGEMAK
        }

        #endregion Enumerables
    }
}
