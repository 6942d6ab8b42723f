/*
 * Static helpers that load a source file into the main screen and ask the user about changes to
 * the loaded one. Loading validates the XML before reading it and attaches the result to the main
 * screen only when both steps succeed. Every failure ends in a localized message box rather than
 * an exception passed to the caller.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;

using Microsoft.Practices.EnterpriseLibrary.Logging;
using ValbeVel;

namespace MelveNia
{
    public class PCBronbestand
    {
        private static string NaamKlasse
        {
            get
            {
                return new StackTrace().GetFrame(0).GetMethod().ReflectedType.Name;
            }
        }

        /// <summary>
        /// Private so that the class is used only through its static methods.
        /// </summary>
        private PCBronbestand()
        {
        }

        /// <summary>
        /// Returns true only when a source file is loaded, its content differs from the main
        /// screen's XML string and the user answers No; with no file, no change or a Yes answer it
        /// returns false.
        /// </summary>
        public static bool WijzigingenOpslaan(Lanlerix hoofdscherm)
        {
            if (hoofdscherm.Bronbestand != null)
            {
                if (hoofdscherm.Bronbestand.InhoudIsGewijzigd(hoofdscherm.InhoudBronbestandAlsXMLString))
                {
                    string tekst = Taalmodule.GetInstance().Melding(NaamKlasse, "VerderBijWijzigingInBronbestand");
                    if (MessageBox.Show(tekst,
                        string.Empty,
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.No)
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        public static void InlezenBestaandBestand(Lanlerix hoofdscherm, Klantrelatie klantrelatie, string volledigPadBronbestand)
        {
            if (hoofdscherm == null)
            {
                throw new ArgumentNullException("hoofdscherm");
            }

            if (klantrelatie == null)
            {
                throw new ArgumentNullException("klantrelatie");
            }

            if (string.IsNullOrEmpty(volledigPadBronbestand))
            {
                throw new ArgumentNullException("volledigPadBronbestand");
            }

            // Declared outside the try so the catch can tell whether construction got far enough
            // to report the path.
            Bronbestand bronbestand = null;
            string foutmelding = string.Empty;
            try
            {
                bronbestand = new Bronbestand(volledigPadBronbestand);
                foutmelding = bronbestand.ValideerXML();
                // ValideerXML returns error text, empty meaning valid; that text is not shown, a
                // localized message replaces it.
                if (string.IsNullOrEmpty(foutmelding))
                {
                    bronbestand.Inlezen();
                    // Assigned only after Inlezen returns, so on any failure the main screen keeps
                    // its previous source file.
                    hoofdscherm.Bronbestand = bronbestand;
                }
                else
                {
                    foutmelding = Taalmodule.GetInstance().Foutmelding(NaamKlasse, "Inlezen_FoutInXML");
                    // Guards Replace against a missing template; MessageBox then shows the null or
                    // empty text as it is.
                    if (!string.IsNullOrEmpty(foutmelding))
                    {
                        foutmelding = foutmelding.Replace("@@", bronbestand.VolledigPad);
                    }
                    MessageBox.Show(foutmelding,
                       string.Empty,
                        MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                }
            }
            catch (Exception ex)
            {
                Logger.Write(ex.ToString());
                foutmelding = Taalmodule.GetInstance().Foutmelding(NaamKlasse, "Inlezen_FoutInXML");
                if (!string.IsNullOrEmpty(foutmelding))
                {
                    if (bronbestand == null)
                    {
                        // The constructor itself threw, so no path is known and "??" fills the
                        // "@@" placeholder.
                        foutmelding = foutmelding.Replace("@@", "??");
                    }
                    else
                    {
                        foutmelding = foutmelding.Replace("@@", bronbestand.VolledigPad);
                    }
                }
                MessageBox.Show(foutmelding,
                    string.Empty,
                    MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
            }
        }
    }
}
