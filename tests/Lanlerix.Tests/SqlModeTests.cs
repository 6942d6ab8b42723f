/*
 * Checks that relations, source files, cost-centre files and consolidations survive when the data
 * layer runs on a SQLite database through the SqlServerOnSqlite configuration. The constructor
 * gives each test a new temporary folder with the data folder, language files copied from the
 * fixture, and a two-branch category template. Then either Converteren builds data in file mode
 * and converts it, or NieuweRelatie switches to SQL mode on an empty database. Settings go through
 * ConfigMgr, and the cached lists in DataUtilities are set to null so they are read again. Dispose
 * restores file mode, the fixture's data folder and the licence types. Belonging to the ValbeVel
 * collection keeps these tests from running in parallel with the others that share these
 * process-wide settings.
 */
using System;
using System.Data.Entity;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BelvaRix;
using ValbeVel;
using Xunit;
using static Lanlerix.Tests.Testhulp;

namespace Lanlerix.Tests
{
    /// <summary>
    /// SQL mode (LanlerixSQL=true) on the SQLite replacement of SQL Server: per test a new data folder, whose category
    /// template has a small tree, and a new database file. Afterwards the process is back in file mode.
    /// </summary>
    [Collection("ValbeVel")]
    public class SqlModeTests : IDisposable
    {
        // The tests' App.config does not choose the replacement (Lanlerix.exe.config does).
        static SqlModeTests() { DbConfiguration.SetConfiguration(new SqlServerOnSqlite.SqliteConfiguratie()); }

        /// <summary>
        /// Field initialisers run before the constructor changes VolledigPadValbeVel, so this holds
        /// the fixture's data folder. The constructor copies its language files from it, and
        /// Dispose points back to it.
        /// </summary>
        readonly string datamap = ConfigMgr.VolledigPadValbeVel;
        /// <summary>
        /// Only the folder of the new GUID-named temporary path is kept. It is both the server
        /// setting and the parent of this test's data folder.
        /// </summary>
        readonly string map = Path.GetDirectoryName(Exportbestand("lanlerix.sqlite"));

        /// <summary>This test's data folder and database; SQL mode when <paramref name="sql"/>.</summary>
        void Instellingen(bool sql)
        {
            // Called with false by the constructor, and with true by Converteren and NieuweRelatie
            // once their file-mode data is in place.
            Instellen("LanlerixSQLServer", map);
            Instellen("LanlerixSQLDatabase", "lanlerix");
            Instellen("VolledigPadValbeVel", Path.Combine(map, "Administratie en Config Bestanden"));
            Instellen("LanlerixSQL", sql ? "true" : null);
        }

        public SqlModeTests()
        {
            Instellingen(false);
            // The language folder follows VolledigPadValbeVel, which now points to the new folder,
            // so it starts empty and receives the fixture's Taal files.
            Directory.CreateDirectory(DirectoryMgr.VolledigPadDirectoryMetTaalbestanden());
            foreach (string taal in Directory.GetFiles(Path.Combine(datamap, "Taal")))
                File.Copy(taal, Path.Combine(DirectoryMgr.VolledigPadDirectoryMetTaalbestanden(), Path.GetFileName(taal)));
            // Two roots, 0 and 1, each with one linkable child. The tests classify ledgers onto
            // 0.0 and 1.0 and eliminate on 1.0.
            var activa = new DataContainer { Id = "0", Naam = "Activa", IsDebet = true };
            activa.SubContainers.Add("0.0", new DataContainer { Id = "0.0", Naam = "Vaste activa", IsDebet = true, MagKoppelen = true });
            var passiva = new DataContainer { Id = "1", Naam = "Passiva" };
            passiva.SubContainers.Add("1.0", new DataContainer { Id = "1.0", Naam = "Eigen vermogen", MagKoppelen = true });
            var boom = new LDictionary<string, DataContainer>();
            boom.Add("0", activa);
            boom.Add("1", passiva);
            // Saved as the template that new source files start from; a first read-in of a new
            // relation yields exactly these four containers.
            File.WriteAllText(DirectoryMgr.VolledigPadBronbestandContainerTemplate(), ObjectSerializer.SerializeObject(boom));
            // Null empties the cache; the next read of the property loads the list again from the
            // current data folder.
            DataUtilities.Klantrelatielijst = null;
            DataUtilities.Consolidatielijst = null;
        }

        public void Dispose()
        {
            // Only one test adds the cost-centre type, but it is taken off after every test.
            ConfigMgr.Types.Remove(ConfigMgr.LicentieType.KOSTPLAATS);
            Instellen("LanlerixSQL", null);
            Instellen("VolledigPadValbeVel", datamap);
            DataUtilities.Klantrelatielijst = null;
            DataUtilities.Consolidatielijst = null;
        }

        /// <summary>A setting saved as the program saves it; null is file mode.</summary>
        static void Instellen(string sleutel, string waarde)
        {
            // Null is saved as the string false, so file mode is LanlerixSQL=false.
            ConfigMgr.SlaAppsettingOp(sleutel, waarde ?? "false");
        }

        /// <summary>
        /// In file mode two relations, a source file of Noord with a classified and an unclassified ledger, and the
        /// consolidation Groep of both with an elimination of 75 on "1.0"; then the database made as the settings screen
        /// does and the data folder converted to it.
        /// </summary>
        void Converteren()
        {
            // Only Noord gets a source file; Zuid appears only as a daughter of the consolidation.
            Klantrelatie noord = Klant("Noord B.V."), zuid = Klant("Zuid B.V.");
            var bron = new Bronbestand(DirectoryMgr.VolledigPadVanBronbestand(noord.Handelsnaam, 3, 2024)) { Klantrelatie = noord, Maand = 3, Jaar = 2024, FinancieelPakket = "Excel" };
            // The containers come from the template file, so their ids are 0.0 and 1.0.
            bron.Datacontainers = ObjectSerializer.DeserializeObject<LDictionary<string, DataContainer>>(File.ReadAllText(DirectoryMgr.VolledigPadBronbestandContainerTemplate()));
            bron.Datacontainers["0"].SubContainers["0.0"].Rubricering.Add("0100", new ImportRecord { GrootboekNr = "0100", Omschrijving = "Gebouwen", Debet = 500 });
            bron.Datacontainers["1"].SubContainers["1.0"].Rubricering.Add("0500", new ImportRecord { GrootboekNr = "0500", Omschrijving = "Kapitaal", Credit = 500 });
            // Ledger 9000 stays unclassified in ImportRecords with credit 40, next to the
            // classified 500 debit and 500 credit.
            bron.ImportRecords.Add("9000", new ImportRecord { GrootboekNr = "9000", Omschrijving = "Nog te rubriceren", Credit = 40 });
            bron.Opslaan();
            var dochters = new LDictionary<Klantrelatie, decimal>();
            // Noord's value is 100 and Zuid's is 60; the conversion test reads back Zuid's 60.
            dochters.Add(noord, 100m);
            dochters.Add(zuid, 60m);
            ConsolidatieLijst consolidaties = DataUtilities.Consolidatielijst;
            consolidaties.Add(new Consolidatie("Groep", dochters));
            consolidaties.Opslaan();
            // false picks the ordinary consolidation file, not the budget file.
            var bestand = new ConsolidatieBestand(DirectoryMgr.VolledigPadVanConsolidatieBestand("Groep", 3, 2024, false)) { Maand = 3, Jaar = 2024 };
            var eliminatie = new EliminatieContainer(bestand) { Id = "1.0", Naam = "Eigen vermogen", MagKoppelen = true, Debet = 75 };
            bestand.Eliminaties.Add(eliminatie.Id, eliminatie);
            bestand.Opslaan();

            // SQL mode is switched on only here, so everything above was written as files before
            // the database is made.
            Instellingen(true);
            string melding = "";
            bool gelukt = false;
            // The corrections after the conversion show a message box only when they fail.
            Assert.Empty(Wegklikken(() => gelukt = DataUtilities.AanmakenDatabase(ref melding) && DataUtilities.ConversieXMLnaarSQL(new Form(), ref melding)).Select(x => x.Text));
            Assert.True(gelukt, melding);
        }

        static decimal Eliminatie(string consolidatienaam)
        {
            // Reads the March 2024 file of that consolidation. The indexer throws when no
            // elimination 1.0 exists.
            var consolidatie = new ConsolidatieBestand(DirectoryMgr.VolledigPadVanConsolidatieBestand(consolidatienaam, 3, 2024, false));
            consolidatie.Inlezen();
            return consolidatie.EliminatieContainersAlsPlatteLijst["1.0"].Debet;
        }

        [Fact]
        public void ConversieXMLnaarSQL_RelatiesBronbestandEnConsolidatieMetEliminatie_WordenTeruggelezen()
        {
            Converteren();

            // Each consolidation also adds a relation whose name ends in _Cons, so those are
            // filtered out before comparing.
            Assert.Equal(new[] { "Noord B.V.", "Zuid B.V." }, DataUtilities.Klantrelatielijst.Select(x => x.Handelsnaam).Where(x => !x.EndsWith("_Cons")).OrderBy(x => x));
            var gelezen = new Bronbestand(DirectoryMgr.VolledigPadVanBronbestand("Noord B.V.", 3, 2024));
            gelezen.Inlezen();
            Assert.Equal(500m, gelezen.DataContainersAlsPlatteLijst.Values.Single(x => x.Id == "0.0").Rubricering.Values.Single().Debet);
            Assert.Equal(40m, gelezen.ImportRecords.Single().Value.Credit);
            Assert.Equal(60m, DataUtilities.Consolidatielijst.ZoekConsolidatieOpNaam("Groep").Dochters.Single(x => x.Key.Handelsnaam == "Zuid B.V.").Value);
            Assert.Equal(75m, Eliminatie("Groep"));
        }

        [Fact]
        public void KlantrelatieDefinitiefVerwijderd_VerdwijntMetZijnGegevensEnUitDeConsolidatie()
        {
            Converteren();
            KlantrelatieLijst lijst = DataUtilities.Klantrelatielijst;
            Klantrelatie noord = lijst.ZoekKlantrelatieOpNaam("Noord B.V.");
            // First marked Verwijderd and saved; the purge below is a second save.
            noord.Verwijderd = true;
            lijst.Opslaan();

            // As FrmKlantrelaties purges it: out of the list, then saved with Definitief.
            lijst.Remove(noord);
            lijst.Definitief = true;
            lijst.Opslaan();

            // Clearing the cache makes the check read the database rather than the list in memory.
            DataUtilities.Klantrelatielijst = null;
            Assert.Null(DataUtilities.Klantrelatielijst.ZoekKlantrelatieOpNaam("Noord B.V."));
            Assert.Equal("Zuid B.V.", DataUtilities.Consolidatielijst.ZoekConsolidatieOpNaam("Groep").Dochters.Single().Key.Handelsnaam);
            // No period balances remain: Noord's went with it, and Zuid never had a source file.
            Assert.Empty(new Lanlerix.SQLData.AdministrationDataContext().Db_Periodesaldi);
        }

        /// <summary>SQL mode on a new database, with the standard categories of this test's template, and a new relation.</summary>
        static Klantrelatie NieuweRelatie(SqlModeTests test)
        {
            // Static but given the test, to reach Instellingen. The database is created without
            // any file-mode conversion, so it holds only what AanmakenDatabase puts in.
            test.Instellingen(true);
            string melding = "";
            Assert.True(DataUtilities.AanmakenDatabase(ref melding), melding);
            return Klant("Nieuw B.V.");
        }

        /// <summary>An Accept csv read in for March 2024 as the read-in screen does.</summary>
        static void Inlezen(Klantrelatie klant, string regels)
        {
            string fout;
            // Goes through Testhulp.Inlezen, which reads period 3; an empty error text means the
            // file was accepted.
            Testhulp.Inlezen("Accept (.csv)", Bestand("accept.csv", regels), klant, 2024, out fout);
            Assert.Equal("", fout);
        }

        [Fact]
        public void EersteInlezenNieuweRelatie_GeeftDeStandaardrubriekenMetTeRubricerenRekeningen()
        {
            Klantrelatie klant = NieuweRelatie(this);
            // Two ledgers, 0100 and 0500, neither classified yet, so both must stay in
            // ImportRecords.
            Inlezen(klant, ";;0100;Gebouwen;;;;500\r\n;;0500;Kapitaal;;;;-500\r\n");

            var gelezen = new Bronbestand(DirectoryMgr.VolledigPadVanBronbestand(klant.Handelsnaam, 3, 2024));
            gelezen.Inlezen();
            Assert.Equal(new[] { "0", "0.0", "1", "1.0" }, gelezen.DataContainersAlsPlatteLijst.Values.Select(x => x.Id).OrderBy(x => x));
            Assert.Equal(new[] { "0100", "0500" }, gelezen.ImportRecords.Select(x => x.Key).OrderBy(x => x));
        }

        [Fact]
        public void EersteInlezenKostenplaats_HoudtZijnBedragen()
        {
            Klantrelatie klant = NieuweRelatie(this);
            // The cost-centre relation is named after the parent plus _100 and refers to the
            // parent through Moederbedrijf_ID.
            Klantrelatie noord = Klant(klant.Handelsnaam + "_100", k => { k.Moederbedrijf_ID = klant.Handelsnaam; k.Kostenplaatscode = "100"; });
            // As AdministratieConverter saves them (its cost-centre path wants the cost-centre module): the cost centre's file
            // before the parent's source file.
            var bestand = new KostenplaatsBestand(DirectoryMgr.VolledigPadVanKostenplaatsenbestand(noord, 3, 2024)) { Jaar = 2024, Maand = 3, Klantrelatie = noord };
            bestand.KostenplaatsRecords.Add("8000", new KostenplaatsRecord { Credit = 1250 });
            // Saved as BronSoort.Balans with a credit of 1250 on ledger 8000.
            bestand.Opslaan(BronSoort.Balans);
            // Reading the parent's file in afterwards must leave the 1250 already stored for the
            // cost centre.
            Inlezen(klant, ";;8000;Omzet;;;;-1250\r\n");

            var gelezen = new KostenplaatsBestand(bestand.VolledigPad);
            gelezen.Inlezen();
            Assert.Equal(1250m, gelezen.KostenplaatsRecords["8000"].Credit);
        }

        /// <summary>A DBS csv with cost centres read in for March 2024 as the read-in screen does for a cost-centre relation.</summary>
        static void InlezenKostenplaatsen(Klantrelatie klant, string regels)
        {
            string fout;
            // Uses the factory's converter list for cost centres and passes the relation list,
            // unlike Testhulp.Inlezen; the period is 3 of 2024.
            DalviVan.BC.BronbestandFactory.GetInstance().Aanmaken(DalviVan.BC.AdministratieConverterFactory.GetInstance().ConvertersEnTypeOmschrijvingenVoorKostenplaatsen["DBS (.csv)"],
                Bestand("dbs.csv", regels), null, DataUtilities.Klantrelatielijst, klant, null, 3, 2024, out fout, false, false, false);
            Assert.Equal("", fout);
        }

        [Fact]
        public void KostenplaatsrelatieTweemaalIngelezen_HoudtDeRubriceringVanHetMoederbedrijf()
        {
            Klantrelatie klant = NieuweRelatie(this);
            // The cost-centre module, in this process only (Dispose takes it off).
            ConfigMgr.Types.Add(ConfigMgr.LicentieType.KOSTPLAATS);
            klant.Kostenplaatsadministratie = true;
            DataUtilities.Klantrelatielijst.Opslaan();
            // Lines with a code in the first field start a cost centre (100 Noord, 200 Zuid), and
            // the ledger lines under them carry the amounts.
            InlezenKostenplaatsen(klant, "100;Noord;;;;;;\r\n;;;1000;Kas;;;-500\r\n;;;8000;Omzet;;;300\r\n200;Zuid;;;;;;\r\n;;;8000;Omzet;;;200\r\n");
            var bron = new Bronbestand(DirectoryMgr.VolledigPadVanBronbestand(klant.Handelsnaam, 3, 2024));
            bron.Inlezen();
            // Classified and saved as FrmRubriceren does: 1000 on "0.0", 8000 on "1.0".
            foreach (ImportRecord record in bron.ImportRecords.Values.ToList())
            {
                // A debit goes to 0.0 and anything else to 1.0. The ToList copy lets the loop
                // remove from ImportRecords while walking it.
                bron.DataContainersAlsPlatteLijst.Values.Single(x => x.Id == (record.Debet > 0 ? "0.0" : "1.0")).Rubricering.Add(record.GrootboekNr, record);
                bron.ImportRecords.Remove(record.GrootboekNr);
            }
            // The categories are saved before the source file itself.
            DataUtilities.Opslaan_Rubrieken(bron);
            bron.Opslaan();
            // Row count before the second read-in, compared after it.
            int rubriceringen = new Lanlerix.SQLData.AdministrationDataContext().Db_Rubricering.Count();

            // New amounts: -700 on 1000, 400 and 300 on 8000. The asserts below expect 700 on
            // each, on the classification made above.
            InlezenKostenplaatsen(klant, "100;Noord;;;;;;\r\n;;;1000;Kas;;;-700\r\n;;;8000;Omzet;;;400\r\n200;Zuid;;;;;;\r\n;;;8000;Omzet;;;300\r\n");

            bron = new Bronbestand(bron.VolledigPad);
            bron.Inlezen();
            // Every ledger is already classified, so nothing is left to classify and no
            // classification rows are added.
            Assert.Empty(bron.ImportRecords);
            Assert.Equal(rubriceringen, new Lanlerix.SQLData.AdministrationDataContext().Db_Rubricering.Count());
            Assert.Equal(700m, bron.DataContainersAlsPlatteLijst.Values.Single(x => x.Id == "0.0").Rubricering["1000"].Debet);
            Assert.Equal(700m, bron.DataContainersAlsPlatteLijst.Values.Single(x => x.Id == "1.0").Rubricering["8000"].Credit);
        }

        [Fact]
        public void ConsolidatieKopie_KrijgtDochtersEnEliminaties()
        {
            Converteren();

            // Copies Groep under a new name. Both caches are then cleared so the checks read what
            // the database holds.
            DataUtilities.ConsolidatieKopie("Groep", "Groep West");

            DataUtilities.Klantrelatielijst = null;
            DataUtilities.Consolidatielijst = null;
            Assert.Equal(2, DataUtilities.Consolidatielijst.ZoekConsolidatieOpNaam("Groep West").Dochters.Count);
            // The copy also gets its own relation, named after it plus _Cons.
            Assert.Contains(DataUtilities.Klantrelatielijst, x => x.Handelsnaam == "Groep West_Cons");
            Assert.Equal(75m, Eliminatie("Groep West"));
        }
    }
}
