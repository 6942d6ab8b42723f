/*
 * Copies one client's administration from the local data context into the database at a given
 * connection string. It copies custom rubrieken, ledger accounts, rubriek names, rubricering, cost
 * centres, budget scenarios, data container links and period balances, in that order. Later
 * sections look up target rows that earlier sections saved, so the order matters. Each section
 * reports progress to an optional form and saves on its own. At the end a stored procedure runs on
 * the target database.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Lanlerix.SQLData;


namespace ValbeVel
{
    public static partial class DataUtilities
    {
        /// <summary>
        /// Expects periode1 and periode2 in the form year_period, for example "2023_4", giving an
        /// inclusive range. aktie picks budget or actual balances and whether balances are only
        /// deleted. exportprogress may be null, and then no progress is shown. No transaction is
        /// opened here and each section calls SaveChanges itself, so an exception part-way leaves
        /// the earlier sections already written to the target.
        /// </summary>
        public static void OverzettenNaarCyneto(FrmProgress exportprogress, string connectionstring, Klantrelatie klantrelatie, string periode1,
                                                        string periode2, string aktie)
        {
            string sql;
            AdministrationDataContext dc;
            AdministrationDataContext greytdc;
            // A budget export rewrites only budget rubricering and budget-scenario balances. Any
            // other aktie rewrites the non-budget rubricering and the Actuals balances.
            var isBudgetExport = aktie.Contains("Budget");
            // When aktie contains "Verwijderen", the period balances in range are deleted from the
            // target and not inserted again. All other sections still run as usual.
            var periodeReExport = aktie.Contains("Verwijderen");

            // Overall progress is huidigestap out of eight steps; eight increments of huidigestap
            // follow below. At step 3, deelstap is 3 / 8 = 0.375 and the label shows "(37%)",
            // because the int cast truncates.
            double huidigestap = 0d;
            var aantalstappen = 8d;

            double deelstap = 0d;
            double progress = 0d;
            sql = "";


            // The year is the text before the first underscore and the period the text after the
            // last one. "2023_4" gives 2023 and 4. A value without an underscore parses as both
            // year and period, and non-numeric text makes int.Parse throw.
            var vanjaar = int.Parse(periode1.Split('_').First());
            var vanperiode = int.Parse(periode1.Split('_').Last());

            var tmtjaar = int.Parse(periode2.Split('_').First());
            var tmtperiode = int.Parse(periode2.Split('_').Last());


            // dc reads the source data through its parameterless constructor, and greytdc writes
            // to the database named by connectionstring. Every lookup below prefixed "grey" goes
            // to greytdc.
            dc = new AdministrationDataContext();
            greytdc = new AdministrationDataContext(connectionstring);



            #region Rubrieken
            // Step 1 is reported before any work starts, so the bar never sits at zero once the
            // export begins.
            huidigestap += 1;
            deelstap = huidigestap / aantalstappen;
            if (exportprogress != null)
                exportprogress.ToonProgressie(deelstap, "(" + ((int)(deelstap * 100)).ToString() + "%)");
            #region

            deelstap = 0d;
            // Only rubrieken marked Maatwerk are copied. Later sections look up any rubriek in the
            // target by RubriekId alone.
            var rubrieken = dc.Db_Rubrieken.Where(x => x.Maatwerk).ToList();
            foreach (var sbrubriek in rubrieken)
            {
                deelstap++;
                // Item progress is the share of this list done so far. An empty list skips the
                // loop, so the division by Count never runs with zero.
                var progressrubrieken = deelstap / rubrieken.Count();
                if (exportprogress != null)
                    exportprogress.ToonItemProgressie(progressrubrieken, "(" + ((int)(progressrubrieken * 100)).ToString() + "%)", "Rubrieken");

                // Rubrieken are matched on RubriekId, and a new one gets the source id explicitly.
                // This keeps ids equal on both sides for the later lookups by RubriekId.
                var greytrubriek = greytdc.Db_Rubrieken.FirstOrDefault(x => x.RubriekId == sbrubriek.RubriekId);
                if (greytrubriek == null)
                {
                    greytrubriek = new Lanlerix.SQLData.Models.Rubriek();
                    greytdc.Db_Rubrieken.Add(greytrubriek);
                }

                greytrubriek.RubriekId = sbrubriek.RubriekId;
                greytrubriek.Omschrijving = sbrubriek.Omschrijving;
                greytrubriek.Parent_BalansVW_Id = sbrubriek.Parent_BalansVW_Id;
                greytrubriek.Parent_Resultaat_Id = sbrubriek.Parent_Resultaat_Id;
                greytrubriek.Rubriektype = sbrubriek.Rubriektype;
                greytrubriek.Maatwerk = sbrubriek.Maatwerk;
                greytrubriek.Verbergen = sbrubriek.Verbergen;
                greytrubriek.Sortering = sbrubriek.Sortering;
            }
            // This save must come before the later sections. They query greytdc.Db_Rubrieken by
            // RubriekId, and a rubriek that is only added and not yet saved would not be found by
            // that query.
            greytdc.SaveChanges();




            // The source administration is loaded with every navigation path the later sections
            // walk. These include periods with their balances, accounts, cost centres and
            // scenarios, the rubricering with both ends, and the data container links. The client
            // id must be a Guid string, or new Guid throws.
            var sbadministratie = dc.Db_Administraties
                                        .Include("Periodes")
                                        .Include("Periodes.Periodesaldi")
                                        .Include("Periodes.Periodesaldi.Grootboekrekening")
                                        .Include("Periodes.Periodesaldi.Kostenplaats")
                                        .Include("Periodes.Periodesaldi.BudgetScenario")
                                        .Include("Grootboek")
                                        .Include("Kostenplaatsen")
                                        .Include("Budgetscenarios")
                                        .Include("Rubricering")
                                        .Include("Rubricering.Rubriek")
                                        .Include("Rubricering.Grootboekrekening")
                                        .Include("Datacontainerkoppelingen")
                                        .Include("Datacontainerkoppelingen.Rubriek")
                                        .Include("Datacontainerkoppelingen.TegenRubriek")
                                        .Include("Rubrieknamen.Rubriek")
                                        .FirstOrDefault(x => x.OfflineId == new Guid(klantrelatie.Id));
            // Without a local administration for this client nothing can be copied; the export reports that.
            if (sbadministratie == null)
                throw new InvalidOperationException("Geen administratie gevonden voor " + klantrelatie.Handelsnaam);





            // The target administration is found by the same OfflineId, and a new one is created
            // when none exists. Only periods, ledger, cost centres and budget scenarios are loaded
            // up front, because those are the collections searched by key below.
            var greytadministratie = greytdc.Db_Administraties
                                    .Include("Periodes")
                                    .Include("Grootboek")
                                    .Include("Kostenplaatsen")
                                    .Include("Budgetscenarios")
                                    .FirstOrDefault(x => x.OfflineId == new Guid(klantrelatie.Id));

            if (greytadministratie == null)
            {
                greytadministratie = new Lanlerix.SQLData.Models.Administratie();
                greytdc.Db_Administraties.Add(greytadministratie);
            }
            greytadministratie.Omschrijving = klantrelatie.Handelsnaam_Rapportage;
            greytadministratie.Straat = klantrelatie.Adres;
            greytadministratie.Plaats = klantrelatie.Woonplaats;
            greytadministratie.OfflineId = new Guid(klantrelatie.Id);
            // Copy runs after the name and address fields are set. If it writes any of those same
            // properties, its values are the ones that stay.
            Copy(klantrelatie, greytadministratie);
            greytadministratie.gebruikNaamEersteImportRecordTreeNode = sbadministratie.gebruikNaamEersteImportRecordTreeNode;
            greytadministratie.Mutatiedatum = DateTime.Now;
            // The administration is saved here so that it has its AdministratieId. The raw DELETE
            // statements below filter on that id.
            greytdc.SaveChanges();

            huidigestap += 1;
            deelstap = huidigestap / aantalstappen;
            if (exportprogress != null)
                exportprogress.ToonProgressie(deelstap, "(" + ((int)(deelstap * 100)).ToString() + "%)");


            #endregion


            #endregion

            #region Grootboek
            #region
            deelstap = 0d;
            // Ledger accounts are upserted by Rekeningnummer and are never deleted. A target
            // account with no source counterpart is left in place.
            var grootboekrekeningen = sbadministratie.Grootboek.ToList();
            foreach (var sbgrootboekrekening in grootboekrekeningen)
            {
                deelstap++;
                var progressgrootboekrekeningen = deelstap / grootboekrekeningen.Count();
                if (exportprogress != null)
                    exportprogress.ToonItemProgressie(progressgrootboekrekeningen, "(" + ((int)(progressgrootboekrekeningen * 100)).ToString() + "%)", "Grootboek");

                var grootboekrekening = greytadministratie.Grootboek.FirstOrDefault(x => x.Rekeningnummer == sbgrootboekrekening.Rekeningnummer);
                if (grootboekrekening == null)
                {
                    grootboekrekening = new Lanlerix.SQLData.Models.Grootboekrekening();
                    greytadministratie.Grootboek.Add(grootboekrekening);
                }
                grootboekrekening.Rekeningnummer = sbgrootboekrekening.Rekeningnummer;
                grootboekrekening.Omschrijving = sbgrootboekrekening.Omschrijving;
                grootboekrekening.Rekeningtype = sbgrootboekrekening.Rekeningtype;
            }
            // The saved accounts are what the rubricering and balance sections resolve by
            // Rekeningnummer, so this step must stay ahead of them.
            greytdc.SaveChanges();

            huidigestap += 1;
            deelstap = huidigestap / aantalstappen;
            if (exportprogress != null)
                exportprogress.ToonProgressie(deelstap, "(" + ((int)(deelstap * 100)).ToString() + "%)");
            #endregion
            #endregion

            #region rubrieknamen
            // All rubriek names of this administration are removed with a direct SQL statement,
            // which bypasses the context's change tracking. The loop then rebuilds them from the
            // source.
            sql = string.Format("DELETE rubriekomschrijvingen WHERE administratieid = {0}", greytadministratie.AdministratieId);
            greytdc.Database.ExecuteSqlCommand(sql);



            deelstap = 0d;
            var rubrieknamen = sbadministratie.Rubrieknamen.ToList();
            foreach (var sbrubriekomschrijving in rubrieknamen)
            {
                deelstap++;
                var progressrubrieknamen = deelstap / rubrieknamen.Count();
                if (exportprogress != null)
                    exportprogress.ToonItemProgressie(progressrubrieknamen, "(" + ((int)(progressrubrieknamen * 100)).ToString() + "%)", "Rubrieknamen");


                // The source rubriek is mapped to the target one by RubriekId. The existing name
                // for that rubriek is then searched by reference to the target entity.
                var greytrubriek = greytdc.Db_Rubrieken.FirstOrDefault(x => x.RubriekId == sbrubriekomschrijving.Rubriek.RubriekId);
                var greytrubriekomschrijving = greytadministratie.Rubrieknamen.FirstOrDefault(x => x.Rubriek == greytrubriek);
                if (greytrubriekomschrijving == null)
                {
                    greytrubriekomschrijving = new Lanlerix.SQLData.Models.RubriekOmschrijving();
                    greytadministratie.Rubrieknamen.Add(greytrubriekomschrijving);
                }
                greytrubriekomschrijving.Rubriek = greytrubriek;
                greytrubriekomschrijving.Omschrijving = sbrubriekomschrijving.Omschrijving;
            }
            greytdc.SaveChanges();

            huidigestap += 1;
            deelstap = huidigestap / aantalstappen;
            if (exportprogress != null)
                exportprogress.ToonProgressie(deelstap, "(" + ((int)(deelstap * 100)).ToString() + "%)");
            #endregion




            #region rubriceringen
            // Only half of the rubricering is removed, chosen by joining each row to its ledger
            // account's type. A budget export with the operator "=" deletes the Budget-account
            // rows, and otherwise "<>" deletes all others, so the other half survives.
            sql = string.Format(@"DELETE rubriceringen 
                                 FROM rubriceringen t1
                                 JOIN grootboekrekeningen t2 ON t2.grootboekrekeningid = t1.grootboekrekening_grootboekrekeningid 
                                 WHERE t1.administratie_administratieid = {0} AND t2.rekeningtype {1} {2}",
                                 greytadministratie.AdministratieId,
                                 isBudgetExport ? "=" : "<>",
                                 (int)Lanlerix.SQLData.Models.Rekeningtype.Budget);
            greytdc.Database.ExecuteSqlCommand(sql);



            deelstap = 0d;
            var sbrubriceringen = new List<Lanlerix.SQLData.Models.Rubricering>();
            // The source rows are filtered the same way as the DELETE above. Re-adding exactly the
            // half that was removed keeps each account linked once.
            if (isBudgetExport)
            {
                sbrubriceringen = sbadministratie.Rubricering.Where(x => x.Grootboekrekening.Rekeningtype == Lanlerix.SQLData.Models.Rekeningtype.Budget).ToList();
            }
            else
            {
                sbrubriceringen = sbadministratie.Rubricering.Where(x => x.Grootboekrekening.Rekeningtype != Lanlerix.SQLData.Models.Rekeningtype.Budget).ToList();
            }
            foreach (var sbrubricering in sbrubriceringen)
            {
                deelstap++;
                var progressrubriceringen = deelstap / sbrubriceringen.Count();
                if (exportprogress != null)
                    exportprogress.ToonItemProgressie(progressrubriceringen, "(" + ((int)(progressrubriceringen * 100)).ToString() + "%)", "Rubricering");

                // Both ends of a rubricering are resolved in the target, the rubriek by RubriekId
                // and the account by Rekeningnummer. New rows are always added here because the
                // matching rows were deleted just before.
                var greytrubriek = greytdc.Db_Rubrieken.FirstOrDefault(x => x.RubriekId == sbrubricering.Rubriek.RubriekId);
                var greytgrootboekrekening = greytadministratie.Grootboek.FirstOrDefault(x => x.Rekeningnummer == sbrubricering.Grootboekrekening.Rekeningnummer);


                greytadministratie.Rubricering.Add(new Lanlerix.SQLData.Models.Rubricering()
                {
                    Rubriek = greytrubriek,
                    Grootboekrekening = greytgrootboekrekening,
                });
            }
            greytdc.SaveChanges();

            huidigestap += 1;
            deelstap = huidigestap / aantalstappen;
            if (exportprogress != null)
                exportprogress.ToonProgressie(deelstap, "(" + ((int)(deelstap * 100)).ToString() + "%)");

            #endregion

            #region Kostenplaatsen
            {
                deelstap = 0d;
                // Cost centres are upserted by Code and never deleted, the same as the ledger
                // accounts. The balance section maps cost centres through this Code.
                var kostenplaatsen = sbadministratie.Kostenplaatsen.ToList();
                foreach (var sbkostenplaats in kostenplaatsen)
                {
                    deelstap++;
                    var progresskostenplaatsen = deelstap / kostenplaatsen.Count();
                    if (exportprogress != null)
                        exportprogress.ToonItemProgressie(progresskostenplaatsen, "(" + ((int)(progresskostenplaatsen * 100)).ToString() + "%)", "Kostenplaatsen");

                    var kostenplaats = greytadministratie.Kostenplaatsen.FirstOrDefault(x => x.Code == sbkostenplaats.Code);
                    if (kostenplaats == null)
                    {
                        kostenplaats = new Lanlerix.SQLData.Models.Kostenplaats();
                        greytadministratie.Kostenplaatsen.Add(kostenplaats);
                    }
                    kostenplaats.Code = sbkostenplaats.Code;
                    kostenplaats.Omschrijving = sbkostenplaats.Omschrijving;
                }
                greytdc.SaveChanges();

                huidigestap += 1;
                deelstap = huidigestap / aantalstappen;
                if (exportprogress != null)
                    exportprogress.ToonProgressie(deelstap, "(" + ((int)(deelstap * 100)).ToString() + "%)");
            }
            #endregion

            #region Budgetscenario's
            {
                deelstap = 0d;
                // Budget scenarios are upserted by Code, including the Standaard and Vervallen
                // flags. They must be saved before the balance section, which finds each target
                // scenario by Code and uses its BudgetScenarioId in a DELETE.
                var budgetscenarios = sbadministratie.Budgetscenarios.ToList();
                foreach (var sbbudgetscenarioupdate in budgetscenarios)
                {
                    deelstap++;
                    var progressbudgetscenarios = deelstap / budgetscenarios.Count();
                    if (exportprogress != null)
                        exportprogress.ToonItemProgressie(progressbudgetscenarios, "(" + ((int)(progressbudgetscenarios * 100)).ToString() + "%)", "Budgetscenario's");

                    var budgetscenario = greytadministratie.Budgetscenarios.FirstOrDefault(x => x.Code == sbbudgetscenarioupdate.Code);
                    if (budgetscenario == null)
                    {
                        budgetscenario = new Lanlerix.SQLData.Models.BudgetScenario();
                        greytadministratie.Budgetscenarios.Add(budgetscenario);
                    }
                    budgetscenario.Code = sbbudgetscenarioupdate.Code;
                    budgetscenario.Omschrijving = sbbudgetscenarioupdate.Omschrijving;
                    budgetscenario.Standaard = sbbudgetscenarioupdate.Standaard;
                    budgetscenario.Vervallen = sbbudgetscenarioupdate.Vervallen;

                }
                greytdc.SaveChanges();




                huidigestap += 1;
                deelstap = huidigestap / aantalstappen;
                if (exportprogress != null)
                    exportprogress.ToonProgressie(deelstap, "(" + ((int)(deelstap * 100)).ToString() + "%)");
            }
            #endregion

            #region Datacontainerkoppelingen
            // Data container links are fully replaced. All rows of this administration are deleted
            // by SQL and then re-added from the source.
            sql = string.Format("DELETE datacontainerkoppelingen WHERE administratie_administratieid = {0} ", greytadministratie.AdministratieId);
            greytdc.Database.ExecuteSqlCommand(sql);

            deelstap = 0d;
            var datacontainerkoppelingen = sbadministratie.Datacontainerkoppelingen.ToList();
            foreach (var sbdatacontainerkoppeling in datacontainerkoppelingen)
            {
                deelstap++;
                var progressdatacontainerkoppelingen = deelstap / datacontainerkoppelingen.Count();
                if (exportprogress != null)
                    exportprogress.ToonItemProgressie(progressdatacontainerkoppelingen, "(" + ((int)(progressdatacontainerkoppelingen * 100)).ToString() + "%)", "DatacontainerKoppelingen");


                // Both the rubriek and the counter-rubriek are resolved in the target by
                // RubriekId. No overall progress step is counted for this section.
                var greytrubriek = greytdc.Db_Rubrieken.FirstOrDefault(x => x.RubriekId == sbdatacontainerkoppeling.Rubriek.RubriekId);
                var greyttegenrubriek = greytdc.Db_Rubrieken.FirstOrDefault(x => x.RubriekId == sbdatacontainerkoppeling.TegenRubriek.RubriekId);
                greytadministratie.Datacontainerkoppelingen.Add(new Lanlerix.SQLData.Models.DatacontainerKoppelingSQL()
                {
                    Rubriek = greytrubriek,
                    TegenRubriek = greyttegenrubriek
                });

            }
            greytdc.SaveChanges();


            #endregion



            #region Periodesaldi
            {
                var soortperiodesaldi = new List<Lanlerix.SQLData.Models.Periode>();


                // Year and period are combined into one number so the range compares in order
                // across year boundaries. For "2023_4" to "2024_2" the bounds are 20230004 and
                // 20240002, and period 2023_12 (20230012) falls inside.
                soortperiodesaldi = sbadministratie.Periodes
                    .Where(x => x.Jaar * 10000 + x.Periodenr >= vanjaar * 10000 + vanperiode
                        && x.Jaar * 10000 + x.Periodenr <= tmtjaar * 10000 + tmtperiode)
                    .ToList();



                // This is the eighth and last progress step, reported before the periods are
                // processed so the item bar covers the final work.
                huidigestap++;
                deelstap = huidigestap / aantalstappen;
                if (exportprogress != null)
                    exportprogress.ToonProgressie(deelstap, "(" + ((int)(deelstap * 100)).ToString() + "%)");

                {
                    deelstap = 0d;
                    foreach (var sbperiode in soortperiodesaldi)
                    {
                        deelstap++;
                        var progressperiodes = deelstap / soortperiodesaldi.Count();
                        if (exportprogress != null)
                            exportprogress.ToonItemProgressie(progressperiodes, "(" + ((int)(progressperiodes * 100)).ToString() + "%)", "Periodes en saldi");

                        // A target period is matched on both Jaar and Periodenr, created when
                        // missing, and given the source dates and description.
                        var greytperiode = greytadministratie.Periodes.FirstOrDefault(x => x.Jaar == sbperiode.Jaar && x.Periodenr == sbperiode.Periodenr);
                        if (greytperiode == null)
                        {
                            greytperiode = new Lanlerix.SQLData.Models.Periode();
                            greytadministratie.Periodes.Add(greytperiode);
                        }
                        greytperiode.Jaar = sbperiode.Jaar;
                        greytperiode.Periodenr = sbperiode.Periodenr;
                        greytperiode.Omschrijving = sbperiode.Omschrijving;
                        greytperiode.Begindatum = sbperiode.Begindatum;
                        greytperiode.Einddatum = sbperiode.Einddatum;


                        if (isBudgetExport == false)
                        {
                            // Before the Actuals balances are copied, every Actuals balance of
                            // this target period is removed by SQL. Balances of other scenarios on
                            // the period are not touched.
                            sql = string.Format("DELETE periodesaldi FROM periodesaldi WHERE periode_periodeid = {0} AND scenario = {1} ", greytperiode.PeriodeId, (int)Lanlerix.SQLData.Models.Scenario.Actuals);
                            greytdc.Database.ExecuteSqlCommand(sql);

                            // With "Verwijderen" the loop stops after the delete, which leaves the
                            // period without Actuals balances.
                            if (periodeReExport == false)
                            {
                                var defaultPeriodesaldi = sbperiode.Periodesaldi.Where(x => x.Scenario == Lanlerix.SQLData.Models.Scenario.Actuals).ToList();
                                foreach (var sbperiodesaldo in defaultPeriodesaldi)
                                {
                                    // The account is mapped by Rekeningnummer and the cost centre
                                    // by Code. A balance without a cost centre keeps a null cost
                                    // centre in the target.
                                    var greytgrootboekrekening = greytadministratie.Grootboek.FirstOrDefault(x => x.Rekeningnummer == sbperiodesaldo.Grootboekrekening.Rekeningnummer);
                                    Lanlerix.SQLData.Models.Kostenplaats greytkostenplaats = null;
                                    if (sbperiodesaldo.Kostenplaats != null)
                                        greytkostenplaats = greytadministratie.Kostenplaatsen.FirstOrDefault(x => x.Code == sbperiodesaldo.Kostenplaats.Code);

                                    var greytperiodesaldo = greytperiode.Periodesaldi.FirstOrDefault(x => x.Scenario == sbperiodesaldo.Scenario
                                                                           && x.Grootboekrekening == greytgrootboekrekening
                                                                           && x.Kostenplaats == greytkostenplaats);
                                    // A new balance row is always added, since the matching rows
                                    // were just deleted. Debet and Credit are copied as they are.
                                    greytperiode.Periodesaldi.Add(new Lanlerix.SQLData.Models.Periodesaldo()
                                    {
                                        Scenario = sbperiodesaldo.Scenario,
                                        Grootboekrekening = greytgrootboekrekening,
                                        Kostenplaats = greytkostenplaats,
                                        Debet = sbperiodesaldo.Debet,
                                        Credit = sbperiodesaldo.Credit
                                    });
                                }
                            }

                        }
                        else
                        {

                            // A budget export walks every source budget scenario. Each one is
                            // handled separately so that only that scenario's budget balances in
                            // this period are replaced.
                            foreach (var sbbudgetscenario in sbadministratie.Budgetscenarios)
                            {
                                var greytbudgetscenario = greytadministratie.Budgetscenarios.FirstOrDefault(x => x.Code == sbbudgetscenario.Code);

                                #region Budget
                                // A source scenario whose Code has no target counterpart is
                                // skipped entirely, with no delete and no insert.
                                if (greytbudgetscenario != null)
                                {
                                    // The delete is narrowed to this period, the Budget scenario
                                    // value and this target budget scenario. Budget balances of
                                    // the other scenarios stay until their own pass through the
                                    // loop.
                                    sql = string.Format("DELETE periodesaldi FROM periodesaldi WHERE periode_periodeid = {0} AND scenario = {1} AND budgetscenario_budgetscenarioid = {2}",
                                                        greytperiode.PeriodeId, (int)Lanlerix.SQLData.Models.Scenario.Budget, greytbudgetscenario.BudgetScenarioId);
                                    greytdc.Database.ExecuteSqlCommand(sql);

                                    if (periodeReExport == false)
                                    {
                                        var kostenplaatsen = new List<Lanlerix.SQLData.Models.Periodesaldo>();

                                        if (isBudgetExport)
                                        {
                                            // Source balances are picked by reference to the
                                            // source scenario object, which the Include on
                                            // Periodes.Periodesaldi.BudgetScenario loaded with the
                                            // balances.
                                            kostenplaatsen = sbperiode.Periodesaldi.Where(x => x.Scenario == Lanlerix.SQLData.Models.Scenario.Budget && x.BudgetScenario == sbbudgetscenario).ToList();
                                        }
                                        else
                                        {
                                            kostenplaatsen = sbperiode.Periodesaldi.Where(x => x.Scenario == Lanlerix.SQLData.Models.Scenario.Actuals).ToList();
                                        }


                                        foreach (var sbperiodesaldo in kostenplaatsen)
                                        {
                                            var greytgrootboekrekening = greytadministratie.Grootboek.FirstOrDefault(x => x.Rekeningnummer == sbperiodesaldo.Grootboekrekening.Rekeningnummer);
                                            Lanlerix.SQLData.Models.Kostenplaats greytkostenplaats = null;
                                            if (sbperiodesaldo.Kostenplaats != null)
                                                greytkostenplaats = greytadministratie.Kostenplaatsen.FirstOrDefault(x => x.Code == sbperiodesaldo.Kostenplaats.Code);

                                            var greytperiodesaldo = greytperiode.Periodesaldi.FirstOrDefault(x => x.Scenario == sbperiodesaldo.Scenario
                                                                                   && x.Grootboekrekening == greytgrootboekrekening
                                                                                   && x.Kostenplaats == greytkostenplaats);
                                            // Each inserted budget balance points to the target
                                            // scenario found by Code. This keeps the delete filter
                                            // and the insert aligned on the same scenario id.
                                            greytperiode.Periodesaldi.Add(new Lanlerix.SQLData.Models.Periodesaldo()
                                            {
                                                Scenario = sbperiodesaldo.Scenario,
                                                Grootboekrekening = greytgrootboekrekening,
                                                Kostenplaats = greytkostenplaats,
                                                BudgetScenario = greytbudgetscenario,
                                                Debet = sbperiodesaldo.Debet,
                                                Credit = sbperiodesaldo.Credit
                                            });
                                        }
                                    }
                                }
                                #endregion
                            }

                        }
                    }
                    // All period and balance changes for the whole range are saved in a single
                    // call after the loop. The raw DELETE statements inside the loop have already
                    // run against the database before this.
                    greytdc.SaveChanges();



                    // The stored procedure runs only after everything is saved. Any exception it
                    // throws is caught and ignored, so the export still returns normally when the
                    // procedure fails.
                    try
                    {
                        greytdc.Database.ExecuteSqlCommand("sp_cyneto");
                    }
                    catch { }

                }
            }
            #endregion

        }
    }
}
