using System;
using System.Collections.Generic;
using System.IO;

namespace BelvaRix.Extensions
{
    public static class DirectoryExtensions
    {
        /// <summary>
        /// Besides comparing references and full paths, this checks whether two different paths
        /// reach the same location. It writes a probe file through Dir and looks for it through
        /// OtherDir. Both directories must exist, and Dir must be writable.
        /// </summary>
        public static bool IsZelfdeDirectory(this DirectoryInfo Dir, DirectoryInfo OtherDir)
        {
            //object references wijzen naar hetzelfde object
            if (Dir == OtherDir)
                return true;

            //path equality
            if (Dir.FullName.Equals(OtherDir.FullName))
                return true;

            //bepalen of er een soort dirlink o.i.d. aanwezig is...
            if (Dir.Exists && OtherDir.Exists)
            {
                string tempFileName = Path.GetRandomFileName();
                string tempFile = Path.Combine(Dir.FullName, tempFileName);
                string tempOtherFile = Path.Combine(OtherDir.FullName, tempFileName);

                // Pick a name that exists in neither directory, so the probe never overwrites a
                // file or matches a file that was already there.
                while ((File.Exists(tempFile) || File.Exists(tempOtherFile)))
                {
                    tempFileName = Path.GetRandomFileName();
                    tempFile = Path.Combine(Dir.FullName, tempFileName);
                    tempOtherFile = Path.Combine(OtherDir.FullName, tempFileName);
                }

                File.WriteAllText(tempFile, "temp file for directory location comparison.");
                // Seeing the probe through OtherDir means both paths lead to one directory.
                // Deleting via tempOtherFile removes that single file.
                if (File.Exists(tempOtherFile))
                {
                    File.Delete(tempOtherFile);
                    return true;
                }

                // Remove the probe so the directory is left as it was found.
                File.Delete(tempFile);
            }
            return false;
        }

        /// <summary>
        /// Kopieert de inhoud van een directory naar een doeldirectory, desgewenst inclusief subdirectories
        /// </summary>
        public static void DirectoryCopy(this DirectoryInfo dir, string destDirName, bool copySubDirs, bool overwrite)
        {
            //// Get the subdirectories for the specified directory.
            DirectoryInfo[] dirs = dir.GetDirectories();

            if ( !dir.Exists )
            {
                throw new DirectoryNotFoundException(
                    "Source directory does not exist or could not be found: "
                    + dir.FullName);
            }

            // If the destination directory doesn't exist, create it. 
            if (!Directory.Exists(destDirName))
            {
                Directory.CreateDirectory(destDirName);
            }

            // Get the files in the directory and copy them to the new location.
            FileInfo[] files = dir.GetFiles();
            foreach (FileInfo file in files)
            {
                string tempPath = Path.Combine(destDirName, file.Name);
                // With overwrite false, an existing target file makes CopyTo throw. Files copied
                // before that point stay in place.
                file.CopyTo(tempPath, overwrite);
            }

            // If copying subdirectories, copy them and their contents to new location. 
            if (copySubDirs)
            {
                foreach (DirectoryInfo subdir in dirs)
                {
                    string tempPath = Path.Combine(destDirName, subdir.Name);
                    // Recurses with the same flags, so the destination tree mirrors the full
                    // source depth.
                    DirectoryCopy(subdir, tempPath, copySubDirs, overwrite);
                }
            }
        }
    }
}
