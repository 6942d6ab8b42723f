/*
 * Checks the update step of the main window's start: new files are moved from the "new" folders to
 * their places, and the release note is shown. Four files, each containing "Nieuw in" plus its own
 * name, go into the new-language, new-template and new-filter folders. After InstalleerUpdates
 * returns an empty string, each must exist at its target and be gone from its source.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using ValbeVel;
using Xunit;
using static Lanlerix.Tests.Testhulp;
using UpdateMgr = TalleTec.UpdateMgr;

namespace Lanlerix.Tests
{
    /// <summary>
    /// TalleTec: the update step of the main window's start (UpdateMgr.InstalleerUpdates) on the data folder of the
    /// ValbeVel fixture, with the folders of ValbeVel.DirectoryMgr.
    /// </summary>
    [Collection("ValbeVel")]
    public class TalleTecTests
    {
        [Fact]
        public void InstalleerUpdates_ZetNieuweBestandenOpHunPlaatsEnToontDeMededeling()
        {
            string taal = Path.Combine(DirectoryMgr.VolledigPadDirectoryMetNieuweTaalbestanden(), "Francais.xml");
            string rapport = Path.Combine(DirectoryMgr.VolledigPadDirectoryMetNieuweRapportageTemplates(), "MO_Nieuw.xlsx");
            // Both templates start in the same folder, yet the asserts expect them in different
            // target folders.
            string consolidatie = Path.Combine(DirectoryMgr.VolledigPadDirectoryMetNieuweRapportageTemplates(), "Consolidatie_Nieuw.xlsm");
            string mededeling = Path.Combine(DirectoryMgr.VolledigPadDirectoryMetNieuweConversiefilters(), "Release.txt");
            Directory.CreateDirectory(DirectoryMgr.VolledigPadDirectoryMetConsolidatieRapportageTemplates());
            foreach (string pad in new[] { taal, rapport, consolidatie, mededeling })
            {
                Directory.CreateDirectory(Path.GetDirectoryName(pad));
                File.WriteAllText(pad, "Nieuw in " + Path.GetFileName(pad));
            }
            // The release notes dialog shows the note and is closed.
            var getoond = Wegklikken(() => Assert.Equal("", UpdateMgr.InstalleerUpdates()), f => f is TalleTec.FrmReleasenote);

            Assert.Equal("Nieuw in Francais.xml", File.ReadAllText(Path.Combine(DirectoryMgr.VolledigPadDirectoryMetTaalbestanden(), "Francais.xml")));
            Assert.True(File.Exists(Path.Combine(DirectoryMgr.VolledigPadDirectoryMetRapportageTemplates(), "MO_Nieuw.xlsx")));
            Assert.True(File.Exists(Path.Combine(DirectoryMgr.VolledigPadDirectoryMetConsolidatieRapportageTemplates(), "Consolidatie_Nieuw.xlsm")));
            Assert.True(File.Exists(Path.Combine(DirectoryMgr.VolledigPadDirectoryMetReleasenotes(), "Release.txt")));
            // File.Exists serves as the predicate: none of the four source paths may remain.
            Assert.DoesNotContain(new[] { taal, rapport, consolidatie, mededeling }, File.Exists);
            Assert.StartsWith("Nieuw in Release.txt", getoond.Last().Controls["txtReleasenote"].Text);
        }
    }
}
