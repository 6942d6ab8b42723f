using System;
using System.Collections.Generic;
using System.Configuration;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Xml.Linq;
using BelvaRix;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using ValbeVel;
using Xunit;
using static Lanlerix.Tests.Testhulp;

namespace Lanlerix.Tests
{
    /// <summary>
    /// ValbeVel in file mode: a fresh copy of the shipped data folder (appSetting VolledigPadValbeVel).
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
            // The data folder and the language (English) come from the tests' App.config; it starts as the shipped data
            // folder that the build copies beside the program.
            if (Directory.Exists(ConfigMgr.VolledigPadValbeVel)) Directory.Delete(ConfigMgr.VolledigPadValbeVel, true);
            string geleverd = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Administratie en Config Bestanden");
            foreach (string bestand in Directory.GetFiles(geleverd, "*", SearchOption.AllDirectories))
            {
                string doel = ConfigMgr.VolledigPadValbeVel + bestand.Substring(geleverd.Length);
                Directory.CreateDirectory(Path.GetDirectoryName(doel));
                File.Copy(bestand, doel);
            }
        }
    }

    [CollectionDefinition("ValbeVel")]
    public class ValbeVelCollection : ICollectionFixture<ValbeVelFixture> { }

    /// <summary>
    /// What the test classes share: client relations in the fixture's data folder, files to read in, screens and their
    /// message boxes, and a server on this machine.
    /// </summary>
    public static class Testhulp
    {
        /// <summary>A client relation (a Dutch B.V.), filled in further by <paramref name="invullen"/>, added to the program's list and saved.</summary>
        public static Klantrelatie Klant(string naam, Action<Klantrelatie> invullen = null)
        {
            var klant = new Klantrelatie { Handelsnaam = naam, Ondernemingsvorm = "B.V.", CultuurInformatie = "nl-NL" };
            invullen?.Invoke(klant);
            KlantrelatieLijst lijst = DataUtilities.Klantrelatielijst;
            lijst.Add(klant);
            lijst.Opslaan();
            return klant;
        }

        /// <summary>The path of a file of this name in a new temporary folder.</summary>
        public static string Exportbestand(string naam)
        {
            return Path.Combine(Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"))).FullName, naam);
        }

        /// <summary>A file of this name and text in a new temporary folder.</summary>
        public static string Bestand(string naam, string inhoud)
        {
            string pad = Exportbestand(naam);
            File.WriteAllText(pad, inhoud);
            return pad;
        }

        /// <summary>A package's export read in for period 3 of <paramref name="jaar"/> as the read-in screen does: through the converters' factory.</summary>
        public static Bronbestand Inlezen(string pakket, string pad, Klantrelatie klant, int jaar, out string fout)
        {
            DalviVan.BC.AdministratieConverterFactory.GetInstance();
            return DalviVan.BC.BronbestandFactory.GetInstance().Aanmaken(pakket, pad, klant, null, 3, jaar, out fout, false, false, false);
        }

        /// <summary>A workbook with one sheet of these rows: text, numbers, and null for an empty cell.</summary>
        public static string Werkmap(string bladnaam, params object[][] rijen)
        {
            string xlsx = Exportbestand("proefbalans.xlsx");
            using (var document = SpreadsheetDocument.Create(xlsx, DocumentFormat.OpenXml.SpreadsheetDocumentType.Workbook))
            {
                var werkmap = document.AddWorkbookPart();
                var blad = werkmap.AddNewPart<WorksheetPart>();
                blad.Worksheet = new Worksheet(new SheetData(rijen.Select(rij => new Row(rij.Select(v => v == null ? new Cell() : v is string
                    ? new Cell { DataType = CellValues.InlineString, InlineString = new InlineString(new Text((string)v)) }
                    : new Cell { CellValue = new CellValue(Convert.ToString(v, CultureInfo.InvariantCulture)) })))));
                werkmap.Workbook = new Workbook(new Sheets(new Sheet { Id = werkmap.GetIdOfPart(blad), SheetId = 1, Name = bladnaam }));
            }
            return xlsx;
        }

        public static T Veld<T>(System.Windows.Forms.Control scherm, string naam) where T : System.Windows.Forms.Control
        {
            return (T)scherm.Controls.Find(naam, true).First();
        }

        /// <summary>
        /// Runs <paramref name="stap"/> while a timer closes the dialogs it shows that <paramref name="dialoog"/> picks (by
        /// default the message boxes), as a user clicks them away; returns the closed dialogs.
        /// </summary>
        public static List<Form> Wegklikken(Action stap, Func<Form, bool> dialoog = null)
        {
            var gesloten = new List<Form>();
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(dialoog ?? (f => f.GetType().Name == "MessageBoxForm")).ToList())
                {
                    gesloten.Add(f);
                    f.Close();
                }
            };
            timer.Start();
            try { stap(); }
            finally { timer.Stop(); }
            return gesloten;
        }

        /// <summary>A server on this machine; each request is answered by the given function (status, content type, body; a 302 has the address in the body).</summary>
        public static HttpListener Server(out string basis, Func<HttpListenerRequest, string, Tuple<int, string, string>> antwoord)
        {
            var vrij = new TcpListener(IPAddress.Loopback, 0);
            vrij.Start();
            basis = $"http://127.0.0.1:{((IPEndPoint)vrij.LocalEndpoint).Port}/";
            vrij.Stop();
            var server = new HttpListener();
            server.Prefixes.Add(basis);
            server.Start();
            Task.Run(() =>
            {
                while (server.IsListening)
                {
                    var c = server.GetContext();
                    string body = new StreamReader(c.Request.InputStream).ReadToEnd();
                    var a = antwoord(c.Request, body);
                    c.Response.StatusCode = a.Item1;
                    if (a.Item1 == 302) c.Response.RedirectLocation = a.Item3;
                    else
                    {
                        c.Response.ContentType = a.Item2;
                        byte[] bytes = Encoding.UTF8.GetBytes(a.Item3);
                        c.Response.OutputStream.Write(bytes, 0, bytes.Length);
                    }
                    c.Response.Close();
                }
            });
            return server;
        }
    }

    [Collection("ValbeVel")]
    public class ValbeVelTests
    {
        [Fact]
        public void Klantrelatie_OpgeslagenInKlantrelatiesXml_WordtDoorNieuweLijstGelezen()
        {
            Klant("Bakkerij De Korf");

            Assert.True(File.Exists(Path.Combine(ConfigMgr.VolledigPadValbeVel, "Administratie", "Klantrelaties.xml")));
            KlantrelatieLijst gelezen = new KlantrelatieLijst(DirectoryMgr.VolledigPadVanBestandMetKlantrelaties());
            gelezen.Inlezen();
            Assert.Equal("B.V.", gelezen.ZoekKlantrelatieOpNaam("bakkerij de korf").Ondernemingsvorm);
        }

        [Fact]
        public void Bronbestand_OpgeslagenVoorPeriode_WordtTeruggelezenEnIsHetLaatste()
        {
            Klantrelatie klant = Klant("Garage Smit");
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
        public void Kostenplaatsbestand_GelezenEnOpgeslagen_LaatBronbestandVanMoederbedrijfStaan()
        {
            Klantrelatie moeder = Klant("Moeder Kostenplaatsen");
            Klantrelatie kostenplaats = Klant("Moeder Kostenplaatsen_100", k => { k.Moederbedrijf_ID = moeder.Handelsnaam; k.Kostenplaatscode = "100"; });
            var bron = new Bronbestand(DirectoryMgr.VolledigPadVanBronbestand(moeder.Handelsnaam, 3, 2024)) { Klantrelatie = moeder, Maand = 3, Jaar = 2024 };
            var groep = new DataContainer(bron) { Id = "0", Naam = "Kosten" };
            groep.Rubricering.Add("4000", new ImportRecord { GrootboekNr = "4000", Omschrijving = "Huur", Debet = 100 });
            bron.Datacontainers.Add(groep.Id, groep);
            bron.Opslaan();
            var kpl = new KostenplaatsBestand(DirectoryMgr.VolledigPadVanKostenplaatsenbestand(kostenplaats, 3, 2024)) { Moederbedrijf_ID = moeder.Handelsnaam, Maand = 3, Jaar = 2024 };
            kpl.KostenplaatsRecords.Add("4000", new KostenplaatsRecord { Debet = 40 });
            kpl.Opslaan(BronSoort.Kostenplaatsadministratie);

            // The cost centre is read on the parent's tree with its own amounts, and saving it writes neither file.
            var gelezen = new Bronbestand(kpl.VolledigPad);
            gelezen.Inlezen();
            Assert.Equal(40m, gelezen.Datacontainers["0"].Rubricering["4000"].Debet);
            gelezen.Opslaan();

            var moederbron = new Bronbestand(bron.VolledigPad);
            moederbron.Inlezen();
            Assert.Equal(100m, moederbron.Datacontainers["0"].Rubricering["4000"].Debet);
            var opnieuw = new Bronbestand(kpl.VolledigPad);
            opnieuw.Inlezen();
            Assert.Equal(40m, opnieuw.Datacontainers["0"].Rubricering["4000"].Debet);
        }

        [Fact]
        public void Budgetbestand_VanConsolidatie_LeestJaarEnMaandUitDeNaam()
        {
            // The budget files of a consolidation are named Consolidatie_<jaar>_<mm>.xml.
            string pad = DirectoryMgr.VolledigPadVanConsolidatieBestand("Groep Budget", 3, 2024, true);
            new BudgetBestand(pad).Opslaan();

            var gelezen = new BudgetBestand(pad);
            gelezen.Inlezen();
            Assert.Equal((2024, 3), (gelezen.Jaar, gelezen.Maand));
        }

        [Fact]
        public void SleutelVoorgaandePeriode_DertienPerioden_GeeftDeVorigePeriode()
        {
            string sleutel = LanlerixBestandPadLijst.MaakSleutelAanVoorLijst("Bronbestand_2023_01", 13);
            Assert.Equal("2022_13", LanlerixBestandPadLijst.SleutelVoorgaandePeriode(sleutel, 13));
        }

        [Fact]
        public void Consolidatie_OpgeslagenInConsolidatieLijst_WordtOpNaamGevonden()
        {
            Klantrelatie dochter = Klant("Dochter A");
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
        public void Eliminatie_NulbladOnderRubriekMetEigenBedrag_NeemtHetHuidigeBedragEenmaalOverZonderZelfTeWijzigen()
        {
            // A rubric whose amount was booked on itself, with two leaves of 0 beneath it, as the consolidation builds it.
            var rubriek = new EliminatieContainer { Id = "0", Naam = "Vaste activa" };
            rubriek.DochterBedrag.Add("Dochter A", 100m);
            foreach (string naam in new[] { "Gebouwen", "Inventaris" })
                rubriek.ChildEliminaties.Add(naam, new EliminatieContainer { Parent = rubriek, Naam = naam });
            Func<decimal[]> bedragen = () => rubriek.ChildEliminaties.Values.Select(x => ((IDataContainer)x).Rubricering.Values.Sum(r => r.Debet)).ToArray();

            Assert.Equal(new[] { 100m, 0m }, bedragen());
            rubriek.DochterBedrag["Dochter A"] = 150m;
            Assert.Equal(new[] { 150m, 0m }, bedragen());
            Assert.Empty(rubriek.ChildEliminaties.Values.SelectMany(x => x.DochterBedrag));
        }

        [Fact]
        public void BepaalPeriodeVanuitHuidigeDatum_VolgtPeriodetabelEnTeltTerugOverHetJaar()
        {
            Klantrelatie klant = Klant("Dertien Perioden");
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
            // A message that only the Dutch file has, read by the language module loaded anew.
            XDocument nl = XDocument.Load(DirectoryMgr.VolledigPadBestandNederlandseTaal());
            nl.Root.Element("meldingen").Add(XElement.Parse("<klasse naam='T'><a>Nederlands</a></klasse>"));
            nl.Save(DirectoryMgr.VolledigPadBestandNederlandseTaal());
            foreach (string veld in new[] { "instance", "instanceNL" })
                typeof(Taalmodule).GetField(veld, BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, null);

            string engels = XDocument.Load(DirectoryMgr.VolledigPadBestandEngelseTaal()).Descendants("btnAnnuleren_Click").Single().Value;
            Assert.Equal(engels, Taalmodule.GetInstance().Melding("FrmActivatie", "btnAnnuleren_Click"));
            Assert.Equal("Nederlands", Taalmodule.GetInstance().Melding("T", "a"));
        }
    }
}
