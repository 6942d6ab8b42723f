/*
 * Runs the built program as its own mono process, one test for each command-line switch, and
 * checks what the switch leaves behind. The evidence is its standard output, keys in the copied
 * Lanlerix.exe.config, the proxy XML in the redirected user folder, imported files, or rows of
 * AutoLog.csv. Through IClassFixture, ProgrammaKopie copies bin/ once for the whole class and
 * deletes the copy on Dispose, so all tests share one copy and see each other's settings. Start
 * builds the command line and environment, Voer waits with a time limit and returns the output,
 * and Instelling and Log read results back.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Xunit;

namespace Lanlerix.Tests
{
    /// <summary>
    /// A copy of the built program (bin/ beside tests/), with its own user settings folder, so that the runs below
    /// change neither bin/ nor the user's settings.
    /// </summary>
    public class ProgrammaKopie : IDisposable
    {
        /// <summary>
        /// A new GUID in the name gives each fixture its own temporary folder; the folder comes
        /// into being through the CreateDirectory calls in the constructor.
        /// </summary>
        public readonly string Map = Path.Combine(Path.GetTempPath(), "lanlerix-programma-" + Guid.NewGuid().ToString("N"));

        public ProgrammaKopie()
        {
            // Three levels up from the test assembly's folder, then bin: GetFullPath resolves the
            // ../ parts, so the prefix length used below matches the paths GetFiles returns.
            string bin = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../bin"));
            foreach (string bestand in Directory.GetFiles(bin, "*", SearchOption.AllDirectories))
            {
                // Substring(bin.Length + 1) drops the bin folder and its separator, so bin/x/y.dll
                // becomes Map/x/y.dll.
                string doel = Path.Combine(Map, bestand.Substring(bin.Length + 1));
                // Creates each subfolder on demand, and Map itself on the first file.
                Directory.CreateDirectory(Path.GetDirectoryName(doel));
                File.Copy(bestand, doel);
            }
        }

        public void Dispose()
        {
            // The recursive delete also removes whatever the runs wrote: config changes, the
            // gebruiker folder, AutoLog.csv and the export folders.
            Directory.Delete(Map, true);
        }
    }

    /// <summary>
    /// Program.Main: Lanlerix.exe started under Mono as a user starts it, one switch a test. The licence server is
    /// out of reach, so the batch jobs end in the program's own licence refusal.
    /// </summary>
    public class ProgramTests : IClassFixture<ProgrammaKopie>
    {
        private readonly string map;

        public ProgramTests(ProgrammaKopie kopie)
        {
            map = kopie.Map;
        }

        private Process Start(params string[] args)
        {
            // The exe path comes first, and every part is wrapped in double quotes, so a path with
            // spaces such as the export folder of Bakkerij De Korf stays one argument.
            var info = new ProcessStartInfo("mono", string.Join(" ", new[] { Path.Combine(map, "Lanlerix.exe") }.Concat(args).Select(a => "\"" + a + "\"")))
            {
                // Redirecting standard output requires UseShellExecute to be false.
                UseShellExecute = false, RedirectStandardOutput = true, WorkingDirectory = Path.GetTempPath()
            };
            // MONO_IOMAP=all makes Mono tolerate case differences and backslashes in the program's
            // file paths.
            info.EnvironmentVariables["MONO_IOMAP"] = "all";
            // Sends the program's per-user settings into the copy; the proxy test reads
            // gebruiker/Lanlerix/ProxySettings.xml from there.
            info.EnvironmentVariables["XDG_CONFIG_HOME"] = Path.Combine(map, "gebruiker");
            return Process.Start(info);
        }

        /// <summary>Runs a switch; the program must end by itself (a message box of Program.Main would keep it waiting).</summary>
        private string Voer(params string[] args)
        {
            using (Process p = Start(args))
            {
                // Output is read asynchronously before waiting, so a child that fills the pipe
                // cannot block while WaitForExit waits for it.
                var uitvoer = p.StandardOutput.ReadToEndAsync();
                // The limit is 120000 ms (two minutes). On timeout the process is killed before
                // the failure so it does not outlive the test. args[0] is safe because every
                // caller passes at least one argument.
                if (!p.WaitForExit(120000)) { p.Kill(); Assert.Fail("Lanlerix.exe " + args[0] + " did not end"); }
                return uitvoer.Result;
            }
        }

        private string Instelling(string sleutel)
        {
            // Loads the config afresh on each call to see what the child wrote. It returns the
            // value of the first add element with that key, or null when there is none; the
            // deactivate test relies on that null.
            return XDocument.Load(Path.Combine(map, "Lanlerix.exe.config")).Descendants("add").Where(a => (string)a.Attribute("key") == sleutel).Select(a => (string)a.Attribute("value")).FirstOrDefault();
        }

        private string[] Log(string taak)
        {
            // Splits each row on ';'. Column 1 is the task and column 2 the message, and the
            // messages come back in file order.
            return File.ReadAllLines(Path.Combine(map, "AutoLog.csv")).Select(r => r.Split(';')).Where(r => r[1] == taak).Select(r => r[2]).ToArray();
        }

        [Fact]
        public void Start_ZonderArgumenten_WachtOpDeActivatie()
        {
            // No activation code: the start stops at the activation screen, after the data folder and language checks.
            using (Process p = Start())
            {
                // Still running after 20 seconds counts as waiting at the activation screen. The
                // process is then killed so it does not linger.
                bool geeindigd = p.WaitForExit(20000);
                if (!geeindigd) p.Kill();
                Assert.False(geeindigd);
            }
        }

        [Fact]
        public void Vraagteken_ToontGebruik()
        {
            Assert.StartsWith("Lanlerix.exe [/deactivate] [/SetConfigFileValue]", Voer("/?"));
        }

        [Fact]
        public void SetLanguage_BewaartTaal_OngeldigeTaalWordtOvergeslagen()
        {
            // The second /SetLanguage names no known language, so the first one's value must
            // remain.
            Voer("/SetLanguage", "English", "/SetLanguage", "Klingon");
            Assert.Equal("English", Instelling("SelectedLanguageModule"));
        }

        [Fact]
        public void SetUpdateDatum_BewaartBeideControledatums()
        {
            Voer("/SetUpdateDatum", "2024-01-31 08:00:00");
            // Both keys get the date in day-month-year form without leading zeros: 2024-01-31
            // 08:00:00 is stored as 31-1-2024 08:00:00.
            Assert.Equal("31-1-2024 08:00:00", Instelling("LaatsteControleDatumFileUpdates"));
            Assert.Equal("31-1-2024 08:00:00", Instelling("LaatsteControleDatumApplication"));
        }

        [Fact]
        public void AddConfigFileValue_VoegtAlleenEenNieuweSleutelToe()
        {
            // The second add uses the same key, so the first value must survive.
            Voer("/AddConfigFileValue", "Toevoegen", "Een", "/AddConfigFileValue", "Toevoegen", "Twee");
            Assert.Equal("Een", Instelling("Toevoegen"));
        }

        [Fact]
        public void SetConfigFileValue_OverschrijftDeWaarde()
        {
            Voer("/SetConfigFileValue", "Zetten", "Een", "/SetConfigFileValue", "Zetten", "Twee");
            Assert.Equal("Twee", Instelling("Zetten"));
        }

        [Fact]
        public void SetProxyServer_BewaartEnLeestTerug_OnbekendeNaamIsDeVolgendeSwitch()
        {
            Voer("/SetProxyServer", "USEPROXY=1", "SERVER=proxy.lan", "PORT=3128");
            // POORT still sets the port (Port reads 8080 afterwards). USEPROXY and SERVER, left
            // out of this run, keep the first run's values, and the /SetConfigFileValue after it
            // is still carried out.
            Voer("/SetProxyServer", "POORT=8080", "/SetConfigFileValue", "NaProxy", "Ja");

            XElement proxy = XDocument.Load(Path.Combine(map, "gebruiker", "Lanlerix", "ProxySettings.xml")).Root;
            Assert.Equal("true", proxy.Element("UseProxy").Value);
            Assert.Equal("proxy.lan", proxy.Element("ProxySettings").Element("Server").Value);
            Assert.Equal("8080", proxy.Element("ProxySettings").Element("Port").Value);
            Assert.Equal("Ja", Instelling("NaProxy"));
        }

        [Fact]
        public void Import_NeemtDeAdministratieOp()
        {
            // The export folder is named after the relation and holds one source file for March
            // 2024 under Bronbestanden.
            string export = Path.Combine(map, "export", "Bakkerij De Korf");
            Directory.CreateDirectory(Path.Combine(export, "Bronbestanden"));
            File.WriteAllText(Path.Combine(export, "Bronbestanden", "Bronbestand_2024_03.xml"),
                "<BronbestandVoorRapportage><Maand>3</Maand><Jaar>2024</Jaar><Klantrelatie><Handelsnaam>Bakkerij De Korf</Handelsnaam></Klantrelatie></BronbestandVoorRapportage>");

            Voer("/Import", export);

            string administratie = Path.Combine(map, "Administratie en Config Bestanden", "Administratie");
            Assert.True(File.Exists(Path.Combine(administratie, "Bakkerij De Korf", "Bronbestanden", "Bronbestand_2024_03.xml")));
            Assert.Contains("<Handelsnaam>Bakkerij De Korf</Handelsnaam>", File.ReadAllText(Path.Combine(administratie, "Klantrelaties.xml")));
        }

        [Fact]
        public void Deactivate_NietGeactiveerd_EindigtZonderLicentieserver()
        {
            // With no activation key there is nothing to deactivate, so the run must end on its
            // own and leave no ActivationKey.
            Voer("/deactivate");
            Assert.Null(Instelling("ActivationKey"));
        }

        [Fact]
        public void AutoInlezen_ZonderLicentie_LogtDeWeigering()
        {
            Voer("/AutoInlezen", "TAAK=Inlezen", "ADMIN=*", "PERST=1", "JAARST=2024", "PERTM=3", "JAARTM=2024");
            // Skip(1) passes over the task's first log row; the next two must be the refusal and
            // the failure line.
            Assert.Equal(new[] { "Er is geen geldige licentie", "Taak is niet succesvol uitgevoerd" }, Log("Inlezen").Skip(1).Take(2));
        }

        [Fact]
        public void AutoConsolidaties_ZonderLicentie_LogtDeWeigering()
        {
            Voer("/AutoConsolidaties", "TAAK=Consolideren", "CONS=Groep", "PERST=1", "JAARST=2024", "PERTM=3", "JAARTM=2024");
            Assert.Equal("Consolidatie is volgens licentie niet toegestaan", Log("Consolideren")[1]);
        }

        [Fact]
        public void AutoRapporten_ZonderLicentie_VindtGeenExport()
        {
            Voer("/AutoRapporten", "TAAK=Rapporteren", "ADMIN=*", "EXP=DASH", "PER01=3", "JAAR01=2024");
            // Here the rows after the first are an empty message, then the missing export program,
            // then the failure line.
            Assert.Equal(new[] { "", "Programma rapport/export niet gevonden", "Taak is niet succesvol uitgevoerd" }, Log("Rapporteren").Skip(1));
        }
    }
}
