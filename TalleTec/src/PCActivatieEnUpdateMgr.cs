/*
 * Checks for downloadable file updates and validates the application's activation, showing a wait
 * cursor, dialogs and message boxes along the way. ControleerFileUpdates asks UpdateMgr for new
 * files, optionally asks the user to confirm, then downloads language modules, conversion filters
 * and Excel templates into separate directories. ControleerActivatie sends the user to the
 * activation form when no code is stored; otherwise it re-validates the stored code and, if that
 * call throws, decides from the activation state ActivatieMgr already knows. All members are
 * static and read or write settings through ConfigMgr.
 */
using Microsoft.Practices.EnterpriseLibrary.Logging;
using TalleTec.LicentieService;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using ValbeVel;

namespace TalleTec
{
    /// <summary>
    /// Samen regelen we in deze klasse de activatie en controle op updates.
    /// </summary>
    public class PCActivatieEnUpdateMgr
    {
        /// <summary>
        /// Onthoud naam:klasse
        /// </summary>
        private static string NaamKlasse
        {
            get
            {
                // Frame 0 is this getter itself, so its reflected type is this class, and the name
                // is used as the lookup key for error texts.
                var st = new StackTrace();
                var sf = st.GetFrame(0);
                return sf.GetMethod().ReflectedType.Name;
            }
        }

        /// <summary>
        /// Controleer of er file updates zijn
        /// </summary>
        public static void ControleerFileUpdates(bool showMessage = false)
        {
            var cur = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;

            // With update checks switched off in the configuration, the original cursor is
            // restored and nothing is contacted.
            if (!ConfigMgr.ControleerOpUpdates)
            {
                Cursor.Current = cur;
                return;
            }

            var model = UpdateMgr.ControleerUpdates();

            //Geen updates
            if (model.Bestanden.Count == 0)
            {
                return;
            }
            else
            {
                // Without showMessage the downloads start straight away; with it, anything but Yes
                // in the update dialog cancels them.
                if (showMessage)
                {
                    var f = new FrmUpdateApplicatie();
                    f.TekstNieuweVersieMSITonen = false;
                    if (f.ShowDialog() != DialogResult.Yes)
                    {
                        Cursor.Current = cur;
                        return;
                    }
                }

                // The wait cursor is set again because the modal dialog may have changed it.
                Cursor.Current = Cursors.WaitCursor;

                // Each download call gets only the files of one type, together with that type's
                // target directory plus a trailing backslash, and returns the locations that
                // failed. These are collected in one list for all three types.
                var failedDownloads = UpdateMgr.DownloadUpdatesAsync(Taalmodule.Tekst("Update_Talen"),
                    model.Bestanden.Where(b => b.Type == BestandsTypeenumBestandsType.TaalModule).Select(b => b.DownloadLocatie).ToList(),
                    DirectoryMgr.VolledigPadDirectoryMetNieuweTaalbestanden() + @"\");


                failedDownloads.AddRange(UpdateMgr.DownloadUpdatesAsync(Taalmodule.Tekst("Update_Filters"),
                 model.Bestanden.Where(b => b.Type == BestandsTypeenumBestandsType.Conversiefilter).Select(b => b.DownloadLocatie).ToList(),
                 DirectoryMgr.VolledigPadDirectoryMetNieuweConversiefilters() + @"\"));

                failedDownloads.AddRange(UpdateMgr.DownloadUpdatesAsync(Taalmodule.Tekst("Update_Rapporten"),
                 model.Bestanden.Where(b => b.Type == BestandsTypeenumBestandsType.Exeltemplate).Select(b => b.DownloadLocatie).ToList(),
                 DirectoryMgr.VolledigPadDirectoryMetNieuweRapportageTemplates() + @"\"));

          

                // The last-check date is only moved forward when every download in this round
                // succeeded; it is stored as local time taken from the model's date.
                if (failedDownloads.Count == 0)
                {
                    ConfigMgr.LaatsteControleDatumFileUpdates = model.LaatsteUpdateDatum.LocalDateTime;
                }
                else
                {
                    // The translated text marks with "@@" where the failed locations go; they are
                    // inserted one per line, with a blank line before and after.
                    MessageBox.Show(Taalmodule.Tekst("ControleerFileUpdates_DownloadenMislukt").Replace("@@", "\r\n\r\n" + string.Join("\r\n", failedDownloads.ToArray()) + "\r\n\r\n"), string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    Logger.Write("The following files could not be downloaded: \r\n" + string.Join("\r\n", failedDownloads.ToArray()));
                }
            }
        }

        /// <summary>
        /// Controleer de activatie
        /// </summary>
        public static bool ControleerActivatie()
        {
            var cur = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;

            // An empty or missing activation code skips the online check and goes straight to the
            // activation form.
            if (string.IsNullOrEmpty(ConfigMgr.Activatiecode))
            {
                //Voer schermpje in voor activatiecode
                return ActiveerViaScherm();
            }
            else
            {
                try
                {
                    //Controleer of de actiecode nog geldig is
                    string msg = null;
                    bool geblockeerd;
                    // An empty message means the stored code was accepted; any text is a reason to
                    // show and log.
                    msg = ActivatieMgr.ActiveerApplicatie(ConfigMgr.Activatiecode, out geblockeerd);
                    if (string.IsNullOrEmpty(msg))
                    {
                        return true;
                    }
                    else
                    {
                        Logger.Write(msg);
                        // OK on the warning lets the user enter a new code; Cancel makes the check
                        // fail.
                        if (MessageBox.Show(msg, "", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.OK)
                        {
                            return ActiveerViaScherm();
                        }
                        return false;
                    }
                }
                catch (Exception ex)
                {
                    Logger.Write(ex);
                    //Controleer of de checks toelaatbaar zijn
                    if (ActivatieMgr.ApplicatieIsGeactiveerd)
                    {
                        //Is geactiveerd en valide
                        if (ActivatieMgr.ApplicatieIsOpHuidigeMachineGeactiveerd && !ActivatieMgr.EinddatumVerstreken)
                        {
                            // Even a valid activation fails when no module types are configured.
                            if (ConfigMgr.Types != null && ConfigMgr.Types.Count > 0)
                                return true;

                            var message = Taalmodule.Instance.Foutmelding(NaamKlasse, "Lanlerix_GeenModulesGeactiveerd");
                            MessageBox.Show(message, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        else
                        {
                            //Activatie niet geldig
                            var message = Taalmodule.Instance.Foutmelding(NaamKlasse, "Lanlerix_ActivatieNietGeldig");
                            MessageBox.Show(message, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        return false;
                    }
                    else
                    {
                        //Geen verbinding
                        var message = Taalmodule.Instance.Foutmelding(NaamKlasse, "ControleerActivatie_ConnectionNeeded");
                        MessageBox.Show(message, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                }
            }
        }

        /// <summary>
        /// Via een scherm activeren
        /// </summary>
        private static bool ActiveerViaScherm()
        {
            var f = new FrmActivatie();
            // Only OK counts as a successful activation; closing or cancelling the form returns
            // false.
            if (f.ShowDialog() == DialogResult.OK)
            {
                return true;
            }
            return false;
        }
    }
}
