/*
 * Copies one consolidation, found by name, from the database of a default-built context into the
 * one at the given connection string, then runs a stored procedure there. It first creates or
 * updates the target consolidation and its "_Cons" administration. Next it walks the source
 * periods in the requested range, adding missing target periods and replacing the consolidation
 * eliminations for the chosen scenario. Then each subsidiary is matched or added, and its
 * eliminations and in-range rates are replaced. Old target rows go at once through raw SQL, while
 * new rows land at the next SaveChanges.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.Entity;

using Lanlerix.SQLData;
using Lanlerix.SQLData.Models;

namespace ValbeVel
{
    public static partial class DataUtilities
    {

        /// <summary>
        /// The period arguments take the form "year_period", e.g. "2023_1"; aktie is only searched
        /// for the substrings "Budget" and "Verwijderen".
        /// </summary>
        public static void OverzettenNaarCyneto( FrmProgress exportprogress, string connectionstring, Consolidatie consolidatie, string periode1, string periode2, string aktie)
        {
            // Contains is case-sensitive. Both flags can be true together, and a false budget
            // means the Actuals scenario everywhere below.
            bool budget = aktie.Contains("Budget");
            bool verwijderen = aktie.Contains("Verwijderen");
            string sqlCommand = "";
            double percentage = 0;
            double aantalstappen = 2;
            double stap = 0;
            double totalestappen = 0;
            // For "2023_5", First gives 2023 and Last gives 5. A value without '_' yields one
            // part, so year and period parse from the same text.
            int vanjaar = int.Parse(periode1.Split('_').First());
            int vanperiode = int.Parse(periode1.Split('_').Last());
            int tmtjaar = int.Parse(periode2.Split('_').First());
            int tmtperiode = int.Parse(periode2.Split('_').Last());

            using (AdministrationDataContext sbdb = new AdministrationDataContext())
            using (AdministrationDataContext greytdb = new AdministrationDataContext(connectionstring))
            {

                // FirstOrDefault returns null when no consolidation has this name, and the lines
                // below dereference the result without a check.
                ConsolidatieSQL sbconsolidatie = sbdb.Db_Consolidaties.Include("Administratie").Include("Administratie.Periodes").Include("Dochters").Include("Dochters.Administratie").Include("Dochters.DochterKoersen").Include("Dochters.DochterKoersen.Periode").Include("Dochters.Consolidatie").Include("ConsolidatieEliminaties").Include("ConsolidatieEliminaties.Periode").Include("ConsolidatieEliminaties.Rubriek").FirstOrDefault(x => x.ConsolidatieNaam == consolidatie.ConsolidatieNaam);
                // The subsidiaries' eliminations in a query of their own: two collections side by side in one query need APPLY, which not every database has.
                sbdb.Db_DochterEliminaties.Include("Rubriek").Where(x => x.Dochter.Consolidatie.ConsolidatieId == sbconsolidatie.ConsolidatieId).Load();

                // The target consolidation is matched by name only, so a second run updates the
                // same row rather than adding one.
                ConsolidatieSQL cynetoConsolidatie = greytdb.Db_Consolidaties.Include("Dochters").FirstOrDefault(x => x.ConsolidatieNaam == sbconsolidatie.ConsolidatieNaam);
                if (cynetoConsolidatie == null)
                {
                    cynetoConsolidatie = new ConsolidatieSQL();
                    greytdb.Db_Consolidaties.Add(cynetoConsolidatie);
                }
                cynetoConsolidatie.ConsolidatieNaam = sbconsolidatie.ConsolidatieNaam;
                cynetoConsolidatie.OvernemenOmschrVanKlant = sbconsolidatie.OvernemenOmschrVanKlant;
                // The consolidation's own administration is found by the naming rule
                // "<ConsolidatieNaam>_Cons". The target administration is then matched on that
                // same trade name.
                Administratie sbconsolidatieadministratie = sbdb.Db_Administraties.FirstOrDefault(x => x.Handelsnaam == sbconsolidatie.ConsolidatieNaam + "_Cons");
                Administratie greytconsolidatieadministratie = greytdb.Db_Administraties.Include("Periodes").FirstOrDefault(x => x.Handelsnaam == sbconsolidatieadministratie.Handelsnaam);
                if (greytconsolidatieadministratie == null)
                {
                    greytconsolidatieadministratie = new Administratie();
                    greytdb.Db_Administraties.Add(greytconsolidatieadministratie);
                }
                greytconsolidatieadministratie.Handelsnaam = sbconsolidatieadministratie.Handelsnaam;
                greytconsolidatieadministratie.Omschrijving = sbconsolidatieadministratie.Omschrijving;
                greytconsolidatieadministratie.OfflineId = sbconsolidatieadministratie.OfflineId;
                greytconsolidatieadministratie.Mutatiedatum = DateTime.Now;
                cynetoConsolidatie.Administratie = greytconsolidatieadministratie;

                // Saving here gives new target rows their keys before any period or elimination
                // refers to them.
                greytdb.SaveChanges();
                stap = stap + 1;
                // With two main steps, this reports 0.5, shown as "(50%)". The second report below
                // reaches 1.0.
                percentage = stap / aantalstappen;
                if (exportprogress != null)
                {
                    exportprogress.ToonProgressie(percentage, "(" + ((int)(percentage * 100)).ToString() + "%)", null);
                }

                totalestappen = 0;
                // Each period becomes the number year*1000+period through string concatenation,
                // e.g. 2023 and 5 give "2023005" = 2023005. That keeps the range check ordered
                // across years.
                List<Periode> SPeriodes = sbconsolidatie.Administratie.Periodes.Where(x => int.Parse(x.Jaar + x.Periodenr.ToString().PadLeft(3, '0')) >= int.Parse(vanjaar + vanperiode.ToString().PadLeft(3, '0')) && int.Parse(x.Jaar + x.Periodenr.ToString().PadLeft(3, '0')) <= int.Parse(tmtjaar + tmtperiode.ToString().PadLeft(3, '0'))).ToList();

                foreach (Periode sbconsolidatieperiode in SPeriodes)
                {
                    totalestappen = totalestappen + 1;
                    percentage = totalestappen / SPeriodes.Count();
                    if (exportprogress != null)
                    {
                        exportprogress.ToonItemProgressie(percentage, "(" + ((int)(percentage * 100)).ToString() + "%)", "Eliminaties");
                    }

                    // Target periods are matched by year and period number, since their ids differ
                    // between the two databases.
                    Periode greytperiode = greytconsolidatieadministratie.Periodes.FirstOrDefault(x => x.Jaar == sbconsolidatieperiode.Jaar && x.Periodenr == sbconsolidatieperiode.Periodenr);
                    if (greytperiode == null)
                    {
                        greytperiode = new Periode();
                        greytconsolidatieadministratie.Periodes.Add(greytperiode);
                        greytperiode.Administratie = greytconsolidatieadministratie;
                        greytperiode.Jaar = sbconsolidatieperiode.Jaar;
                        greytperiode.Periodenr = sbconsolidatieperiode.Periodenr;
                        greytperiode.Omschrijving = sbconsolidatieperiode.Omschrijving;
                        greytperiode.Begindatum = sbconsolidatieperiode.Begindatum;
                        greytperiode.Einddatum = sbconsolidatieperiode.Einddatum;
                    }

                    // A period created just above needs its PeriodeId from this save before the
                    // DELETE below can use it.
                    greytdb.SaveChanges();
                    sqlCommand = "DELETE consolidatieeliminaties WHERE consolidatie_consolidatieid = {0} AND scenario = {1} AND periode_periodeid = {2}";
                    // The raw DELETE runs immediately, outside the context's pending changes. It
                    // clears this consolidation's eliminations for the scenario and period before
                    // any new ones are added.
                    greytdb.Database.ExecuteSqlCommand(sqlCommand, cynetoConsolidatie.ConsolidatieId, (int)(budget ? Scenario.Budget : Scenario.Actuals), greytperiode.PeriodeId);
                    if (!verwijderen)
                    {
                        // With "Verwijderen" set, the loop is skipped, so the period's
                        // eliminations end up only removed. Only eliminations of the same scenario
                        // and this source period are copied.
                        foreach (ConsolidatieEliminatie sbconsolidatieeliminatie in sbconsolidatie.ConsolidatieEliminaties.Where(x => x.Scenario == (budget ? Scenario.Budget : Scenario.Actuals) && x.Periode == sbconsolidatieperiode).ToList())
                        {
                            // The rubric is looked up in the target by the source's RubriekId, so
                            // both databases are assumed to share rubric ids.
                            Rubriek greytrubriek = greytdb.Db_Rubrieken.FirstOrDefault(x => x.RubriekId == sbconsolidatieeliminatie.Rubriek.RubriekId);
                            cynetoConsolidatie.ConsolidatieEliminaties.Add(new ConsolidatieEliminatie { Scenario = sbconsolidatieeliminatie.Scenario, Periode = greytperiode, Rubriek = greytrubriek, Debet = sbconsolidatieeliminatie.Debet, Credit = sbconsolidatieeliminatie.Credit });
                        }
                    }
                }


                greytdb.SaveChanges();
                stap = stap + 1;
                percentage = stap / aantalstappen;
                if (exportprogress != null)
                {
                    exportprogress.ToonProgressie(percentage, "(" + ((int)(percentage * 100)).ToString() + "%)", null);
                }

                totalestappen = 0;

                List<Dochter> SDochters = sbconsolidatie.Dochters.ToList();
                foreach (Dochter sbdochter in SDochters)
                {
                    totalestappen = totalestappen + 1;
                    percentage = totalestappen / SDochters.Count();
                    if (exportprogress != null)
                    {
                        exportprogress.ToonItemProgressie(percentage, "(" + ((int)(percentage * 100)).ToString() + "%)", "Dochters");
                    }
                    // Subsidiary administrations are matched on OfflineId rather than name. The
                    // result is null when the target has no such administration.
                    Administratie greytdochteradministratie = greytdb.Db_Administraties.FirstOrDefault(x => x.OfflineId == sbdochter.Administratie.OfflineId);

                    // This comparison is by entity reference within the target context, against
                    // the subsidiaries loaded with the consolidation.
                    Dochter greytdochter = cynetoConsolidatie.Dochters.FirstOrDefault(x => x.Administratie == greytdochteradministratie);
                    if (greytdochter == null)
                    {
                        greytdochter = new Dochter();
                        cynetoConsolidatie.Dochters.Add(greytdochter);
                    }
                    greytdochter.Administratie = greytdochteradministratie;
                    greytdochter.Percentage = sbdochter.Percentage;
                    greytdochter.Volgorde = sbdochter.Volgorde;

                    // This DELETE clears every elimination of the subsidiary, regardless of
                    // scenario or period, and the source set is then copied in full. The
                    // Verwijderen flag plays no part here.
                    sqlCommand = "DELETE dochtereliminaties  WHERE dochter_dochterid = {0}";
                    greytdb.Database.ExecuteSqlCommand(sqlCommand, greytdochter.DochterId);
                    foreach (DochterEliminatie sbdochtereliminatie in sbdochter.DochterEliminaties.ToList())
                    {

                        Rubriek greytrubriek = greytdb.Db_Rubrieken.FirstOrDefault(x => x.RubriekId == sbdochtereliminatie.Rubriek.RubriekId);
                        greytdochter.DochterEliminaties.Add(new DochterEliminatie  { Rubriek = greytrubriek, VolledigeEliminatie = sbdochtereliminatie.VolledigeEliminatie });
                    }

                    // Rates use the same year*1000+period range test as the consolidation periods
                    // above.
                    foreach (DochterKoers sbdochterkoers in sbdochter.DochterKoersen.Where(x => int.Parse(x.Periode.Jaar + x.Periode.Periodenr.ToString().PadLeft(3, '0')) >= int.Parse(vanjaar + vanperiode.ToString().PadLeft(3, '0')) && int.Parse(x.Periode.Jaar + x.Periode.Periodenr.ToString().PadLeft(3, '0')) <= int.Parse(tmtjaar + tmtperiode.ToString().PadLeft(3, '0'))).ToList())
                    {

                        // The period comes from the consolidation administration's periods, filled
                        // by the earlier loop. A rate whose period is outside that
                        // administration's in-range periods finds null here.
                        Periode greytperiode = greytconsolidatieadministratie.Periodes.FirstOrDefault(x => x.Jaar == sbdochterkoers.Periode.Jaar && x.Periodenr == sbdochterkoers.Periode.Periodenr);
                        sqlCommand = "DELETE dochterkoersen  WHERE dochter_dochterid = {0} AND periode_periodeid = {1} ";
                        // Existing rates for this subsidiary and period are removed before the new
                        // one is added, so each period keeps one rate row after the save.
                        greytdb.Database.ExecuteSqlCommand(sqlCommand, greytdochter.DochterId, greytperiode.PeriodeId);
                        
                        // Actual and budget percentages and rates are copied together, whatever
                        // scenario aktie names.
                        greytdochter.DochterKoersen.Add(new DochterKoers { Periode = greytperiode, Percentage =sbdochterkoers.Percentage, BalansKoers = sbdochterkoers.BalansKoers, ResultaatKoers =sbdochterkoers.ResultaatKoers, BudgetPercentage =sbdochterkoers.BudgetPercentage, BudgetBalansKoers=sbdochterkoers.BudgetBalansKoers, BudgetResultaatKoers=sbdochterkoers.BudgetResultaatKoers });
                    }
                }

                // All subsidiary, elimination and rate additions are written to the target in this
                // single save.
                greytdb.SaveChanges();


                // Any exception from the stored procedure is caught and discarded, so the method
                // returns normally even if sp_cyneto fails.
                try
                {
                    greytdb.Database.ExecuteSqlCommand("sp_cyneto");

                }
                catch (Exception)
                {


                }
            }
        }
    }
}
