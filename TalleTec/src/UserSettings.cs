/*
 * Keeps one shared settings object for the running program and stores it as XML under the user's
 * application-data folder. Instance creates the object on first use and calls Inlezen. When the
 * file exists, Inlezen loads it and replaces the shared object with one deserialized from that
 * XML. Opslaan serializes the shared object, not the one it is called on, and writes it back to
 * the same path. File errors while loading or writing are logged, not thrown.
 */
using System;
using System.IO;
using System.Reflection;
using System.Security.AccessControl;
using System.Xml.Linq;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using BelvaRix;

namespace TalleTec
{
    /// <summary>
    /// Klasse: UserSettings
    /// 
    /// Beschrijving:
    /// In deze klasse bevinden zich de instellingen van de aangelogde gebruiker.
    /// </summary>
    public class UserSettings
    {
        #region Attributen
        /// <summary>
        /// Holds the XML last loaded by Inlezen or built by Opslaan.
        /// </summary>
        protected XDocument documentInhoud;
        public static UserSettings _instance;
        /// <summary>
        /// Property VolledigPad: Pad met bestandsnaam van config-bestand
        /// </summary>
        public string VolledigPad
        {
            get
            {
                // The folder name comes from the entry program's file name, lowercased, with
                // "updater" and ".exe" removed. So "TalleTecUpdater.exe" and "TalleTec.exe" both
                // give "talletec" and share one settings file.
                Assembly firstScan = Assembly.GetEntryAssembly();
                FileInfo finfo = new FileInfo(firstScan.Location);
                string app = finfo.Name.ToLower().Replace("updater", "").Replace(".exe","");
                const string bestandsnaam = "Usersettings.xml";
                string result = Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), app), bestandsnaam);

                return result;
            }
        }
        #endregion

        #region Singleton2
        protected UserSettings() { }

        public static UserSettings Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new UserSettings();
                    // Inlezen may replace _instance with the deserialized object, so the value
                    // returned below is the one read after that call, not the one just
                    // constructed.
                    _instance.Inlezen();
                }
                return _instance;
            }
        }
        #endregion

        #region Methoden

        public void Inlezen()
        {
            try
            {
                if (File.Exists(VolledigPad))
                { documentInhoud = XDocument.Load(VolledigPad); }
            }
            catch (Exception ex)
            {
                Logger.Write(VolledigPad);
                Logger.Write(ex);
            }
            finally
            {

                if (documentInhoud != null)
                {
                    // This runs in finally, so it also runs after a logged load error, using
                    // whatever documentInhoud already held.
                    _instance = ObjectSerializer.DeserializeObject<UserSettings>(documentInhoud.ToString());
                }
            }
        }

        public void Opslaan()
        {
            // Serialization happens before the try, so only the file steps below have their errors
            // logged.
            documentInhoud = XDocument.Parse(ObjectSerializer.SerializeObject(_instance));

            try
            {
                // A missing directory is created only when the file itself is absent. A read-only
                // file is raised as UnauthorizedAccessException and logged by the catch below.
                if (File.Exists(VolledigPad))
                {
                    if ((File.GetAttributes(VolledigPad) & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
                        throw new UnauthorizedAccessException("Kan bestand niet openen: " + VolledigPad);
                }
                else if (!Directory.Exists(Path.GetDirectoryName(VolledigPad)))
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(VolledigPad));
                }

                documentInhoud.Save(VolledigPad);

            }
            catch (Exception ex)
            {
                Logger.Write(ex);
            }
        }
        #endregion

        public string RELD { get; set; }

        public string CALT { get; set; }

        public string VEAC { get; set; }
    }
}
