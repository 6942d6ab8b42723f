/*
 * Runs DalviVan against the data folder of the ValbeVel fixture. The shared xUnit collection keeps
 * these tests from running in parallel with the others in it. Each test first builds its own
 * relations, source files and export files, then drives the same entry points the screens and
 * batch jobs use. It then checks the returned objects, the error text passed back through out
 * parameters, and the files left in the data folder. The converter factory has to be loaded before
 * any source-file factory call, which is why Fabriek or Bronfabriek always comes first.
 */
using System;
using System.Configuration;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using BelvaRix;
using DalviVan;
using DalviVan.BC;
using ValbeVel;
using Xunit;
using static Lanlerix.Tests.Testhulp;

namespace Lanlerix.Tests
{
    /// <summary>
    /// DalviVan on the data folder of the ValbeVel fixture: /Import of an exported administration, a consolidation of
    /// two relations, the factories over the built MireRen/ObriZa/TorroNia, the batch rules, and reading in export files
    /// as FrmInlezenAdministratie does (Jet text and ACE Excel through stubs/JetOleDb), also by an ObriZa connector.
    /// </summary>
    [Collection("ValbeVel")]
    public class DalviVanTests
    {
        /// <summary>A source file for 3/2024: balance group 0 (0.0 holds 0100 debit) against result group 1 (1.0 holds 8000 credit).</summary>
        private static void Bronbestand(Klantrelatie klant, decimal bedrag)
        {
            // The file is tied to the relation and to period 3/2024, so Opslaan writes it to the
            // path DirectoryMgr gives for that relation and month.
            var bron = new Bronbestand(DirectoryMgr.VolledigPadVanBronbestand(klant.Handelsnaam, 3, 2024)) { Klantrelatie = klant, Maand = 3, Jaar = 2024 };
            // With bedrag 50, group "0" gets sub "0.0" with account 0100 at debit 50, and group
            // "1" gets sub "1.0" with account 1100 at credit 50. Both sides therefore balance.
            foreach (string groepId in new[] { "0", "1" })
            {
                var groep = new DataContainer(bron) { Id = groepId, Naam = "Groep " + groepId };
                var sub = new DataContainer(bron) { Id = groepId + ".0", Naam = "Rekeningen", Parent = groep };
                sub.Rubricering.Add(groepId + "100", new ImportRecord { GrootboekNr = groepId + "100", Omschrijving = "R", Debet = groepId == "0" ? bedrag : 0, Credit = groepId == "1" ? bedrag : 0 });
                // Each sub container hangs under its group by Id, and each group hangs under the
                // file by Id. Lookups such as Eliminaties["0"].ChildEliminaties["0.0"] later
                // follow these same keys.
                groep.SubContainers.Add(sub.Id, sub);
                bron.Datacontainers.Add(groep.Id, groep);
            }
            bron.Opslaan();
        }


        private static AdministratieConverterFactory Fabriek()
        {
            // The assertion checks that the export factory is available once the converter factory
            // has been obtained.
            AdministratieConverterFactory fabriek = AdministratieConverterFactory.GetInstance();
            Assert.NotNull(ExportConverterFactory.Instance);
            return fabriek;
        }

        [Fact]
        public void Import_GeexporteerdeAdministratie_StaatInKlantrelatiesEnDatamap()
        {
            var klant = new Klantrelatie { Handelsnaam = "Import Groothandel", Ondernemingsvorm = "B.V." };
            Bronbestand(klant, 50);
            // A fresh GUID folder keeps each run apart; the last path part is the relation's name.
            string export = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"), klant.Handelsnaam);
            // Only the parent is created, because Directory.Move fails when the target folder
            // already exists.
            Directory.CreateDirectory(Path.GetDirectoryName(export));
            // Moving the data folder out means the relation's files can only come back through the
            // import.
            Directory.Move(DirectoryMgr.VolledigPadLanlerixKlantdata(klant.Handelsnaam), export);

            // A successful import returns the relation's name.
            Assert.Equal(klant.Handelsnaam, AdministratieImport.Import(export));
            // The list is read back from its file, so the test sees what the import stored rather
            // than anything held in memory.
            var lijst = new KlantrelatieLijst(DirectoryMgr.VolledigPadVanBestandMetKlantrelaties());
            lijst.Inlezen();
            Assert.NotNull(lijst.ZoekKlantrelatieOpNaam(klant.Handelsnaam));
            Assert.True(File.Exists(DirectoryMgr.VolledigPadVanBronbestand(klant.Handelsnaam, 3, 2024)));
            // A second import of the same folder adds no relation again.
            Assert.Null(AdministratieImport.Import(export));
        }

        [Fact]
        public void Consolidatie_TweeDochters_TeltAandeelPerDochterOp()
        {
            // Daughter Noord holds 100 at a 100% share, and Zuid holds 250 at 60%. That gives 100
            // + 150 = 250 for the balance side.
            Klantrelatie a = Klant("Dochter Noord"), b = Klant("Dochter Zuid");
            Bronbestand(a, 100);
            Bronbestand(b, 250);
            var dochters = new LDictionary<Klantrelatie, decimal>();
            dochters.Add(a, 100m);
            dochters.Add(b, 60m);

            string fout;
            ConsolidatieBestand bestand = ConsolidatiebestandFactory.GetInstance().Aanmaken(new Consolidatie("Holding Midden", dochters), 3, 2024, out fout);

            // An empty error string means the consolidation was made without a message.
            Assert.Equal("", fout);
            Assert.Equal(250m, bestand.Eliminaties["0"].ChildEliminaties["0.0"].BedragVoorEliminatie);
            // The result group holds credits, so the same 250 appears as a negative amount.
            Assert.Equal(-250m, bestand.Eliminaties["1"].BedragVoorEliminatie);
        }

        [Fact]
        public void BudgetKoppeling_RegelZonderOmschrijving_WordtOmgezet()
        {
            Klantrelatie klant = Klant("Budget Koppeling");
            // Amount 0 still saves a file with the category tree, which is read below as the
            // example structure for the budget.
            Bronbestand(klant, 0);
            var voorbeeld = new Bronbestand(DirectoryMgr.VolledigPadVanBronbestand(klant.Handelsnaam, 3, 2024));
            voorbeeld.Inlezen();
            // A database link delivers a row without description or cost centre.
            var rijen = new DataTable();
            // Every column is typed as string, as a database link delivers it, so the converter
            // has to parse "75" itself.
            foreach (string kolom in new[] { "GrootboekNr", "Omschrijving", "Kostenplaatscode", "Kostenplaatsomschrijving", "Debet", "Credit" })
                rijen.Columns.Add(kolom, typeof(string));
            rijen.Rows.Add("0100", null, null, null, "75", "0");

            BudgetBestand budget = AdministratieConverter.ConverterenDBKoppelingBudget(rijen, voorbeeld, DataUtilities.Klantrelatielijst, klant, 3, 2024, new ScenarioItem { Code = "" }, BronSoort.Budget);

            // Account 0100 lies in container 0.0 of the example file, so its 75 lands there.
            Assert.Equal(75m, budget.BudgetContainersAlsPlatteLijst["0.0"].Bedrag);
        }

        [Fact]
        public void Factories_VindenConvertersEnExportsInDeProgrammamap()
        {
            AdministratieConverterFactory factory = Fabriek();
            // The map goes from the display name of a package to its converter id.
            Assert.Equal("ACount_csv", factory.IdsFinancielePakketen["A-Count (.csv)"]);
            Assert.Contains("Roadrunner (.txt)", factory.ConvertersEnTypeOmschrijvingenVoorKostenplaatsen.Keys);
            Assert.NotEmpty(factory.ConvertersEnTypeOmschrijvingenVoorBudget);
            Assert.NotEmpty(ExportConverterFactory.Instance.ConvertersEnTypeOmschrijvingen);
        }

        [Fact]
        public void BatchWildcards_AdminEnCons()
        {
            Klant("Slagerij Vos");
            // A relation with a parent is only returned when the cost-centre flag is true.
            Klant("Slagerij Vos_100", k => k.Moederbedrijf_ID = "Slagerij Vos");
            // A deleted relation is never found, so "*Slagerij" finds nothing even though this
            // name ends in Slagerij.
            Klant("Vos Slagerij", k => k.Verwijderd = true);
            Func<string, bool, string[]> admin = (zoek, kpl) => BatchMgr.ZoekKlantrelaties(DataUtilities.Klantrelatielijst, zoek, kpl).Select(k => k.Handelsnaam).ToArray();

            // Matching ignores case; without a wildcard the whole name must match, which is why
            // "Slagerij" alone finds nothing.
            Assert.Equal(new[] { "Slagerij Vos" }, admin("slagerij vos", false));
            Assert.Equal(new[] { "Slagerij Vos" }, admin("Slagerij*", false));
            Assert.Equal(new[] { "Slagerij Vos", "Slagerij Vos_100" }, admin("Sl?gerij V*", true));
            Assert.Empty(admin("*Slagerij", false));
            Assert.Empty(admin("Slagerij", false));

            var lijst = new ConsolidatieLijst(DirectoryMgr.VolledigPadVanBestandMetConsolidaties());
            lijst.Add(new Consolidatie("Groep West", new LDictionary<Klantrelatie, decimal>()));
            // "*west" fits "Groep West", but "West*" does not, since that name starts with
            // "Groep".
            Assert.Single(BatchMgr.ZoekConsolidaties(lijst, "*west"));
            Assert.Empty(BatchMgr.ZoekConsolidaties(lijst, "West*"));
        }

        [Fact]
        public void AanmakenPeriodes_StartNaEinde_WordtGeweigerd()
        {
            // The lambda captures fout, so each call overwrites it and the asserts read the latest
            // message.
            string fout = null;
            Klantrelatie klant = Klant("Periode Test");
            Fabriek();
            Func<int, int, int, int, Bronbestand> periodes = (ps, js, pt, jt) => BronbestandFactory.GetInstance().AanmakenPeriodes("Exact Online", "1", null, DataUtilities.Klantrelatielijst, klant, null, ps, js, pt, jt, false, false, "FrmInlezenAdministratie", out fout, true, false);

            // Period 5/2024 to 4/2024 ends before it starts, so nothing is made.
            Assert.Null(periodes(5, 2024, 4, 2024));
            Assert.Equal("De eindperiode ligt voor de beginperiode.", fout);
            // December to January runs over the year; it passes the range and stops at the package (no licensed connectors here).
            Assert.Null(periodes(12, 2023, 1, 2024));
            Assert.Equal("Opgegeven pakket niet gevonden.", fout);
        }

        /// <summary>The factories loaded, on the shipped data folder (its standard category tree).</summary>
        private static BronbestandFactory Bronfabriek()
        {
            // Loading the converter factory first is needed before the source-file factory can
            // find its converters.
            Fabriek();
            return BronbestandFactory.GetInstance();
        }

        /// <summary>The screen's call: the converter is picked by its package name.</summary>
        private static Bronbestand Inlezen(string pakket, string exportbestand, Klantrelatie klant, out string fout)
        {
            // The period is fixed at 3/2024, so the saved file lands at the path the tests check.
            return Bronfabriek().Aanmaken(pakket, exportbestand, klant, null, 3, 2024, out fout, false, false, false);
        }

        [Fact]
        public void Inlezen_TekstExport_JetTekstGeeftRekeningenEnBedragen()
        {
            // The quoted field keeps its comma. The positive 125.50 becomes a debit, and -300.25
            // becomes a credit of 300.25.
            string csv = Bestand("saldi.csv", "1000,\"Kas, klein\",B,0,0,0,0,125.50\r\n8000,Omzet,W,0,0,0,0,-300.25\r\n");
            string fout;
            Bronbestand bron = Inlezen("A-Count (.csv)", csv, Klant("Tekst Export"), out fout);

            Assert.Equal("", fout);
            // A decimal keeps the scale it was parsed with, so the expected text is "125.50" and
            // not "125.5".
            Assert.Equal(new[] { "1000:Kas, klein:125.50:0", "8000:Omzet:0:300.25" },
                bron.ImportRecords.Values.Select(r => string.Join(":", r.GrootboekNr, r.Omschrijving, r.Debet.ToString(CultureInfo.InvariantCulture), r.Credit.ToString(CultureInfo.InvariantCulture))));
            Assert.True(File.Exists(DirectoryMgr.VolledigPadVanBronbestand("Tekst Export", 3, 2024)));
        }

        [Fact]
        public void Inlezen_ExcelExport_AceGeeftRekeningenEnBedragen()
        {
            // The columns are account, name, debit and credit, as the converter expects them.
            string xlsx = Werkmap("Blad1", new object[] { 1000, "Kas", 125.5, 0 }, new object[] { 8000, "Omzet", 0, 300.25 });
            string fout;
            Bronbestand bron = Inlezen("X-Count Plus (.xlsx)", xlsx, Klant("Excel Export"), out fout);

            Assert.Equal("", fout);
            Assert.Equal(125.5m, bron.ImportRecords["1000"].Debet);
            Assert.Equal(300.25m, bron.ImportRecords["8000"].Credit);
            Assert.Equal("Omzet", bron.ImportRecords["8000"].Omschrijving);
        }

        /// <summary>An ObriZa Excel connector opens the sheet through stubs/JetOleDb itself (sheet "Saldi.2024" is [Saldi#2024$]), driven per period as AanmakenPeriodes drives it.</summary>
        [Fact]
        public void Koppeling_ExcelPerKolom_TeltPeriodesOpTotDeMaand()
        {
            // The sheet name "Saldi.2024" holds a dot, which is the case the connector must
            // rewrite when it opens the sheet.
            var koppeling = new ObriZa.ExcelAlgemeenKol_xls { Administratie = Werkmap("Saldi.2024", new object[] { "Rekening", "Naam", "", "", "P1", "P2", "P3" },
                new object[] { 1000, "Kas", "", "", 125.5, -3, 7 }, new object[] { 8000, "Omzet", "", "", -300.25, 10, 1 }), KlantRelatie = Klant("Excel Koppeling") };
            // The connector's login data is saved for the relation before the preparation steps
            // that read it.
            DataUtilities.Opslaan_Inloggegevens(koppeling.KlantRelatie, koppeling.Formulier, false);
            koppeling.VoorbereidenInlezen();
            // Up to period 2, 1000 adds 125.5 and -3 to get a debit of 122.5, and 8000 adds
            // -300.25 and 10 to get a credit of 290.25. P3 is left out.
            koppeling.VoorbereidenInlezen(2, 2024, 2, 2024);
            string fout;
            // The package is null and the export file empty, because the connector itself supplies
            // the data.
            Bronbestand bron = Bronfabriek().Aanmaken(null, "", koppeling, DataUtilities.Klantrelatielijst, koppeling.KlantRelatie, null, 2, 2024, out fout, false, false, false);

            Assert.Equal("", fout);
            Assert.Equal(new[] { "1000:122.5:0", "8000:0:290.25" }, bron.ImportRecords.Values.Select(r => r.GrootboekNr + ":" + r.Debet.ToString(CultureInfo.InvariantCulture) + ":" + r.Credit.ToString(CultureInfo.InvariantCulture)));
        }

        [Fact]
        public void Inlezen_BestandVanVerkeerdType_GeeftMeldingEnGeenBronbestand()
        {
            // A .txt file offered to the .csv converter is refused.
            string txt = Bestand("saldi.txt", "1000,Kas,B,0,0,0,0,1\r\n");
            string fout;
            Assert.Null(Inlezen("A-Count (.csv)", txt, Klant("Verkeerd Type"), out fout));
            Assert.NotEqual("", fout);
            // On refusal, no source file is saved for the relation.
            Assert.False(File.Exists(DirectoryMgr.VolledigPadVanBronbestand("Verkeerd Type", 3, 2024)));
        }

        /// <summary>Brackets, dots and plus signs in a batch name (ADMIN=, CONS=) match themselves; only * and ? are wildcards.</summary>
        [Fact]
        public void BatchWildcards_HaakjesPuntenEnPlusInDeNaam_VindenDieNaam()
        {
            Klant("Vos (Holding) B.V.");
            // Read as a regular expression, "vos (holding) b.v." would also fit "Vos Holding
            // BAVA". This name makes sure the brackets and dots are matched as plain characters.
            Klant("Vos Holding BAVA");
            var lijst = new ConsolidatieLijst(DirectoryMgr.VolledigPadVanBestandMetConsolidaties());
            lijst.Add(new Consolidatie("Groep+Noord", new LDictionary<Klantrelatie, decimal>()));
            // Read as a regular expression, "Groep+N" would also fit "GroepNoord", so only a
            // literal plus leaves "Groep+Noord" alone.
            lijst.Add(new Consolidatie("GroepNoord", new LDictionary<Klantrelatie, decimal>()));

            Assert.Equal(new[] { "Vos (Holding) B.V." }, BatchMgr.ZoekKlantrelaties(DataUtilities.Klantrelatielijst, "vos (holding) b.v.").Select(k => k.Handelsnaam));
            Assert.Equal(new[] { "Groep+Noord" }, BatchMgr.ZoekConsolidaties(lijst, "Groep+N*").Select(c => c.ConsolidatieNaam));
        }
    }
}
