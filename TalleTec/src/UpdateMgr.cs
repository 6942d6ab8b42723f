/*
 * Checks with the licence web service for file updates, downloads them one at a time behind a
 * progress form, and moves downloaded files from staging folders into their install folders,
 * showing release notes if enabled. Downloads share static state: DownloadBestandAsync resets
 * downloadklaar and downloadsucces, the WebClient event handlers set them and percentage, and its
 * polling loop reads them. That loop also draws on progress, which only DownloadUpdatesAsync
 * creates, so single-file downloads need that form to exist first.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Security.Principal;
using System.Windows.Forms;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using TalleTec.LicentieService;
using BelvaRix;
using ValbeVel;

namespace TalleTec
{
    public class UpdateMgr
    {
        // Constructor
        public UpdateMgr()
        {
            // This is a process-wide ServicePointManager setting, so building any UpdateMgr turns
            // off the HTTP 100-Continue handshake for later requests in the whole application.
            System.Net.ServicePointManager.Expect100Continue = false;
        }

        #region ControleerUpdates

        /// <summary>
        /// Set to false before each download and to true by downloader_DownloadFileCompleted; the
        /// wait loop in DownloadBestandAsync spins until it becomes true.
        /// </summary>
        public static bool downloadklaar = false;
        /// <summary>
        /// Reset to true before each download and cleared only when the completion event reports an
        /// error.
        /// </summary>
        public static bool downloadsucces = true;
        /// <summary>
        /// Current file's progress as a fraction from 0 to 1. It is not reset between files, so a
        /// new file shows the previous value until its first progress event.
        /// </summary>
        public static double percentage = 0.0;
        /// <summary>
        /// Null until DownloadUpdatesAsync creates it; DownloadBestandAsync writes to it while it
        /// waits.
        /// </summary>
        public static FrmProgress progress;
        private static string NaamKlasse
        {
            get
            {
                // Frame 0 is this getter itself, so ReflectedType is the declaring class and the
                // result is "UpdateMgr".
                return new StackTrace().GetFrame(0).GetMethod().ReflectedType.Name;
            }
        }

        private static string UniekeMachineCode
        {
            get
            {
                // Joins four Machine properties with underscores. Used as the licence identity
                // when ConfigMgr.NieuwLicentieSysteem is false.
                return Machine.GetInstance().DeviceId + "_" +
                            Machine.GetInstance().Naam + "_" +
                            Machine.GetInstance().ProcessorId + "_" +
                            Machine.GetInstance().Fabrikant;
            }
        }

        private static string UniekeGebruikersCode
        {
            get
            {
                var username = WindowsIdentity.GetCurrent();
                return "USER_" + username.User + "_" + Path.GetFileName(username.Name);

            }
        }

        /// <summary>
        /// Moves every file matching extensie from brondirectory to doeldirectory. Returns an empty
        /// string on success or when the source folder is missing, and localised error text if
        /// anything throws. For ".txt", releasenote collects the text of every copied file.
        /// </summary>
        private static string InstalleerUpdates(string brondirectory, string doeldirectory, string extensie, out string releasenote)
        {
            releasenote = string.Empty;
            string ret = string.Empty;
            try
            {
                if (Directory.Exists(brondirectory))
                {


                    if (!Directory.Exists(doeldirectory))
                        Directory.CreateDirectory(doeldirectory);

                    DirectoryInfo diSource = new DirectoryInfo(brondirectory);

                    FileInfo fIBestemming = null;

                    // The pattern wraps extensie in wildcards, so ".xml" also matches "a.xml.bak".
                    // Files are handled in descending name order, which also sets the order of
                    // release note text.
                    FileInfo[] fiInfoMetExtensie = diSource.GetFiles("*" + extensie + "*").ToList().OrderByDescending(x => x.Name).ToArray();

                    foreach (FileInfo fIBeschikbaar in fiInfoMetExtensie)
                    {
                        // Empty files are reported but neither copied nor deleted, so they stay in
                        // the source folder and are reported again on the next run.
                        if (fIBeschikbaar.Length == 0)
                        {
                            Logger.Write(string.Format("Bestand {0} heeft geen inhoud (0kb)!", fIBeschikbaar.Name));
                            string message = Taalmodule.Tekst("BestandsGrootte"); //"''{0}'' heeft geen inhoud (0kb)! Hierdoor ontbreekt de informatie. Neem contact op met support.";
                            // The localised message uses "@@" as the slot for the file name.
                            message = message.Replace("@@", fIBeschikbaar.Name);
                            MessageBox.Show(message, "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        }
                        else
                        {
                            string bestemming = Path.Combine(doeldirectory, fIBeschikbaar.Name);

                            // Workbooks whose names contain these keywords go to dedicated
                            // template folders instead. If that folder is missing, the file is
                            // skipped and stays in the source. A name matching several keywords
                            // ends up with the last match's folder.
                            if (fIBeschikbaar.Name.ToLower().Contains("xlsm"))
                            {
                                if (fIBeschikbaar.Name.ToLower().Contains("consolid"))
                                {
                                    if (!Directory.Exists(DirectoryMgr.VolledigPadDirectoryMetConsolidatieRapportageTemplates()))
                                        continue;

                                    bestemming = Path.Combine(DirectoryMgr.VolledigPadDirectoryMetConsolidatieRapportageTemplates(), fIBeschikbaar.Name);
                                }
                                if (fIBeschikbaar.Name.ToLower().Contains("verenig"))
                                {
                                    if (!Directory.Exists(DirectoryMgr.VolledigPadDirectoryMetVereningingRapportageTemplates()))
                                        continue;

                                    bestemming = Path.Combine(DirectoryMgr.VolledigPadDirectoryMetVereningingRapportageTemplates(), fIBeschikbaar.Name);
                                }
                                if (fIBeschikbaar.Name.ToLower().Contains("kostenplaats"))
                                {
                                    if (!Directory.Exists(DirectoryMgr.VolledigPadDirectoryMetKostenplaatsRapportageTemplates()))
                                        continue;

                                    bestemming = Path.Combine(DirectoryMgr.VolledigPadDirectoryMetKostenplaatsRapportageTemplates(), fIBeschikbaar.Name);
                                }
                            }

                            // Existing targets are overwritten; new ones are copied plainly.
                            if (File.Exists(bestemming))
                            {
                                fIBestemming = new FileInfo(bestemming);
                                File.Copy(fIBeschikbaar.FullName, fIBestemming.FullName, true);
                            }
                            else
                            {
                                File.Copy(fIBeschikbaar.FullName, bestemming);
                            }

                            // Read from the source after the copy and before the delete below,
                            // since the source file is gone afterwards.
                            if (extensie == ".txt")
                            {
                                string[] Lines = File.ReadAllLines(fIBeschikbaar.FullName);
                                foreach (string Line in Lines)
                                    releasenote += Line + "\r\n";

                                releasenote += "\r\n";
                            }



                            //verwijder het bestand
                            File.Delete(fIBeschikbaar.FullName);


                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Any exception ends the whole loop. Files already handled stay moved, and the
                // rest remain in the source folder.
                Logger.Write(e.ToString());
                ret = Taalmodule.Tekst("InstalleerUpdates"); //"De bestanden konden niet volledig geïnstalleerd worden. Mogelijk zijn er bestanden in gebruik die niet overschreven kunnen worden. Probeer het later opnieuw";

            }

            return ret;
        }

        public static UpdateModel ControleerUpdates()
        {

            // Encrypts the activation code together with either the user code or the machine code.
            // This runs outside the try, so its exceptions reach the caller.
            List<string> moduleCode = EncryptionHelper.VersleutelWebserviceParameters(ConfigMgr.Activatiecode, ConfigMgr.NieuwLicentieSysteem ? UniekeGebruikersCode : UniekeMachineCode);

            LicentieServiceClient client = BeheerService.LicentieServiceClient();

            try
            {
                // Asks for file updates since the last check date stored in ConfigMgr.
                UpdateModel updateBeschikbaar = client.ControleerUpdates52(moduleCode, ConfigMgr.LaatsteControleDatumFileUpdates);

                // Every download location is forced from http to https before callers see it.
                foreach (BestandUpdate best in updateBeschikbaar.Bestanden)
                    best.DownloadLocatie = best.DownloadLocatie.Replace("http://", "https://");

                return updateBeschikbaar;


            }
            catch (Exception e)
            {
                Logger.Write(e.ToString());
            }
            // Reached on any service or data error, so callers must handle null.
            return null;

        }

        /// <summary>
        /// Runs synchronously despite its name. It shows a progress form, downloads each URL in
        /// turn into downloadTo, and returns the URLs that failed; an empty list means all
        /// succeeded.
        /// </summary>
        public static List<string> DownloadUpdatesAsync(string FileType, List<string> filesToDownload, string downloadTo)
        {
            List<string> remainingFiles = new List<string>();
            progress = new FrmProgress();
            Form parent = new Form();
            progress.Initialiseer(parent, "", false, false, true);
            // Shows the overall bar at 0% before the first file starts.
            progress.ToonProgressie(0, "0%", string.Format(Taalmodule.Tekst("Update_Downloaden") + //"Bestanden downloaden..." 
                " {0}", FileType));
            progress.ToonItemProgressie(0, "0%", Taalmodule.Tekst("Update_Bestand")); // "Bestand...");

            int counter = 0;

            foreach (string file in filesToDownload)
            {
                counter++;
                // Overall progress is counter/Count and is set before each download, so with 4
                // files the first file shows 25% and the third shows 75%.
                progress.ToonProgressie(((double)counter / (double)filesToDownload.Count), string.Format("{0}%", (int)(((double)counter / (double)filesToDownload.Count) * 100)), string.Format(Taalmodule.Tekst("Update_Downloaden") + //"Bestanden downloaden..." 
                    " {0}", FileType));
                // The local name is the URL text after the last slash, so ".../files/a.exe" is
                // saved as "a.exe".
                if (!DownloadBestandAsync(file, downloadTo, file.Substring(file.LastIndexOf('/') + 1)))
                {

                    Logger.Write("VAN " + file + " NAAR " + downloadTo);
                    remainingFiles.Add(file);
                }
            }

            // Closed only after every file has been tried.
            progress.Afsluiten();
            progress.Close();

            return remainingFiles;
        }

        /// <summary>
        /// Starts an asynchronous WebClient download and then loops on Application.DoEvents until
        /// the completion handler sets downloadklaar. On a WinForms UI thread the WebClient events
        /// arrive through the message loop, so the pumping is what lets them run. Returns
        /// downloadsucces.
        /// </summary>
        public static bool DownloadBestandAsync(string downloadVan, string downloadNaar, string bestandnaam)
        {
            WebClient downloader = new WebClient();
            downloader.DownloadFileCompleted += new AsyncCompletedEventHandler(downloader_DownloadFileCompleted);
            downloader.DownloadProgressChanged += new DownloadProgressChangedEventHandler(downloader_DownloadProgressChanged);
            if (ProxyData.Instance.UseProxy)
                downloader.Proxy = ProxyData.Instance.Proxy;

            string bestemming = System.IO.Path.Combine(downloadNaar, bestandnaam);

            try
            {
                // The flags are reset before the download starts so a fast completion cannot be
                // overwritten by the reset.
                downloadklaar = false;
                downloadsucces = true;
                // A bad URL makes new Uri throw here, which gives false without waiting.
                downloader.DownloadFileAsync(new Uri(downloadVan), bestemming);
            }
            catch (Exception e)
            {
                Logger.Write(e);
                return false;
            }


            try
            {
                while (!downloadklaar)
                {
                    Application.DoEvents();
                    // Reads progress, which must have been created by DownloadUpdatesAsync.
                    progress.ToonItemProgressie(percentage, string.Format("{0}%", (int)(percentage * 100)), Taalmodule.Tekst("Update_Bestand")); //"Bestand...");
                }
            }
            catch (Exception e)
            {
                Logger.Write(e);
                return false;
            }

            // Removes any partial file left by a failed download.
            if (!downloadsucces && File.Exists(bestemming))
                File.Delete(bestemming);


            return downloadsucces;

        }

        private static void downloader_DownloadProgressChanged(object sender, DownloadProgressChangedEventArgs e)
        {
            // Turns 0 to 100 into a fraction, so 42 becomes 0.42.
            percentage = ((double)e.ProgressPercentage) / 100;
        }

        private static void downloader_DownloadFileCompleted(object sender, AsyncCompletedEventArgs e)
        {
            // Only an error clears downloadsucces; either way the wait loop is released.
            if (e.Error != null)
            {
                Logger.Write(e.Error);
                downloadsucces = false;
            }
            downloadklaar = true;
        }
        #endregion

        /// <summary>
        /// Installs staged updates in a fixed order: conversion filters, help, language, templates,
        /// configurations, administration files, images and release notes. The first seven steps
        /// stop and return on their first error.
        /// </summary>
        public static string InstalleerUpdates()
        {
            string melding = "";
            string releasenote = "";

            // conversiefilters
            melding = InstalleerUpdates(DirectoryMgr.VolledigPadDirectoryMetNieuweConversiefilters(), DirectoryMgr.VolledigPadDirectoryMetConversiefilters(), ".exe", out releasenote);
            // Any non-empty result is the error text from the private overload and ends the
            // install early.
            if (!string.IsNullOrEmpty(melding))
                return melding;

            melding = InstalleerUpdates(DirectoryMgr.VolledigPadDirectoryMetNieuweConversiefilters(), DirectoryMgr.VolledigPadDirectoryMetConversiefilters(), ".config", out releasenote);
            if (!string.IsNullOrEmpty(melding))
                return melding;

            melding = InstalleerUpdates(DirectoryMgr.VolledigPadDirectoryMetNieuweConversiefilters(), DirectoryMgr.VolledigPadDirectoryMetConversiefilters(), ".dll", out releasenote);
            if (!string.IsNullOrEmpty(melding))
                return melding;

            melding = InstalleerUpdates(DirectoryMgr.VolledigPadDirectoryMetNieuweConversiefilters(), DirectoryMgr.VolledigPadDirectoryMetConversiefilters(), ".ico", out releasenote);
            if (!string.IsNullOrEmpty(melding))
                return melding;

            // helpbestanden
            melding = InstalleerUpdates(DirectoryMgr.VolledigPadDirectoryMetNieuweConversiefilters(), DirectoryMgr.VolledigPadDirectoryMetHelpbestanden(), ".pdf", out releasenote);
            if (!string.IsNullOrEmpty(melding))
                return melding;

            // taalbestanden
            melding = InstalleerUpdates(DirectoryMgr.VolledigPadDirectoryMetNieuweTaalbestanden(), DirectoryMgr.VolledigPadDirectoryMetTaalbestanden(), ".xml", out releasenote);
            if (!string.IsNullOrEmpty(melding))
                return melding;

            // rapporttemplates
            melding = InstalleerUpdates(DirectoryMgr.VolledigPadDirectoryMetNieuweRapportageTemplates(), DirectoryMgr.VolledigPadDirectoryMetRapportageTemplates(), ".xls", out releasenote);
            if (!string.IsNullOrEmpty(melding))
                return melding;

            // From here on, each result is overwritten by the next call, so only the final
            // release-note step's error text is returned.
            melding = InstalleerUpdates(DirectoryMgr.VolledigPadDirectoryMetNieuweConversiefilters(), DirectoryMgr.VolledigPadDirectoryMetFinancieleAnalyseTemplates(), "*.xlsm", out releasenote);

            // conversiefilter configuraties
            melding = InstalleerUpdates(DirectoryMgr.VolledigPadDirectoryMetNieuweConversiefilters(), DirectoryMgr.LokaalPadDirectoryMetNieuweConversiefilters(), "*.lch", out releasenote);

            // administratiebestanden
            melding = InstalleerUpdates(DirectoryMgr.VolledigPadDirectoryMetNieuweAdministratiebestanden(), DirectoryMgr.VolledigPadDirectoryMetAdministratiebestanden(), ".xml", out releasenote);

            //images
            melding = InstalleerUpdates(DirectoryMgr.VolledigPadDirectoryMetNieuweConversiefilters(), DirectoryMgr.VolledigPadDirectoryMetImages(), ".png", out releasenote);
            // Each call also overwrites releasenote, so only the ".txt" step's text reaches the
            // dialog below.
            melding = InstalleerUpdates(DirectoryMgr.VolledigPadDirectoryMetNieuweConversiefilters(), DirectoryMgr.VolledigPadDirectoryMetImages(), ".psd", out releasenote);
            melding = InstalleerUpdates(DirectoryMgr.VolledigPadDirectoryMetNieuweConversiefilters(), DirectoryMgr.VolledigPadDirectoryMetImages(), ".jpg", out releasenote);

            //releasenotes
            melding = InstalleerUpdates(DirectoryMgr.VolledigPadDirectoryMetNieuweConversiefilters(), DirectoryMgr.VolledigPadDirectoryMetReleasenotes(), ".txt", out releasenote);

            // On success the release notes are shown only if ConfigMgr.ToonReleasenotes is set and
            // some text was collected.
            if (!string.IsNullOrEmpty(melding))
                return melding;
            else
            {
                if (ConfigMgr.ToonReleasenotes)
                {
                    if (!String.IsNullOrEmpty(releasenote))
                    {
                        FrmReleasenote dlg = new FrmReleasenote();
                        dlg.Releasenote = releasenote;
                        dlg.ShowDialog();
                    }
                }
            }

            return melding;
        }



    }


}
