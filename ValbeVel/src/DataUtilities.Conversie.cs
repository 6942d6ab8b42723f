/*
 * Copies administration data from XML files into the SQL database through the Entity Framework
 * context AdministrationDataContext, and checks and prepares that database. ConversieXMLnaarSQL is
 * the entry point. It empties the tables with raw DELETE statements, filters the customer
 * relations and saves them, and passes each one without Consolidatie_ID to
 * ConversieXMLnaarSQLKlantrelatie, which loads its container links, source files, Kostenplaats
 * files and budget data. Consolidations are handled last. The static fields conversie and
 * conversiedetail record the current step and file, so a failure message or log line can say where
 * conversion stopped.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using System.Data;
using System.Data.SqlClient;
using System.Data.Entity;
using System.Data.Entity.Infrastructure;
using System.Data.Entity.Infrastructure.DependencyResolution;

using Microsoft.Practices.EnterpriseLibrary.ExceptionHandling;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using BelvaRix;
using Lanlerix.SQLData;
using Lanlerix.SQLData.Models;

namespace ValbeVel
{
    public static partial class DataUtilities
    {
        /// <summary>
        /// Creates or updates one BudgetScenarioOpbouw row per item, keyed by the BudgetScenario
        /// found from Handelsnaam and BudgetScenarioCode, plus BudgetJaar. An item whose scenario
        /// code has no row in this administration is skipped without notice. A single SaveChanges
        /// at the end writes every change at once.
        /// </summary>
        public static void Opslaan_ScenarioOpbouw_SQL(Klantrelatie klantrelatie, List<ScenarioOpbouwItem> scenarioopbouw)
        {
            Lanlerix.SQLData.AdministrationDataContext db = new Lanlerix.SQLData.AdministrationDataContext();

            // The administration is matched on Handelsnaam alone; if names repeat, FirstOrDefault
            // takes one of the matches.
            Administratie administratie = db.Db_Administraties.Where(x => x.Handelsnaam == klantrelatie.Handelsnaam).FirstOrDefault();


            
            foreach (ScenarioOpbouwItem soi in scenarioopbouw)
            {
                BudgetScenario bs = db.Db_BudgetScenarios.Where(x => x.AdministratieId == administratie.AdministratieId && x.Code == soi.BudgetScenarioCode).FirstOrDefault();

                if (bs != null)
                {
                    // Include loads the current source references with the row, so the assignments
                    // further down replace loaded values rather than unloaded ones.
                    BudgetScenarioOpbouw bso = db.Db_BudgetScenarioOpbouw.
                                                     Include("BudgetScenario").
                                                     Include("BronAdministratie").
                                                     Include("BronScenario").
                                                     Where(x => x.BudgetScenario.BudgetScenarioId == bs.BudgetScenarioId && x.BudgetJaar == soi.BudgetJaar).
                                                     FirstOrDefault();

                    // At most one source is set. ACTUALS looks up a source administration by name,
                    // and BUDGET looks up a source scenario inside the same administration. For
                    // any other BronBudget both stay null, and the assignments below then clear
                    // both stored references.
                    Administratie bronadmin = null;
                    BudgetScenario bronscenario = null;
                    if (soi.BronBudget == BudgetBron.ACTUALS)
                        bronadmin = db.Db_Administraties.Where(x => x.Handelsnaam == soi.BronAdministratie).FirstOrDefault();
                    if (soi.BronBudget == BudgetBron.BUDGET)
                        bronscenario = db.Db_BudgetScenarios.Include("Administratie").Where(x => x.AdministratieId == administratie.AdministratieId && x.Code == soi.BronScenarioCode).FirstOrDefault();


                    // A missing row for this scenario and year is created with its key fields and
                    // added to the context. New and existing rows then receive the same field
                    // updates.
                    if (bso == null)
                    {
                        bso = new BudgetScenarioOpbouw();
                        bso.BudgetScenario = bs;
                        bso.BudgetJaar = soi.BudgetJaar;
                        db.Db_BudgetScenarioOpbouw.Add(bso);
                    }


                    // update
                    bso.BronBudget = soi.BronBudget;
                    bso.BronAdministratie = bronadmin;
                    bso.BronScenario = bronscenario;
                    bso.BronJaar = soi.BronJaar;
                    // The percentages become "Id;Percentage" pairs joined by "|", formatted with
                    // en-US so the decimal separator is a dot whatever the user's culture. For
                    // example, Id 3 with 2.5 and Id 7 with 10 gives "3;2.5|7;10". An empty list
                    // gives an empty string.
                    bso.MutatiePercentages = String.Join("|", soi.MutatiePercentages.Select(x => x.Id + ";" + x.Percentage.ToString(new System.Globalization.CultureInfo("en-US"))));
                }
            }

            db.SaveChanges();
        }


        /// <summary>
        /// Writes the list as XML to the customer relation's ScenarioOpbouw file. First it creates
        /// the relation's folder under the administration directory if needed. A null list writes
        /// nothing, while an empty list still writes a file holding an empty list element.
        /// StreamWriter overwrites any existing file.
        /// </summary>
        public static void Opslaan_ScenarioOpbouw_XML(Klantrelatie klantrelatie, List<ScenarioOpbouwItem> scenarioopbouw)
        {
            if (scenarioopbouw == null) return;
            if (!Directory.Exists(Path.Combine(DirectoryMgr.VolledigPadDirectoryMetAdministratiebestanden(), klantrelatie.Handelsnaam)))
            {
                Directory.CreateDirectory(Path.Combine(DirectoryMgr.VolledigPadDirectoryMetAdministratiebestanden(), klantrelatie.Handelsnaam));
            }

            XmlSerializer serializer = new XmlSerializer(typeof(List<ScenarioOpbouwItem>));
            using (StreamWriter sw = new StreamWriter(DirectoryMgr.VolledigPadAdministratietabelKlantrelatie("ScenarioOpbouw", klantrelatie)))
            {
                serializer.Serialize(sw, scenarioopbouw);
            }
        }

        #region Conversie
        /// <summary>
        /// Returns true at once when a client connection string is configured, without opening any
        /// connection. Otherwise it opens a connection to master. On failure melding receives the
        /// exception message and the result stays false. On success melding is left untouched.
        /// </summary>
        public static bool ControleerVerbindingServer(ref string melding)
        {
            bool ret = false;

            if (!String.IsNullOrEmpty(ConfigMgr.LanlerixSQLConnectionString))
            {
                //Lanlerix is een connection string van de client
                return true;
            }


            /// https://www.connectionstrings.com/sql-server/
            try
            {
                // This connects to master, so it checks the server is reachable even when the
                // Lanlerix database does not exist yet.
                using (System.Data.Common.DbConnection conn = Verbinding("master"))
                {
                    conn.Open();
                    ret = true;
                }
                
            }
            catch (Exception ex)
            {
                melding = ex.Message;
            }
            return ret;
        }
        /// <summary>
        /// A connection to this database, made by the factory of the configuration that the context uses
        /// (Lanlerix.exe.config may choose another than SQL Server).
        /// </summary>
        private static System.Data.Common.DbConnection Verbinding(string database)
        {
            // LoadConfiguration makes DbConfiguration use the configuration that belongs to
            // AdministrationDataContext, so the resolver on the next line returns that context's
            // IDbConnectionFactory.
            DbConfiguration.LoadConfiguration(typeof(AdministrationDataContext));
            // The connection is only created, not opened; the callers open it and dispose it in
            // their using blocks.
            return DbConfiguration.DependencyResolver.GetService<IDbConnectionFactory>().CreateConnection(AdministrationDataContext.Connectionstring(database));
        }

        /// <summary>
        /// Runs the same check as ControleerVerbindingServer, but against the configured Lanlerix
        /// database instead of master, and it does not return early on a client connection string.
        /// The catch does not rethrow, so the wait cursor is reset on both paths. Unlike the server
        /// check, it also logs the exception.
        /// </summary>
        public static bool ControleerVerbindingDatabase(ref string melding)
        {
            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;

            bool ret = false;

            /// https://www.connectionstrings.com/sql-server/
            try
            {
                using (System.Data.Common.DbConnection conn = Verbinding(ConfigMgr.LanlerixSQLDatabase))
                {
                    conn.Open();
                    ret = true;
                }
            }
            catch (Exception ex)
            {
                melding = ex.Message;
                Logger.Write(ex);
            }

            System.Windows.Forms.Cursor.Current = Cursors.Default;

            return ret;
        }
        /// <summary>
        /// Returns true when the Rubrieken table already has rows or has just been seeded and
        /// saved. Any exception, including one from reading the template, returns false with the
        /// message in melding and a log entry.
        /// </summary>
        public static bool AanmakenDatabase(ref string melding)
        {
            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;

            bool ret = false;

            /// https://www.connectionstrings.com/sql-server/
            try
            {
                AdministrationDataContext db = new AdministrationDataContext();

                // An empty Rubrieken table gets the standard categories: the tree of the shipped template.
                if (!db.Db_Rubrieken.Any())
                {
                    // The template file is read and its content deserialized into an LDictionary
                    // of DataContainers keyed by string.
                    XMLBestand template = new XMLBestand(DirectoryMgr.VolledigPadBronbestandContainerTemplate());
                    template.Inlezen();
                    Bronbestand standaard = new Bronbestand(template.VolledigPad) { Datacontainers = ObjectSerializer.DeserializeObject<LDictionary<string, DataContainer>>(template.Inhoud.ToString()) };
                    // Parent links are set before the flat list is read, because Parent is used
                    // below to fill Parent_BalansVW_Id.
                    standaard.ZetParentDatacontainers(null, standaard.Datacontainers);
                    foreach (DataContainer dc in standaard.DataContainersAlsPlatteLijst.Values)
                    {
                        // Each container id is converted with ContainerIdStringToLong and stored
                        // directly as RubriekId, so the keys come from the template rather than
                        // from the database. A container without Parent gets a null parent id, and
                        // IsDebet chooses between Debet and Credit.
                        db.Db_Rubrieken.Add(new Rubriek() { RubriekId = ContainerIdStringToLong(dc.Id, false), Omschrijving = dc.Naam, Parent_BalansVW_Id = dc.Parent == null ? (long?)null : ContainerIdStringToLong(dc.Parent.Id, false),
                            Rubriektype = dc.IsDebet ? Rubriektype.Debet : Rubriektype.Credit, Maatwerk = dc.Maatwerk, Verbergen = dc.Verbergen, Sortering = dc.Sortering });
                    }
                    db.SaveChanges();
                }

                ret = true;
            }
            catch (Exception ex)
            {
                melding = ex.Message;
                Logger.Write(ex);
            }

            System.Windows.Forms.Cursor.Current = Cursors.Default;

            return ret;
        }
        /// <summary>
        /// Rebuilds the SQL data from XML in a fixed order: delete everything, save the filtered
        /// customer relations, convert each relation, then save and convert the consolidations. On
        /// success the conversion flag in the configuration is set and Correctie_SQL runs with
        /// "CONVERSIE". On failure the deletes have already been applied, the flag stays unset, and
        /// melding names conversie and conversiedetail.
        /// </summary>
        public static bool ConversieXMLnaarSQL(Form gebruikersscherm, ref string melding)
        {
            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;

            bool ret = false;
            double teller = 0.0;
            double totaal = 0.0;
            // Progress labels come from Taalmodule; an empty text falls back to a fixed default.
            string tekstconverteradministraties = Taalmodule.GetInstance().ControlTekst("FrmSysteembeheer", "VoortgangAdministraties", "");
            if (String.IsNullOrEmpty(tekstconverteradministraties))
                tekstconverteradministraties = "Administraties";
            string tekstconverteerconsolidaties = Taalmodule.GetInstance().ControlTekst("FrmSysteembeheer", "VoortgangConsolidaties", "");
            if (String.IsNullOrEmpty(tekstconverteerconsolidaties))
                tekstconverteerconsolidaties = "Consolidaties";

            Lanlerix.SQLData.AdministrationDataContext db = new Lanlerix.SQLData.AdministrationDataContext();
            /// https://www.connectionstrings.com/sql-server/
            FrmProgress frmprogress = new FrmProgress();
            frmprogress.Initialiseer(gebruikersscherm, tekstconverteradministraties, false, false, true);

            try
            {
                conversie = "Verwijderen";
                conversiedetail = "";
                // Each statement runs through its own ExecuteSqlCommand, outside SaveChanges, so
                // it takes effect at once and is not undone if a later step throws.
                // budgetscenarioopbouw is cleared before budgetscenarios, matching the
                // BudgetScenarioOpbouw-to-BudgetScenario reference used above. Rubrieken is not in
                // the list, so the rows seeded by AanmakenDatabase survive.
                string[] verwijderingen = {"DELETE FROM periodesaldi",
                                            "DELETE FROM datacontainerkoppelingen",
                                            "DELETE FROM bronbestanden",
                                            "DELETE FROM rubriceringen",
                                            "DELETE FROM grootboekrekeningen",
                                            "DELETE FROM rubriekomschrijvingen",
                                            "DELETE FROM kostenplaatsen",
                                            "DELETE FROM dochtereliminaties",
                                            "DELETE FROM dochterkoersen",
                                            "DELETE FROM dochters",
                                            "DELETE FROM consolidatieeliminaties",
                                            "DELETE FROM consolidaties",
                                            "DELETE FROM budgetscenarioopbouw",
                                            "DELETE FROM budgetscenarios",
                                            "DELETE FROM periodes",
                                            "DELETE FROM administraties"};
                foreach (string del in verwijderingen)
                {
                    db.Database.ExecuteSqlCommand(del);
                }


                conversie = "Klantrelaties";
                conversiedetail = "";
                KlantrelatieLijst convklantrelatielijst = new KlantrelatieLijst(DirectoryMgr.VolledigPadVanBestandMetKlantrelaties());
                convklantrelatielijst.Inlezen_XML();


                // Eerst filteren: als een kostenplaatsadministratie niet van een ingesloten moederbedrijf is
                // (met kostenplaatsen), dan verwijderen uit de klantrelatielijst
                // EDIT 2018-11-2: Let op dat er nu geen relaties met een moederbedrijfsID van iets dat niet bestaat
                // in het klantrelaties bestand kunnen zitten.
                List<Klantrelatie> verwijderen = new List<Klantrelatie>();
                // A relation with a Moederbedrijf_ID is kept only if a relation with that
                // Handelsnaam is in the list and has Kostenplaatsadministratie set. For example, B
                // with Moederbedrijf_ID "A" is dropped when A is missing or has the flag false.
                // Removals are collected first and applied after the loop so the list is not
                // changed during its own enumeration.
                foreach (Klantrelatie convklantrelatie in convklantrelatielijst)
                {
                    if (!String.IsNullOrEmpty(convklantrelatie.Moederbedrijf_ID))
                    {
                        Klantrelatie moederbedrijf = convklantrelatielijst.Where(x => x.Handelsnaam == convklantrelatie.Moederbedrijf_ID).FirstOrDefault();
                        if (moederbedrijf == null || moederbedrijf.Kostenplaatsadministratie == false)
                            verwijderen.Add(convklantrelatie);
                    }
                }
                foreach (Klantrelatie convklantrelatie in verwijderen)
                {
                    convklantrelatielijst.Remove(convklantrelatie);
                }


                // sync naar database
                convklantrelatielijst.Opslaan_SQL();
                // Klantrelatielijst is set to null once the filtered relations are in SQL, and
                // again at the end of the run.
                Klantrelatielijst = null;

                // dan de klantrelaties die geen kostenplaatsadministratie zijn
                List<Klantrelatie> klantrelaties = convklantrelatielijst.Where(x => String.IsNullOrEmpty(x.Consolidatie_ID)).ToList();
                teller = 0;
                totaal = klantrelaties.Count();

                foreach (Klantrelatie convklantrelatie in klantrelaties)
                {
                    conversie = "Klantrelatie: " + convklantrelatie.Handelsnaam;

                    teller++;
                    if (frmprogress != null)
                    {
                        // teller and totaal are doubles, so the division gives a fraction. For
                        // example, 3 of 8 gives 0.375 and the label "(37%)", because the cast to
                        // int truncates 37.5.
                        frmprogress.ToonProgressie((teller / totaal), "(" + ((int)((teller / totaal) * 100)).ToString() + "%)", tekstconverteradministraties);
                    }
                    ConversieXMLnaarSQLKlantrelatie(convklantrelatie, convklantrelatielijst, frmprogress);
                }


                conversie = "Consolidaties";
                conversiedetail = "";

                // dan de consolidaties
                ConsolidatieLijst convconsolidatielijst = new ConsolidatieLijst(DirectoryMgr.VolledigPadVanBestandMetConsolidaties());
                // Consolidations are read from their own XML file, stored as a list, then
                // converted one by one with the same progress pattern.
                convconsolidatielijst.Inlezen_XML();

                // sync naar database
                convconsolidatielijst.Opslaan_SQL();
                Consolidatielijst = null;


                teller = 0;
                totaal = convconsolidatielijst.Count();



                foreach (Consolidatie convconsolidatie in convconsolidatielijst)
                {

                    conversie = "Consolidatie: " + convconsolidatie.ConsolidatieNaam;

                    teller++;
                    if (frmprogress != null)
                    {
                        frmprogress.ToonProgressie((teller / totaal), "(" + ((int)((teller / totaal) * 100)).ToString() + "%)", tekstconverteerconsolidaties);
                    }
                    ConversieXMLnaarSQLConsolidatie(convconsolidatie, frmprogress);
                }

                Klantrelatielijst = null;
                Consolidatielijst = null;

                ret = true;
            }
            catch (Exception ex)
            {
                // The text reads "conversie / conversiedetail / message", for example
                // "Klantrelatie: name / full file path / error", so the failing step and file are
                // visible.
                melding = conversie + " / " + conversiedetail + " / " + ex.Message;
                Logger.Write(conversie + " / " + conversiedetail + " / " + ex.Message);
            }
            


            // Because every exception is caught above, the progress form is closed on both the
            // success and the failure path.
            frmprogress.Afsluiten();
            frmprogress.Close();

            if (ret)
            {
                // The flag is set before Correctie_SQL runs, and only after a conversion that did
                // not throw.
                ConfigMgr.LanlerixSQLConversie = true;
                DataUtilities.Correctie_SQL(gebruikersscherm, "CONVERSIE");
                
            }

            System.Windows.Forms.Cursor.Current = Cursors.Default;

            return ret;
        }

        /// <summary>
        /// Converts one customer relation's XML data in order: container links, source files, the
        /// Kostenplaats files of its child relations, then budget scenarios and their files. A file
        /// that cannot be read is logged and skipped. Any other exception reaches
        /// ConversieXMLnaarSQL, which reports the current conversie and conversiedetail.
        /// </summary>
        public static void ConversieXMLnaarSQLKlantrelatie(Klantrelatie klantrelatie, KlantrelatieLijst klantrelatielijst, FrmProgress frmprogress)
        {
            String tekstconverteradministraties = Taalmodule.GetInstance().ControlTekst("FrmSysteembeheer", "VoortgangAdministraties", "");
            if (String.IsNullOrEmpty(tekstconverteradministraties))
                tekstconverteradministraties = "Administraties";
            String tekstconverteerbronbestanden = Taalmodule.GetInstance().ControlTekst("FrmSysteembeheer", "VoortgangBronbestanden", "");
            if (String.IsNullOrEmpty(tekstconverteerbronbestanden))
                tekstconverteerbronbestanden = "Bronbestanden";
            String tekstconverteerkostenplaatsen = Taalmodule.GetInstance().ControlTekst("FrmSysteembeheer", "VoortgangKostenplaatsen", "");
            if (String.IsNullOrEmpty(tekstconverteerkostenplaatsen))
                tekstconverteerkostenplaatsen = "Kostenplaatsen";
            String tekstconverteerbudgestbestanden = Taalmodule.GetInstance().ControlTekst("FrmSysteembeheer", "VoortgangBudgetbestanden", "");
            if (String.IsNullOrEmpty(tekstconverteerbudgestbestanden))
                tekstconverteerbudgestbestanden = "Budgetbestanden";

            // maandgrens is AantalPeriodes.Key, raised to MAANDEN_PER_JAAR when the key is at or
            // below it. So a key of 4 still admits months up to MAANDEN_PER_JAAR, and only a
            // larger key widens the bound. Files with a Maand above the bound are read but not
            // saved.
            int maandgrens = klantrelatie.AantalPeriodes.Key;
            if (klantrelatie.AantalPeriodes.Key <= MAANDEN_PER_JAAR)
                maandgrens = MAANDEN_PER_JAAR;

            // is er niets aan gekoppeld (gemiddelden, datacontainers)
            // dan doen we dat even
            string xmlgekoppeldebestanden = DirectoryMgr.VolledigPadAdministratietabelKlantrelatie("GekoppeldeContainers", klantrelatie);
            // Container links are converted only when the GekoppeldeContainers file exists;
            // without it this step is skipped.
            if (File.Exists(xmlgekoppeldebestanden))
            {
                DatacontainerKoppelingen datacontainerkoppelingen = new DatacontainerKoppelingen(xmlgekoppeldebestanden);
                datacontainerkoppelingen.Inlezen_XML();
                datacontainerkoppelingen.Opslaan_SQL();
            }



            double teller = 0.0;
            double totaal = 0.0;

            // en even naar de bronbestanden van de administratie
            if (Directory.Exists(DirectoryMgr.VolledigPadDirectoryMetBronbestanden(klantrelatie.Handelsnaam)))
            {
                DirectoryInfo dir = new DirectoryInfo(DirectoryMgr.VolledigPadDirectoryMetBronbestanden(klantrelatie.Handelsnaam));

                teller = 0.0;
                totaal = dir.GetFiles("*.xml").Count();

                // Each XML file in the source folder is one Bronbestand, and its full path goes
                // into conversiedetail before reading so an error can name it.
                foreach (FileInfo file in dir.GetFiles("*.xml"))
                {
                    conversiedetail = file.FullName;
                    teller++;
                    if (frmprogress != null)
                    {
                        frmprogress.ToonItemProgressie((teller / totaal), "(" + ((int)((teller / totaal) * 100)).ToString() + "%)", tekstconverteerbronbestanden);
                    }

                    Bronbestand bronbestand = new Bronbestand(file.FullName);
                    try
                    {
                        // XML is true only while the file is read and is reset to false before
                        // Opslaan_SQL. A file that fails to read is logged and skipped with
                        // continue.
                        bronbestand.XML = true;
                        bronbestand.Inlezen_XML();
                    }
                    catch (Exception ex)
                    {
                        Logger.Write(conversie + " / " + conversiedetail + " / " + ex.Message);
                        // Soms zijn de XML-bestanden corrupt
                        // We werken gewoon verder
                        continue;
                    }
                    bronbestand.XML = false;

                    if (bronbestand.Maand <= maandgrens)
                        bronbestand.Opslaan_SQL();
                }



                // eerst kostenplaatsen van klantrelatie indien administratie, zodat datacontainers als bronbestanden komen..
                if (klantrelatie.Kostenplaatsadministratie)
                {
                    teller = 0.0;
                    // Children are relations whose Moederbedrijf_ID equals this Handelsnaam. This
                    // block sits inside the source-folder check, so a relation without a
                    // Bronbestanden folder gets no Kostenplaats conversion.
                    totaal = klantrelatielijst.Where(x => x.Moederbedrijf_ID == klantrelatie.Handelsnaam).Count();
                    foreach (Klantrelatie kostenplaatsadministratie in klantrelatielijst.Where(x => x.Moederbedrijf_ID == klantrelatie.Handelsnaam))
                    {
                        teller++;
                        if (frmprogress != null)
                        {
                            frmprogress.ToonItemProgressie((teller / totaal), "(" + ((int)((teller / totaal) * 100)).ToString() + "%)", tekstconverteerkostenplaatsen);
                        }

                        DirectoryInfo dir2 = new DirectoryInfo(DirectoryMgr.VolledigPadDirectoryMetKostenplaatsbestanden(kostenplaatsadministratie));
                        if (Directory.Exists(DirectoryMgr.VolledigPadDirectoryMetKostenplaatsbestanden(kostenplaatsadministratie)))
                        {
                            foreach (FileInfo file in dir2.GetFiles("*.xml"))
                            {
                                conversiedetail = file.FullName;
                                KostenplaatsBestand kostenplaatsbestand = new KostenplaatsBestand(file.FullName);
                                try
                                {
                                    kostenplaatsbestand.Inlezen_XML();
                                }
                                catch (Exception ex)
                                {
                                    Logger.Write(conversie + " / " + conversiedetail + " / " + ex.Message);
                                    continue;
                                }
                                

                                // Before saving, the file is tied to the child relation it was
                                // read from, and it is stored with
                                // BronSoort.Kostenplaatsadministratie.
                                kostenplaatsbestand.Klantrelatie = kostenplaatsadministratie;

                                // eerst opslaan met kostenplaats
                                if (kostenplaatsbestand.Maand <= maandgrens)
                                    kostenplaatsbestand.Opslaan_SQL(BelvaRix.BronSoort.Kostenplaatsadministratie);
                            }
                        }
                    }
                }
            }


            // tot slot alle budgetbestanden
            conversiedetail = "Budgetscenario's";

            // Scenarios are saved before the build-up, because Opslaan_ScenarioOpbouw_SQL looks up
            // BudgetScenario rows by code and skips items whose scenario is not there yet.
            Opslaan_Scenariogegevens_SQL(klantrelatie, Opvragen_Scenariogegevens_XML(klantrelatie));
            Opslaan_ScenarioOpbouw_SQL(klantrelatie, Opvragen_ScenarioOpbouw_XML(klantrelatie));

            // The loop takes scenarios from Opvragen_Scenariogegevens and converts the XML files
            // in each scenario's budget folder, skipping scenarios that have no folder.
            foreach (ScenarioItem scenarioitem in Opvragen_Scenariogegevens(klantrelatie))
            {
                if (Directory.Exists(DirectoryMgr.VolledigPadDirectoryMetBudgetbestanden(klantrelatie.Handelsnaam, scenarioitem)))
                {
                    DirectoryInfo dirbudgetten = new DirectoryInfo(DirectoryMgr.VolledigPadDirectoryMetBudgetbestanden(klantrelatie.Handelsnaam, scenarioitem));

                    teller = 0;
                    totaal = dirbudgetten.GetFiles("*.xml").Count();

                    foreach (FileInfo file in dirbudgetten.GetFiles("*.xml"))
                    {
                        conversiedetail = file.FullName;
                        teller++;
                        if (frmprogress != null)
                        {
                            frmprogress.ToonItemProgressie((teller / totaal), "(" + ((int)((teller / totaal) * 100)).ToString() + "%)", tekstconverteerbudgestbestanden);
                        }
                        BudgetBestand budgetbestand = new BudgetBestand(file.FullName);
                        try
                        {
                            budgetbestand.Inlezen_XML();
                        }
                        catch (Exception ex)
                        {
                            Logger.Write(conversie + " / " + conversiedetail + " / " + ex.Message);
                            continue;
                        }

                        // The same month bound as for the source files decides whether a budget
                        // file is saved.
                        if (budgetbestand.Maand <= maandgrens)
                            budgetbestand.Opslaan_SQL();
                    }
                }
            }
        }

        #endregion

    }
}
