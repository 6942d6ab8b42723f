/*
 * Entry point that first sets process-wide network rules (PATH order, TLS 1.2, certificate check).
 * With no arguments it opens the Lanlerix main window; with any arguments it runs the command-line
 * switches instead. Arguments are scanned left to right in one loop, and each switch reads its
 * values from the positions after it. Some switches move the loop index past what they consumed,
 * while others leave their values to be revisited and ignored. Configuration, language, proxy and
 * activation changes go through ConfigMgr, ProxyData and ActivatieMgr, and batch work goes to
 * AdministratieImport and BatchMgr. Any exception that escapes either mode is shown in a message
 * box and logged.
 */
using System;
using System.Windows.Forms;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using DalviVan;
using DalviVan.BC;
using DalviVan.BPC;
using ValbeVel;
using BelvaRix;
using System.Security.Cryptography.X509Certificates;
using System.Net.Security;

namespace MelveNia
{
    static class Program
    {
        /// <summary>
        /// Accepteer alleen een geldig ssl-certificaat
        /// </summary>
        public static bool AcceptValidCertifications(object sender, X509Certificate certification, X509Chain chain, SslPolicyErrors sslPolicyErrors)
        {
            // A server certificate is accepted only when the standard chain and
            // name checks reported no error.
            return sslPolicyErrors == SslPolicyErrors.None;
        }

        /// <summary>
        /// Met behulp van argumenten een bepaalde instellingen bijwerken/veranderen
        /// </summary>
        /// <param name="args"></param>
        [STAThread]
        static void Main(string[] args)
        {
            // The OAuth screens start LoginForm.exe, which lies beside this exe, by its bare name: Windows looks in the
            // exe's folder first, Mono only in the working directory and on PATH, so the exe's folder goes first on PATH.
            Environment.SetEnvironmentVariable("PATH", Application.StartupPath + System.IO.Path.PathSeparator + Environment.GetEnvironmentVariable("PATH"));
            // Assigning the property replaces the whole protocol set, so HTTPS connections made
            // afterwards in this process use TLS 1.2 only; it runs before any request is made.
            System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
            // Registered for the whole process, so every connection managed by ServicePointManager
            // rejects a server whose certificate raised any SSL policy error.
            System.Net.ServicePointManager.ServerCertificateValidationCallback = new RemoteCertificateValidationCallback(AcceptValidCertifications);
            try
            {
                // Any argument at all selects batch mode and the window is never opened, even for
                // /? or an unrecognised switch.
                if (args.Length >= 1)
                {
                    // Switches that need a value read args[i + 1] (and args[i + 2]) without moving
                    // i, so those values come round again as args[i] and fall through the switch
                    // unmatched; only /SetProxyServer and the BatchMgr switches can change i.
                    for (int i = 0; i < args.Length; i++)
                    {
                        string arg = args[i];
                        // Matching is exact and case-sensitive, and unknown arguments are skipped
                        // without a message.
                        switch (arg)
                        {
                            case "/?":
                                // Only prints the usage line to the console; any following
                                // arguments are still processed.
                                Console.WriteLine("Lanlerix.exe [/deactivate] [/SetConfigFileValue] [/SetLanguage Language] [/SetProxyServer [USEPROXY='0||1'] SERVER='Servername' [PORT='portnumber'] [USEWINDOWS='0||1'] [USER='username' PASSWORD='password' [DOMAIN='domain']]]  ");
                                break;
                            case "/deactivate":

                                // Deactivation is attempted only while the application is
                                // activated, so a second /deactivate does nothing.
                                if (ActivatieMgr.ApplicatieIsGeactiveerd)
                                {
                                    ActivatieMgr.DeactiveerApplicatie();
                                }

                                break;

                            case "/SetUpdateDatum":

                                // Without a following argument the switch is ignored.
                                if ((i + 1) < args.Length)
                                {
                                    DateTime datum;

                                    // The value must match the pattern exactly, with date and time
                                    // in one argument (quoted on the command line because of the
                                    // space); anything else leaves both dates untouched without an
                                    // error.
                                    if (DateTime.TryParseExact(args[i + 1], "yyyy-MM-dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out datum))
                                    {
                                        // Both update check dates receive the same moment.
                                        ConfigMgr.LaatsteControleDatumFileUpdates = datum;
                                        ConfigMgr.LaatsteControleDatumAppUpdate = datum;
                                    }
                                }

                                break;

                            case "/SetLanguage":

                                if ((i + 1) < args.Length)
                                {
                                    string taalInput = args[i + 1];
                                    try
                                    {
                                        // Enum.Parse is case-sensitive here and also accepts a
                                        // numeric string, so the stored text is the member name or
                                        // the number; a name not in ConfigMgr.Taal throws and is
                                        // caught below.
                                        ConfigMgr.Taal taal = (ConfigMgr.Taal)Enum.Parse(typeof(ConfigMgr.Taal), taalInput);
                                        ConfigMgr.GeselecteerdeTaal = taal.ToString();                                       
                                    }
                                    catch (Exception)
                                    {
                                        // Skip op een ongeldige taal
                                    }

                                }

                                break;

                            case "/Import":

                                if ((i + 1) < args.Length)
                                {
                                    string importbestand = args[i + 1];
                                  
									// The next argument is passed on unchanged as the import file
									// path; an exception from the import ends argument processing
									// and reaches the outer catch.
									AdministratieImport.Import(importbestand);
                                }

                                break;

                            case "/AddConfigFileValue":

                                // Needs two following arguments: a key and a value.
                                if ((i + 1) < args.Length && ((i + 2) < args.Length))
                                {
                                    // The guard below rejects a key containing '/' or a value
                                    // starting with '/', so that a following switch is not stored
                                    // as a setting; for example '/AddConfigFileValue /Import x'
                                    // changes nothing.
                                    string key   = args[i + 1];
                                    string value = args[i + 2];

                                    // geef geen foutmelding, alleen geen config-file veranderingen doorvoeren
                                    if (key.IndexOf("/") < 0 && value.IndexOf("/") != 0)
                                    {
                                        ConfigMgr.VoegAppsettingToe(key, value);
                                    }
                                }

                                break;

                             case "/SetConfigFileValue":

                                if ((i + 1) < args.Length && ((i + 2) < args.Length))
                                {
                                    string key   = args[i + 1];
                                    string value = args[i + 2];

                                    // geef geen foutmelding, alleen geen config-file veranderingen doorvoeren
                                    if (key.IndexOf("/") < 0 && value.IndexOf("/") != 0)
                                    {
                                        // Same guard as /AddConfigFileValue; only the ConfigMgr
                                        // method called differs.
                                        ConfigMgr.SlaAppsettingOp(key, value);
                                    }
                                }

                                break;

                             case "/SetProxyServer":

                                // Set by an unrecognised NAME=value argument and checked at the
                                // top of the next iteration, so the scan stops there.
                                bool hasError = false;

                                // Consumes the following NAME=value arguments until one has an
                                // unknown name: '/SetProxyServer SERVER=proxy PORT=8080
                                // /SetLanguage X' reads two settings and hands '/SetLanguage' back
                                // to the outer loop.
                                for (int p = i + 1; p < args.Length; p++)
                                {
                                    if (hasError)
                                    {                                        
                                       break;
                                    }
                                                                      
                                    // Empty parts are dropped, so 'SERVER=' yields one part and
                                    // counts as no value, and 'PASSWORD=a=b' yields three parts
                                    // and also counts as no value; an argument that is empty or
                                    // only '=' yields none, so settings[0] throws and the outer
                                    // catch reports it.
                                    string[] settings = args[p].Split(new string[] { "=" }, StringSplitOptions.RemoveEmptyEntries);
                                    // Setting names match in any letter case.
                                    switch (settings[0].ToUpper())
                                    {
                                        case "USEPROXY":
                                           
                                            bool useProxy = false;

                                            // A value is read only when the argument splits into
                                            // exactly two parts; otherwise false is stored.
                                            if (settings.Length == 2)
                                            {
                                                Logger.Write(string.Format("USE PROXY: {0}", settings[1]));

                                                // Accepts true/false in any case, or else an integer
                                                // where anything above zero means true: '1' gives
                                                // true, while '0' or 'yes' gives false.
                                                if (!Boolean.TryParse(settings[1], out useProxy))
                                                { 
                                                    int iUseProxy = 0;
                                                    if (Int32.TryParse(settings[1], out iUseProxy))
                                                    {
                                                        useProxy = iUseProxy > 0;
                                                    }
                                                }
                                            }


                                            ProxyData.Instance.UseProxy = useProxy;

                                            break;

                                        case "USEWINDOWS":
                                            // Parsed the same way as USEPROXY, but stored as
                                            // ProxySettings.UseLoggedInUser.
                                            bool useWindows = false;

                                            if (settings.Length == 2)
                                            {
                                                Logger.Write(string.Format("USE WINDOWS: {0}", settings[1]));

                                                if (!Boolean.TryParse(settings[1], out useWindows))
                                                {
                                                    int iUseWindows = 0;
                                                    if (Int32.TryParse(settings[1], out iUseWindows))
                                                    {
                                                        useWindows = iUseWindows > 0;
                                                    }
                                                }
                                            }
                                            
                                            ProxyData.Instance.ProxySettings.UseLoggedInUser = useWindows;

                                            break;

                                        case "SERVER":
                                            string server = string.Empty;
                                      
                                            if (settings.Length == 2)
                                            {
                                                server = settings[1];
                                            }

                                            // An argument without a value sets the server to an
                                            // empty string.
                                            ProxyData.Instance.ProxySettings.Server = server;

                                            break;

                                        case "PORT":
                                        case "POORT":
                                            // PORT and POORT are interchangeable; a missing or
                                            // non-numeric value stores null rather than keeping
                                            // the earlier port.
                                            int? port = null;
                                           
                                            if (settings.Length == 2)
                                            {
                                                string sPort = settings[1];

                                                int iPort;

                                                if (Int32.TryParse(sPort, out iPort))
                                                {
                                                    port = iPort;
                                                }
                                            }

                                            ProxyData.Instance.ProxySettings.Port = port;

                                            break;

                                        case "USER":
                                            // USER, DOMAIN and PASSWORD each overwrite their
                                            // credential with the text after '=', or with an empty
                                            // string when there is none.
                                            string username = string.Empty;

                                            if (settings.Length == 2)
                                            {
                                                username = settings[1];
                                            }

                                            ProxyData.Instance.ProxySettings.Credentials.Username = username;

                                            break;

                                        case "DOMAIN":
                                            string domain = string.Empty;

                                            if (settings.Length == 2)
                                            {
                                                domain = settings[1];
                                            }

                                            ProxyData.Instance.ProxySettings.Credentials.Domain = domain;

                                            break;

                                        case "PASSWORD":
                                            string password = string.Empty;

                                            if (settings.Length == 2)
                                            {
                                                password = settings[1];
                                            }

                                            ProxyData.Instance.ProxySettings.Credentials.Password = password;

                                            break;

                                        default:

                                            // Points i at the argument before the unrecognised
                                            // one, so the outer loop's i++ lands on it and it is
                                            // handled as a normal switch.
                                            i = p - 1;

                                            hasError = true;

                                            break;
                                    }

                                    // Saves after every argument, including the unrecognised one
                                    // that ended the scan; nothing is saved when /SetProxyServer
                                    // is the last argument.
                                    ProxyData.Instance.Save();
                                }

                                // When the scan ends because the arguments run out, i is
                                // unchanged, so the consumed NAME=value arguments are revisited by
                                // the outer loop and ignored.
                                break;
                           
                            case "/AutoInlezen":

                                // BatchMgr receives the whole argument array and the switch
                                // position and returns the index to continue from; the outer loop
                                // still adds one to it.
                                i = BatchMgr.AutoInlezen(args, i);

                                break;

                            case "/AutoConsolidaties":

                                i = BatchMgr.AutoConsolidaties(args, i);

                                break;

                            case "/AutoRapporten":

                                i = BatchMgr.AutoRapporten(args, i);

                                break;
                        }
                    }
                }
                else
                {
                    // With no arguments the main window runs on this STA thread until it closes.
                    Application.EnableVisualStyles();
                    Application.SetCompatibleTextRenderingDefault(false);
                    Application.Run(new Lanlerix());
                }
            }
            catch (Exception ex)
            {
                // Reached from both batch and window mode; the remaining arguments are not
                // processed, the message is shown and the exception is logged.
                MessageBox.Show(ex.Message);
                Logger.Write(ex); 
            }
            
        }
    }
}
