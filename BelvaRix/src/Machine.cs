// BelvaRix's own Machine, written from its callers: identity of this computer
// (without WMI, which Mono lacks) and the programs that open a file or a web address.
using System;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using Microsoft.Win32;

namespace BelvaRix
{
    public class Machine
    {
        private static Machine _instance;

        public static Machine GetInstance()
        {
            return _instance ?? (_instance = new Machine());
        }

        protected Machine()
        {
            bool windows = Environment.OSVersion.Platform == PlatformID.Win32NT;
            Naam = Environment.MachineName;
            DeviceId = windows ? Registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Cryptography", "MachineGuid", "") as string : LeesRegel("/etc/machine-id", null);
            ProcessorId = windows ? Environment.GetEnvironmentVariable("PROCESSOR_IDENTIFIER") : LeesRegel("/proc/cpuinfo", "model name");
            Fabrikant = windows ? Registry.GetValue(@"HKEY_LOCAL_MACHINE\HARDWARE\DESCRIPTION\System\BIOS", "SystemManufacturer", "") as string : LeesRegel("/sys/class/dmi/id/sys_vendor", null);
        }

        public string DeviceId { get; private set; }

        public string Naam { get; private set; }

        public string ProcessorId { get; private set; }

        public string Fabrikant { get; private set; }

        /// <summary>
        /// Het programma dat het bestand opent: op Windows de koppeling van de extensie, elders xdg-open; "" als er geen is.
        /// </summary>
        public string BepaalGeassocieerdeExecutable(string volledigPad)
        {
            if (Environment.OSVersion.Platform != PlatformID.Win32NT)
                return ZoekOpPad("xdg-open");
            StringBuilder exe = new StringBuilder(1024);
            return (long)FindExecutable(volledigPad, null, exe) > 32 ? exe.ToString() : "";
        }

        /// <summary>
        /// Het programma dat een webadres opent: op Windows het open-commando van http, elders xdg-open.
        /// </summary>
        public string BepaalFysiekPadDefaultBrowser()
        {
            if (Environment.OSVersion.Platform != PlatformID.Win32NT)
                return ZoekOpPad("xdg-open");
            string commando = Registry.GetValue(@"HKEY_CLASSES_ROOT\http\shell\open\command", "", "") as string ?? "";
            return commando.StartsWith("\"") ? commando.Split('"')[1] : commando.Split(' ')[0];
        }

        [DllImport("shell32.dll", CharSet = CharSet.Unicode)]
        private static extern IntPtr FindExecutable(string lpFile, string lpDirectory, StringBuilder lpResult);

        private static string ZoekOpPad(string programma)
        {
            return (Environment.GetEnvironmentVariable("PATH") ?? "").Split(Path.PathSeparator)
                .Select(map => Path.Combine(map, programma)).FirstOrDefault(File.Exists) ?? "";
        }

        private static string LeesRegel(string bestand, string sleutel)
        {
            if (!File.Exists(bestand)) return "";
            string regel = File.ReadLines(bestand).FirstOrDefault(r => sleutel == null || r.StartsWith(sleutel));
            return regel == null ? "" : (sleutel == null ? regel : regel.Substring(regel.IndexOf(':') + 1)).Trim();
        }
    }

    public static class GebruikerExtensions
    {
        /// <summary>
        /// The SID of the logged-in user. Mono has no WindowsIdentity.User (NotImplementedException): there the user
        /// is the Unix uid, which Mono gives as the identity's token, in the "Unix User" authority S-1-22-1.
        /// </summary>
        public static string GebruikerSid(this System.Security.Principal.WindowsIdentity identiteit)
        {
            try { return identiteit.User.ToString(); }
            catch (NotImplementedException) { return "S-1-22-1-" + identiteit.Token; }
        }
    }
}
