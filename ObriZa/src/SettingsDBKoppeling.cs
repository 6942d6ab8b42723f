/*
 * Central static store for the program's settings. Most members map one appSettings key of the
 * executable's config file to a typed property: reads go through ConfigurationManager.AppSettings
 * with a fallback, and writes go through SlaAppsettingOp, which saves the file and then calls
 * ConfigMgr.HerlaadAppsettings. A few keys are stored encrypted with RijndaelEncryptor under a
 * pass phrase built from machine identifiers, and an export/import pair moves such codes between
 * machines by decrypting and re-encrypting them. The licence list is decrypted from one setting
 * and cached. Per-relation cost-centre codes, conversion items and settings are XML-serialized
 * lists, always read and rewritten whole. Period helpers convert between period numbers and dates,
 * and one routine copies OAuth tokens from a form into the stored login and OAuth lists; every
 * encrypt or decrypt here sets the shared static pass phrase immediately before use.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;
using ObriZa.Forms;
using ValbeVel;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using BelvaRix;

namespace ObriZa
{
    /// <summary>
    /// Every member is static and the class keeps no instance data. The only static state the
    /// members share is the licence cache below and the pass phrase on RijndaelEncryptor, which
    /// several methods overwrite in turn.
    /// </summary>
    public class SettingsDBKoppeling
    {
        #region Appsettingoverzicht

        /// <summary>
        /// Yields the licences granted to this installation. An override list in _licentiecontrole
        /// wins when it holds exactly one entry. Otherwise the licence text is decrypted once,
        /// split on "[~]", and each token naming a LicentieType member is added, with the result
        /// cached for the rest of the process.
        /// </summary>
        public static List<SettingsDBKoppeling.LicentieType> Licentie
        {
            get
            {
                // The override applies only at a count of exactly one. A null list, an empty list
                // or one with two or more entries is ignored and the decoded licence list is used
                // instead, so assigning several types to _licentiecontrole has no effect here.
                if (_licentiecontrole != null && _licentiecontrole.Count() == 1) return _licentiecontrole;
                // Decoding happens once: _licentie is private and nothing in this class resets it.
                // A licence value changed after the first read is therefore not picked up by later
                // reads in the same process.
                if (_licentie == null)
                {
                    // The empty list is stored before the source is read. The early return below
                    // and a failed decryption both leave a cached empty list, and later calls
                    // return it without trying again.
                    _licentie = new List<SettingsDBKoppeling.LicentieType>();
                    // The licence text comes from UserSettings.Instance when
                    // ConfigMgr.NieuwLicentieSysteem is set, and from the CALT app setting
                    // otherwise. Both sources go through the same decryption below, so both must
                    // hold text encrypted under the licence pass phrase.
                    var licentiestring = ConfigMgr.NieuwLicentieSysteem ? UserSettings.Instance.CALT : ConfigurationManager.AppSettings["CALT"];
                    // No licence text means no licences, and callers get an empty list rather than
                    // null.
                    if (string.IsNullOrEmpty(licentiestring)) return _licentie;
                    var einddatumlicentie = string.Empty;
                    try
                    {
                        // The pass phrase is static shared state on RijndaelEncryptor, so it is
                        // set right before Decrypt. Other methods here switch it to the machine
                        // code or the OAuth pass phrase, and decrypting under whichever phrase was
                        // set last would use the wrong key.
                        RijndaelEncryptor.PassPhrase = ConfigMgr.VersleuteldeEinddatumLicentie;
                        // Any decryption error is swallowed by the empty catch. einddatumlicentie
                        // then stays the empty string, which splits into no tokens, so a bad
                        // licence gives an empty list instead of an exception.
                        einddatumlicentie = RijndaelEncryptor.Decrypt(licentiestring);
                    }
                    catch (Exception)
                    {}
                    // Tokens are separated by the three-character string "[~]". RemoveEmptyEntries
                    // drops blanks from doubled or trailing separators, so "DBAFAS[~][~]DBYUKI[~]"
                    // gives exactly the two tokens DBAFAS and DBYUKI.
                    var licenties = einddatumlicentie.Split(new string[] { "[~]" }, StringSplitOptions.RemoveEmptyEntries);

                    foreach (var licentie in licenties)
                    {
                        // The starting value only gives the out argument a declared variable.
                        // TryParse overwrites it whether or not parsing succeeds, and only a
                        // successful parse adds it.
                        var type = SettingsDBKoppeling.LicentieType.TORVERELQBO;
                        // Enum.TryParse without the ignore-case flag matches member names exactly,
                        // so "dbafas" is skipped. It also accepts a numeric token and converts it
                        // to that underlying value. Unknown tokens are dropped silently, and a
                        // token that appears twice is added twice.
                        if (Enum.TryParse(licentie, out type))
                        {
                            _licentie.Add(type);
                        }
                    }
                }

                return _licentie;
            }
        }


        /// <summary>
        /// Lazily built licence cache behind Licentie. Null means not yet decoded; an empty list
        /// means decoded with no recognised licences.
        /// </summary>
        private static List<SettingsDBKoppeling.LicentieType> _licentie = null;
        #endregion

        #region Algemene instellingen
        /// <summary>
        /// Public override for Licentie. When it holds exactly one entry, Licentie returns this
        /// same list object, so a caller that changes the returned list changes this field's list
        /// too.
        /// </summary>
        public static List<SettingsDBKoppeling.LicentieType> _licentiecontrole = null;

        /// <summary>
        /// De unieke code van een specifieke machine
        /// </summary>
        private static string UniekeMachineCode
        {
            get
            {
                // Joins DeviceId, Naam, ProcessorId and Fabrikant with underscores into the pass
                // phrase for per-machine encrypted settings. If any of the four values changes,
                // the pass phrase changes, and values encrypted earlier are then decrypted with a
                // different phrase than they were written with.
                return Machine.GetInstance().DeviceId + "_" + Machine.GetInstance().Naam + "_" + Machine.GetInstance().ProcessorId + "_" + Machine.GetInstance().Fabrikant;
            }
        }

        /// <summary>
        /// Sla de meegegeven appsetting op.
        /// </summary>
        /// <param name="key"></param>
        /// <param name="value"></param>
        public static void SlaAppsettingOp(string key, string value)
        {
            // Open App.Config of executable
            Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);

            // Add an Application Setting.
            try
            {
                // For a key not yet present, the indexer returns null, so reading .Value throws
                // and the catch falls through to Add; existing keys are updated in place.
                // ConfigurationUserLevel.None opens the executable's own config file, not a
                // per-user file, so the change applies to every user of that installation.
                config.AppSettings.Settings[key].Value = value;
            }
            catch (Exception)
            {
                // Reached only when the update above threw, which for a missing key creates the
                // entry with the plain value.
                config.AppSettings.Settings.Add(key, value);
            }

            // Save the changes in App.config file.
            config.Save(ConfigurationSaveMode.Modified);

            // Force a reload of a changed section.
            ConfigMgr.HerlaadAppsettings();
        }

        /// <summary>
        /// Sla de meegegeven appsetting op.
        /// </summary>
        /// <param name="key"></param>
        /// <param name="value"></param>
        public static void SlaVersleuteldeAppsettingOp(string key, string value)
        {
            // Open App.Config of executable
            Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            // Sets the shared pass phrase to this machine's code just before encrypting.
            // GetEncryptedValue sets the same phrase before decrypting, which is what lets the
            // stored text be read back on this machine.
            RijndaelEncryptor.PassPhrase = UniekeMachineCode;
            // Only the encrypted text is written. Reading such a key straight from
            // ConfigurationManager.AppSettings gives ciphertext, so these keys are read through
            // GetEncryptedValue.
            var versleuteldewaarde = RijndaelEncryptor.Encrypt(value);

            // Add an Application Setting.
            try
            {
                // Same missing-key fallback as SlaAppsettingOp: a null setting makes this
                // assignment throw, and the catch adds the key with the encrypted value.
                config.AppSettings.Settings[key].Value = versleuteldewaarde;
            }
            catch (Exception)
            {
                config.AppSettings.Settings.Add(key, versleuteldewaarde);
            }

            // Save the changes in App.config file.
            config.Save(ConfigurationSaveMode.Modified);

            // Force a reload of a changed section.
            ConfigMgr.HerlaadAppsettings();
        }

        /// <summary>
        /// De omgevingscode van een specifieke administratie
        /// </summary>
        public static void SaveMuisOmgevingsCode(string adminnaam, string omgevingscode)
        {
            // An empty or null name returns without storing anything, so no key consisting of the
            // bare prefix is ever written from here.
            if (string.IsNullOrEmpty(adminnaam)) return;
            // Each administration gets its own key made by suffixing its name, for example
            // "MuisOmgevingsCode_Noord" for adminnaam Noord, and its value is encrypted with the
            // machine code.
            SlaVersleuteldeAppsettingOp("MuisOmgevingsCode_" + adminnaam, omgevingscode);
        }

        /// <summary>
        /// De omgevingscode van een specifieke administratie
        /// </summary>
        public static string GetMuisOmgevingsCode(string adminnaam)
        {
            var output = string.Empty;
            // A null or empty name yields the empty string, mirroring SaveMuisOmgevingsCode, which
            // never stores such keys.
            if (string.IsNullOrEmpty(adminnaam)) return output;
            var code = string.Format("MuisOmgevingsCode_{0}", adminnaam);
            // The key is first checked in the cached ConfigurationManager.AppSettings because
            // GetEncryptedValue reads Settings[key].Value from the freshly opened file and needs
            // the key to exist. A missing or empty entry returns the empty string without
            // decrypting.
            if (!string.IsNullOrEmpty(ConfigurationManager.AppSettings[code]))
            {
                // Receives the decrypted code, despite the callee's name, using this machine's
                // code as pass phrase.
                output = GetEncryptedValue(code);
            }

            return output;
        }

        /// <summary>
        /// De omgevingscode van een specifieke administratie
        /// </summary>
        public static string MuisOmgevingsCode
        {
            get
            {
                var output = string.Empty;
                // The unsuffixed key holds a single installation-wide code, separate from the
                // per-administration keys written by SaveMuisOmgevingsCode.
                if (!string.IsNullOrEmpty(ConfigurationManager.AppSettings["MuisOmgevingsCode"]))
                {
                    output = GetEncryptedValue("MuisOmgevingsCode");
                }

                return output;
            }
            set
            {
                // Stored encrypted under the machine code through the same path as the
                // per-administration variant.
                SlaVersleuteldeAppsettingOp("MuisOmgevingsCode", value.ToString());
            }
        }

        /// <summary>
        /// Returns the plaintext of an encrypted setting. It opens the executable's config from
        /// disk and, when the stored value is non-empty, decrypts it with the machine code; an
        /// empty stored value gives the empty string. The key must exist in the file, which callers
        /// here ensure by checking ConfigurationManager.AppSettings first or by iterating its
        /// existing keys.
        /// </summary>
        public static string GetEncryptedValue(string key)
        {
            string decryptedvalue = string.Empty;
            // Opens the config file itself instead of using the cached AppSettings collection, so
            // it reads what is currently on disk.
            Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            if (!string.IsNullOrEmpty(config.AppSettings.Settings[key].Value))
            {
                // The pass phrase must be this machine's code. A value written by another machine
                // was encrypted under that machine's code, so it will not decrypt to the original
                // unless both codes are equal.
                RijndaelEncryptor.PassPhrase = UniekeMachineCode;
                decryptedvalue = RijndaelEncryptor.Decrypt(config.AppSettings.Settings[key].Value);
            }
            return decryptedvalue;
        }
        #endregion

        #region Specifieke instellingen per pakket
        /// <summary>
        /// De databaselocatie van de Melviria systeemdatabase
        /// </summary>
        public static string MelviriaSysteemdb
        {
            get
            {
                // Typical plain getter: only a missing key falls back. A key present with an empty
                // value returns the empty string, and the value is stored and returned as plain
                // text.
                if (ConfigurationManager.AppSettings["MelviriaSysteemDB"] != null)
                {
                    return ConfigurationManager.AppSettings["MelviriaSysteemDB"].ToString();
                }
                else
                {
                    return string.Empty;
                }
            }
            set
            {
                // Writes through SlaAppsettingOp, which saves the config file and then calls
                // ConfigMgr.HerlaadAppsettings before the next read of this getter.
                SlaAppsettingOp("MelviriaSysteemDB", value);
            }
        }

        /// <summary>
        /// De SQLServer van de Melsalix database
        /// </summary>
        public static string MelsalixSQLServer
        {
            get
            {
                if (ConfigurationManager.AppSettings["MelsalixSQLServer"] != null)
                {
                    return ConfigurationManager.AppSettings["MelsalixSQLServer"].ToString();
                }
                else
                {
                    return string.Empty;
                }
            }
            set
            {
                SlaAppsettingOp("MelsalixSQLServer", value);
            }
        }

        /// <summary>
        /// Moet een meepakker de periode in de PB-Corr waarde doorgeven?
        /// </summary>
        public static bool MelsalixCorrectieperiodeInlezen
        {
            get
            {
                // Boolean settings are stored as text. Convert.ToBoolean accepts "True" or "false"
                // in any case, with surrounding spaces. Any other text, including an empty value,
                // throws a FormatException rather than falling back; only a missing key gives
                // true.
                if (ConfigurationManager.AppSettings["MelsalixCorrectieperiodeInlezen"] != null)
                {
                    return Convert.ToBoolean(ConfigurationManager.AppSettings["MelsalixCorrectieperiodeInlezen"]);
                }
                else
                {
                    return true;
                }
            }
            set
            {
                // bool.ToString writes "True" or "False", which the getter reads back without
                // change.
                SlaAppsettingOp("MelsalixCorrectieperiodeInlezen", value.ToString());
            }
        }

        /// <summary>
        /// De SQLServer van de ExactGlobe database
        /// </summary>
        public static string ExactGlobeSQLServer
        {
            get
            {
                if (ConfigurationManager.AppSettings["ExactGlobeSQLServer"] != null)
                {
                    return ConfigurationManager.AppSettings["ExactGlobeSQLServer"].ToString();
                }
                else
                {
                    return string.Empty;
                }
            }
            set
            {
                SlaAppsettingOp("ExactGlobeSQLServer", value);
            }
        }

        /// <summary>
        /// De SQLServer van de iMuis database
        /// </summary>
        public static string IMuisSQLServer
        {
            get
            {
                if (ConfigurationManager.AppSettings["IMuisSQLServer"] != null)
                {
                    return ConfigurationManager.AppSettings["IMuisSQLServer"].ToString();
                }
                else
                {
                    return string.Empty;
                }
            }
            set
            {
                SlaAppsettingOp("IMuisSQLServer", value);
            }
        }

        /// <summary>
        /// Het datumveld van ExactGlobe (Datum of Periodeingangsdatum), Datum is standaard.
        /// </summary>
        public static ExactGlobeDatum ExactGlobeDatumVeld
        {
            get
            {
                // Datum is the default. It is kept when the key is missing or when its text does
                // not parse.
                var output = ExactGlobeDatum.Datum;
                if (ConfigurationManager.AppSettings["ExactGlobeDatumVeld"] != null)
                {
                    var datumveld = ConfigurationManager.AppSettings["ExactGlobeDatumVeld"].ToString();
                    try
                    {
                        // Enum.Parse is case-sensitive here and also accepts a numeric string,
                        // converting it to that underlying value. Any parse failure is caught
                        // below and the default stays.
                        output = (ExactGlobeDatum)Enum.Parse(typeof(ExactGlobeDatum), datumveld);
                    }
                    catch // Wanneer appsetting ongeldig is, gebruik standaardwaarde: Datum
                    { }
                }

                return output;
            }
            set
            {
                // The member name is stored, which is exactly what Enum.Parse reads back.
                SlaAppsettingOp("ExactGlobeDatumVeld", value.ToString());
            }
        }

        public static string SnelstartSysteemdb
        {
            get
            {
                // An absent key gives the empty string here, unlike SnelstartSQLServer just below,
                // which has a non-empty default.
                if (ConfigurationManager.AppSettings["SnelstartSysteemDB"] != null) return ConfigurationManager.AppSettings["SnelstartSysteemDB"].ToString();
                return "";
            }
            set
            {
                SlaAppsettingOp("SnelstartSysteemDB", value);
            }
        }

        public static string SnelstartSQLServer
        {
            get
            {
                if (ConfigurationManager.AppSettings["SnelstartSQLServer"] != null) return ConfigurationManager.AppSettings["SnelstartSQLServer"].ToString();
                // The built-in LocalDB default applies only when the key is absent. A key present
                // with an empty value returns the empty string, not this default.
                return "(localdb)\\v11.0";
            }
            set
            {
                SlaAppsettingOp("SnelstartSQLServer", value);
            }
        }

        /// <summary>
        /// Directory naar de adminstratie in Accountview
        /// </summary>
        public static string AccountviewInstallDir
        {
            get
            {
                if (ConfigurationManager.AppSettings["AccountviewInstallDir"] != null) return ConfigurationManager.AppSettings["AccountviewInstallDir"].ToString();
                return string.Empty;
            }
            set
            {
                SlaAppsettingOp("AccountviewInstallDir", value);
            }
        }

        /// <summary>
        /// Directory naar de adminstratie in Profin
        /// </summary>
        public static string ProfinAdministratieMap
        {
            get
            {
                if (ConfigurationManager.AppSettings["ProfinAdministratieMap"] != null) return ConfigurationManager.AppSettings["ProfinAdministratieMap"].ToString();
                return string.Empty;
            }
            set
            {
                SlaAppsettingOp("ProfinAdministratieMap", value);
            }
        }

        /// <summary>
        /// Naam van de kolom setting in Accountview
        /// </summary>
        /// 
        public static string AccountviewKostenplaatKolom
        {
            get
            {
                if (ConfigurationManager.AppSettings["AccountviewKostenplaatKolom"] != null) return ConfigurationManager.AppSettings["AccountviewKostenplaatKolom"].ToString();
                // A missing key falls back to the fixed column name COST_CODE.
                return "COST_CODE";
            }
            set
            {
                SlaAppsettingOp("AccountviewKostenplaatKolom", value);
            }
        }


        public static bool AccountViewInstallDirIsDataDir
        {
            get
            {
                // Parsed with bool.TryParse rather than Convert.ToBoolean, so unreadable or empty
                // text gives false instead of an exception; a missing key is also false.
                if (ConfigurationManager.AppSettings["AccountViewInstallDirIsDataDir"] != null)
                {
                    bool boolValue;
                    // TryParse's return value is ignored because the out value is already false
                    // when parsing fails.
                    bool.TryParse(ConfigurationManager.AppSettings["AccountViewInstallDirIsDataDir"], out boolValue);
                    return boolValue;
                }
                else return false;
            }
            set
            {
                SlaAppsettingOp("AccountViewInstallDirIsDataDir", value.ToString());
            }
        }
        /// <summary>
        /// De datasource van koppeling Snelstart 12, standaard ingesteld op SQLServer
        /// </summary>
        public static SnelstartDatasource SnelstartDatasource
        {
            get
            {
                // SQLServer is the default. It is kept for a missing key or for text that
                // Enum.Parse rejects.
                var output = SnelstartDatasource.SQLServer;
                if (ConfigurationManager.AppSettings["SnelstartDatasource"] != null)
                {
                    var datasource = ConfigurationManager.AppSettings["SnelstartDatasource"].ToString();
                    try
                    {
                        // Case-sensitive parse. The caught exception leaves output at SQLServer,
                        // so a misspelt member name silently selects the default.
                        output = (SnelstartDatasource)Enum.Parse(typeof(SnelstartDatasource), datasource);
                    }
                    catch // Wanneer appsetting ongeldig is, gebruik standaardwaarde: SQLServer
                    { }
                }

                return output;
            }
            set
            {
                SlaAppsettingOp("SnelstartDatasource", value.ToString());
            }
        }

        /// <summary>
        /// De servernaam van de HandsoftPro database
        /// </summary>
        public static string HandsoftProSQLServer
        {
            get
            {
                if (ConfigurationManager.AppSettings["HandsoftProSQLServer"] != null)
                {
                    return ConfigurationManager.AppSettings["HandsoftProSQLServer"].ToString();
                }
                else
                {
                    return string.Empty;
                }
            }
            set
            {
                SlaAppsettingOp("HandsoftProSQLServer", value);
            }
        }

        /// <summary>
        /// De servernaam van de Wishwise database
        /// </summary>
        public static string WishwiseSQLServer
        {
            get
            {
                if (ConfigurationManager.AppSettings["WishwiseSQLServer"] != null)
                {
                    return ConfigurationManager.AppSettings["WishwiseSQLServer"].ToString();
                }
                else
                {
                    return string.Empty;
                }
            }
            set
            {
                SlaAppsettingOp("WishwiseSQLServer", value);
            }
        }

        /// <summary>
        /// Directory naar de adminstratie in Snelstart
        /// </summary>
        public static string SnelstartAdminstratieMap
        {
            get
            {
                if (ConfigurationManager.AppSettings["SnelstartAdminstratieMap"] != null)
                {
                    return ConfigurationManager.AppSettings["SnelstartAdminstratieMap"].ToString();
                }
                else
                {
                    return string.Empty;
                }
            }
            set
            {
                SlaAppsettingOp("SnelstartAdminstratieMap", value);
            }
        }

        /// <summary>
        /// Directory naar de Syntess Firebird database
        /// </summary>
        public static string SyntessFirebirdBestandsnaam
        {
            get
            {
                if (ConfigurationManager.AppSettings["SyntessFirebirdBestandsnaam"] != null)
                {
                    return ConfigurationManager.AppSettings["SyntessFirebirdBestandsnaam"].ToString();
                }
                else
                {
                    return String.Empty;
                }
            }
            set
            {
                SlaAppsettingOp("SyntessFirebirdBestandsnaam", value);
            }
        }

        /// <summary>
        /// De dsn-naam voor de Syntess Firebird database
        /// </summary>
        public static string SyntessFirebirdDSN
        {
            get
            {
                if (ConfigurationManager.AppSettings["SyntessFirebirdDSN"] != null)
                {
                    return ConfigurationManager.AppSettings["SyntessFirebirdDSN"].ToString();
                }
                else
                {
                    return string.Empty;
                }
            }
            set
            {
                SlaAppsettingOp("SyntessFirebirdDSN", value);
            }
        }


        public static string MultiversODBCDsn
        {
            get
            {
                if (ConfigurationManager.AppSettings["MultiversODBCDsn"] != null)
                {
                    return ConfigurationManager.AppSettings["MultiversODBCDsn"].ToString();
                }
                else
                {
                    // Unlike the other DSN getters in this class, this one and
                    // MultiversOnlineODBCDsn fall back to a fixed data source name instead of the
                    // empty string when the key is absent.
                    return "Unit 4 Multivers";
                }
            }
            set
            {
                SlaAppsettingOp("MultiversODBCDsn", value);
            }
        }

        public static string MultiversOnlineODBCDsn
        {
            get
            {
                if (ConfigurationManager.AppSettings["MultiversOnlineODBCDsn"] != null)
                {
                    return ConfigurationManager.AppSettings["MultiversOnlineODBCDsn"].ToString();
                }
                else
                {
                    // The fixed fallback name differs from MultiversODBCDsn's only by its suffix,
                    // so the two settings can point at different data sources.
                    return "Unit 4 Multivers Online";
                }
            }
            set
            {
                SlaAppsettingOp("MultiversOnlineODBCDsn", value);
            }
        }

        public static string AgressoODBCDsn
        {
            get
            {
                if (ConfigurationManager.AppSettings["AgressoODBCDsn"] != null)
                {
                    return ConfigurationManager.AppSettings["AgressoODBCDsn"].ToString();
                }
                else
                {
                    return String.Empty;
                }
            }
            set
            {
                SlaAppsettingOp("AgressoODBCDsn", value);
            }
        }

        public static string DiasODBCDsn
        {
            get
            {
                if (ConfigurationManager.AppSettings["DiasODBCDsn"] != null)
                {
                    return ConfigurationManager.AppSettings["DiasODBCDsn"].ToString();
                }
                else
                {
                    return String.Empty;
                }
            }
            set
            {
                SlaAppsettingOp("DiasODBCDsn", value);
            }
        }

        /// <summary>
        /// De SQLServer van de Lodder database
        /// </summary>
        public static string LodderSQLServer
        {
            get
            {
                if (ConfigurationManager.AppSettings["LodderSQLServer"] != null)
                {
                    return ConfigurationManager.AppSettings["LodderSQLServer"].ToString();
                }
                else
                {
                    return string.Empty;
                }
            }
            set
            {
                SlaAppsettingOp("LodderSQLServer", value);
            }
        }

        /// <summary>
        /// De servernaam van de Microsoft Dynamics NAV 2009 R2 Exchequer database
        /// </summary>
        public static string MS_Dyn_Nav_Server
        {
            get
            {
                if (ConfigurationManager.AppSettings["MS_Dyn_Nav_Server"] != null)
                {
                    return ConfigurationManager.AppSettings["MS_Dyn_Nav_Server"].ToString();
                }
                else
                {
                    return string.Empty;
                }
            }
            set
            {
                SlaAppsettingOp("MS_Dyn_Nav_Server", value);
            }
        }

        /// <summary>
        /// De databasenaam van de Microsoft Dynamics NAV 2009 R2 Exchequer database
        /// </summary>
        public static string MS_Dyn_Nav_Database
        {
            get
            {
                if (ConfigurationManager.AppSettings["MS_Dyn_Nav_Database"] != null)
                {
                    return ConfigurationManager.AppSettings["MS_Dyn_Nav_Database"].ToString();
                }
                else
                {
                    return string.Empty;
                }
            }
            set
            {
                SlaAppsettingOp("MS_Dyn_Nav_Database", value);
            }
        }

        /// <summary>
        /// De servernaam van de Microsoft Dynamics AX 2012 database
        /// </summary>
        public static string MS_Dyn_Ax_Server
        {
            get
            {
                if (ConfigurationManager.AppSettings["MS_Dyn_Ax_Server"] != null)
                {
                    return ConfigurationManager.AppSettings["MS_Dyn_Ax_Server"].ToString();
                }
                else
                {
                    return string.Empty;
                }
            }
            set
            {
                SlaAppsettingOp("MS_Dyn_Ax_Server", value);
            }
        }

        /// <summary>
        /// De databasenaam van de Microsoft Dynamics AX 2012 database
        /// </summary>
        public static string MS_Dyn_Ax_Database
        {
            get
            {
                if (ConfigurationManager.AppSettings["MS_Dyn_Ax_Database"] != null)
                {
                    return ConfigurationManager.AppSettings["MS_Dyn_Ax_Database"].ToString();
                }
                else
                {
                    return string.Empty;
                }
            }
            set
            {
                SlaAppsettingOp("MS_Dyn_Ax_Database", value);
            }
        }

        /// <summary>
        /// De kolomnaam van het Kostenplaatsveld van de Microsoft Dynamics AX 2012 database
        /// </summary>
        public static string MS_Dyn_Ax_KostenplaatsKolom
        {
            get
            {
                if (ConfigurationManager.AppSettings["MS_Dyn_Ax_KostenplaatsKolom"] != null)
                {
                    return ConfigurationManager.AppSettings["MS_Dyn_Ax_KostenplaatsKolom"].ToString();
                }
                else
                {
                    // A missing key falls back to the column name DIMENSION.
                    return "DIMENSION";
                }
            }
            set
            {
                SlaAppsettingOp("MS_Dyn_Ax_KostenplaatsKolom", value);
            }
        }

        /// <summary>
        /// De servernaam van Pervasive PSQL
        /// </summary>
        public static string PervasiveServer
        {
            get
            {
                if (ConfigurationManager.AppSettings["PervasiveServer"] != null)
                {
                    return ConfigurationManager.AppSettings["PervasiveServer"].ToString();
                }
                else
                {
                    return string.Empty;
                }
            }
            set
            {
                SlaAppsettingOp("PervasiveServer", value);
            }
        }

        /// <summary>
        /// De servernaam van Prodin
        /// </summary>
        public static string ProdinServer
        {
            get
            {
                if (ConfigurationManager.AppSettings["ProdinServer"] != null)
                {
                    return ConfigurationManager.AppSettings["ProdinServer"].ToString();
                }
                else
                {
                    return string.Empty;
                }
            }
            set
            {
                SlaAppsettingOp("ProdinServer", value);
            }
        }

        /// <summary>
        /// De gebruikersnaam van Prodin
        /// </summary>
        public static string ProdinGebruiker
        {
            get
            {
                if (ConfigurationManager.AppSettings["ProdinGebruiker"] != null)
                {
                    return ConfigurationManager.AppSettings["ProdinGebruiker"].ToString();
                }
                else
                {
                    return string.Empty;
                }
            }
            set
            {
                SlaAppsettingOp("ProdinGebruiker", value);
            }
        }

        /// <summary>
        /// De centrale Prodin database
        /// </summary>
        public static string ProdinCentraleDatabase
        {
            get
            {
                if (ConfigurationManager.AppSettings["ProdinCentraleDatabase"] != null)
                {
                    return ConfigurationManager.AppSettings["ProdinCentraleDatabase"].ToString();
                }
                else
                {
                    return string.Empty;
                }
            }
            set
            {
                SlaAppsettingOp("ProdinCentraleDatabase", value);
            }
        }

        /// <summary>
        /// Moet een pakketkoppeling de journaalregels van Inventive laden?
        /// </summary>
        public static bool InventiveJournaalregelsInlezen
        {
            get
            {
                if (ConfigurationManager.AppSettings["InventiveJournaalregelsInlezen"] != null)
                {
                    // A missing key means true. As with the other Convert.ToBoolean getters, an
                    // empty or unreadable value throws.
                    return Convert.ToBoolean(ConfigurationManager.AppSettings["InventiveJournaalregelsInlezen"]);
                }
                else
                {
                    return true;
                }
            }
            set
            {
                SlaAppsettingOp("InventiveJournaalregelsInlezen", value.ToString());
            }
        }

        /// <summary>
        /// De SQLServer van de BouwOffice database
        /// </summary>
        public static string BouwOfficeEngine
        {
            get
            {
                if (ConfigurationManager.AppSettings["BouwOfficeEngine"] != null)
                {
                    return ConfigurationManager.AppSettings["BouwOfficeEngine"].ToString();
                }
                else
                {
                    return string.Empty;
                }
            }
            set
            {
                SlaAppsettingOp("BouwOfficeEngine", value);
            }
        }

        /// <summary>
        /// De SQLServer van de BouwOffice database
        /// </summary>
        public static string BouwOfficeGebruiker
        {
            get
            {
                if (ConfigurationManager.AppSettings["BouwOfficeGebruiker"] != null)
                {
                    return ConfigurationManager.AppSettings["BouwOfficeGebruiker"].ToString();
                }
                else
                {
                    return string.Empty;
                }
            }
            set
            {
                SlaAppsettingOp("BouwOfficeGebruiker", value);
            }
        }
        /// <summary>
        /// De naam van de BouwOffice database
        /// </summary>
        public static string BouwOfficeDatabase
        {
            get
            {
                if (ConfigurationManager.AppSettings["BouwOfficeDatabase"] != null)
                {
                    return ConfigurationManager.AppSettings["BouwOfficeDatabase"].ToString();
                }
                else
                {
                    return string.Empty;
                }
            }
            set
            {
                SlaAppsettingOp("BouwOfficeDatabase", value);
            }
        }

        /// <summary>
        /// De databasebestand van de Bouwoffice database
        /// </summary>
        public static string BouwOfficeDatabaseBestand
        {
            get
            {
                if (ConfigurationManager.AppSettings["BouwOfficeDatabaseBestand"] != null)
                {
                    return ConfigurationManager.AppSettings["BouwOfficeDatabaseBestand"].ToString();
                }
                else
                {
                    return string.Empty;
                }
            }
            set
            {
                SlaAppsettingOp("BouwOfficeDatabaseBestand", value);
            }
        }

        /// <summary>
        /// De SQLServer van de BouwOffice database
        /// </summary>
        public static string BouwOfficeServer
        {
            get
            {
                if (ConfigurationManager.AppSettings["BouwOfficeServer"] != null)
                {
                    return ConfigurationManager.AppSettings["BouwOfficeServer"].ToString();
                }
                else
                {
                    return string.Empty;
                }
            }
            set
            {
                SlaAppsettingOp("BouwOfficeServer", value);
            }
        }

        /// <summary>
        /// De SQLServer van de Nav Goliath database
        /// </summary>
        public static string NavGoliathSQLServer
        {
            get
            {
                if (ConfigurationManager.AppSettings["NavGoliathSQLServer"] != null)
                {
                    return ConfigurationManager.AppSettings["NavGoliathSQLServer"].ToString();
                }
                else
                {
                    return string.Empty;
                }
            }
            set
            {
                SlaAppsettingOp("NavGoliathSQLServer", value);
            }
        }


        /// <summary>
        /// De sleutel (YukiAccessKey) van een specifieke administratie
        /// </summary>
        public static void SaveYukiAccessKey(string adminnaam, string omgevingscode)
        {
            // An empty name stores nothing. Otherwise the key is the YukiAccessKey_ prefix plus
            // the name, encrypted with the machine code in the same way as the per-administration
            // codes above.
            if (string.IsNullOrEmpty(adminnaam)) return;
            SlaVersleuteldeAppsettingOp("YukiAccessKey_" + adminnaam, omgevingscode);
        }

        /// <summary>
        /// De sleutel  (YukiAccessKey) van een specifieke administratie
        /// </summary>
        public static string GetYukiAccessKey(string adminnaam)
        {
            var output = string.Empty;
            if (string.IsNullOrEmpty(adminnaam)) return output;
            var code = string.Format("YukiAccessKey_{0}", adminnaam);
            // Checks the cached settings first because GetEncryptedValue needs the key to exist in
            // the file.
            if (!string.IsNullOrEmpty(ConfigurationManager.AppSettings[code]))
            {
                output = GetEncryptedValue(code);
            }

            return output;
        }



        /// <summary>
        /// De sleutel (YukiAccessKey) van de administratie
        /// </summary>
        public static string YukiAccessKey
        {
            get
            {
                var output = string.Empty;
                if (!string.IsNullOrEmpty(ConfigurationManager.AppSettings["YukiAccessKey"]))
                {
                    // Decrypted with the machine code, so a value copied from a config written on
                    // a machine with a different code does not decrypt to the original.
                    output = GetEncryptedValue("YukiAccessKey");
                }
                return output;
            }
            set
            {
                // Stored encrypted through SlaVersleuteldeAppsettingOp, so the config file never
                // holds this key as plain text when written from here.
                SlaVersleuteldeAppsettingOp("YukiAccessKey", value.ToString());
            }
        }


        /// <summary>
        /// De directory van de xls bestanden van de Informant database
        /// </summary>
        public static string InformantDirectory
        {
            get
            {
                if (ConfigurationManager.AppSettings["InformantDirectory"] != null)
                {
                    return ConfigurationManager.AppSettings["InformantDirectory"].ToString();
                }
                else
                {
                    return string.Empty;
                }
            }
            set
            {
                SlaAppsettingOp("InformantDirectory", value);
            }
        }

        /// <summary>
        /// De SQLServer van de Afas database
        /// </summary>
        public static string AfasSQLServer
        {
            get
            {
                if (ConfigurationManager.AppSettings["AfasSQLServer"] != null)
                {
                    return ConfigurationManager.AppSettings["AfasSQLServer"].ToString();
                }
                else
                {
                    return string.Empty;
                }
            }
            set
            {
                SlaAppsettingOp("AfasSQLServer", value);
            }
        }

        /// <summary>
        /// De SQLServer van de Sap database
        /// </summary>
        public static string SapSQLServer
        {
            get
            {
                if (ConfigurationManager.AppSettings["SapSQLServer"] != null)
                {
                    return ConfigurationManager.AppSettings["SapSQLServer"].ToString();
                }
                else
                {
                    return string.Empty;
                }
            }
            set
            {
                SlaAppsettingOp("SapSQLServer", value);
            }
        }

        /// <summary>
        /// Directory naar de Accept bestanden
        /// </summary>
        public static string AcceptDataDir
        {
            get
            {
                if (ConfigurationManager.AppSettings["AcceptDataDir"] != null) return ConfigurationManager.AppSettings["AcceptDataDir"].ToString();
                return string.Empty;
            }
            set
            {
                SlaAppsettingOp("AcceptDataDir", value);
            }
        }

        /// <summary>
        /// De SQLServer van de Ascensio database
        /// </summary>
        public static string AscensioSQLServer
        {
            get
            {
                if (ConfigurationManager.AppSettings["AscensioSQLServer"] != null)
                {
                    return ConfigurationManager.AppSettings["AscensioSQLServer"].ToString();
                }
                else
                {
                    return string.Empty;
                }
            }
            set
            {
                SlaAppsettingOp("AscensioSQLServer", value);
            }
        }

        /// <summary>
        /// Directory naar de YSA bestanden
        /// </summary>
        public static string YsaDataDirectory
        {
            get
            {
                if (ConfigurationManager.AppSettings["YsaDataDirectory"] != null) return ConfigurationManager.AppSettings["YsaDataDirectory"].ToString();
                return string.Empty;
            }
            set
            {
                SlaAppsettingOp("YsaDataDirectory", value);
            }
        }

        /// <summary>
        /// Directory naar de MKBoek bestanden
        /// </summary>
        public static string MKBoekDataDirectory
        {
            get
            {
                if (ConfigurationManager.AppSettings["MKBoekDataDirectory"] != null) return ConfigurationManager.AppSettings["MKBoekDataDirectory"].ToString();
                return string.Empty;
            }
            set
            {
                SlaAppsettingOp("MKBoekDataDirectory", value);
            }
        }

        /// <summary>
        /// Anonimiseren van rekeningen voor Domino?
        /// </summary>
        public static bool AudifileRekeningUitvullen
        {
            get
            {
                // Defaults to false when the key is missing. Empty or unreadable text throws from
                // Convert.ToBoolean.
                if (ConfigurationManager.AppSettings["AudifileRekeningUitvullen"] != null)
                {
                    return Convert.ToBoolean(ConfigurationManager.AppSettings["AudifileRekeningUitvullen"]);
                }
                else
                {
                    return false;
                }
            }
            set
            {
                SlaAppsettingOp("AudifileRekeningUitvullen", value.ToString());
            }
        }

        /// <summary>
        /// Voorloopnullen weghalen bij rekeningen voor Domino?
        /// </summary>
        public static bool AudifileRekeningVoorloopnullenWeghalen
        {
            get
            {
                if (ConfigurationManager.AppSettings["AudifileRekeningVoorloopnullenWeghalen"] != null)
                {
                    return Convert.ToBoolean(ConfigurationManager.AppSettings["AudifileRekeningVoorloopnullenWeghalen"]);
                }
                else
                {
                    return false;
                }
            }
            set
            {
                SlaAppsettingOp("AudifileRekeningVoorloopnullenWeghalen", value.ToString());
            }
        }

        /// <summary>
        /// De webservice voor AFAS offline
        /// </summary>
        public static string AfasOfflineWebservice
        {
            // Read-only: there is no setter, so the value changes only by editing the config file.
            // A missing key gives a fixed local endpoint.
            get
            {
                if (ConfigurationManager.AppSettings["AfasOfflineWebservice"] != null)
                {
                    return ConfigurationManager.AppSettings["AfasOfflineWebservice"].ToString();
                }
                else
                {
                    return "http://localhost/ProfitServices/GetConnector.asmx";
                }
            }
        }

        /// <summary>
        /// De webservice voor AFAS online
        /// </summary>
        public static string AfasOnlineWebservice
        {
            get
            {
                if (ConfigurationManager.AppSettings["AfasOnlineWebservice"] != null)
                {
                    return ConfigurationManager.AppSettings["AfasOnlineWebservice"].ToString();
                }
                else
                {
                    // Read-only like its offline counterpart. An absent key falls back to a fixed
                    // hosted endpoint.
                    return "https://profitweb.afasonline.nl/profitservices/getconnector.asmx";
                }
            }
        }

        /// <summary>
        /// De nieuwe webservice voor AFAS offline
        /// </summary>
        public static string AfasOfflineNewWebservice
        {
            get
            {
                if (ConfigurationManager.AppSettings["AfasOfflineNewWebservice"] != null)
                {
                    return ConfigurationManager.AppSettings["AfasOfflineNewWebservice"].ToString();
                }
                else
                {
                    // The newer offline endpoint has its own key and default, independent of
                    // AfasOfflineWebservice.
                    return "http://localhost/profitservices/appconnectorget.asmx";
                }
            }
        }

        /// <summary>
        /// De nieuwe webservice voor AFAS online
        /// </summary>
        public static string AfasOnlineNewWebservice
        {
            get
            {
                if (ConfigurationManager.AppSettings["AfasOnlineNewWebservice"] != null)
                {
                    return ConfigurationManager.AppSettings["AfasOnlineNewWebservice"].ToString();
                }
                else
                {
                    // The default holds a {0} composite-format placeholder, so it is a format
                    // string and cannot be used as an address until the placeholder is filled.
                    return "https://{0}.soap.afas.online/profitservices/appconnectorget.asmx";
                }
            }
        }

        /// <summary>
        /// Moeten andere mutaties naar BouwOffice als nog niet verwerkt afgesloten worden?
        /// </summary>
        public static bool BouwOfficeOnverwerkteMutaties
        {
            get
            {
                // Defaults to true when the key is absent.
                if (ConfigurationManager.AppSettings["BouwOfficeOnverwerkteMutaties"] != null)
                {
                    return Convert.ToBoolean(ConfigurationManager.AppSettings["BouwOfficeOnverwerkteMutaties"]);
                }
                else
                {
                    return true;
                }
            }
            set
            {
                SlaAppsettingOp("BouwOfficeOnverwerkteMutaties", value.ToString());
            }
        }

        /// <summary>
        /// De gebruikersnaam van het opgegeven DSN-account.
        /// </summary>
        /// <param name="DSN"></param>
        /// <returns></returns>
        public static string JDEdwarsGebruikersnaam(string DSN)
        {
            // The key is built from the DSN, so DSN "PROD" reads "JDEdwards_PROD_Gebruikersnaam".
            // There is no setter, and a null DSN concatenates as the empty string, giving
            // "JDEdwards__Gebruikersnaam".
            if (ConfigurationManager.AppSettings["JDEdwards_" + DSN + "_Gebruikersnaam"] != null)
            {
                return ConfigurationManager.AppSettings["JDEdwards_" + DSN + "_Gebruikersnaam"].ToString();
            }
            else return string.Empty;
        }

        /// <summary>
        /// Het wachtwoord van het opgegeven DSN-account.
        /// </summary>
        /// <param name="DSN"></param>
        /// <returns></returns>
        public static string JDEdwarsWachtwoord(string DSN)
        {
            if (ConfigurationManager.AppSettings["JDEdwards_" + DSN + "_Wachtwoord"] != null)
            {
                // Returned exactly as stored, with no decryption, unlike the keys read through
                // GetEncryptedValue.
                return ConfigurationManager.AppSettings["JDEdwards_" + DSN + "_Wachtwoord"].ToString();
            }
            else return string.Empty;
        }

        /// <summary>
        /// De SQLServer van de Varial database
        /// </summary>
        public static string VarialSQLServer
        {
            get
            {
                if (ConfigurationManager.AppSettings["VarialSQLServer"] != null)
                {
                    return ConfigurationManager.AppSettings["VarialSQLServer"].ToString();
                }
                else
                {
                    return string.Empty;
                }
            }
            set
            {
                SlaAppsettingOp("VarialSQLServer", value);
            }
        }




        /// <summary>
        /// De SQLServer van de Assistance PSO database
        /// </summary>
        public static string Assistance_PSO_Server
        {
            get
            {
                if (ConfigurationManager.AppSettings["Assistance_PSO_Server"] != null)
                {
                    return ConfigurationManager.AppSettings["Assistance_PSO_Server"].ToString();
                }
                else
                {
                    return string.Empty;
                }
            }
            set
            {
                SlaAppsettingOp("Assistance_PSO_Server", value);
            }
        }

        /// <summary>
        /// De SQLServer van de Assistance PSO database
        /// </summary>
        public static string Assistance_PSO_Database
        {
            get
            {
                if (ConfigurationManager.AppSettings["Assistance_PSO_Database"] != null)
                {
                    return ConfigurationManager.AppSettings["Assistance_PSO_Database"].ToString();
                }
                else
                {
                    return string.Empty;
                }
            }
            set
            {
                SlaAppsettingOp("Assistance_PSO_Database", value);
            }
        }


        /// <summary>
        /// De Access directory van de HandsoftPro database
        /// </summary>
        public static string HandsoftProAccessDir
        {
            get
            {
                if (ConfigurationManager.AppSettings["HandsoftProAccessDir"] != null)
                {
                    return ConfigurationManager.AppSettings["HandsoftProAccessDir"].ToString();
                }
                else
                {
                    return string.Empty;
                }
            }
            set
            {
                SlaAppsettingOp("HandsoftProAccessDir", value);
            }
        }


        /// <summary>
        /// De SQLServer van de David database
        /// </summary>
        public static string DavidSQLServer
        {
            get
            {
                if (ConfigurationManager.AppSettings["DavidSQLServer"] != null)
                {
                    return ConfigurationManager.AppSettings["DavidSQLServer"].ToString();
                }
                else
                {
                    return string.Empty;
                }
            }
            set
            {
                SlaAppsettingOp("DavidSQLServer", value);
            }
        }

        /// <summary>
        /// De SQLServer van de Aderant database
        /// </summary>
        public static string AderantSQLServer
        {
            get
            {
                if (ConfigurationManager.AppSettings["AderantSQLServer"] != null)
                {
                    return ConfigurationManager.AppSettings["AderantSQLServer"].ToString();
                }
                else
                {
                    return string.Empty;
                }
            }
            set
            {
                SlaAppsettingOp("AderantSQLServer", value);
            }
        }


        /// <summary>
        /// De DSN vam de Unas database
        /// </summary>
        public static string UnasDSN
        {
            get
            {
                if (ConfigurationManager.AppSettings["UnasDSN"] != null)
                {
                    return ConfigurationManager.AppSettings["UnasDSN"].ToString();
                }
                else
                {
                    return string.Empty;
                }
            }
            set
            {
                SlaAppsettingOp("UnasDSN", value);
            }
        }

        /// <summary>
        /// De DSN vam de XLEnz database
        /// </summary>
        public static string XLEnzDSN
        {
            get
            {
                if (ConfigurationManager.AppSettings["XLEnzDSN"] != null)
                {
                    return ConfigurationManager.AppSettings["XLEnzDSN"].ToString();
                }
                else
                {
                    return string.Empty;
                }
            }
            set
            {
                SlaAppsettingOp("XLEnzDSN", value);
            }
        }

        /// <summary>
        /// De Dns van de XGram database
        /// </summary>
        public static string XgramDns
        {
            get
            {
                // The config key is spelled XgramDSN while the property is XgramDns. Both the
                // getter and the setter use the key's spelling.
                if (ConfigurationManager.AppSettings["XgramDSN"] != null)
                {
                    return ConfigurationManager.AppSettings["XgramDSN"].ToString();
                }
                else
                {
                    return string.Empty;
                }
            }
            set
            {
                SlaAppsettingOp("XgramDSN", value);
            }
        }

        /// <summary>
        /// De SQLServer van de Contract/ERP database
        /// </summary>
        public static string ContracERPSQLServer
        {
            get
            {
                if (ConfigurationManager.AppSettings["ContracERPSQLServer"] != null)
                {
                    return ConfigurationManager.AppSettings["ContracERPSQLServer"].ToString();
                }
                else
                {
                    return string.Empty;
                }
            }
            set
            {
                SlaAppsettingOp("ContracERPSQLServer", value);
            }
        }


        /// <summary>
        /// DE DSN van Autoline database
        /// </summary>
        public static string AutolineDSN
        {
            get
            {
                if (ConfigurationManager.AppSettings["AutolineDSN"] != null)
                {
                    return ConfigurationManager.AppSettings["AutolineDSN"].ToString();
                }
                else
                {
                    return string.Empty;
                }
            }
            set
            {
                SlaAppsettingOp("AutolineDSN", value);
            }
        }
        /// <summary>De SQLServer van Maconomy database</summary>
        public static string MaconomySQLServer
        {
            get
            {
                if (ConfigurationManager.AppSettings["MaconomySQLServer"] != null)
                    return ConfigurationManager.AppSettings["MaconomySQLServer"].ToString();
                else return string.Empty;
            }
            set
            {
                SlaAppsettingOp("MaconomySQLServer", value);
            }
        }

        /// <summary>
        /// Read-only: there is no setter, so a timeout other than the default is set only by
        /// editing the config file.
        /// </summary>
        public static int ODBCConnectionTimeout
        {
            get
            {
                if (ConfigurationManager.AppSettings["ODBCConnectionTimeout"] != null)
                {
                    int intValue;
                    var stringValue = ConfigurationManager.AppSettings["ODBCConnectionTimeout"].ToString();
                    // Any integer the text parses to is returned, including zero or a negative
                    // number. Text that does not parse falls back to 30, as does a missing key.
                    if (int.TryParse(stringValue, out intValue))
                    {
                        return intValue;
                    }
                }
                return 30;
            }
        }

        public static int ODBCCommandTimeout
        {
            get
            {
                if (ConfigurationManager.AppSettings["ODBCCommandTimeout"] != null)
                {
                    int intValue;
                    // Same parsing and fallback of 30 as ODBCConnectionTimeout, but on its own
                    // key, so the two timeouts are set independently.
                    var stringValue = ConfigurationManager.AppSettings["ODBCCommandTimeout"].ToString();
                    if (int.TryParse(stringValue, out intValue))
                    {
                        return intValue;
                    }
                }
                return 30;
            }

        }

        public static string MamutSQLServer
        {
            get
            {
                if (ConfigurationManager.AppSettings["MamutSQLServer"] != null)
                {
                    return ConfigurationManager.AppSettings["MamutSQLServer"].ToString();
                }
                else
                {
                    return string.Empty;
                }
            }
            set
            {
                SlaAppsettingOp("MamutSQLServer", value);
            }
        }

        public static string OASEODBCDsn
        {
            get
            {
                if (ConfigurationManager.AppSettings["OASEODBCDsn"] != null)
                {
                    return ConfigurationManager.AppSettings["OASEODBCDsn"].ToString();
                }
                else
                {
                    return string.Empty;
                }
            }
            set
            {
                SlaAppsettingOp("OASEODBCDsn", value);
            }
        }

        /// <summary>
        /// Directory naar de FINPAK xml-bestanden
        /// </summary>
        public static string FINPAKDataDirectory
        {
            get
            {
                if (ConfigurationManager.AppSettings["FINPAKDataDirectory"] != null) return ConfigurationManager.AppSettings["FINPAKDataDirectory"].ToString();
                return string.Empty;
            }
            set
            {
                SlaAppsettingOp("FINPAKDataDirectory", value);
            }
        }

        public static void ExportMuisOmgevingsCodeTable()
        {
            // The export file is a relative path, so it lands in the process's current directory.
            // Any earlier file is removed first because the loop below only appends.
            if (File.Exists("imuisomgevingscodes.txt")) File.Delete("imuisomgevingscodes.txt");

            foreach (var key in ConfigurationManager.AppSettings.AllKeys)
            {
                // Contains matches only keys that carry the underscore suffix, so
                // per-administration codes are exported and the bare MuisOmgevingsCode key is not.
                if (key.Contains("MuisOmgevingsCode_"))
                {
                    // GetEncryptedValue returns the decrypted code, so each line holds the full
                    // key, then "@|@", then the plaintext code, which makes the file readable
                    // without this machine's code.
                    var encryptedcode = GetEncryptedValue(key);
                    File.AppendAllText("imuisomgevingscodes.txt", key + "@|@" + encryptedcode + Environment.NewLine);
                }
            }
        }

        public static void ImportMuisOmgevingsCodeTable()
        {
            // Reads the same relative file the export wrote, resolved against the current
            // directory; a missing file throws.
            var bestandslocatie = File.ReadAllLines("imuisomgevingscodes.txt");

            foreach (var bestand in bestandslocatie)
            {
                // Each line is split on "@|@" with empty parts kept. Part 0 is the full key and
                // part 1 the plaintext code; a line without the separator has no part 1. Parts
                // after a second separator are ignored.
                var berekenmatrix = bestand.Split(new string[] { "@|@" }, StringSplitOptions.None);
                // The code is re-encrypted under this machine's code, which is how codes exported
                // on one machine become readable on another. Each line saves the config file and
                // reloads settings on its own.
                SlaVersleuteldeAppsettingOp(berekenmatrix[0], berekenmatrix[1]);
            }
        }

        /// <summary>
        /// Directory naar de Interbase iMuis database
        /// </summary>
        public static string IMuisInterbaseBestandsnaam
        {
            get
            {
                if (ConfigurationManager.AppSettings["IMuisInterbaseBestandsnaam"] != null)
                {
                    return ConfigurationManager.AppSettings["IMuisInterbaseBestandsnaam"].ToString();
                }
                else
                {
                    return String.Empty;
                }
            }
            set
            {
                SlaAppsettingOp("IMuisInterbaseBestandsnaam", value);
            }
        }

        /// <summary>
        /// Directory naar de profitUITLAAT map
        /// </summary>
        public static string HeartProfitDataDir
        {
            get
            {
                if (ConfigurationManager.AppSettings["HeartProfitDataDir"] != null) return ConfigurationManager.AppSettings["HeartProfitDataDir"].ToString();
                return string.Empty;
            }
            set
            {
                SlaAppsettingOp("HeartProfitDataDir", value);
            }
        }

        /// <summary>
        /// Het OraOLEDB-domein van de Komas database
        /// </summary>
        public static string KomasDomein
        {
            get
            {
                if (ConfigurationManager.AppSettings["KomasDomein"] != null)
                {
                    return ConfigurationManager.AppSettings["KomasDomein"].ToString();
                }
                else
                {
                    return String.Empty;
                }
            }
            set
            {
                SlaAppsettingOp("KomasDomein", value);
            }
        }

        /// <summary>
        /// Directory naar de Prima bestanden
        /// </summary>
        public static string PrimaDataDirectory
        {
            get
            {
                if (ConfigurationManager.AppSettings["PrimaDataDirectory"] != null) return ConfigurationManager.AppSettings["PrimaDataDirectory"].ToString();
                return string.Empty;
            }
            set
            {
                SlaAppsettingOp("PrimaDataDirectory", value);
            }
        }

        /// <summary>
        /// De servernaam van de CCS Sql Server database
        /// </summary>
        public static string CCS_Evroren_SQLServer
        {
            get
            {
                if (ConfigurationManager.AppSettings["CCS_Evroren_SQLServer"] != null)
                {
                    return ConfigurationManager.AppSettings["CCS_Evroren_SQLServer"].ToString();
                }
                else
                {
                    return string.Empty;
                }
            }
            set
            {
                SlaAppsettingOp("CCS_Evroren_SQLServer", value);
            }
        }

        /// <summary>
        /// De DSN vam de Unit4Financials database
        /// </summary>
        public static string Unit4FinancialsODBCDsn
        {
            get
            {
                if (ConfigurationManager.AppSettings["Unit4FinancialsODBCDsn"] != null)
                {
                    return ConfigurationManager.AppSettings["Unit4FinancialsODBCDsn"].ToString();
                }
                else
                {
                    return string.Empty;
                }
            }
            set
            {
                SlaAppsettingOp("Unit4FinancialsODBCDsn", value);
            }
        }

        /// <summary>
        /// De DSN vam de CargoWise database
        /// </summary>
        public static string CargoWiseODBCDsn
        {
            get
            {
                if (ConfigurationManager.AppSettings["CargoWiseODBCDsn"] != null)
                {
                    return ConfigurationManager.AppSettings["CargoWiseODBCDsn"].ToString();
                }
                else
                {
                    return string.Empty;
                }
            }
            set
            {
                SlaAppsettingOp("CargoWiseODBCDsn", value);
            }
        }

        /// <summary>
        /// De URL van de Metacom-database
        /// </summary>
        public static string MetacomURL
        {
            get
            {
                if (ConfigurationManager.AppSettings["MetacomURL"] != null)
                {
                    return ConfigurationManager.AppSettings["MetacomURL"].ToString();
                }

                // No else branch here: the fall-through return gives the empty string for a
                // missing key, the same outcome as the else form used elsewhere.
                return string.Empty;
            }
            set
            {
                SlaAppsettingOp("MetacomURL", value);
            }
        }

        /// <summary>
        /// De bedrijfcode van de Metacom-database
        /// </summary>
        public static string MetacomBedrijf
        {
            get
            {
                if (ConfigurationManager.AppSettings["MetacomBedrijf"] != null)
                {
                    return ConfigurationManager.AppSettings["MetacomBedrijf"].ToString();
                }

                return string.Empty;
            }
            set
            {
                SlaAppsettingOp("MetacomBedrijf", value);
            }
        }

        /// <summary>
        /// De DSN vam de Sap ECC database
        /// </summary>
        public static string SapECCDSN
        {
            get
            {
                if (ConfigurationManager.AppSettings["SapECCDSN"] != null)
                {
                    return ConfigurationManager.AppSettings["SapECCDSN"].ToString();
                }
                else
                {
                    return string.Empty;
                }
            }
            set
            {
                SlaAppsettingOp("SapECCDSN", value);
            }
        }

        /// <summary>
        /// Het filter voor uit te sluiten transactievormen in ExactGlobe
        /// </summary>
        public static string ExactGlobeFilter
        {
            get
            {
                // Uses IsNullOrEmpty, so unlike most getters here an empty value also falls back.
                // The default predicate keeps rows whose Transsubtype is not 'X', and treats a
                // NULL Transsubtype as an empty string so those rows are kept.
                var key = ConfigurationManager.AppSettings["ExactGlobeFilter"];
                if (string.IsNullOrEmpty(key)) key = "ISNULL(Transsubtype,'') <> 'X'";
                return key;
            }
        }

        /// <summary>
        /// Het filter voor de begintransacties in ExactGlobe
        /// </summary>
        public static string ExactGlobeFilterBeginBalans
        {
            get
            {
                var key = ConfigurationManager.AppSettings["ExactGlobeFilterBeginBalans"];
                // The default predicate is true for every row, so nothing is filtered unless the
                // key has a non-empty value.
                if (string.IsNullOrEmpty(key)) key = "1 = 1";
                return key;
            }
        }

        /// <summary>
        /// Vult het importbestand in de connectiestring in ("@@"); een oud binair werkboek (.xls) wordt
        /// als "Excel 8.0" geopend in plaats van als XML-werkboek.
        /// </summary>
        public static string ExcelVerbinding(string connectionString, string importbestand)
        {
            // Every "@@" in the connection string is replaced by the file path.
            var verbinding = connectionString.Replace("@@", importbestand);
            // Only a name ending in .xls, in any case, switches the "Excel 12.0 Xml" property to
            // "Excel 8.0". "book.xlsx" ends in x and keeps the XML format, while "book.XLS" is
            // switched. The connection string must contain that exact text for the switch to
            // change anything.
            return importbestand.EndsWith(".xls", StringComparison.OrdinalIgnoreCase) ? verbinding.Replace("Excel 12.0 Xml", "Excel 8.0") : verbinding;
        }

        /// <summary>
        /// Lees het eerste werkbladnaam in het opgegeven bestand.
        /// </summary>
        public static string BepaalEersteWerkbladnaam(string importbestand)
        {
            // Stays empty until the package branch assigns it; the .xls branch returns before
            // reaching that point.
            var werkbladnaam = "";
            // An old binary workbook is no XML package, so its sheets are listed by the provider.
            if (importbestand.EndsWith(".xls", StringComparison.OrdinalIgnoreCase))
                using (var cnn = new JetOleDb.OleDbConnection("Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + importbestand + ";Extended Properties=\"Excel 8.0;hdr=No;IMEX=1\""))
                {
                    // The provider lists worksheets as tables. The first schema row's TABLE_NAME
                    // is returned as the provider reports it, without the dot-to-# replacement
                    // applied to package files. A workbook with no tables makes Rows[0] throw.
                    cnn.Open();
                    return cnn.GetOleDbSchemaTable(JetOleDb.OleDbSchemaGuid.Tables, null).Rows[0]["TABLE_NAME"].ToString();
                }
            // Opened read-only through the Open XML SDK, which reads package workbooks such as
            // .xlsx.
            using (SpreadsheetDocument document = SpreadsheetDocument.Open(importbestand, false))
            {
                // Sheets are keyed by SheetId, so two sheets with the same SheetId make
                // ToDictionary throw, and a workbook without sheets makes First throw. The first
                // entry's name gets a trailing "$", the form the OLE DB provider uses for a sheet
                // table.
                werkbladnaam = document.WorkbookPart.Workbook.Descendants<Sheet>().ToDictionary(x => x.SheetId.Value, x => x.Name.Value).First().Value + "$";
            }
            // Dots become "#", matching how the OLE DB provider names sheets, so a sheet named
            // "Data.v2" is returned as "Data#v2$".
            var importlocatieformulier = werkbladnaam.Replace(".", "#");
            return importlocatieformulier;
        }

        /// <summary>
        /// De SQLServer van de Exsion database
        /// </summary>
        public static string ExsionSQLServer
        {
            get
            {
                if (ConfigurationManager.AppSettings["ExsionSQLServer"] != null)
                {
                    return ConfigurationManager.AppSettings["ExsionSQLServer"].ToString();
                }
                else
                {
                    return string.Empty;
                }
            }
            set
            {
                SlaAppsettingOp("ExsionSQLServer", value);
            }
        }

        /// <summary>
        /// De URL van de Navision-server.
        /// </summary>
        public static string NavisionEldaNixURL
        {
            get
            {
                if (ConfigurationManager.AppSettings["NavisionEldaNixURL"] != null)
                {
                    return ConfigurationManager.AppSettings["NavisionEldaNixURL"].ToString();
                }

                return string.Empty;
            }
            set
            {
                SlaAppsettingOp("NavisionEldaNixURL", value);
            }
        }

        /// <summary>
        /// De DSN vam de AXI database
        /// </summary>
        public static string AXIDSN
        {
            get
            {
                if (ConfigurationManager.AppSettings["AXIDSN"] != null)
                {
                    return ConfigurationManager.AppSettings["AXIDSN"].ToString();
                }
                else
                {
                    return string.Empty;
                }
            }
            set
            {
                SlaAppsettingOp("AXIDSN", value);
            }
        }

        /// <summary>
        /// Directory voor het inlezen van de Prostaal DSN bestanden.
        /// </summary>
        public static string ProStaalDSNDirectory
        {
            get
            {
                if (ConfigurationManager.AppSettings["ProStaalDSNDirectory"] != null)
                {
                    return ConfigurationManager.AppSettings["ProStaalDSNDirectory"].ToString();
                }
                else
                {
                    // An absent key falls back to the common ODBC data source folder under Program
                    // Files rather than to the empty string.
                    return @"C:\Program Files\Common Files\ODBC\Data Sources";
                }
            }
            set
            {
                SlaAppsettingOp("ProStaalDSNDirectory", value);
            }
        }

        /// <summary>
        /// De DSN vam de SAP B1 HANA database
        /// </summary>
        public static string SapB1HanaDSN
        {
            get
            {
                if (ConfigurationManager.AppSettings["SapB1HanaDSN"] != null)
                {
                    return ConfigurationManager.AppSettings["SapB1HanaDSN"].ToString();
                }
                else
                {
                    return string.Empty;
                }
            }
            set
            {
                SlaAppsettingOp("SapB1HanaDSN", value);
            }
        }

        /// <summary>
        /// De DSN vam de SAP S/4HANA database
        /// </summary>
        public static string SapS4HanaDSN
        {
            get
            {
                if (ConfigurationManager.AppSettings["SapS4HanaDSN"] != null)
                {
                    return ConfigurationManager.AppSettings["SapS4HanaDSN"].ToString();
                }
                else
                {
                    return string.Empty;
                }
            }
            set
            {
                SlaAppsettingOp("SapS4HanaDSN", value);
            }
        }



        /// <summary>
        /// De SQLServer van de CSB database
        /// </summary>
        public static string CSB_SQLServer
        {
            get
            {
                if (ConfigurationManager.AppSettings["CSB_SQLServer"] != null)
                {
                    return ConfigurationManager.AppSettings["CSB_SQLServer"].ToString();
                }
                else
                {
                    return string.Empty;
                }
            }
            set
            {
                SlaAppsettingOp("CSB_SQLServer", value);
            }
        }

        /// <summary>
        /// De SQLServer van de Novulo database
        /// </summary>
        public static string NovuloSQLServer
        {
            get
            {
                if (ConfigurationManager.AppSettings["NovuloSQLServer"] != null)
                {
                    return ConfigurationManager.AppSettings["NovuloSQLServer"].ToString();
                }
                else
                {
                    return string.Empty;
                }
            }
            set
            {
                SlaAppsettingOp("NovuloSQLServer", value);
            }
        }

        /// <summary>
        /// De SQLServer van de Isah database
        /// </summary>
        public static string IsahSQLServer
        {
            get
            {
                if (ConfigurationManager.AppSettings["IsahSQLServer"] != null)
                {
                    return ConfigurationManager.AppSettings["IsahSQLServer"].ToString();
                }
                else
                {
                    return string.Empty;
                }
            }
            set
            {
                SlaAppsettingOp("IsahSQLServer", value);
            }
        }

        /// <summary>
        /// De SQLServer van de AMFinance database
        /// </summary>
        public static string AMFSQLServer
        {
            get
            {
                if (ConfigurationManager.AppSettings["AMFSQLServer"] != null)
                {
                    return ConfigurationManager.AppSettings["AMFSQLServer"].ToString();
                }
                else
                {
                    return string.Empty;
                }
            }
            set
            {
                SlaAppsettingOp("AMFSQLServer", value);
            }
        }

        /// <summary>
        /// De URL van Epicor Open Edge Sql.
        /// </summary>
        public static string EpicorURL
        {
            get
            {
                if (ConfigurationManager.AppSettings["EpicorURL"] != null)
                {
                    return ConfigurationManager.AppSettings["EpicorURL"].ToString();
                }

                return string.Empty;
            }
            set
            {
                SlaAppsettingOp("EpicorURL", value);
            }
        }

        /// <summary>
        /// De SQLServer van de Dynamics 365 BC database
        /// </summary>
        public static string MS_Dyn_365_bc_Server
        {
            get
            {
                if (ConfigurationManager.AppSettings["MS_Dyn_365_bc_Server"] != null)
                {
                    return ConfigurationManager.AppSettings["MS_Dyn_365_bc_Server"].ToString();
                }
                else
                {
                    return string.Empty;
                }
            }
            set
            {
                SlaAppsettingOp("MS_Dyn_365_bc_Server", value);
            }
        }

        /// <summary>
        /// De Database van de Dynamics 365 BC database
        /// </summary>
        public static string MS_Dyn_365_bc_Database
        {
            get
            {
                if (ConfigurationManager.AppSettings["MS_Dyn_365_bc_Database"] != null)
                {
                    return ConfigurationManager.AppSettings["MS_Dyn_365_bc_Database"].ToString();
                }
                else
                {
                    return string.Empty;
                }
            }
            set
            {
                SlaAppsettingOp("MS_Dyn_365_bc_Database", value);
            }
        }

        /// <summary>
        /// De Api-endpoint van Dynamics 365 BC
        /// </summary>
        public static string MS_Dyn_365_bc_Api
        {
            get
            {
                if (ConfigurationManager.AppSettings["MS_Dyn_365_bc_Api"] != null)
                {
                    return ConfigurationManager.AppSettings["MS_Dyn_365_bc_Api"].ToString();
                }
                else
                {
                    // Unlike the neighbouring MS_Dyn_365_bc getters, an absent key gives a fixed
                    // public API base address.
                    return "https://api.businesscentral.dynamics.com";
                }
            }
            set
            {
                SlaAppsettingOp("MS_Dyn_365_bc_Api", value);
            }
        }

        /// <summary>
        /// De environments van de Dynamics 365 BC database
        /// </summary>
        public static string MS_Dyn_365_bc_Api_Environments
        {
            get
            {
                if (ConfigurationManager.AppSettings["MS_Dyn_365_bc_Api_Environments"] != null)
                {
                    return ConfigurationManager.AppSettings["MS_Dyn_365_bc_Api_Environments"].ToString();
                }
                else
                {
                    return "";
                }
            }
            set
            {
                SlaAppsettingOp("MS_Dyn_365_bc_Api_Environments", value);
            }
        }


        /// <summary>
        /// De foldernaam van de Dynamics 365 BC onderdelen
        /// </summary>
        public static string MS_Dyn_365_bc_ServerUrl
        {
            get
            {
                if (ConfigurationManager.AppSettings["MS_Dyn_365_bc_ServerUrl"] != null)
                {
                    return ConfigurationManager.AppSettings["MS_Dyn_365_bc_ServerUrl"].ToString();
                }
                else
                {
                    return string.Empty;
                }
            }
            set
            {
                SlaAppsettingOp("MS_Dyn_365_bc_ServerUrl", value);
            }
        }

        /// <summary>
        /// De serverurl van de Navision server
        /// </summary>
        public static string MS_Nav_ServerUrl
        {
            get
            {
                if (ConfigurationManager.AppSettings["MS_Nav_ServerUrl"] != null)
                {
                    return ConfigurationManager.AppSettings["MS_Nav_ServerUrl"].ToString();
                }
                else
                {
                    return string.Empty;
                }
            }
            set
            {
                SlaAppsettingOp("MS_Nav_ServerUrl", value);
            }
        }


        /// <summary>
        /// De DSN vam de Oracle E-Business Suite database
        /// </summary>
        public static string OracleEBSDSN
        {
            get
            {
                if (ConfigurationManager.AppSettings["OracleEBSDSN"] != null)
                {
                    return ConfigurationManager.AppSettings["OracleEBSDSN"].ToString();
                }
                else
                {
                    return string.Empty;
                }
            }
            set
            {
                SlaAppsettingOp("OracleEBSDSN", value);
            }
        }

        /// <summary>
        /// De namen van de administatiesegmentvelden ingeven
        /// </summary>
        public static string OracleEBSSegmentAdministraties
        {
            get
            {
                if (ConfigurationManager.AppSettings["OracleEBSSegmentAdministraties"] != null)
                {
                    return ConfigurationManager.AppSettings["OracleEBSSegmentAdministraties"].ToString();
                }
                else
                {
                    return string.Empty;
                }
            }
            set
            {
                SlaAppsettingOp("OracleEBSSegmentAdministraties", value);
            }
        }

        /// <summary>
        /// De namen van de rekeningsegmentvelden ingeven
        /// </summary>
        public static string OracleEBSSegmentRekeningnummers
        {
            get
            {
                if (ConfigurationManager.AppSettings["OracleEBSSegmentRekeningnummers"] != null)
                {
                    return ConfigurationManager.AppSettings["OracleEBSSegmentRekeningnummers"].ToString();
                }
                else
                {
                    return string.Empty;
                }
            }
            set
            {
                SlaAppsettingOp("OracleEBSSegmentRekeningnummers", value);
            }
        }

        /// <summary>
        /// Directory naar de Quickbooks bestanden
        /// </summary>
        public static string QuickbooksOfflineCompanyDirectory
        {
            get
            {
                if (ConfigurationManager.AppSettings["QuickbooksOfflineCompanyDirectory"] != null) return ConfigurationManager.AppSettings["QuickbooksOfflineCompanyDirectory"].ToString();
                return string.Empty;
            }
            set
            {
                SlaAppsettingOp("QuickbooksOfflineCompanyDirectory", value);
            }
        }


        /// <summary>
        /// De url van de Odoo site
        /// </summary>
        public static string OdooURL
        {
            get
            {
                if (ConfigurationManager.AppSettings["OdooURL"] != null)
                {
                    return ConfigurationManager.AppSettings["OdooURL"].ToString();
                }
                else
                {
                    return string.Empty;
                }
            }
            set
            {
                SlaAppsettingOp("OdooURL", value);
            }
        }

        /// <summary>
        /// De database van de Odoo site
        /// </summary>
        public static string OdooDatabase
        {
            get
            {
                if (ConfigurationManager.AppSettings["OdooDatabase"] != null)
                {
                    return ConfigurationManager.AppSettings["OdooDatabase"].ToString();
                }
                else
                {
                    return string.Empty;
                }
            }
            set
            {
                SlaAppsettingOp("OdooDatabase", value);
            }
        }

        /// <summary>
        /// De SQLServer van de VELROTEC database
        /// </summary>
        public static string VELROTEC_SQLServer
        {
            get
            {
                if (ConfigurationManager.AppSettings["VELROTEC_SQLServer"] != null)
                {
                    return ConfigurationManager.AppSettings["VELROTEC_SQLServer"].ToString();
                }
                else
                {
                    return string.Empty;
                }
            }
            set
            {
                SlaAppsettingOp("VELROTEC_SQLServer", value);
            }
        }

        /// <summary>
        /// De naam van de VELROTEC database
        /// </summary>
        public static string VELROTEC_SQLDatabase
        {
            get
            {
                if (ConfigurationManager.AppSettings["VELROTEC_SQLDatabase"] != null)
                {
                    return ConfigurationManager.AppSettings["VELROTEC_SQLDatabase"].ToString();
                }
                else
                {
                    return string.Empty;
                }
            }
            set
            {
                SlaAppsettingOp("VELROTEC_SQLDatabase", value);
            }
        }

        /// <summary>
        /// De DSN vam de Sage50 Cloud database
        /// </summary>
        public static string Sage50CloudDSN
        {
            // The setter is declared before the getter; accessor order has no effect on behaviour.
            set
            {
                SlaAppsettingOp("Sage50CloudDSN", value);
            }
            get
            {
                if (ConfigurationManager.AppSettings["Sage50CloudDSN"] != null)
                {
                    return ConfigurationManager.AppSettings["Sage50CloudDSN"].ToString();
                }
                else
                {
                    return string.Empty;
                }
            }
        }

        /// <summary>
        /// De SQLServer van de DeltaW database
        /// </summary>
        public static string DeltaWSQLServer
        {
            get
            {
                if (ConfigurationManager.AppSettings["DeltaWSQLServer"] != null)
                {
                    return ConfigurationManager.AppSettings["DeltaWSQLServer"].ToString();
                }
                else
                {
                    return string.Empty;
                }
            }
            set
            {
                SlaAppsettingOp("DeltaWSQLServer", value);
            }
        }

        public static string InformerURL
        {
            get
            {
                // A fixed value with no config key and no setter, so it cannot be changed through
                // settings.
                return @"https://api.informer.eu/v1/";
            }
        }

        /// <summary>
        /// De SQLServer van de Datawarehouse database
        /// </summary>
        public static string Datawarehouse_SQLServer
        {
            get
            {
                if (ConfigurationManager.AppSettings["Datawarehouse_SQLServer"] != null)
                {
                    return ConfigurationManager.AppSettings["Datawarehouse_SQLServer"].ToString();
                }
                else
                {
                    return string.Empty;
                }
            }
            set
            {
                SlaAppsettingOp("Datawarehouse_SQLServer", value);
            }
        }

        /// <summary>De SQLServer van Minox database</summary>
        public static string MinoxSQLServer
        {
            get
            {
                if (ConfigurationManager.AppSettings["MinoxSQLServer"] != null)
                    return ConfigurationManager.AppSettings["MinoxSQLServer"].ToString();
                else return string.Empty;
            }
            set
            {
                SlaAppsettingOp("MinoxSQLServer", value);
            }
        }

        /// <summary>
        /// De serverurl van de Navision-server
        /// </summary>
        public static string NavisionLordenoURL
        {
            get
            {
                if (ConfigurationManager.AppSettings["NavisionLordenoURL"] != null)
                {
                    return ConfigurationManager.AppSettings["NavisionLordenoURL"].ToString();
                }

                return string.Empty;
            }
            set
            {
                SlaAppsettingOp("NavisionLordenoURL", value);
            }
        }

        /// <summary>
        /// De SQLServer van de Lucanet database
        /// </summary>
        public static string Lucanet_SQLServer
        {
            get
            {
                if (ConfigurationManager.AppSettings["Lucanet_SQLServer"] != null)
                {
                    return ConfigurationManager.AppSettings["Lucanet_SQLServer"].ToString();
                }
                else
                {
                    return string.Empty;
                }
            }
            set
            {
                SlaAppsettingOp("Lucanet_SQLServer", value);
            }
        }
        #endregion

        #region Kostenplaatscodes en conversieitems

        /// <summary>
        /// Haal de kostenplaatsitems op van de opgegeven klantrelatie
        /// </summary>
        /// <param name="klantrelatie"></param>
        /// <returns></returns>
        public static List<KostenplaatsItem> Opvragen_Kostenplaatscodes(Klantrelatie klantrelatie)
        {
            var kostenplaatsenlijst = new List<KostenplaatsItem>();
            XmlSerializer reader = null;
            // A missing file yields an empty list, so callers never get null for a relation
            // without stored codes. The path helper is called twice, once for the check and once
            // for the reader.
            if (File.Exists(DirectoryMgr.VolledigPadAdministratietabelKlantrelatie("Kostenplaatscodes", klantrelatie)))
            {
                // The serializer reads the whole file into a new list, and a malformed file throws
                // from Deserialize.
                reader = new XmlSerializer(typeof(List<KostenplaatsItem>));
                using (var file = new StreamReader(DirectoryMgr.VolledigPadAdministratietabelKlantrelatie("Kostenplaatscodes", klantrelatie)))
                {
                    kostenplaatsenlijst = (List<KostenplaatsItem>)reader.Deserialize(file);
                }
            }
            return kostenplaatsenlijst;
        }

        /// <summary>
        /// Opslaan van alle kostenplaatsitems van de meegegeven klantrelatie.
        /// </summary>
        /// <param name="klantrelatie"></param>
        /// <param name="kostenplaatscodes"></param>
        public static void Opslaan_Kostenplaatscodes(Klantrelatie klantrelatie, List<KostenplaatsItem> kostenplaatscodes)
        {
            // A relation with Moederbedrijf_ID set returns without writing, so cost-centre codes
            // are saved only for relations without a parent. The read side has no such check.
            if (!string.IsNullOrEmpty(klantrelatie.Moederbedrijf_ID)) return;
            // Creates the Handelsnaam subfolder under the administration files folder before
            // writing. The file path itself comes from VolledigPadAdministratietabelKlantrelatie.
            if (!Directory.Exists(Path.Combine(DirectoryMgr.VolledigPadDirectoryMetAdministratiebestanden(), klantrelatie.Handelsnaam))) Directory.CreateDirectory(Path.Combine(DirectoryMgr.VolledigPadDirectoryMetAdministratiebestanden(), klantrelatie.Handelsnaam));
            XmlSerializer writer = new XmlSerializer(typeof(List<KostenplaatsItem>));
            // Create a new file     
            using (var file = new StreamWriter(DirectoryMgr.VolledigPadAdministratietabelKlantrelatie("Kostenplaatscodes", klantrelatie)))
            {
                // StreamWriter overwrites the file, so the list passed in replaces all previously
                // stored codes.
                writer.Serialize(file, kostenplaatscodes);
            }
        }

        /// <summary>
        /// Haalt de conversiestructuren op van de opgegeven klantrelatie.
        /// </summary>
        /// <param name="klantrelatie"></param>
        /// <param name="bestandsnaam"></param>
        /// <returns></returns>
        public static List<ConversieItem> Opvragen_Conversieitems(Klantrelatie klantrelatie, string bestandsnaam)
        {
            var conversielijst = new List<ConversieItem>();
            XmlSerializer reader = null;
            // Same read pattern as the cost-centre codes, but the file name comes from the caller,
            // so one relation can keep several conversion tables.
            if (File.Exists(DirectoryMgr.VolledigPadAdministratietabelKlantrelatie(bestandsnaam, klantrelatie)))
            {
                reader = new XmlSerializer(typeof(List<ConversieItem>));
                using (var file = new StreamReader(DirectoryMgr.VolledigPadAdministratietabelKlantrelatie(bestandsnaam, klantrelatie)))
                {
                    conversielijst = (List<ConversieItem>)reader.Deserialize(file);
                }
            }
            return conversielijst;
        }

        /// <summary>
        /// Opslaan van alle conversieitems van de meegegeven klantrelatie.
        /// </summary>
        /// <param name="klantrelatie"></param>
        /// <param name="conversieitems"></param>
        /// <param name="bestandsnaam"></param>
        public static void Opslaan_Conversieitems(Klantrelatie klantrelatie, List<ConversieItem> conversieitems, string bestandsnaam)
        {
            // Unlike Opslaan_Kostenplaatscodes, there is no parent check here. The folder is
            // created if needed and the file is overwritten with the given list.
            if (!Directory.Exists(Path.Combine(DirectoryMgr.VolledigPadDirectoryMetAdministratiebestanden(), klantrelatie.Handelsnaam))) Directory.CreateDirectory(Path.Combine(DirectoryMgr.VolledigPadDirectoryMetAdministratiebestanden(), klantrelatie.Handelsnaam));
            XmlSerializer writer = new XmlSerializer(typeof(List<ConversieItem>));
            // Create a new file     
            using (var file = new StreamWriter(DirectoryMgr.VolledigPadAdministratietabelKlantrelatie(bestandsnaam, klantrelatie)))
            {
                writer.Serialize(file, conversieitems);
            }
        }

        #endregion

        #region Periodes

        /// <summary>
        /// Bepaal de begindatum en einddatum aan de hand van de meegegeven periode.
        /// </summary>
        /// <param name="klantrelatie"></param>
        /// <param name="periode"></param>
        /// <param name="jaar"></param>
        /// <param name="begindatum"></param>
        /// <param name="einddatum"></param>
        public static void BepaalDatumsVanuitPeriode(Klantrelatie klantrelatie, int periode, int jaar, ref DateTime? begindatum, ref DateTime? einddatum)
        {
            // Only relations with 13 or more periods per year are handled; for a null relation or
            // fewer periods, begindatum and einddatum stay as passed in. The result runs from the
            // start of period 1 to the end of the requested period, not just the single period.
            if (klantrelatie == null || klantrelatie.AantalPeriodes.Key < 13) return;

            var periodes = DataUtilities.Opvragen_Periodes(klantrelatie);
            // FirstOrDefault returns null when the year and period pair is not stored, which sends
            // the method to the calendar-based fallback.
            var eindperiode = periodes.FirstOrDefault(x => x.Jaar == jaar && x.Periode == periode);
            if (eindperiode != null)
            {
                // When the requested period is the last configured one, the last period stored for
                // that year, in list order, becomes the end, so any periods stored after it for
                // that year are included.
                if (periode == klantrelatie.AantalPeriodes.Key)
                {
                    eindperiode = periodes.Where(x => x.Jaar == jaar).Last();
                }
                // Period 1 of the same year gives the start. If period 1 is missing, the code
                // falls through to the calendar calculation below, even though the end period was
                // found.
                var beginperiode = periodes.FirstOrDefault(x => x.Jaar == jaar && x.Periode == 1);
                if (beginperiode != null)
                {
                    begindatum = beginperiode.Vanaf;
                    einddatum = eindperiode.TM;
                    return;
                }
            }

            // Fallback: dates are derived from the calendar settings, using the entry for the
            // requested year or else the newest earlier year.
            var kalenderjaren = DataUtilities.Opvragen_Periodegegevens(klantrelatie);
            KalenderItem amperiode = null;
            amperiode = kalenderjaren.Where(x => x.Kalenderjaar == jaar).FirstOrDefault();
            if (amperiode == null)
            {
                // With no entry for the year, the newest earlier year is used; with no earlier
                // year either, nothing is set.
                amperiode = kalenderjaren.OrderByDescending(x => x.Kalenderjaar).Where(x => x.Kalenderjaar < jaar).FirstOrDefault();
                if (amperiode == null)
                {
                    return;
                }
            }
            DateTime amdag;
            // If StartPeriode1 does not parse, amdag stays DateTime.MinValue and the dates
            // computed below start there.
            DateTime.TryParse(amperiode.StartPeriode1, out amdag);
            string amperiodetype = amperiode.Kalendertype;
            // An earlier year's start is moved forward 364 days, which is 52 whole weeks, per year
            // of difference, so the weekday stays the same; an entry two years back adds 728 days.
            if (amperiode.Kalenderjaar < jaar)
            {
                amperiode = new KalenderItem() { Kalenderjaar = jaar, Kalendertype = amperiode.Kalendertype, StartPeriode1 = amdag.AddDays(364 * (jaar - amperiode.Kalenderjaar.Value)).ToString() };
                // Reparses the shifted start. It was formatted with ToString and is parsed back,
                // both using the current culture.
                DateTime.TryParse(amperiode.StartPeriode1, out amdag);
            }

            // Calendars of type _SNELSTART return here without setting any dates. The type was
            // read from the original entry before any shift.
            if (amperiodetype == Kalendertype._SNELSTART.ToString()) return;
            // Periods are 28 days long unless the relation has 54 periods, which count as 7-day
            // weeks. Period 3 of a 28-day calendar ends 3 × 28 − 1 = 83 days after the start, and
            // period 10 of a weekly calendar ends 69 days after it.
            var dagenperperiode = 28;
            if (klantrelatie.AantalPeriodes.Key == 54) dagenperperiode = 7;
            begindatum = amdag;
            einddatum = amdag.AddDays((periode * dagenperperiode) - 1);
        }

        /// <summary>
        /// Bepaal de periode en het jaar aan de hand van de meegegeven datum.
        /// </summary>
        /// <param name="klantrelatie"></param>
        /// <param name="datum"></param>
        /// <param name="periode"></param>
        /// <param name="jaar"></param>
        public static bool BepaalPeriodeVanuitDatum(Klantrelatie klantrelatie, List<PeriodeItem> periodes, DateTime datum, ref int periode, ref int jaar)
        {
            // Explicit periods are searched first, with inclusive bounds on both Vanaf and TM; if
            // ranges overlap, the first match wins.
            if (periodes != null)
            {
                var periodegegevens = periodes.FirstOrDefault(x => datum >= x.Vanaf && datum <= x.TM);
                if (periodegegevens != null)
                {
                    periode = periodegegevens.Periode;
                    jaar = periodegegevens.Jaar;
                    return true;
                }
            }
            // Without an explicit match, relations with more than 12 periods cannot be derived
            // from the month, so the method returns false with periode and jaar unchanged. Below
            // this point klantrelatie must not be null.
            if (klantrelatie.AantalPeriodes.Key > 12) return false; // Geen normale periodes
            jaar = datum.Year;
            // StartPeriode is subtracted from the calendar month, and the year wraps when the
            // result drops below 1. With StartPeriode 3, a date in April gives period 1 of the
            // same year, and a date in February gives period 11 of the previous year.
            periode = datum.Month - klantrelatie.StartPeriode;
            if (periode < 1)
            {
                jaar--;
                periode += 12;
            }

            // For four periods per year, the month-based period is grouped into quarters by
            // integer division: months 1 to 3 give 1, 4 to 6 give 2, and 10 to 12 give 4.
            if (klantrelatie.AantalPeriodes.Key == 4) // In het geval van 4 periodes per jaar jaar, bereken dit
            {
                periode = (periode + 2) / 3;
            }
            return true;
        }

        #endregion

        #region Instellingen per klantrelatie

        /// <summary>
        /// Zoek een bepaalde instelling uit van de opgegeven klantrelatie.
        /// </summary>
        /// <param name="klantrelatie"></param>
        /// <param name="code"></param>
        /// <returns></returns>
        public static string Opvragen_KlantrelatieInstelling(Klantrelatie klantrelatie, string code)
        {
            var output = "";
            var instellingen = Opvragen_KlantrelatieInstellingen(klantrelatie);
            // Codes are compared with ==, which is exact and case-sensitive. The first match wins;
            // a missing code gives the empty string, as does a relation with no settings file.
            var instelling = instellingen.FirstOrDefault(x => x.Code == code);
            if (instelling != null) output = instelling.Waarde;
            return output;
        }

        /// <summary>
        /// Een instelling opslaan.
        /// </summary>
        /// <param name="klantrelatie"></param>
        /// <param name="code"></param>
        /// <param name="waarde"></param>
        public static void Opslaan_KlantrelatieInstelling(Klantrelatie klantrelatie, string code, string waarde)
        {
            // The whole list is read, changed and written back. The first entry with the code is
            // updated, or a new one is appended, then all settings are rewritten; later duplicates
            // of the same code stay untouched.
            var instellingen = Opvragen_KlantrelatieInstellingen(klantrelatie);
            var instelling = instellingen.FirstOrDefault(x => x.Code == code);
            if (instelling == null)
            {
                instelling = new KlantrelatieInstelling();
                instellingen.Add(instelling);
            }
            instelling.Code = code;
            instelling.Waarde = waarde;
            // Persisting goes through Opslaan_KlantrelatieInstellingen, which also creates the
            // relation's folder if needed.
            Opslaan_KlantrelatieInstellingen(klantrelatie, instellingen);
        }

        /// <summary>
        /// Ophalen van alle instellingen die bij de opgegeven klantrelatie horen.
        /// </summary>
        /// <param name="klantrelatie"></param>
        /// <returns></returns>
        public static List<KlantrelatieInstelling> Opvragen_KlantrelatieInstellingen(Klantrelatie klantrelatie)
        {
            var instellingen = new List<KlantrelatieInstelling>();
            // Path.Combine with a single argument returns it unchanged, so the path is exactly the
            // helper's result.
            var pad = Path.Combine(DirectoryMgr.VolledigPadAdministratietabelKlantrelatie("Instellingen", klantrelatie));

            XmlSerializer reader = null;
            // No file means an empty list; otherwise the whole file is deserialized at once.
            if (File.Exists(pad))
            {
                reader = new XmlSerializer(typeof(List<KlantrelatieInstelling>));
                using (var file = new StreamReader(pad))
                {
                    instellingen = (List<KlantrelatieInstelling>)reader.Deserialize(file);
                }
            }
            return instellingen;
        }


        /// <summary>
        /// Opslaan van alle instellingen die bij de opgegeven klantrelatie horen.
        /// </summary>
        /// <param name="klantrelatie"></param>
        /// <param name="instellingen"></param>
        public static void Opslaan_KlantrelatieInstellingen(Klantrelatie klantrelatie, List<KlantrelatieInstelling> instellingen)
        {
            // Makes sure the relation's Handelsnaam folder exists before overwriting the
            // Instellingen file with the full list given.
            if (!Directory.Exists(Path.Combine(DirectoryMgr.VolledigPadDirectoryMetAdministratiebestanden(), klantrelatie.Handelsnaam))) Directory.CreateDirectory(Path.Combine(DirectoryMgr.VolledigPadDirectoryMetAdministratiebestanden(), klantrelatie.Handelsnaam));
            var pad = Path.Combine(DirectoryMgr.VolledigPadAdministratietabelKlantrelatie("Instellingen", klantrelatie));

            XmlSerializer writer = new XmlSerializer(typeof(List<KlantrelatieInstelling>));
            // Create a new file     
            using (var file = new StreamWriter(pad))
            {
                writer.Serialize(file, instellingen);
            }
        }
        #endregion

        public static void BijwerkenOAuthInstellingen(string type, Klantrelatie klantrelatie, Form pForm)
        {
            // Each guard returns silently. Only a non-null relation that remembers its login, a
            // type containing "exact_online" in any case, and a form whose direct child controls
            // include the three token boxes with a non-empty access token get through.
            // ControlCollection.ContainsKey does not search nested containers, so boxes inside a
            // panel do not count.
            if (klantrelatie == null) return;
            if (!klantrelatie.InloggegevensOnthouden) return;
            if (!type.ToLower().Contains("exact_online")) return;
            if (!pForm.Controls.ContainsKey("txtAccessToken")) return;
            if (!pForm.Controls.ContainsKey("txtRefreshToken")) return;
            if (!pForm.Controls.ContainsKey("txtAccessTokenExpire")) return;
            if (string.IsNullOrEmpty(pForm.Controls["txtAccessToken"].Text)) return;

            // Standaarddata
            var accesstoken = pForm.Controls["txtAccessToken"].Text;
            // The refresh token and expiry are copied as text and may be empty; only the access
            // token was required to be non-empty.
            var refreshtoken = pForm.Controls["txtRefreshToken"].Text;
            var accesstokenexpire = pForm.Controls["txtAccessTokenExpire"].Text;
            // The land defaults to Nederland and is replaced by the text of a txtLand control when
            // the form has one.
            var land = "Nederland";
            if (pForm.Controls.ContainsKey("txtLand"))
            {
                land = pForm.Controls["txtLand"].Text;
            }

            // Nieuwe instellingen voor Inloggegevens
            var landdef = FrmExactOnline_OAuth.Land.Nederland;
            // The land text is parsed into the dialog's Land enum, falling back to Nederland. The
            // package key below still uses the raw text, so a land that fails to parse still forms
            // its own key.
            if (!Enum.TryParse(land, out landdef)) landdef = FrmExactOnline_OAuth.Land.Nederland;
            // A new dialog is filled with the copied tokens so that GetRemoteUserId can resolve
            // the remote user for them. That id links the stored login entry to the OAuth entry,
            // so it must be obtained before either is looked up.
            var oauthForm = new FrmExactOnline_OAuth(landdef);
            oauthForm.Controls["txtAccessToken"].Text = accesstoken;
            oauthForm.Controls["txtRefreshToken"].Text = refreshtoken;
            oauthForm.Controls["txtAccessTokenExpire"].Text = accesstokenexpire;
            var remoteUserId = oauthForm.GetRemoteUserId();
            // The package key is a fixed prefix followed by the raw land text. It is used to match
            // both the login entry and the OAuth entry.
            var pakket = "ExactOnline" + land;
            var inloggegevens = new List<Inloggegeven>();
            var reader = new XmlSerializer(typeof(List<Inloggegeven>));
            // The login file is loaded whole if it exists; otherwise an empty list is used.
            if (File.Exists(DirectoryMgr.VolledigPadInloggegevens()))
            {
                using (var file = new StreamReader(DirectoryMgr.VolledigPadInloggegevens()))
                {
                    inloggegevens = (List<Inloggegeven>)reader.Deserialize(file);
                }
            }
            // Entries are matched on relation Id plus package key. A new entry starts with an
            // empty ControlGegevens dictionary.
            var inlog = inloggegevens.FirstOrDefault(x => x.Klantrelatie_Id == klantrelatie.Id && x.NaamFormulier == pakket);
            if (inlog == null)
            {
                inlog = new Inloggegeven() { Klantrelatie_Id = klantrelatie.Id, NaamFormulier = pakket, ControlGegevens = new LDictionary<string, string>() };
                inloggegevens.Add(inlog);
            }

            // RemoteUserId is added or overwritten, so repeated calls keep a single value per
            // entry.
            if (!inlog.ControlGegevens.ContainsKey("RemoteUserId")) inlog.ControlGegevens.Add("RemoteUserId", remoteUserId);
            else inlog.ControlGegevens["RemoteUserId"] = remoteUserId;

            // Create a new file     
            if (!Directory.Exists(Path.GetDirectoryName(DirectoryMgr.VolledigPadInloggegevens()))) 
            {
                // The login file's folder is created if missing before the whole list is written
                // back.
                Directory.CreateDirectory(Path.GetDirectoryName(DirectoryMgr.VolledigPadInloggegevens()));
            }
            using (var file = new StreamWriter(DirectoryMgr.VolledigPadInloggegevens()))
            {
                // The serializer used for reading also writes, since both handle
                // List<Inloggegeven>. The file is overwritten with all entries, including those of
                // other relations.
                reader.Serialize(file, inloggegevens);
            }


            var oauthlijst = DataUtilities.Opvragen_OAuthInstellingen();
            // OAuth entries are matched on package key and remote user id, ignoring the relation,
            // so relations that resolve to the same remote user share one token set per package.
            var oauth = oauthlijst.FirstOrDefault(x => x.Pakket == pakket && x.RemoteUserId == remoteUserId);
            if (oauth == null)
            {
                oauth = new OAuthInstelling() { Pakket = pakket, RemoteUserId = remoteUserId };
                oauthlijst.Add(oauth);
            }
            // Switches the shared pass phrase to the OAuth one right before the three encryptions,
            // so all three tokens are stored encrypted.
            RijndaelEncryptor.PassPhrase = DataUtilities.OAuthInstellingenEncryptie;
            oauth.AccessToken = RijndaelEncryptor.Encrypt(accesstoken);
            oauth.RefreshToken = RijndaelEncryptor.Encrypt(refreshtoken);
            oauth.AccessTokenExpire = RijndaelEncryptor.Encrypt(accesstokenexpire);
            // The whole OAuth list is saved through DataUtilities after the login file, so the two
            // stores are written separately.
            DataUtilities.Opslaan_OAuthInstellingen(oauthlijst);
        }

        /// <summary>
        /// Licence types recognised when decoding the licence text. Licentie matches tokens against
        /// these member names exactly, and TryParse also accepts numeric tokens by underlying
        /// value, so inserting or reordering members would change what a numeric token means.
        /// </summary>
        public enum LicentieType
        {
            /// <summary>
            /// First member, with underlying value 0.
            /// </summary>
            DBALLES,
            DBACCEPT,
            DBACCVW,
            DBACSYS,
            DBACSYSKP,
            DBADERANT,
            DBAFAS,
            DBAFASONL,
            DBAGP,
            DBAGPRENT,
            DBAGPTRADE,
            DBAMF,
            DBASCENSIO,
            DBASPERION,
            DBASSPSO,
            DBAUDIT,
            DBAUTOLINE,
            DBAXI,
            DBBJLUNDEN,
            DBBOUWOFF,
            DBCARGO,
            DBCASH,
            DBCASHPAY,
            DBCONTERP,
            DBCSB,
            DBDAVID,
            DBMELSALIX,
            DBDELTAW,
            DBEBOEK,
            DBEPICOR,
            DBEXACTFIN,
            DBEXACTGLB,
            DBEXACTONL,
            DBEXACTBE,
            DBEXACTDE,
            DBEXACTES,
            DBEXACTFR,
            DBEXACTUK,
            DBEXACTUSA,
            DBEXCEL,
            DBEXSION,
            DBFINALL,
            DBFINPAK,
            DBFIS2000,
            DBGROENV,
            DBHANDSOFT,
            DBHANDSACC,
            DBHEARTPR,
            DBIBS,
            DBIMUIS,
            DBIMUISIB,
            DBINFORM,
            DBINFORMER,
            DBINVENT,
            DBINVENTON,
            DBISAH,
            DBJDE,
            DBKING,
            DBKLEIST,
            DBKOMAS,
            DBLODDER,
            DBMETACOM,
            DBMIFAS,
            DBMINOX,
            DBMACONOMY,
            DBMICROFAS,
            DBMKBOEK,
            DBMSDYN365,
            DBDYN365OP,
            DBMSDYNAX,
            DBMSDYNNAV,
            DBMUIS,
            DBNOCOREFL,
            DBNOCOREIC,
            DBNOCORESW,
            DBODOO,
            DBPOWALL,
            DBORACEBS,
            DBPRIMA,
            DBPRODIN,
            DBPROFIN,
            DBPROSTAAL,
            DBPROTEUS,
            DBQUICKOFF,
            DBQUICKONL,
            DBREELEZ,
            DBROSS,
            DBSAGE50CL,
            DBSAGEBOB,
            DBSAPB1,
            DBSAPB1HAN,
            DBSAPR3,
            DBSNELSTRT,
            DBSNELONL,
            DBSNLSTRTO,
            DBSOVAS,
            DBSPEEDONL,
            DBSYNTATR,
            DBTWINFLD,
            DBTWNFDOA,
            DBU4AGR,
            DBU4MULTI,
            DBU4MLTONL,
            DBUNAS,
            DBVANTAGE,
            DBVARIAL,
            DBXGRAM,
            DBYSA,
            DBYUKI,
            DBMAMUT,
            DBEACCOUNT,
            DBU4FINANC,
            DBU4MULTEX,
            DBXERO,
            DBXLENZ,
            DBVAKWARE,
            DBWISWISE,
            DBU4DIAS,
            DBVISMANET,
            KUINBOUWOF,
            ULTRACOSM,
            SMTSAP,
            QUALMAUD,
            AMACSAP,
            /// <summary>
            /// Also serves in Licentie as the throwaway starting value for TryParse.
            /// </summary>
            TORVERELQBO,
            LINTKING,
            GOLIATHNAV,
            LUBEXGLOBE,
            YMORMSNAV,
            BOBHANDSFT,
            BAKLOGNAV,
            IVGRPMSNAV,
            BESTFRNAV,
            TRIPADER,
            JUWONOASE,
            QNTXMAMU,
            ADAMASAP,
            STOKMLTONL,
            EDELTPNAV,
            MIVEXGLOB,
            IXBENORUME,
            DBERPAGRES,
            SCHOUTCCS,
            ELITEGRPTW,
            VISTANAVIM,
            DEBUNSKING,
            DELFTAGPTD,
            INFRATWINF,
            STOFARTNAV,
            ARNSUHRSAP,
            SWBEXGLOBE,
            STARCSAPB1,
            SEALMSNAV,
            BAKKGRSAP,
            LANTORSAP,
            SCHERPJDE,
            STARRENAV,
            NANOGTNAV,
            KMNGKJDED,
            OHMETACOM,
            KIWITZNAV,
            VOGELBNAV,
            WHEEMSJDED,
            SYNDUSMSAX,
            LUMINEXONL,
            SJAAKVSNAV,
            RDSMAGIC,
            GISMSNAV,
            AVENAFASO,
            RENDONNAV,
            PEEKSNOVU,
            ALCOSAPECC,
            PLUGNAVIM,
            SCHOBBNAV,
            INTECONAV,
            ITCSAPB1,
            DRIESNAVIM,
            RUYSCHNAV,
            LANKINFOR,
            MOEIMS365B,
            VSTPDYN365,
            MSQNAV,
            DEKKERSAPH,
            CALVIEXONL,
            VRIJBEXONL,
            BPZUNMULTI,
            AVNAFASONL,
            NEWSKEXONL,
            DEPSYNTATR,
            AHKDATAWHS,
            HOPPSYNTA,
            GGDFLEVEXF,
            MELVORAFN,
            AGRODYN365,
            VGRAFASONL,
            ALTUMSYNTA,
            GOODAFASON,
            BBNAFASONL,
            DOUMAMD365,
            ALLIGDATAW,
            VALBEFENSAP,
            WLTKPEXGLB,
            WESHDEXONL,
            BBCAFASONL,
            RADVRMINOX,
            TELCOMSDYN,
            TERHNNAVIM,
            VREEKMULTI,
            COVEBMSDYN,
            SYNAFEXONL,
            HILDSAPB1H,
            IPGRPSYNAT,
            INTCELNAVA,
            TAILSTLNAV,
            DELMSYNTAT,
            KOOIDYN365,
            GILDYN365O,
            STAGDYN365,
            BLSZADERNT,
            AERESLUCAN,
            OMNISAPS4H,
            BULTHSOCUL,
            BIGMETACOM,
            NOLDUSNAV,
            VSTFSSYNTA,
            BONSAGPTRD,
            WATONNAVIS,
            WATONDYNOP,
            PLOEGMETAC,
            BREIJLEGAL,
            VOSPMT,
            BRINETIX,
            NORRIRO,
            SYRAVAN,
            /// <summary>
            /// A mixed-case name among upper-case ones. Matching is case-sensitive, so a licence
            /// token must use this exact spelling.
            /// </summary>
            ModuleExtraKostenAnalyses,
            BRISAREN,
            CYSATRO,
            SYDEREXNAV,
            /// <summary>
            /// Last member; members added after it leave the underlying values of existing members
            /// unchanged.
            /// </summary>
            TELDARIASAP,
        }
    }
}
