using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Reflection;
using BelvaRix;
using ValbeVel;
using Xunit;

namespace Lanlerix.Tests
{
    /// <summary>
    /// 010 ValbeVel in file mode: a fresh data folder (appSetting VolledigPadValbeVel) holding only the language files.
    /// </summary>
    public class ValbeVelFixture
    {
        public ValbeVelFixture()
        {
            // The program's folder is that of the entry assembly, which the test domain lacks: a program of the product
            // beside the tests (LoginForm.exe, which returns at once without arguments) becomes it.
            if (Assembly.GetEntryAssembly() == null)
                AppDomain.CurrentDomain.ExecuteAssembly(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "LoginForm.exe"));
            // Under Mono the first use of System.Web puts its own configuration system in place, which has no appSettings
            // in the test domain (not in the program's): let it happen now and put the ordinary one back.
            System.Web.Configuration.WebConfigurationManager.OpenWebConfiguration(null);
            FieldInfo systeem = typeof(ConfigurationManager).GetField("configSystem", BindingFlags.Static | BindingFlags.NonPublic);
            if (systeem?.GetValue(null)?.GetType().Namespace == "System.Web.Configuration")
                systeem.SetValue(null, Activator.CreateInstance(systeem.FieldType.Assembly.GetType("System.Configuration.ClientConfigurationSystem"), true));
            // The data folder and the language (English) come from the tests' App.config.
            if (Directory.Exists(ConfigMgr.VolledigPadValbeVel)) Directory.Delete(ConfigMgr.VolledigPadValbeVel, true);
            Directory.CreateDirectory(DirectoryMgr.VolledigPadDirectoryMetTaalbestanden());
            File.WriteAllText(DirectoryMgr.VolledigPadBestandNederlandseTaal(), "<taalmodule><meldingen><klasse naam='T'><a>Nederlands</a><b>ook NL</b></klasse></meldingen>" +
                "<teksten><klasse naam='Taalmodule'><februari>februari</februari><november>november</november></klasse></teksten></taalmodule>");
            File.WriteAllText(DirectoryMgr.VolledigPadBestandEngelseTaal(), "<taalmodule><meldingen><klasse naam='T'><b>English</b></klasse></meldingen></taalmodule>");
            File.WriteAllText(DirectoryMgr.VolledigPadBestandDuitseTaal(), "<taalmodule/>");
        }
    }

    [CollectionDefinition("ValbeVel")]
    public class ValbeVelCollection : ICollectionFixture<ValbeVelFixture> { }

    [Collection("ValbeVel")]
    public class ValbeVelTests
    {
        private static Klantrelatie NieuweKlantrelatie(string naam)
        {
            return new Klantrelatie { Handelsnaam = naam, Ondernemingsvorm = "B.V.", CultuurInformatie = "nl-NL" };
        }

        [Fact]
        public void Klantrelatie_OpgeslagenInKlantrelatiesXml_WordtDoorNieuweLijstGelezen()
        {
            KlantrelatieLijst lijst = DataUtilities.Klantrelatielijst;
            lijst.Add(NieuweKlantrelatie("Bakkerij De Korf"));
            lijst.Opslaan();

            Assert.True(File.Exists(Path.Combine(ConfigMgr.VolledigPadValbeVel, "Administratie", "Klantrelaties.xml")));
            KlantrelatieLijst gelezen = new KlantrelatieLijst(DirectoryMgr.VolledigPadVanBestandMetKlantrelaties());
            gelezen.Inlezen();
            Assert.Equal("B.V.", gelezen.ZoekKlantrelatieOpNaam("bakkerij de korf").Ondernemingsvorm);
        }

        [Fact]
        public void Bronbestand_OpgeslagenVoorPeriode_WordtTeruggelezenEnIsHetLaatste()
        {
            Klantrelatie klant = NieuweKlantrelatie("Garage Smit");
            KlantrelatieLijst lijst = DataUtilities.Klantrelatielijst;
            lijst.Add(klant);
            lijst.Opslaan();
            foreach (int maand in new[] { 2, 11 })
            {
                Bronbestand bron = new Bronbestand(DirectoryMgr.VolledigPadVanBronbestand(klant.Handelsnaam, maand, 2023)) { Klantrelatie = klant, Maand = maand, Jaar = 2023, FinancieelPakket = "Excel" };
                bron.ImportRecords.Add("8000", new ImportRecord { GrootboekNr = "8000", Omschrijving = "Omzet", Credit = 100 * maand });
                bron.Opslaan();
            }

            string laatste = DirectoryMgr.VolledigPadLaatsteBronbestand(klant.Handelsnaam);
            Assert.Equal(DirectoryMgr.VolledigPadVanBronbestand(klant.Handelsnaam, 11, 2023), laatste);
            Assert.Equal(DirectoryMgr.VolledigPadVanBronbestand(klant.Handelsnaam, 2, 2023), DirectoryMgr.VolledigPadVoorbeeldBronbestand(klant, 5, 2023));
            Bronbestand gelezen = new Bronbestand(laatste);
            gelezen.Inlezen();
            Assert.Equal(11, gelezen.Maand);
            Assert.Equal(1100m, gelezen.ImportRecords.First(x => x.Key == "8000").Value.Credit);
        }

        [Fact]
        public void Consolidatie_OpgeslagenInConsolidatieLijst_WordtOpNaamGevonden()
        {
            Klantrelatie dochter = NieuweKlantrelatie("Dochter A");
            LDictionary<Klantrelatie, decimal> dochters = new LDictionary<Klantrelatie, decimal>();
            dochters.Add(dochter, 60m);
            ConsolidatieLijst lijst = new ConsolidatieLijst(DirectoryMgr.VolledigPadVanBestandMetConsolidaties());
            lijst.Inlezen();
            lijst.Add(new Consolidatie("Holding: Noord.", dochters));
            lijst.Opslaan();

            ConsolidatieLijst gelezen = new ConsolidatieLijst(DirectoryMgr.VolledigPadVanBestandMetConsolidaties());
            gelezen.Inlezen();
            Consolidatie consolidatie = gelezen.ZoekConsolidatieOpNaam("HOLDING: NOORD.");
            Assert.Equal(60m, consolidatie.Dochters.Single().Value);
            Assert.Null(gelezen.ZoekConsolidatieOpNaam("Holding"));

            // A consolidation file is found back from its path (name without characters that are invalid in a folder name).
            string pad = DirectoryMgr.VolledigPadVanConsolidatieBestand(consolidatie.ConsolidatieNaam, 3, 2024, true);
            ConsolidatieBestand bestand = new ConsolidatieBestand(pad);
            Assert.Equal(ConsolidatieBestand.BestandType.BUDGET, bestand.BestandsType);
        }

        [Fact]
        public void BepaalPeriodeVanuitHuidigeDatum_VolgtPeriodetabelEnTeltTerugOverHetJaar()
        {
            Klantrelatie klant = NieuweKlantrelatie("Dertien Perioden");
            klant.AantalPeriodes = new VertaalbaarKeyValueComb<int, string>(13, "13 perioden");
            int periode = 0, jaar = 0;
            Assert.NotEqual("", DataUtilities.BepaalPeriodeVanuitHuidigeDatum(klant, 1, ref periode, ref jaar));

            DataUtilities.Opslaan_Periodes(klant, new List<PeriodeItem> { new PeriodeItem { Jaar = 2030, Periode = 1, Vanaf = DateTime.Today.AddDays(-3), TM = DateTime.Today.AddDays(3) } });
            Assert.Equal("", DataUtilities.BepaalPeriodeVanuitHuidigeDatum(klant, 1, ref periode, ref jaar));
            Assert.Equal((1, 2030), (periode, jaar));
            DataUtilities.BepaalPeriodeVanuitHuidigeDatum(klant, 0, ref periode, ref jaar);
            Assert.Equal((13, 2029), (periode, jaar));

            klant.AantalPeriodes = new VertaalbaarKeyValueComb<int, string>(4, "4 kwartalen");
            DataUtilities.BepaalPeriodeVanuitHuidigeDatum(klant, 1, ref periode, ref jaar);
            Assert.Equal(((DateTime.Now.Month - 1) / 3 + 1) * 3, periode);
        }

        [Fact]
        public void Taalmodule_ValtTerugOpNederlands()
        {
            Assert.Equal("English", Taalmodule.GetInstance().Melding("T", "b"));
            Assert.Equal("Nederlands", Taalmodule.GetInstance().Melding("T", "a"));
        }
    }
}
