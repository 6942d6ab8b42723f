/*
 * Decides at start-up whether the application may run by checking its activation code. Without a
 * stored code the user is sent to the activation dialog. With a code, activation is tried online
 * first; if that call throws, the no-network flag is set and a local check runs instead. The local
 * check needs an activation on this machine, an end date not yet passed and at least one
 * configured type, and each failure shows a localized message and yields false.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Forms;

using Microsoft.Practices.EnterpriseLibrary.Logging;
using DalviVan.BPC;
using BelvaRix;

namespace MelveNia
{
    public class PCActivatieEnUpdateMgr
    {
        private static string NaamKlasse
        {
            get
            {
                // Frame 0 is this getter, so the name of its reflected type is returned and used
                // as the key for localized messages.
                return new StackTrace().GetFrame(0).GetMethod().ReflectedType.Name;
            }
        }
        /// <summary>
        /// Returns true only when the activation dialog closes with OK; any other result, Cancel
        /// included, gives false.
        /// </summary>
        private static bool ActiveerViaScherm()
        {
            // Disposed here: a dialog left to the finalizer at Environment.Exit throws there under Mono.
            using (FrmActivatie dialoogActiveren = new FrmActivatie())
            if (dialoogActiveren.ShowDialog() == DialogResult.OK)
            {
                return true;
            }

            return false;
        }

        private static bool ControleerReedsGeactiveerd(bool toonScherm)
        {

            return false;
        }

        public static bool ControleerActivatie()
        {
            bool aantalLicentiesOpgewaardeerd = false;
            List<string> config = new List<string>();
            List<string> geconfigureerdeTypes = new List<string>();
            Cursor huidigeMuisAanwijzer = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;

            // A null or empty code skips both the online and the local check.
            if (string.IsNullOrEmpty(ConfigMgr.Activatiecode))
            {
                return ActiveerViaScherm();
            }

            string melding;
            if (!ConfigMgr.GeenNetwerkverbinding)
            {
                try
                {
                    melding = ActivatieMgr.ActiveerApplicatie(ConfigMgr.Activatiecode, out aantalLicentiesOpgewaardeerd);
                    // An empty message from the online activation means success.
                    if (string.IsNullOrEmpty(melding))
                    {
                        return true;
                    }

                    Logger.Write(melding);
                    if (MessageBox.Show(
                        melding,
                        string.Empty,
                        MessageBoxButtons.OKCancel,
                        MessageBoxIcon.Exclamation) == DialogResult.OK)
                    {

                        // Cancel falls through; the no-network flag is still false here, so the
                        // local branch is skipped and the method ends with false.
                        return ActiveerViaScherm();
                    }
                }
                catch (Exception ex)
                {
                    Logger.Write(ex);
                    // Setting this flag sends control into the local check below instead of ending
                    // with false.
                    ConfigMgr.GeenNetwerkverbinding = true;
                }
            }

            if (ConfigMgr.GeenNetwerkverbinding)
            {
                bool ControleerReedsGeactiveerd = ActivatieMgr.ApplicatieIsGeactiveerd;
                string i, j;
                if (ControleerReedsGeactiveerd)
                {
                    if (ActivatieMgr.ApplicatieIsOpHuidigeMachineGeactiveerd
                        && !ActivatieMgr.EinddatumVerstreken)
                    {
                        if (ConfigMgr.Types != null && ConfigMgr.Types.Count > 0)
                        {
                            // Copies the configured number of administrations into the available
                            // admin licences before reporting success.
                            ActivatieMgr.AdminLicBeschikbaar = ConfigMgr.AantalAdministraties;
                            return true;
                        }

                        i = ValbeVel.Taalmodule.GetInstance().Foutmelding(NaamKlasse, "Lanlerix_GeenModulesGeactiveerd");
                        MessageBox.Show(i,
                            string.Empty,
                            MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);

                        // Reached when activation on this machine is valid but no types are
                        // configured.
                        return false;
                    }
                    else
                    {
                        // Reached when the stored activation belongs to another machine or its end
                        // date has passed.
                        i = ValbeVel.Taalmodule.GetInstance().Foutmelding(NaamKlasse, "Lanlerix_ActivatieNietGeldig");
                        MessageBox.Show(i,
                            string.Empty,
                            MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);

                        return false;
                    }
                }
                else
                {
                    // No activation is known locally, so a network connection is needed to
                    // continue.
                    j = ValbeVel.Taalmodule.GetInstance().Foutmelding(NaamKlasse, "ControleerActivatie_ConnectionNeeded");
                    MessageBox.Show(j,
                        string.Empty,
                        MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);

                    return false;
                }
            }
            return false;
        }
    }
}
