#region using ...
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using ValbeVel;
using BelvaRix.Extensions;
using BelvaRix;
#endregion

namespace DalviVan.BC
{
     public static class AdministratieImport
    {
        
        #region Properties
        public static string NaamFormulier
        {
            get
            {
                return "ImporteerAdministratie";
            }
        }

        #endregion

        /// <summary>
        /// The mode comes from ConfigMgr.LanlerixSQL. The return value is the Handelsnaam of a
        /// newly registered client, or "" or null when none was added.
        /// </summary>
        public static string Import(string importDir)
        {
            if (ConfigMgr.LanlerixSQL)
                return Import_SQL(importDir);
            return Import_XML(importDir);
        }
        public static string Import_SQL(string importDir)
        {
            string importKlantrelatie = "";
            //  bvoorbeeld D:\PROJECTENSVN\Lanlerix Versies v2.0 - domein Dev\ZipTestDir
            DirectoryInfo dirImportZip = new DirectoryInfo(importDir);
            //  bvoorbeeld D:\PROJECTENSVN\Lanlerix Versies v2.0 - domein Dev\ZipTestDir\Bronbestanden
            DirectoryInfo[] dirArr_BronbestandImport = dirImportZip.GetDirectories("Bronbestanden", SearchOption.TopDirectoryOnly);
            // Only the first matching Bronbestanden subfolder is used. Without one, nothing is
            // copied and "" is returned.
            if (dirArr_BronbestandImport.Length > 0)
            {
                //  de bronbestanden 
                FileInfo[] bronBestanden = dirArr_BronbestandImport[0].GetFiles("Bronbestand*.xml");
                if (bronBestanden.Length > 0)
                {
                    //  bvoorbeeld D:\PROJECTENSVN\Lanlerix Versies v2.0 - domein Dev\Administratiebestanden
                    string pathMapAdministratie = ValbeVel.DirectoryMgr.VolledigPadDirectoryMetAdministratiebestanden();
                    var pathAdministratieFolder = Path.Combine(pathMapAdministratie, dirImportZip.Name);
                    //  werk met re-zip, kopieer de hoofdmap waarin het bestand bestaat
                    dirImportZip.DirectoryCopy(pathAdministratieFolder, true, overwrite: true);
                    // de laat ingelezen versie (werk met orderby versie.)
                    var fileInfoLaatsteVersie = bronBestanden.OrderBy(x => x.FullName).Last().FullName;
                    
                    if (!string.IsNullOrEmpty(fileInfoLaatsteVersie ))
                    {

                        var bronbestand = new Bronbestand(fileInfoLaatsteVersie);
                        bronbestand.Inlezen_XML();
                        if (bronbestand.Klantrelatie != null)
                        {
                                var klantrelatielijst = DataUtilities.Klantrelatielijst;

                                // A client counts as new only if no relation has the same
                                // Handelsnaam. This is a case-sensitive ordinal match, so names
                                // that differ only in case are added as separate clients.
                                var klantrelatie = klantrelatielijst.FirstOrDefault(k => k.Handelsnaam == bronbestand.Klantrelatie.Handelsnaam);

                                if (klantrelatie == null)
                                {
                                    klantrelatielijst.Add(bronbestand.Klantrelatie);

                                    klantrelatielijst.Opslaan();
                                    // Only a newly added client's name is returned. An existing
                                    // client gives "" here, but null in Import_XML.
                                    importKlantrelatie = bronbestand.Klantrelatie.Handelsnaam;

                                }
                                // Runs even when the client already existed. It gets the list as
                                // it stands after the save above.
                                DataUtilities.ConversieXMLnaarSQLKlantrelatie(bronbestand.Klantrelatie, DataUtilities.Klantrelatielijst, null);

                        }

                    }
                    
                }


            }
        
            return importKlantrelatie;
        }
        public static string Import_XML(string importDir)
        {
            //  bvoorbeeld D:\PROJECTENSVN\Lanlerix Versies v2.0 - domein Dev\ZipTestDir
            DirectoryInfo dirImportZip = new DirectoryInfo(importDir);
            //  bvoorbeeld D:\PROJECTENSVN\Lanlerix Versies v2.0 - domein Dev\ZipTestDir\Bronbestanden
            DirectoryInfo[] dirArr_BronbestandImport = dirImportZip.GetDirectories("Bronbestanden", SearchOption.TopDirectoryOnly);
            if (dirArr_BronbestandImport.Length > 0)
            {
                //  de bronbestanden 
                FileInfo[] bronBestanden = dirArr_BronbestandImport[0].GetFiles("Bronbestand*.xml");
                if (bronBestanden.Length > 0)
                {
                    //  bvoorbeeld D:\PROJECTENSVN\Lanlerix Versies v2.0 - domein Dev\Administratiebestanden
                    string pathMapAdministratie = ValbeVel.DirectoryMgr.VolledigPadDirectoryMetAdministratiebestanden();
                    var pathAdministratieFolder = Path.Combine(pathMapAdministratie, dirImportZip.Name);

                    // Als de volledige map al bestaat, zouden wij de map alleen overschrijven 
                    // als het bronbestand een nieuwe administratie bevat!!!
                    // Dit geeft echter problemen in samenhang met 
                    // het eigenaarschap van de bestanden en het beheer van de 
                    // datalocking door deze bestanden.
                    if (!dirImportZip.IsZelfdeDirectory(new DirectoryInfo(pathAdministratieFolder)))
                    {
                        if (Directory.Exists(pathAdministratieFolder))
                        {
                            // kopieer eerst de oude folder naar een backup locatie, zoalng deze nog niet bestaan...
                            var dirOud = new DirectoryInfo(pathAdministratieFolder);
                            // With overwrite false, files already in the backup location are
                            // kept. A second import of the same folder does not replace the first
                            // backup.
                            dirOud.DirectoryCopy(DirectoryMgr.VolledigPadBackupBestanden(dirImportZip.Name), true, overwrite: false);
                        }


                        // kopieer de hoofdmap waarin het bestand bestaat
                        dirImportZip.DirectoryCopy(pathAdministratieFolder, true, overwrite: true);
                    }

                    // soms is niet de laatste map met administratiebestand noodzakelijk de laatste (bv opnieuw inlezen van zip)
                    var pathBronbestand = VolledigPadLaatsteBronbestand(dirImportZip.Name);

                    // kern van het geheel
                    string importKlantrelatie = null;
                    if (!string.IsNullOrEmpty(pathBronbestand))
                    {


                        var bronbestand = new Bronbestand(pathBronbestand);
                        // File mode uses Inlezen and database mode uses Inlezen_XML.
                        bronbestand.Inlezen();
                        if (bronbestand.Klantrelatie != null)
                        {
                            var klantrelatielijst = DataUtilities.Klantrelatielijst;

                            var klantrelatie = klantrelatielijst.FirstOrDefault(k => k.Handelsnaam == bronbestand.Klantrelatie.Handelsnaam);

                            if (klantrelatie == null)
                            {
                                klantrelatielijst.Add(bronbestand.Klantrelatie);
                                klantrelatielijst.Opslaan();
                                importKlantrelatie = bronbestand.Klantrelatie.Handelsnaam;
                            }

                        }
                    }
                    // Null when the client already existed or the file has no Klantrelatie. Null
                    // is also returned when the Bronbestanden folder or its files are missing.
                    return importKlantrelatie;

                }
                return null;

            }
            return null;
        }


        /// <summary>
        /// Returns string.Empty when the directory is missing or holds no xml files. Callers test
        /// with IsNullOrEmpty.
        /// </summary>
        private static string VolledigPadLaatsteBronbestand(string handelsnaamKlantrelatie)
        {
            var di = new DirectoryInfo(ValbeVel.DirectoryMgr.VolledigPadDirectoryMetBronbestanden(handelsnaamKlantrelatie));
            if (!di.Exists) return string.Empty;
            var bronbestanden = di.GetFiles("*.xml");
            if (bronbestanden.Count() == 0) return string.Empty;

            IEnumerable<string> sorted = bronbestanden.OrderBy(volledigPad => volledigPad.Name).Select(volledigPad => volledigPad.FullName);
            return sorted.Last();
        }


    }
}
