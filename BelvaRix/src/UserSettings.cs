/*
 * Keeps one shared settings object and stores it as XML under the user's application-data folder,
 * in a subfolder named after the running program. The first read of Instance creates an empty
 * object and calls Inlezen, which replaces _instance with the deserialized file contents when the
 * file exists and loads. Opslaan serializes _instance, creates the folder if needed and writes the
 * file. Read and write errors are logged and not rethrown.
 */
using System;
using System.Reflection;
using System.IO;
using Microsoft.Practices.EnterpriseLibrary.Common.Configuration;
using System.Xml.Linq;
using Microsoft.Practices.EnterpriseLibrary.Logging;

namespace BelvaRix
{
    public enum BronSoort
    {
        Balans, Operationeel, Beide, Financieel, Rubrieken, Kostenplaatsadministratie, journaal_kostenplaatsen, journaal_holdings, Budget, BalansEnResultaat, Algemeen, Export, Rekeningomzet, Pakketomzet, Basisbestand
    }
    /// <summary>
    /// Belangrijke instellingen die in deze app te vinden zijn, worden momenteel
    /// in een XML-bestand opgeslagen.
    /// </summary>
    public class UserSettings
    {
        #region Private data

        protected XDocument documentInhoud;

        #endregion

        /// <summary>
        /// The path is rebuilt on every access, so each use in Inlezen and Opslaan repeats the
        /// assembly lookup.
        /// </summary>
        public string VolledigPad
        {
            get
            {
                String appMap = "";
                
                
                

                try
                {
                    Assembly OnzeAssembly = Assembly.GetEntryAssembly();
                    var OnzeAssemblyFI = new FileInfo(OnzeAssembly.Location);

                    // The folder name comes from the entry assembly's file name, lowercased, with
                    // "updater" and ".exe" removed. For example, "AppUpdater.exe" gives "app", so
                    // the program and its updater share one settings file.
                    appMap = OnzeAssemblyFI.Name.ToLower().Replace("updater", "").Replace(".exe", "");
                }
                catch (Exception ex)
                {
                    Logger.Write(ex);
                    // This fallback name is used when the lookup throws, for example when there is
                    // no entry assembly.
                    appMap = "lanlerix";
                }

               
                string xmlBestandsNaam = "Usersettings.xml";

                string volledigBestandsPad = Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), appMap), 
                    xmlBestandsNaam);
                return volledigBestandsPad;
            }
        }


        #region ctor and Singleton

        public static UserSettings _instance;
        protected UserSettings()
        {
        }

        public static UserSettings Instance
        {
            get
            {
                // Instantieer, wanneer nodig
                if (_instance == null)
                {
                    _instance = new UserSettings();
                    // Inlezen may reassign _instance. The object returned here can therefore
                    // differ from the one created on the previous line.
                    _instance.Inlezen();
                }

                return _instance;
            }
        }

        #endregion

        
        #region Dataopslag

        /// <summary>
        /// Lees settings in.
        /// </summary>
        public void Inlezen()
        {
            try
            {
                if (File.Exists(VolledigPad))
                {
                    documentInhoud = XDocument.Load(VolledigPad);

                }
            }
            catch (Exception ex)
            {
                
                Logger.Write(VolledigPad);
                Logger.Write(ex);
            }

            if (documentInhoud != null)
            {
                // Only _instance is replaced. The object whose Inlezen was called keeps its own
                // property values.
                _instance = ObjectSerializer.DeserializeObject<UserSettings>(documentInhoud.ToString());
            }
        }

        /// <summary>
        /// Bewaar settings.
        /// </summary>
        public void Opslaan()
        {
            // This serializes _instance, not this object. Calling Opslaan on any instance saves
            // the shared one.
            String instanceXMLret = ObjectSerializer.SerializeObject<UserSettings>(_instance);

                documentInhoud = XDocument.Parse(instanceXMLret);

            
            try
            {
            if (File.Exists(VolledigPad))
            {
                if ((File.GetAttributes(VolledigPad) & FileAttributes.ReadOnly)
                    == FileAttributes.ReadOnly)
                {
                    // The catch below logs this exception, so a read-only file leaves the settings
                    // unsaved.
                    throw new UnauthorizedAccessException(
                        "Kan bestand niet openen: " + VolledigPad);
                }
            }
            else
            {

                // This runs on the first save, when the per-program folder may not exist yet.
                if (!Directory.Exists(Path.GetDirectoryName(VolledigPad)))
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(VolledigPad));
                }


            }

            documentInhoud.Save(VolledigPad);
                
            }
            catch (Exception ex)
            {
                Logger.Write(ex);
            }
        }

        #endregion

        #region Properties

        public string RELD { get; set; }
        public string CALT { get; set; }
        public string VEAC { get; set; }




       
        #endregion
    }
}
