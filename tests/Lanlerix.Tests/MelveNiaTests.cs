/*
 * Drives the main window's sub-screens the way a user would, against the data folder of the
 * ValbeVel fixture, and checks what the screens write to disk. Hoofdscherm builds a shown main
 * window, OpenSubscherm opens a sub-screen on it, controls are filled by name through Veld, and
 * Klik runs a private click handler and returns how many message boxes it raised. Each test then
 * reads its results back from a fresh file object, so only what was saved counts. The thread
 * culture, ConfigMgr.VolledigPadValbeVel and the static DataUtilities.Klantrelatielijst are shared
 * by all tests, so tests that change them put them back in finally blocks or in Dispose.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml.Linq;
using System.Xml.XPath;
using MelveNia;
using ValbeVel;
using Xunit;
using static Lanlerix.Tests.Testhulp;

namespace Lanlerix.Tests
{
    /// <summary>
    /// MelveNia: the screens of the main window, opened by Lanlerix.OpenSubscherm on the data folder of the
    /// ValbeVel fixture. The main window is made behind the licence check: its constructor, which runs the check,
    /// is skipped; its designer part and the constructor's part after the check are built, so no licence state is
    /// made or passed.
    /// </summary>
    [Collection("ValbeVel")]
    public class MelveNiaTests : IDisposable
    {
        /// <summary>
        /// Field initializers run before the constructor body, so this holds the thread's culture
        /// from before the switch to nl-NL, for Dispose to restore.
        /// </summary>
        private readonly System.Globalization.CultureInfo cultuur = System.Threading.Thread.CurrentThread.CurrentCulture;

        /// <summary>A Dutch user: the screens fill their country and currency lists from the culture.</summary>
        public MelveNiaTests()
        {
            // xUnit builds a new instance for each test, so every test runs Dutch; the amounts
            // typed as "100,00" or "1,1" below rely on the comma as decimal separator.
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("nl-NL");
        }

        /// <summary>
        /// xUnit calls Dispose after each test, so later tests on this thread are not left in
        /// nl-NL.
        /// </summary>
        public void Dispose()
        {
            System.Threading.Thread.CurrentThread.CurrentCulture = cultuur;
        }

        /// <summary>
        /// Private instance members: the designer fields and the event handlers are reached by name
        /// through reflection.
        /// </summary>
        private const BindingFlags Privaat = BindingFlags.NonPublic | BindingFlags.Instance;

        /// <summary>
        /// Returns a shown main window with an optional selected relation and period; tests that
        /// pass neither work on screens that need no selection.
        /// </summary>
        private static MelveNia.Lanlerix Hoofdscherm(Klantrelatie klant = null, Bronbestand bron = null)
        {
            // GetUninitializedObject runs no constructor at all, so every field starts at its
            // default and the class's own constructor never runs.
            var hoofdscherm = (MelveNia.Lanlerix)FormatterServices.GetUninitializedObject(typeof(MelveNia.Lanlerix));
            // A ConstructorInfo invoked on an existing object runs that constructor on it, so the
            // base Form is set up before the designer code adds controls to it.
            typeof(Form).GetConstructor(Type.EmptyTypes).Invoke(hoofdscherm, null);
            // The designer code is private; it creates the controls such as pnlMenu that Veld
            // looks up below.
            typeof(MelveNia.Lanlerix).GetMethod("InitializeComponent", Privaat).Invoke(hoofdscherm, null);
            // With no constructor run these collections would be null; the journal screens read
            // and add to them.
            hoofdscherm.Journaalposten = new Dictionary<string, DataContainer>();
            hoofdscherm.Journaalpostgegevens = new List<Journaalpostgegeven>();
            hoofdscherm.Eliminatiegegevens = new List<Eliminatiegegeven>();
            // The constructor's part after the licence check: the screen, and the left menu placed in pnlMenu.
            hoofdscherm.InitialiseerScherm();
            // A form can only be given a parent control while TopLevel is false; WinForms refuses
            // to add a top-level form to a control.
            var menu = new FrmLinkermenu { TopLevel = false };
            ((IFrmLanlerix)menu).InitialiseerScherm();
            menu.Parent = Veld<Control>(hoofdscherm, "pnlMenu");
            menu.Dock = DockStyle.Left;
            menu.Show();
            hoofdscherm.MenuScherm = menu;
            // Either may be null; screens opened without them work without a selected relation or
            // period.
            hoofdscherm.Klantrelatie = klant;
            hoofdscherm.Bronbestand = bron;
            hoofdscherm.Show();
            return hoofdscherm;
        }

        /// <summary>
        /// Runs a handler of the screen as its button does; message boxes are clicked away and counted.
        /// </summary>
        private static int Klik(Control scherm, string handler)
        {
            // Handlers take (sender, EventArgs); null is passed as sender. Wegklikken closes each
            // message box the handler opens, so 0 means the action ended silently and 1 means one
            // message, such as a refusal.
            return Wegklikken(() => scherm.GetType().GetMethod(handler, Privaat).Invoke(scherm, new object[] { null, EventArgs.Empty })).Count;
        }

        private static Klantrelatie Klant(string naam)
        {
            // The relation's reporting name is set equal to the name passed, so the screens that
            // show that name find the same text as Handelsnaam.
            return Testhulp.Klant(naam, k => k.Handelsnaam_Rapportage = naam);
        }

        /// <summary>Period 3/2024 with group 1 (1.0 and 1.1) and the ledger 8000 not yet classified.</summary>
        private static Bronbestand Bron(Klantrelatie klant)
        {
            // The path is derived from the relation's name with month 3 and year 2024, the same
            // arguments later used to find this file again.
            var bron = new Bronbestand(DirectoryMgr.VolledigPadVanBronbestand(klant.Handelsnaam, 3, 2024)) { Klantrelatie = klant, Maand = 3, Jaar = 2024 };
            var groep = new DataContainer(bron) { Id = "1", Naam = "Omzet" };
            // Each child carries its Parent; the tree below the group is 1 → 1.0 and 1.1.
            foreach (string id in new[] { "1.0", "1.1" })
                groep.SubContainers.Add(id, new DataContainer(bron) { Id = id, Naam = "Omzet " + id, Parent = groep });
            bron.Datacontainers.Add(groep.Id, groep);
            // A record still in ImportRecords is one not yet placed on a category; ledger 8000
            // with 300 credit is the item Rubriceren must move.
            bron.ImportRecords.Add("8000", new ImportRecord { GrootboekNr = "8000", Omschrijving = "Omzet hoog", Credit = 300 });
            bron.Opslaan();
            // The caller gets the file as read back from disk, not the objects built here, so
            // tests start from what Opslaan actually wrote.
            return Gelezen(bron);
        }

        private static Bronbestand Gelezen(Bronbestand bron)
        {
            // A new object on the same path, so nothing of the caller's in-memory state carries
            // over.
            var gelezen = new Bronbestand(bron.VolledigPad);
            gelezen.Inlezen();
            return gelezen;
        }

        /// <summary>
        /// Fills the fields the add/edit screen needs and saves; the return is the number of
        /// message boxes, 0 when the relation was stored.
        /// </summary>
        private static int Opslaan(MelveNia.Lanlerix hoofdscherm, string naam, string ondernemingsvorm = "Stichting")
        {
            var scherm = (Form)hoofdscherm.OpenSubscherm(MelveNia.Lanlerix.MdiSubSchermen.FrmToevoegenWijzigenKlantrelatie, true);
            Veld<TextBox>(scherm, "txtBedrijfsnaamRapp").Text = naam;
            Veld<TextBox>(scherm, "txtWoonplaats").Text = "Zwolle";
            Veld<ComboBox>(scherm, "cmbOndernemingsvorm").SelectedItem = ondernemingsvorm;
            // The start month is matched through the language module's text, so the item is found
            // in whatever language file is loaded.
            Veld<ComboBox>(scherm, "cmbStartBoekjaar").SelectedItem = Taalmodule.GetInstance().Tekst("Taalmodule", "februari");
            // Only empty formatting boxes get "[A]"; a box the screen already filled keeps its
            // value.
            foreach (string opmaak in new[] { "txtOpmaakRekeningnummer", "txtOpmaakRekeningomschrijving", "txtOpmaakKostenplaatsomschrijving" })
                if (Veld<TextBox>(scherm, opmaak).Text == "") Veld<TextBox>(scherm, opmaak).Text = "[A]";
            return Klik(scherm, "Opslaan_Click");
        }

        /// <summary>
        /// A new relation is saved with no message; an empty name and the same name in other
        /// capitals each give one message and change nothing.
        /// </summary>
        [Fact]
        public void Klantrelatie_NieuweWordtOpgeslagen_LegeOfBestaandeNaamGeweigerd()
        {
            var hoofdscherm = Hoofdscherm();
            Assert.Equal(0, Opslaan(hoofdscherm, "Bloemenhandel Flora"));

            // A separate list read from the relations file, so the check is on what was written,
            // not on the cached list.
            var lijst = new KlantrelatieLijst(DirectoryMgr.VolledigPadVanBestandMetKlantrelaties());
            lijst.Inlezen();
            var flora = lijst.ZoekKlantrelatieOpNaam("Bloemenhandel Flora");
            Assert.Equal("Stichting", flora.Ondernemingsvorm);
            Assert.Equal("Zwolle", flora.Woonplaats);
            // After saving, the main window has switched to the new relation.
            Assert.Equal("Bloemenhandel Flora", hoofdscherm.Klantrelatie.Handelsnaam);

            // The count is taken after the first save, so the next two refused saves must leave it
            // as it is.
            int aantal = DataUtilities.Klantrelatielijst.Count;
            Assert.Equal(1, Opslaan(hoofdscherm, ""));
            // The capitalised duplicate comes with "Vereniging"; the check below that Flora is
            // still "Stichting" shows it overwrote nothing.
            Assert.Equal(1, Opslaan(hoofdscherm, "BLOEMENHANDEL FLORA", "Vereniging"));
            Assert.Equal(aantal, DataUtilities.Klantrelatielijst.Count);
            Assert.Equal("Stichting", DataUtilities.Klantrelatielijst.ZoekKlantrelatieOpNaam("Bloemenhandel Flora").Ondernemingsvorm);
            // The refused name leaves no folder of its own (under Mono, moving the data folder trips on one).
            Assert.DoesNotContain("BLOEMENHANDEL FLORA", Directory.GetDirectories(DirectoryMgr.VolledigPadDirectoryMetAdministratiebestanden()).Select(Path.GetFileName));
        }

        /// <summary>
        /// A saved relation is reopened from the file and its city changed and saved.
        /// </summary>
        [Fact]
        public void Klantrelatie_OpgeslageneWordtInHaarSchermGewijzigd()
        {
            var hoofdscherm = Hoofdscherm();
            Opslaan(hoofdscherm, "Drukkerij Pers");
            hoofdscherm.KlantrelatieLijst = null; // read back from the file, as at a new start
            // The screen is opened with false and only initialised below, after the name to edit
            // is set, so it loads that relation.
            var scherm = (FrmToevoegenWijzigenKlantrelatie)hoofdscherm.OpenSubscherm(MelveNia.Lanlerix.MdiSubSchermen.FrmToevoegenWijzigenKlantrelatie, false);
            scherm.HandelsnaamTeWijzigenKlantrelatie = "Drukkerij Pers";
            scherm.InitialiseerScherm();
            // Opslaan never chooses a number of periods, yet the reloaded relation shows 12.
            Assert.Equal(12, ((VertaalbaarKeyValueComb<int, string>)Veld<ComboBox>(scherm, "cmbAantalPeriodes").SelectedItem).Key);

            Veld<TextBox>(scherm, "txtWoonplaats").Text = "Deventer";
            // No message on saving, and the new city is found in a freshly read list.
            Assert.Equal(0, Klik(scherm, "Opslaan_Click"));
            var lijst = new KlantrelatieLijst(DirectoryMgr.VolledigPadVanBestandMetKlantrelaties());
            lijst.Inlezen();
            Assert.Equal("Deventer", lijst.ZoekKlantrelatieOpNaam("Drukkerij Pers").Woonplaats);
        }

        /// <summary>
        /// A user who is no administrator, in the Melsalix edition (in this process only), without the cost-centre
        /// module: the Systeem and Kostenplaatsen tabs are gone and Periodes takes the place after Extra.
        /// </summary>
        [Fact]
        public void Klantrelatie_GeenBeheerderInDeMelsalixVersie_PeriodesDirectNaExtra()
        {
            // The settings are changed after the main window is built, so only the screen opened
            // below sees them.
            var hoofdscherm = Hoofdscherm();
            BelvaRix.ConfigMgr.SlaAppsettingOp("Administrators", "|beheerder|");
            BelvaRix.ConfigMgr.Types.Add(BelvaRix.ConfigMgr.LicentieType.MELSALIX);
            try
            {
                var scherm = (Form)hoofdscherm.OpenSubscherm(MelveNia.Lanlerix.MdiSubSchermen.FrmToevoegenWijzigenKlantrelatie, true);
                // The tabs are panels laid side by side one pixel apart; Periodes starting at
                // Extra.Right + 1 means no tab lies between them.
                Assert.Equal(Veld<Panel>(scherm, "tabExtra").Right + 1, Veld<Panel>(scherm, "tabPeriodes").Left);
            }
            finally
            {
                // Both changes are reset in finally, even when the assertion fails, because
                // ConfigMgr is shared by every later test.
                BelvaRix.ConfigMgr.Types.Remove(BelvaRix.ConfigMgr.LicentieType.MELSALIX);
                BelvaRix.ConfigMgr.SlaAppsettingOp("Administrators", "");
            }
        }

        /// <summary>
        /// Two relations are exported to a folder, the data folder is switched, and both are ticked
        /// and imported back with their files.
        /// </summary>
        [Fact]
        public void Klantrelaties_GeexporteerdEnAangevinktGeimporteerdInEenNieuweMap()
        {
            var hoofdscherm = Hoofdscherm();
            var klanten = new List<Klantrelatie> { Klant("Export Bakker"), Klant("Export Slager") };
            // Only Export Bakker gets a period file; the import must still bring both relations.
            Bron(klanten[0]);
            // The old data path is kept to be restored in finally.
            string map = Path.GetDirectoryName(Exportbestand("x")), oud = BelvaRix.ConfigMgr.VolledigPadValbeVel;
            // Message boxes raised by the export are clicked away; their number is not checked.
            Wegklikken(() => DataUtilities.ExporterenAdministraties(hoofdscherm, klanten, map));
            try
            {
                // A fresh data folder, set as the settings screen does.
                BelvaRix.ConfigMgr.VolledigPadValbeVel = Path.GetDirectoryName(Exportbestand("x"));
                // Cleared so the relation list is read again from the new data folder.
                DataUtilities.Klantrelatielijst = null;
                // The screen lists the administrations found in the export folder.
                var scherm = new FrmKlantrelatiesImporteren(DataUtilities.TeImporterenAdministraties(map));
                scherm.Show();
                var grid = Veld<DataGridView>(scherm, "grdvwKlantrelaties");
                for (int i = 0; i < grid.Rows.Count; i++)
                {
                    // The user ticks the row: the space bar on its check box.
                    grid.CurrentCell = grid["Selectie", i];
                    // OnKeyDown and OnKeyUp are protected, so they are invoked through reflection;
                    // a DataGridView toggles the current check-box cell on the space bar.
                    foreach (string toets in new[] { "OnKeyDown", "OnKeyUp" })
                        typeof(DataGridView).GetMethod(toets, Privaat).Invoke(grid, new object[] { new KeyEventArgs(Keys.Space) });
                }
                Klik(scherm, "pctbImporteren_Click");
                // Both rows were ticked, so both relations come out of the screen.
                Assert.Equal(2, scherm.Klantrelaties.Count);
                Wegklikken(() => DataUtilities.ImporterenAdministraties(hoofdscherm, map, scherm.Klantrelaties, k => DalviVan.BPC.ActivatieMgr.AdministratieLicentie(false, k))); // the check FrmKlantrelaties.ActiverenLicentie makes

                DataUtilities.Klantrelatielijst = null;
                // Cleared again so the list is read from the files the import wrote; both names
                // must be there, in name order.
                Assert.Equal(new[] { "Export Bakker", "Export Slager" }, DataUtilities.Klantrelatielijst.Select(k => k.Handelsnaam).OrderBy(n => n));
                // The credit of 300 that Bron gave ledger 8000 arrives unchanged in Bakker's
                // 3/2024 file.
                Assert.Equal(300m, Gelezen(new Bronbestand(DirectoryMgr.VolledigPadVanBronbestand("Export Bakker", 3, 2024))).ImportRecords.Single().Value.Credit);
            }
            finally
            {
                // Restored even on failure, with the cached list cleared, so later tests work in
                // the old data folder again.
                BelvaRix.ConfigMgr.VolledigPadValbeVel = oud;
                DataUtilities.Klantrelatielijst = null;
            }
        }

        /// <summary>
        /// The settings screen moves the data folder and its files, writes the new path to the
        /// program's config file, and uses it at once.
        /// </summary>
        [Fact]
        public void Instellingen_DatamapVerplaatstMetZijnBestandenEnMeteenGebruikt()
        {
            var hoofdscherm = Hoofdscherm();
            // A relation made in the old folder that must be found after the move.
            Klant("Verhuis Bakkerij");
            string oud = BelvaRix.ConfigMgr.VolledigPadValbeVel, nieuw = Path.GetDirectoryName(Exportbestand("x"));
            var scherm = (Form)hoofdscherm.OpenSubscherm(MelveNia.Lanlerix.MdiSubSchermen.FrmInstellingen, true);
            try
            {
                // Clicked before the path box is filled, in the order the user's clicks come.
                Klik(scherm, "btnUNC_Click");
                Veld<TextBox>(scherm, "txtHomeDirLanlerix").Text = nieuw;
                // The user answers each message with its first button: Yes, the files go along to the new folder.
                var antwoord = new Timer { Interval = 100 };
                // A WinForms Timer ticks on the UI thread, and a message box's modal loop keeps
                // processing messages, so each tick can click the first button of every open
                // MessageBoxForm.
                antwoord.Tick += (o, e) => Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList().ForEach(f => f.Controls.OfType<Button>().First().PerformClick());
                antwoord.Start();
                // Invoked directly rather than through Klik, so that the timer answers the
                // questions.
                scherm.GetType().GetMethod("Opslaan_Click", Privaat).Invoke(scherm, new object[] { null, EventArgs.Empty });
                // Stopped at once so it clicks nothing in later code.
                antwoord.Stop();

                // A language file lying in the new folder shows the files were moved along.
                Assert.True(File.Exists(Path.Combine(nieuw, "Taal", "English.xml")));
                // The new path is in the appSettings of the executable's config file.
                Assert.Equal(nieuw, System.Configuration.ConfigurationManager.OpenExeConfiguration(System.Configuration.ConfigurationUserLevel.None).AppSettings.Settings["VolledigPadValbeVel"].Value);
                // The screen now shown in the main window shows the new path too.
                Assert.Equal(nieuw, Veld<TextBox>(hoofdscherm.GetoondScherm, "txtHomeDirLanlerix").Text);
                // Paths are derived from the new folder straight away, without a restart.
                Assert.Equal(Path.Combine(nieuw, "Administratie", "Klantrelaties.xml"), DirectoryMgr.VolledigPadVanBestandMetKlantrelaties());
                Assert.NotNull(DataUtilities.Klantrelatielijst.ZoekKlantrelatieOpNaam("Verhuis Bakkerij"));
            }
            finally
            {
                // The data path and the cached list go back in every outcome, for the tests that
                // follow.
                BelvaRix.ConfigMgr.VolledigPadValbeVel = oud;
                DataUtilities.Klantrelatielijst = null;
            }
        }

        /// <summary>
        /// A new taxonomy saved from its screen lands in the working list and as a file in the data
        /// folder.
        /// </summary>
        [Fact]
        public void Taxonomie_NieuweWordtOpgeslagenInDeDatamap()
        {
            var scherm = new FrmToevoegenWijzigenTaxonomie(null);
            var keuze = Veld<ComboBox>(scherm, "cmbTaxonomie");
            // The first available taxonomy; its URL is copied into the static taxonomy set below.
            keuze.SelectedIndex = 0;
            // What the taxonomy browser service (no host here) gives for the chosen taxonomy: an empty tree.
            TorroNia.SBR_Routines.Taxonomie = new TorroNia.Taxonomie { URL = ((TorroNia.BeschikbareTaxonomie)keuze.SelectedItem).URL, Elementen = new List<TorroNia.Element>(), PlatteLijst = new List<TorroNia.Element>() };
            Veld<TextBox>(scherm, "txtNaam").Text = "Jaarrekening klein";
            Veld<TextBox>(scherm, "txtDataMap").Text = "JR";
            // 0 message boxes: the save went through.
            Assert.Equal(0, Klik(scherm, "pctbOpslaan_Click"));

            // Single also fails on a duplicate, so exactly one taxonomy with this name exists.
            Assert.Equal("JR", TorroNia.SBR_Routines.Opvragen_WerkTaxonomies().Single(x => x.Naam == "Jaarrekening klein").DataMap);
            Assert.True(File.Exists(DirectoryMgr.VolledigPadTaxonomieBestand("Jaarrekening klein")));
        }

        /// <summary>
        /// Moving the unplaced ledger 8000 onto category 1.1 empties the list and, once saved, is
        /// kept in the file.
        /// </summary>
        [Fact]
        public void Rubriceren_ImportRecordNaarRubriekVerplaatstEnOpgeslagen()
        {
            var klant = Klant("Rubriceer Groothandel");
            var hoofdscherm = Hoofdscherm(klant, Bron(klant));
            var scherm = (Form)hoofdscherm.OpenSubscherm(MelveNia.Lanlerix.MdiSubSchermen.FrmRubriceren, true);
            Application.DoEvents(); // the screen with its switches paints, and is done painting
            var lijst = Veld<ListView>(scherm, "lsvRubricering");
            var boom = Veld<TreeView>(scherm, "trvRubricering");
            // Bron's only unplaced record, 8000, is the first item in the list.
            Assert.Equal("8000", ((PCListViewItem)lijst.Items[0]).GrootboekNr);

            // The list is shown (its window made) before an item can be selected in it.
            Assert.NotEqual(IntPtr.Zero, lijst.Handle);
            lijst.Items[0].Selected = true;
            // Group 1 is the first root node; its child with Id 1.1 is the target.
            var rubriek = boom.Nodes[0].Nodes.Cast<TreeNode>().Single(n => ((PCDatacontainerTreeNode)n).DataContainer.Id == "1.1");
            // The screen's private move method is called on the selected items and the target
            // node.
            scherm.GetType().GetMethod("VerplaatsItemsVanListViewNaarTreeView", Privaat).Invoke(scherm, new object[] { lijst.SelectedItems, rubriek });
            // A moved item leaves the list of unplaced records.
            Assert.Empty(lijst.Items);
            Assert.Equal(0, Klik(scherm, "btnOpslaan_Click"));

            // Read back from disk, so the assertions cover what btnOpslaan_Click wrote.
            var gelezen = Gelezen(hoofdscherm.Bronbestand);
            Assert.Empty(gelezen.ImportRecords);
            // The placed record is kept on category 1.1 under its ledger number.
            Assert.Equal("8000", gelezen.DataContainersAlsPlatteLijst["1.1"].Rubricering.Single().Key);
            Assert.True(gelezen.IsGerubriceerd);
        }

        /// <summary>
        /// A package export read in with no category tree of its own opens in Rubriceren on the
        /// standard tree.
        /// </summary>
        [Fact]
        public void Inlezen_PakketexportOpentInRubricerenMetDeStandaardindeling()
        {
            var klant = Klant("Standaard Indeling");
            string fout;
            // Inlezen returns the period file and an error text; the CSV holds one ledger, 1000
            // Kas, with 125.50.
            var bron = Inlezen("A-Count (.csv)", Bestand("saldi.csv", "1000,Kas,B,0,0,0,0,125.50\r\n"), klant, 2024, out fout);
            // An empty error text means the read-in succeeded.
            Assert.Equal("", fout);

            var scherm = (Form)Hoofdscherm(klant, bron).OpenSubscherm(MelveNia.Lanlerix.MdiSubSchermen.FrmRubriceren, true);
            Application.DoEvents();
            var boom = Veld<TreeView>(scherm, "trvRubricering");
            // The three root nodes 0, 1 and 2 are the standard tree the file was given.
            Assert.Equal(new[] { "0", "1", "2" }, boom.Nodes.Cast<PCDatacontainerTreeNode>().Select(n => n.DataContainer.Id));
            // The ledger just read in waits, unplaced, as the first list item.
            Assert.Equal("1000", ((PCListViewItem)Veld<ListView>(scherm, "lsvRubricering").Items[0]).GrootboekNr);
        }

        /// <summary>
        /// A journal entry is saved only when its debit and credit totals are equal: 100 against 90
        /// is refused, 100 against 100 is kept.
        /// </summary>
        [Fact]
        public void Journaliseren_AlleenEenSluitendeJournaalpostWordtOpgeslagen()
        {
            var klant = Klant("Journaal Installatie");
            var hoofdscherm = Hoofdscherm(klant, Bron(klant));
            var keuze = (Form)hoofdscherm.OpenSubscherm(MelveNia.Lanlerix.MdiSubSchermen.FrmKeuzeJournaalposten, true);
            var boom = Veld<CodersLab.Windows.Controls.TreeView>(keuze, "trvRubricering");
            // Every child of group 1, 1.0 and 1.1, is selected in the multi-select tree.
            foreach (TreeNode node in boom.Nodes[0].Nodes)
                boom.SelectedNodes.Add(node);
            // Taking over the choice opens FrmJournaliseren as the main window's shown screen.
            Klik(keuze, "KeuzesOvernemen_Click");

            var scherm = hoofdscherm.GetoondScherm;
            Assert.IsType<FrmJournaliseren>(scherm);
            // Only rows that carry a DataContainer are category rows; the others are skipped.
            var rijen = scherm.Controls.Find("pnlJournalisering", true).First().Controls.OfType<UctrlJournalisering>().Where(r => r.DataContainer != null).ToList();
            Veld<TextBox>(rijen.Single(r => r.DataContainer.Id == "1.0"), "txtBedragDebet").Text = "100,00";
            var credit = Veld<TextBox>(rijen.Single(r => r.DataContainer.Id == "1.1"), "txtBedragCredit");

            credit.Text = "90,00";
            // Debit 100 against credit 90 gives one message, and the file still holds 0 debit on
            // 1.0: nothing was saved.
            Assert.Equal(1, Klik(scherm, "Opslaan_Click"));
            Assert.Equal(0m, Gelezen(hoofdscherm.Bronbestand).DataContainersAlsPlatteLijst["1.0"].BedragJournaliseringDebet);

            credit.Text = "100,00";
            // With credit 100 the entry balances, no message appears, and both amounts are in the
            // file.
            Assert.Equal(0, Klik(scherm, "Opslaan_Click"));
            var gelezen = Gelezen(hoofdscherm.Bronbestand).DataContainersAlsPlatteLijst;
            Assert.Equal(100m, gelezen["1.0"].BedragJournaliseringDebet);
            Assert.Equal(100m, gelezen["1.1"].BedragJournaliseringCredit);
        }

        /// <summary>
        /// A journal entry with details in periods 2 and 3 (same Id) gets one row; saving with no details at all (no
        /// totals footer) shows no error.
        /// </summary>
        [Fact]
        public void Journaliseren_GegevensInTweePeriodes_EenRij_ZonderGegevensOpgeslagen()
        {
            var klant = Klant("Journaal Twee Periodes");
            var hoofdscherm = Hoofdscherm(klant, Bron(klant));
            // Category 1.0 is registered as a journal entry before the screen opens.
            hoofdscherm.Journaalposten.Add("1.0", hoofdscherm.Bronbestand.DataContainersAlsPlatteLijst["1.0"]);
            // Two details in periods 2 and 3 share Id 1.0.
            foreach (int periode in new[] { 2, 3 })
                hoofdscherm.Journaalpostgegevens.Add(new Journaalpostgegeven { Jaar = 2024, Periode = periode, Id = "1.0", Opmerking = "Afschrijving" });
            var scherm = (Form)hoofdscherm.OpenSubscherm(MelveNia.Lanlerix.MdiSubSchermen.FrmJournaliseren, true);
            // One row for Id 1.0, however many periods its details span.
            Assert.Single(scherm.Controls.Find("pnlJournalisering", true).First().Controls.OfType<UctrlJournalisering>().Where(r => r.DataContainer != null));

            // With the details cleared the screen is opened again, and saving must give no
            // message.
            hoofdscherm.Journaalpostgegevens.Clear();
            scherm = (Form)hoofdscherm.OpenSubscherm(MelveNia.Lanlerix.MdiSubSchermen.FrmJournaliseren, true);
            Assert.Equal(0, Klik(scherm, "Opslaan_Click"));
        }

        /// <summary>
        /// An amount typed in the budget grid for period 2 is saved in that period's budget file
        /// and counted in the row total.
        /// </summary>
        [Fact]
        public void Budget_BedragPerPeriodeOpgeslagenInHetBudgetbestand()
        {
            var klant = Klant("Budget Bakkerij");
            var scenario = new ScenarioItem { Code = "BASIS", Omschrijving = "Basis", Standaard = true };
            DataUtilities.Opslaan_Scenariogegevens(klant, new List<ScenarioItem> { scenario });
            // Creates and saves the budget file for period 2 of 2024 in scenario BASIS, from the
            // categories of Bron.
            DataUtilities.AanmakenBudgetBestand(Bron(klant), klant, 2, 2024, scenario).Opslaan();
            var hoofdscherm = Hoofdscherm(klant);
            var scherm = (Form)hoofdscherm.OpenSubscherm(MelveNia.Lanlerix.MdiSubSchermen.FrmBudget, true);
            Veld<ComboBox>(scherm, "cmbJaar").SelectedItem = 2024;

            var grid = Veld<DataGridView>(scherm, "grdBudget");
            // Descriptions are trimmed before the match, since the grid may pad them.
            var rij = grid.Rows.Cast<DataGridViewRow>().Single(r => r.Cells["Omschrijving"].Value.ToString().Trim() == "Omzet 1.1");
            // Column P2 is period 2, the period whose budget file was created above.
            rij.Cells["P2"].Value = "250,00";
            Assert.Equal(0, Klik(scherm, "pctbOpslaan_Click"));

            var bestand = new BudgetBestand(DirectoryMgr.VolledigPadVanBudgetBestand(klant.Handelsnaam, 2, 2024, scenario));
            bestand.Inlezen();
            // The single top-level budget is group Omzet; its amount of 250 comes from its one
            // filled child.
            var omzet = bestand.Budgetten.Single().Value;
            Assert.Equal(250m, omzet.Bedrag);
            // The child Omzet 1.1 holds the 250 itself.
            Assert.Equal(250m, omzet.SubContainers.Values.Single(x => x.Naam == "Omzet 1.1").Bedrag);
            // The first row's total shows the 250 as well, formatted with a Dutch decimal comma.
            Assert.Equal("250,00", grid.Rows[0].Cells["Totaal"].Value);
        }

        /// <summary>
        /// Every text looked up with a class and an id in the program's sources must exist in the
        /// shipped Dutch language file, and every default error key in App.config.
        /// </summary>
        [Fact]
        public void Taalbestand_HeeftElkeTekstDieDeCodeMetKlasseEnIdOpzoekt()
        {
            // The language file that ships with the program, in the repository the tests were built from.
            string repository = AppDomain.CurrentDomain.BaseDirectory;
            // Climbs one folder at a time from the test output until the folder holding
            // Lanlerix.sln is reached.
            while (!File.Exists(Path.Combine(repository, "Lanlerix.sln")))
                repository = Path.GetDirectoryName(repository.TrimEnd(Path.DirectorySeparatorChar));
            var taal = XDocument.Load(Path.Combine(repository, "MelveNia", "Administratie en Config Bestanden", "Taal", "Dutch.xml"));
            // Maps each lookup method to the section of the language file it reads.
            var sectie = new Dictionary<string, string> { ["Melding"] = "meldingen", ["Foutmelding"] = "foutmeldingen", ["ControlTekst"] = "controls", ["Tooltip"] = "tooltips", ["Tekst"] = "teksten" };
            var config = XDocument.Load(Path.Combine(repository, "MelveNia", "App.config"));
            var ontbreekt = new List<string>();
            // Source files of every project folder whose name is "0", two more characters and an
            // underscore, keyed by path with their text.
            var bronnen = Directory.GetDirectories(repository, "0??_*").SelectMany(d => Directory.GetFiles(d, "*.cs", SearchOption.AllDirectories)).ToDictionary(f => f, File.ReadAllText);
            foreach (var bron in bronnen)
            {
                // Matches calls such as .Tooltip("X", "Y") with optional verbatim strings; that
                // call must find /taalmodule/tooltips/klasse[@naam='X']/Y.
                foreach (Match m in Regex.Matches(bron.Value, @"\.(Melding|Foutmelding|ControlTekst|Tooltip|Tekst)\(\s*@?""([^""]+)""\s*,\s*@?""([A-Za-z_]\w*)"""))
                    if (taal.XPathSelectElement($"/taalmodule/{sectie[m.Groups[1].Value]}/klasse[@naam='{m.Groups[2].Value}']/{m.Groups[3].Value}") == null)
                        ontbreekt.Add(Path.GetFileName(bron.Key) + ": " + m.Value);
                // A StandaardFoutmelding("key") call needs an appSettings entry with that key in
                // App.config.
                foreach (Match m in Regex.Matches(bron.Value, @"StandaardFoutmelding\(""(\w+)""\)"))
                    if (config.XPathSelectElement($"//appSettings/add[@key='{m.Groups[1].Value}']") == null)
                        ontbreekt.Add(Path.GetFileName(bron.Key) + ": " + m.Value);
            }
            // By control name: each control with a validation rule among a screen's label->control pairs (all files of its class).
            foreach (var klasse in bronnen.GroupBy(b => Regex.Match(b.Value, @"class (\w+)").Groups[1].Value, b => b.Value))
            {
                // One text for the whole class, so a pairing in the designer part and a rule in
                // the code part still meet.
                string code = string.Concat(klasse);
                // The first argument of each SetValidationRule call whose second argument is not
                // the literal null.
                var regels = Regex.Matches(code, @"SetValidationRule\(\s*(?:this\.)?(\w+)\s*,\s*(?!null)").Cast<Match>().Select(m => m.Groups[1].Value).ToList();
                // Label-to-control pairs written as { lblX, ctl or as [lblX] = ctl, with optional
                // this. and (Control) cast; the control's name is captured.
                foreach (Match m in Regex.Matches(code, @"[{\[(]\s*(?:this\.)?[Ll]bl\w+\s*(?:,|\]\s*=)\s*(?:\(Control\)\s*)?(?:this\.)?(\w+)"))
                    if (regels.Contains(m.Groups[1].Value) && taal.XPathSelectElement($"/taalmodule/foutmeldingen/klasse[@naam='{klasse.Key}']/{m.Groups[1].Value}") == null)
                        ontbreekt.Add(klasse.Key + ": " + m.Groups[1].Value);
                // A control renamed for a version of the program before its texts are set.
                foreach (Match m in Regex.Matches(code, @"(\w+)\.Name = ""(\1_\w+)"""))
                    if (taal.XPathSelectElement($"/taalmodule/controls/klasse[@naam='{klasse.Key}']/{m.Groups[2].Value}") == null)
                        ontbreekt.Add(klasse.Key + ": " + m.Groups[2].Value);
            }
            // All misses are gathered first, so a failure lists every one at once.
            Assert.Empty(ontbreekt);
        }

        /// <summary>
        /// A budget for 2025 made from the actual figures of 2024 gets one file per period with a
        /// source file, holding that period's amounts.
        /// </summary>
        [Fact]
        public void BudgetAanmaken_UitWerkelijkeCijfers_BudgetbestandPerPeriodeMetDeBedragen()
        {
            var klant = Klant("Budget Uit Cijfers");
            // Period 3/2024 in the shape of the category tree: the budget finds a category by its place in the tree.
            var bron = new Bronbestand(DirectoryMgr.VolledigPadVanBronbestand(klant.Handelsnaam, 3, 2024)) { Klantrelatie = klant, Maand = 3, Jaar = 2024 };
            // Root nodes 0 and 1, as in the category tree, since the budget finds a category by
            // its place in the tree.
            foreach (string id in new[] { "0", "1" })
                bron.Datacontainers.Add(id, new DataContainer(bron) { Id = id, Naam = "Groep " + id });
            // The actual figure: 400 debit on Omzet under group 1.
            bron.Datacontainers["1"].SubContainers.Add("1.0", new DataContainer(bron) { Id = "1.0", Naam = "Omzet", Parent = bron.Datacontainers["1"], BedragJournaliseringDebet = 400 });
            bron.Opslaan();
            var scenario = new ScenarioItem { Code = "PLAN", Omschrijving = "Plan", Standaard = true };
            DataUtilities.Opslaan_Scenariogegevens(klant, new List<ScenarioItem> { scenario });
            var scherm = new FrmBudgetAanmaken { Hoofdscherm = Hoofdscherm(klant), BudgetScenario = scenario, BudgetJaar = 2025 };
            scherm.Show();
            // The screen proposes 2024, the year before the budget year, as the source year.
            Assert.Equal("2024", Veld<ComboBox>(scherm, "cmbBronJaar").Text);

            Klik(scherm, "pctbAanmaken_Click");
            var budget = new BudgetBestand(DirectoryMgr.VolledigPadVanBudgetBestand(klant.Handelsnaam, 3, 2025, scenario));
            budget.Inlezen();
            // Budgets are keyed by name here: group "Groep 1", child "Omzet", with the 400 of
            // period 3.
            Assert.Equal(400m, budget.Budgetten["Groep 1"].SubContainers["Omzet"].Bedrag);
            // No source file for period 4, so no budget file for period 4 either.
            Assert.False(File.Exists(DirectoryMgr.VolledigPadVanBudgetBestand(klant.Handelsnaam, 4, 2025, scenario)));
            // The setup records that budget year 2025 was built from the actuals of 2024.
            Assert.Contains(DataUtilities.Opvragen_ScenarioOpbouw(klant), x => x.BudgetJaar == 2025 && x.BronJaar == 2024 && x.BronBudget == Lanlerix.SQLData.Models.BudgetBron.ACTUALS);
        }

        /// <summary>
        /// Budget year 2025 without a setup of its own takes the percentages of 2024; a percentage changed and saved
        /// there leaves the one saved for 2024.
        /// </summary>
        [Fact]
        public void BudgetAanmaken_PercentagesVanVorigJaarGewijzigd_VorigJaarBehoudtZijnPercentage()
        {
            var klant = Klant("Budget Vorig Jaar");
            var scenario = new ScenarioItem { Code = "PLAN", Omschrijving = "Plan", Standaard = true };
            DataUtilities.Opslaan_Scenariogegevens(klant, new List<ScenarioItem> { scenario });
            // Only 2024 has a setup, with 5 % on category 1.0.0.
            DataUtilities.Opslaan_ScenarioOpbouw(klant, new List<ScenarioOpbouwItem> { new ScenarioOpbouwItem { BudgetScenarioCode = "PLAN", BudgetJaar = 2024, BronAdministratie = klant.Handelsnaam, BronScenarioCode = "", MutatiePercentages = new List<BudgetPercentage> { new BudgetPercentage { Id = "1.0.0", Percentage = 5 } } } });
            var scherm = new FrmBudgetAanmaken { Hoofdscherm = Hoofdscherm(klant), BudgetScenario = scenario, BudgetJaar = 2025 };
            scherm.Show();
            var rij = Veld<DataGridView>(scherm, "grdvwMutatiePercentages").Rows.Cast<DataGridViewRow>().Single(r => r.Cells["Id"].Value.ToString() == "1.0.0");
            // Year 2025 has none of its own, so the grid shows 2024's 5.
            Assert.Equal(5m, rij.Cells["Percentage"].Value);

            // Typed as a Dutch string, the way a user's edit reaches the cell.
            rij.Cells["Percentage"].Value = "8,00";
            Assert.Equal(0, Klik(scherm, "pctbOpslaan_Click"));
            Func<int, decimal> percentage = jaar => DataUtilities.Opvragen_ScenarioOpbouw(klant).Single(x => x.BudgetJaar == jaar).MutatiePercentages.Single(x => x.Id == "1.0.0").Percentage;
            // 2024 still holds 5 and 2025 holds the 8, so saving wrote a new entry for 2025
            // instead of changing 2024's.
            Assert.Equal(5m, percentage(2024));
            Assert.Equal(8m, percentage(2025));
        }

        /// <summary>
        /// A scenario typed in lower case in FrmBudgetScenarios, then Aanmaken and, in FrmBudgetAanmaken, Aanmaken from
        /// the actuals of 2023: the budget of each month with a source file lies in the scenario's folder.
        /// </summary>
        [Fact]
        public void Budget_AanmakenVanuitScenario_InDeMapVanHetScenario()
        {
            var klant = Klant("Scenario Drukkerij");
            // Period 3 of 2023 with 300 on Kas and -300 on Omzet, the actuals the budget is built
            // from.
            Standaardbron(klant, 2023, 300);
            var scherm = new FrmBudgetScenarios { Hoofdscherm = Hoofdscherm(klant), Scenario = new ScenarioItem(), BudgetJaar = 2024 };
            scherm.Show();
            var grid = Veld<DataGridView>(scherm, "grdvwScenarios");
            ((BindingSource)grid.DataSource).Add(new ScenarioItem { Code = "basis", Omschrijving = "Basis" });
            // The new scenario becomes the current row, the one Aanmaken acts on.
            grid.CurrentCell = grid.Rows[1].Cells["Code"];

            bool aangemaakt = false;
            // The second argument is called for each open form and decides whether it is closed;
            // it returns true for FrmBudgetAanmaken only after its own Aanmaken has been set off.
            Wegklikken(() => Klik(scherm, "pctbAanmaken_Click"), f =>
            {
                // Clicked once, after the timer has looked at the open screens; closed if it stays open.
                if (f is FrmBudgetAanmaken && !aangemaakt)
                    f.BeginInvoke((Action)(() => { aangemaakt = true; Klik(f, "pctbAanmaken_Click"); }));
                return f is FrmBudgetAanmaken && aangemaakt;
            });

            // The path is built with "BASIS": the typed "basis" ends up in an upper-case folder.
            var budget = new BudgetBestand(DirectoryMgr.VolledigPadVanBudgetBestand(klant.Handelsnaam, 3, 2024, new ScenarioItem { Code = "BASIS" }));
            budget.Inlezen();
            Assert.Equal(-300m, budget.BudgetContainersAlsPlatteLijst["1.0.0.0"].Bedrag);
        }

        /// <summary>
        /// Period 3 of <paramref name="jaar"/> read in from a text export on the shipped standard category tree, its ledgers
        /// then placed as in Rubriceren: 1000 Kas on 0.0.6.0 debit and 8000 Omzet on 1.0.0.0 credit, both <paramref name="bedrag"/>.
        /// </summary>
        private static void Standaardbron(Klantrelatie klant, int jaar, int bedrag)
        {
            string fout;
            // Each line is ledger, name, a B or W code, four zeros and the amount; Omzet gets the
            // negated amount, so both ledgers sum to 0.
            var bron = Inlezen("A-Count (.csv)", Bestand("saldi.csv", $"1000,Kas,B,0,0,0,0,{bedrag}\r\n8000,Omzet,W,0,0,0,0,-{bedrag}\r\n"), klant, jaar, out fout);
            foreach (string[] rubriek in new[] { new[] { "1000", "0.0.6.0" }, new[] { "8000", "1.0.0.0" } })
            {
                // Adding to the category and removing from ImportRecords leaves each ledger in one
                // place, as Rubriceren does.
                bron.DataContainersAlsPlatteLijst[rubriek[1]].Rubricering.Add(rubriek[0], bron.ImportRecords[rubriek[0]]);
                bron.ImportRecords.Remove(rubriek[0]);
            }
            // Saved so the consolidation and budget code read the placed ledgers from disk.
            bron.Opslaan();
        }

        /// <summary>
        /// A new consolidation defined from its list, two relations consolidated, one at 60 % with other rates; then an
        /// elimination line in the overview, and the list opened again.
        /// </summary>
        [Fact]
        public void Consolideren_TweeDochtersOpDeStandaardindeling_EliminerenEnWeerInDeLijst()
        {
            // Two subsidiaries of 500 each on Kas are consolidated, one at 60 % with its own
            // rates; an elimination of 100 credit then lowers Kas.
            Klantrelatie noord = Klant("Cons Noord"), zuid = Klant("Cons Zuid");
            Standaardbron(noord, 2024, 500);
            Standaardbron(zuid, 2024, 500);
            var hoofdscherm = Hoofdscherm();
            // New on the list opens the consolidation data screen as the shown screen, where the
            // name is typed.
            Klik((Form)hoofdscherm.OpenSubscherm(MelveNia.Lanlerix.MdiSubSchermen.FrmConsolidatieGegevens, true), "pctbNieuw_Click");
            Veld<TextBox>(hoofdscherm.GetoondScherm, "txtConsolidatie").Text = "Holding Oost";
            // FrmKlantrelaties (WPF) adds the relations picked there at 100 % and opens the screen again.
            hoofdscherm.Consolidatie.Dochters.Add(noord, 100);
            hoofdscherm.Consolidatie.Dochters.Add(zuid, 100);
            var scherm = (Form)hoofdscherm.OpenSubscherm(MelveNia.Lanlerix.MdiSubSchermen.FrmInlezenConsolidatie, true);
            // The first period offered; the file read below is for 3/2024, the period both source
            // files hold.
            Veld<ComboBox>(scherm, "cmbPeriodes").SelectedIndex = 0;
            var rij = scherm.Controls.Find("pnlDochters", true).First().Controls.OfType<UctrlDochter>().Single(r => r.Handelsnaam == zuid.Handelsnaam);
            // Zuid at 60 % with balance rate 1.1 and result rate 1.2.
            Veld<TextBox>(rij, "txtPercentage").Text = "60";
            Veld<TextBox>(rij, "txtBalanskoers").Text = "1,1";
            Veld<TextBox>(rij, "txtResultaatkoers").Text = "1,2";
            Klik(scherm, "Inlezen_Click"); // it goes on to FrmElimineren, WPF, which does not load under Mono

            var bestand = new ConsolidatieBestand(DirectoryMgr.VolledigPadVanConsolidatieBestand("Holding Oost", 3, 2024, false));
            bestand.Inlezen();
            // Finds an elimination category by Id in the flat list of a consolidation file.
            Func<ConsolidatieBestand, string, EliminatieContainer> rubriek = (b, id) => b.EliminatieContainersAlsPlatteLijst.Values.Single(x => x.Id == id);
            // Noord's 500 in full plus Zuid's 500 × 0.6 × 1.1 = 330 gives 830 on Kas.
            Assert.Equal(830m, rubriek(bestand, "0.0.6.0").BedragVoorEliminatie);
            // Zuid's balance (330) and result (-360) at their own rates leave 30, booked on the difference still to process.
            Assert.Equal(30m, rubriek(bestand, "0.1.2.9").DochterBedrag[zuid.Handelsnaam]);

            // FrmElimineren's Eliminaties button: the overview, a line added on Kas with 100 credit, saved.
            var overzicht = new FrmEliminerenOverzicht { Hoofdscherm = hoofdscherm };
            // Initialised by hand because the overview is built here directly rather than through
            // OpenSubscherm.
            overzicht.InitialiseerScherm();
            overzicht.Show();
            Klik(overzicht, "pctbToevoegen_Click");
            // The last row of type Rij is the line pctbToevoegen_Click just added.
            var regel = overzicht.Controls.Find("pnlBody", true).First().Controls.OfType<UctrlEliminatie>().Last(r => r.UctrlType == uctrlType.Rij);
            var keuze = Veld<ComboTreeBox>(regel, "cbRubriek");
            keuze.SelectedNode = keuze.AllNodes.Single(n => n.Name == "0.0.6.0");
            Veld<TextBox>(regel, "txtBedragCredit").Text = "100";
            Assert.Equal(0, Klik(overzicht, "pctbOpslaan_Click"));
            // 830 on Kas less the 100 credit eliminated leaves 730.
            Assert.Equal(730m, rubriek(hoofdscherm.Consolidatiebestand, "0.0.6.0").BedragNaEliminatie);

            var lijst = (Form)hoofdscherm.OpenSubscherm(MelveNia.Lanlerix.MdiSubSchermen.FrmConsolidatieGegevens, true);
            // Reopening the list shows the two relations in the order they were added.
            Assert.Equal(new[] { "Cons Noord", "Cons Zuid" }, Veld<DataGridView>(lijst, "grdvwItemsInConsolidatie").Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value));
        }

        /// <summary>
        /// In FrmInlezenConsolidatie the first of three subsidiaries is deleted, then the next one moved down: the rows of
        /// the panel follow the order of the consolidation.
        /// </summary>
        [Fact]
        public void InlezenConsolidatie_DochterVerwijderdEnVolgendeOmlaag_RijenInDeVolgordeVanDeConsolidatie()
        {
            // Three subsidiaries A, B and C; after A is deleted and B moved down, C comes first in
            // both the consolidation and the panel.
            var dochters = new[] { Klant("Volgorde A"), Klant("Volgorde B"), Klant("Volgorde C") };
            var hoofdscherm = Hoofdscherm();
            Klik((Form)hoofdscherm.OpenSubscherm(MelveNia.Lanlerix.MdiSubSchermen.FrmConsolidatieGegevens, true), "pctbNieuw_Click");
            Veld<TextBox>(hoofdscherm.GetoondScherm, "txtConsolidatie").Text = "Holding Volgorde";
            foreach (var dochter in dochters)
                hoofdscherm.Consolidatie.Dochters.Add(dochter, 100);
            var scherm = (Form)hoofdscherm.OpenSubscherm(MelveNia.Lanlerix.MdiSubSchermen.FrmInlezenConsolidatie, true);
            // Reread on each call, so each step sees the panel as it is after the previous click.
            Func<IEnumerable<UctrlDochter>> rijen = () => scherm.Controls.Find("pnlDochters", true).First().Controls.OfType<UctrlDochter>().Where(r => r.UctrlType == uctrlType.Rij);

            Klik(rijen().Single(r => r.Handelsnaam == "Volgorde A"), "Verwijderen_Click");
            // With A gone the order is B, C; moving B down gives C, B.
            Klik(rijen().Single(r => r.Handelsnaam == "Volgorde B"), "pctbDown_Click");

            Assert.Equal(new[] { "Volgorde C", "Volgorde B" }, hoofdscherm.Consolidatie.Dochters.Select(x => x.Key.Handelsnaam));
            Assert.Equal(new[] { "Volgorde C", "Volgorde B" }, rijen().Select(r => r.Handelsnaam));
        }

        /// <summary>
        /// A tree combo with nodes, drawn by PCSchermLayout.TekenVelden on a screen, stays hidden when code hides it.
        /// </summary>
        [Fact]
        public void TekenVelden_BoomkeuzeMetKnopen_BlijftVerborgenAlsDeCodeHemVerbergt()
        {
            // A bare form with one tree combo that has a node, laid out by TekenVelden before the
            // form is shown.
            var scherm = new Form();
            var keuze = new ComboTreeBox { Name = "cbRubriek", Parent = scherm };
            keuze.Nodes.Add(new ComboTreeNode("0.0", "Activa"));
            MelveVik.PCSchermLayout.TekenVelden(scherm);
            scherm.Show();

            // Hidden by code after the form is shown; the assertion checks it does not come back
            // visible.
            keuze.Visible = false;

            Assert.False(keuze.Visible);
            scherm.Close();
        }
    }
}
