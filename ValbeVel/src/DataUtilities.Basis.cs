/*
 * Static data-access helpers that delete imported source data and period balances from the
 * administration database with parameterised raw SQL, look up administrations and consolidations
 * by name, and store custom rubrieken. Each database method opens its own
 * AdministrationDataContext. The second half caches the client-relation and consolidation lists.
 * Klantrelatielijst is reloaded when IsKlantrelatielijstGewijzigd sees a newer file write time or
 * Mutatiedatum. KlantrelatiesGebruikerBasis filters that list for the current user, and the other
 * client properties narrow that result further.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Entity;
using System.Data.SqlClient;
using System.Linq;
using System.IO;
using System.Web;
using Newtonsoft.Json;
using System.Windows.Forms;
using Lanlerix.SQLData;
using Lanlerix.SQLData.Models;

namespace ValbeVel
{
    public static partial class DataUtilities
    {
        #region *** SB_Basis ***
        /// <summary>
        /// Handles every entry flagged Verwijderen in two steps: first it deletes all balances of
        /// the file's period and scenario, then the source-file row itself. If no unflagged entry
        /// remains afterwards, the account data of the administration is removed as well.
        /// </summary>
        public static void VerwijderenBrongegevens(List<SB_BrongegevensM> brongegevens)
        {
            AdministrationDataContext sbcontext = new AdministrationDataContext();
            // Stays 0 when nothing was flagged. That keeps an empty list, where 0 - 0 = 0 would
            // also pass the count test, from triggering the cleanup below. Otherwise it holds the
            // administration of the last processed file.
            long administratieid = 0;
            foreach (SB_BrongegevensM brongegeven in brongegevens.Where(x => x.Verwijderen))
            {
                // Eager-loads period, scenario and the period's administration so the ids used in
                // the statements are available without further queries.
                BronbestandSQL bronbestandsql = sbcontext.Db_Bronbestanden.Where(x => x.BronbestandId == brongegeven.BronbestandId).
                    Include("Periode").
                    Include("BudgetScenario").
                    Include("Periode.Administratie").
                    FirstOrDefault();
                administratieid = bronbestandsql.Periode.Administratie.AdministratieId;

                string statementString = "";
                object[] parameters;
                // A file without scenario needs IS NULL, because "= @p1" with a NULL parameter
                // matches no row in SQL.
                if (bronbestandsql.BudgetScenario == null)
                {
                    statementString = "DELETE periodesaldi WHERE periode_periodeid = @p0 AND budgetscenario_budgetscenarioid IS NULL";
                    parameters = new object[] { bronbestandsql.Periode.PeriodeId };
                }
                else
                { 
                    statementString = "DELETE periodesaldi WHERE periode_periodeid = @p0 AND budgetscenario_budgetscenarioid = @p1";
                    parameters = new object[] { bronbestandsql.Periode.PeriodeId, bronbestandsql.BudgetScenario.BudgetScenarioId };
                }
                // Removes all balances of that period and scenario, not only rows from this file;
                // they go before the file row itself.
                sbcontext.Database.ExecuteSqlCommand(statementString, parameters);
                statementString = "DELETE bronbestanden WHERE bronbestandid = @p0 ";
                sbcontext.Database.ExecuteSqlCommand(statementString, brongegeven.BronbestandId);
            }
            // Example: with 3 entries of which 3 are flagged, 3 - 3 = 0 and the account data is
            // dropped; with 2 flagged the result is 1 and nothing more is deleted.
            if (administratieid != 0)
                if (brongegevens.Count() - brongegevens.Where(x => x.Verwijderen).Count() == 0)
                {
                    string statementString;
                    // Rubriceringen rows point at grootboekrekeningen through
                    // grootboekrekening_grootboekrekeningid, so they are removed first and none is
                    // left referring to a deleted account.
                    statementString = "DELETE rubriceringen WHERE administratie_administratieid = @p0";
                    sbcontext.Database.ExecuteSqlCommand(statementString, administratieid);
                    statementString = "DELETE grootboekrekeningen WHERE administratie_administratieid = @p0";
                    sbcontext.Database.ExecuteSqlCommand(statementString, administratieid);
                    statementString = "DELETE rubriekomschrijvingen WHERE administratieid = @p0";
                    sbcontext.Database.ExecuteSqlCommand(statementString, administratieid);
                }
        }

        #endregion

        #region *** SB_Basis ***
        /// <summary>
        /// Deletes the actual-scenario balances of ledger accounts for one month of the client's
        /// administration. The administration is found by plain trade-name equality, without the
        /// trailing-dot variant of ZoekAdministratie, and the period via BepaalPeriode.
        /// </summary>
        public static void VerwijderBrongegevensPeriode(Klantrelatie klantrelatie, int maand, int jaar, BelvaRix.BronSoort bronsoort)
        {
            AdministrationDataContext sbcontext = new AdministrationDataContext();
            Administratie administratie = sbcontext.Db_Administraties.Where(x => x.Handelsnaam == klantrelatie.Handelsnaam).FirstOrDefault();
            Periode periode = BepaalPeriode(sbcontext, administratie, jaar, maand);

            // The inner join with rubriceringen leaves balances of accounts without a rubricering
            // untouched. @p0 to @p2 are bound positionally to the extra arguments of
            // ExecuteSqlCommand.
            string statementString = "DELETE periodesaldi FROM periodesaldi t1 " +
                "JOIN rubriceringen t2 ON t2.grootboekrekening_grootboekrekeningid = t1.grootboekrekening_grootboekrekeningid " +
                "JOIN grootboekrekeningen t3 ON t3.grootboekrekeningid = t1.grootboekrekening_grootboekrekeningid " +
                "WHERE t1.periode_periodeid = @p0 AND t1.scenario = @p1 AND t3.Rekeningtype = @p2";
            // Financieel removes balances whose rubriek id does not start with 102 and Rubrieken
            // only those that do; any other source kind adds no filter and deletes both groups.
            if (bronsoort == BelvaRix.BronSoort.Financieel)
                statementString += " AND t2.rubriek_rubriekid NOT LIKE '102%'";
            if (bronsoort == BelvaRix.BronSoort.Rubrieken)
                statementString += " AND t2.rubriek_rubriekid LIKE '102%'";
            // The enums are cast to int because the scenario and Rekeningtype columns are compared
            // as numbers.
            sbcontext.Database.ExecuteSqlCommand(statementString, periode.PeriodeId, (int)Lanlerix.SQLData.Models.Scenario.Actuals, (int)Lanlerix.SQLData.Models.Rekeningtype.Grootboek);
        }
        #endregion

        #region *** SB_Basis ***
        /// <summary>
        /// Same as VerwijderBrongegevensPeriode but for budget balances. The budget scenario is
        /// looked up by code within the administration, and the statement filters on it instead of
        /// on the account type, so there is no join with grootboekrekeningen.
        /// </summary>
        public static void VerwijderBudgetgegevensPeriode(Klantrelatie klantrelatie, int maand, int jaar, ScenarioItem scenario, BelvaRix.BronSoort bronsoort)
        {
            AdministrationDataContext sbcontext = new AdministrationDataContext();
            Administratie administratie = sbcontext.Db_Administraties.Where(x => x.Handelsnaam == klantrelatie.Handelsnaam).FirstOrDefault();
            Periode periode = BepaalPeriode(sbcontext, administratie, jaar, maand);
            Lanlerix.SQLData.Models.BudgetScenario budgetscenario;
            budgetscenario = sbcontext.Db_BudgetScenarios.Where(x => x.AdministratieId == administratie.AdministratieId && x.Code == scenario.Code).FirstOrDefault();

            string statementString = "DELETE periodesaldi FROM periodesaldi t1 " +
                "JOIN rubriceringen t2 on t2.grootboekrekening_grootboekrekeningid = t1.grootboekrekening_grootboekrekeningid " +
                "WHERE t1.periode_periodeid = @p0 AND t1.scenario = @p1 AND t1.budgetscenario_budgetscenarioid = @p2";
            if (bronsoort == BelvaRix.BronSoort.Financieel)
                statementString += " AND t2.rubriek_rubriekid NOT LIKE '102%'";
            if (bronsoort == BelvaRix.BronSoort.Rubrieken)
                statementString += " AND t2.rubriek_rubriekid LIKE '102%'";
            sbcontext.Database.ExecuteSqlCommand(statementString, periode.PeriodeId, (int)Lanlerix.SQLData.Models.Scenario.Budget, budgetscenario.BudgetScenarioId);
        }
        #endregion

        #region *** SB_Basis ***
        /// <summary>
        /// Case-insensitive match on trade name that also accepts a stored name with one extra
        /// trailing dot, so "Foo BV" finds "foo bv.". Returns null when nothing matches;
        /// consolidations, parent company and the parent's own parent and consolidations are loaded
        /// eagerly.
        /// </summary>
        public static Administratie ZoekAdministratie(AdministrationDataContext sbcontext, string handelsnaam)
        {
            Administratie administratie = sbcontext.Db_Administraties.Where(x => x.Handelsnaam.ToLower() == handelsnaam.ToLower()
                || x.Handelsnaam.ToLower() == (handelsnaam.ToLower()+ ".")).
                Include("Consolidaties").
                Include("Moederbedrijf").
                Include("Moederbedrijf.Consolidaties").
                Include("Moederbedrijf.Moederbedrijf").
                FirstOrDefault();
            return administratie;
        }
        #endregion

        #region *** SB_Basis ***
        /// <summary>
        /// Uses the same case-insensitive and trailing-dot rule as ZoekAdministratie, but on
        /// consolidation name. Eager-loads the owning administration and the subsidiaries with
        /// their administrations; returns null when nothing matches.
        /// </summary>
        public static ConsolidatieSQL ZoekConsolidatie(AdministrationDataContext sbcontext, string consolidatienaam)
        {
            ConsolidatieSQL consolidatie = sbcontext.Db_Consolidaties.Where(x => x.ConsolidatieNaam.ToLower() == consolidatienaam.ToLower()
                || x.ConsolidatieNaam.ToLower() == (consolidatienaam.ToLower()+"."))
            .Include("Administratie")
            .Include("Dochters")
            .Include("Dochters.Administratie")
            .FirstOrDefault();
            return consolidatie;
        }
        #endregion

        #region *** SB_Basis ***
        /// <summary>
        /// Writes the flattened container tree to the rubrieken table and saves everything in one
        /// SaveChanges at the end. Custom (Maatwerk) containers are created when missing and get
        /// their flags and debit/credit type; other containers only have Verbergen updated.
        /// </summary>
        public static void Opslaan_Rubrieken(Bronbestand bronbestand)
        {
            AdministrationDataContext sbcontext = new AdministrationDataContext();
            // Starting point for numbering: with a current maximum of 40, two custom rubrieken
            // without a sort order get 41 and 42.
            int maxsortering = Convert.ToInt32(sbcontext.Db_Rubrieken.Max(x => x.Sortering));
            foreach (KeyValuePair<string, DataContainer> kv in bronbestand.DataContainersAlsPlatteLijst)
            {
                long rubriekid = ContainerIdStringToLong(kv.Value.Id, false);
                Rubriek rubriek = sbcontext.Db_Rubrieken.Where(x => x.RubriekId == rubriekid).FirstOrDefault();
                if (kv.Value.Maatwerk)
                {
                    long parentid = ContainerIdStringToLong(kv.Value.Parent.Id, false);
                    if (rubriek == null)
                    {
                        rubriek = new Rubriek()
                        {
                            RubriekId = rubriekid,
                            Omschrijving = kv.Value.Naam,
                            Parent_BalansVW_Id = parentid,
                        };
                        sbcontext.Db_Rubrieken.Add(rubriek);
                    }
                    rubriek.Maatwerk = kv.Value.Maatwerk;
                    rubriek.Verbergen = kv.Value.Verbergen;
                    rubriek.Rubriektype = kv.Value.IsDebet ? Rubriektype.Debet : Rubriektype.Credit;
                    // Only an unset sort order (0) is replaced, so existing rubrieken keep their
                    // position.
                    if (rubriek.Sortering == 0)
                    {
                        maxsortering++;
                        rubriek.Sortering = maxsortering;
                    }
                }
                else
                {
                    rubriek.Verbergen = kv.Value.Verbergen;
                }
            }
            sbcontext.SaveChanges();
        }
        #endregion



        #region *** SB_Basis ***
        /// <summary>
        /// Cached client-relation list, rebuilt when the source has changed or nothing is cached. A
        /// rebuild also clears the per-user list so it is derived again from the new data.
        /// </summary>
        public static KlantrelatieLijst Klantrelatielijst
        {
            get
            {
                if (IsKlantrelatielijstGewijzigd || klantrelatielijst == null)
                {
                    klantrelatielijst = new KlantrelatieLijst(DirectoryMgr.VolledigPadVanBestandMetKlantrelaties());
                    // Zonder bestand (een nieuwe map met gegevens) is de lijst leeg; het eerste Opslaan maakt het bestand.
                    if (BelvaRix.ConfigMgr.LanlerixSQL || File.Exists(klantrelatielijst.VolledigPad))
                        klantrelatielijst.Inlezen();
                    KlantrelatiesGebruikerBasis = null;
                }
                return klantrelatielijst;
            }
            set
            {
                // Setting the list drops the derived per-user cache through its field, without
                // going through its property.
                klantrelatielijst = value;
                klantrelatiesgebruikerbasis = null;
            }
        }
        #endregion


        #region *** SB_Basis ***
        /// <summary>
        /// Compares the newest change marker with the one seen on the previous call. In file mode
        /// that marker is the file's last write time; in SQL mode it is the latest Mutatiedatum of
        /// all administrations, or null when there are none. The marker is stored on every call, so
        /// a change is reported only to the first caller; on a change the cached list is also
        /// cleared through the Klantrelatielijst setter.
        /// </summary>
        static bool IsKlantrelatielijstGewijzigd
        {
            get
            {
                DateTime? LaatstGelezen;
                LaatstGelezen = null;
                if (!BelvaRix.ConfigMgr.LanlerixSQL)
                {
                    LaatstGelezen = File.GetLastWriteTime(DirectoryMgr.VolledigPadVanBestandMetKlantrelaties());
                }
                else
                {
                    AdministrationDataContext sbcontext = new AdministrationDataContext();
                    if (sbcontext.Db_Administraties.Count() != 0)
                    {
                        LaatstGelezen = sbcontext.Db_Administraties.Max(x => x.Mutatiedatum);
                    }
                }
                bool result = KlantrelatielijstLaatstGelezen != LaatstGelezen;
                if (result)
                    Klantrelatielijst = null;
                KlantrelatielijstLaatstGelezen = LaatstGelezen;
                return result;
            }
        }
        #endregion

        #region *** SB_Basis ***
        /// <summary>
        /// Selects clients that are not consolidations and for which the user has some right.
        /// Unless the cost-centre module is on, it also requires that they have no parent company.
        /// It then appends the client entry of each of the user's consolidations and sorts by
        /// Handelsnaam_Rapportage. The cache keeps those consolidation entries and drops them on
        /// return when KlantrelatiesConsolidatie is false.
        /// </summary>
        public static List<Klantrelatie> KlantrelatiesGebruikerBasis
        {
            get
            {
                if (IsKlantrelatielijstGewijzigd || klantrelatiesgebruikerbasis == null)
                {
                    klantrelatiesgebruikerbasis = Klantrelatielijst.Where(x => x != null && string.IsNullOrEmpty(x.Consolidatie_ID) && BelvaRix.ConfigMgr.BepaalRechtenGebruiker(x.Gebruikersrechten) != BelvaRix.ConfigMgr.Rechten.GEEN
                        && (BelvaRix.ConfigMgr.KostenplaatsenModule || string.IsNullOrEmpty(x.Moederbedrijf_ID))).ToList();
                    Klantrelatie klantrelatie;
                    foreach (Consolidatie consolidatie in ConsolidatiesGebruiker)
                    {
                        // Only the first client with that Consolidatie_ID is added; a
                        // consolidation without a matching client is skipped.
                        klantrelatie = Klantrelatielijst.FirstOrDefault(x => x.Consolidatie_ID == consolidatie.ConsolidatieNaam);
                        if (klantrelatie != null)
                            klantrelatiesgebruikerbasis.Add(klantrelatie);
                    }
                    // Sortering aangeven op handelsnaam voor rapportage.
                    klantrelatiesgebruikerbasis = klantrelatiesgebruikerbasis.OrderBy(x => x.Handelsnaam_Rapportage).ToList();
                }
                if (KlantrelatiesConsolidatie)
                    return klantrelatiesgebruikerbasis;
                else
                    return klantrelatiesgebruikerbasis.Where(x => string.IsNullOrEmpty(x.Consolidatie_ID)).ToList();
            }
            set { klantrelatiesgebruikerbasis = value; }
        }
        #endregion

        #region *** SB_Basis ***
        /// <summary>
        /// Clients shown to the user: not deleted, not consolidation entries, and subsidiaries only
        /// when ToonKostenplaatsen is set.
        /// </summary>
        public static List<Klantrelatie> KlantrelatiesGebruiker
        {
            get
            {
                return KlantrelatiesGebruikerBasis.Where(x => x.Verwijderd == false && string.IsNullOrEmpty(x.Consolidatie_ID) && (ToonKostenplaatsen || string.IsNullOrEmpty(x.Moederbedrijf_ID))).ToList(); ;
            }
        }
        #endregion

        #region *** SB_Basis ***
        /// <summary>
        /// Like KlantrelatiesGebruiker, but entries with a Moederbedrijf_ID are excluded regardless
        /// of any setting.
        /// </summary>
        public static List<Klantrelatie> KlantrelatiesGebruikerZonderKostenplaatsen
        {
            get
            {
                return KlantrelatiesGebruikerBasis.Where(x => x.Verwijderd == false && string.IsNullOrEmpty(x.Consolidatie_ID) && string.IsNullOrEmpty(x.Moederbedrijf_ID)).ToList(); ;
            }
        }
        #endregion

        #region *** SB_Basis ***
        /// <summary>
        /// Unlike the client list, the consolidation file is read without first checking that it
        /// exists. A rebuild resets ConsolidatiesGebruiker so it is derived again from the new
        /// list.
        /// </summary>
        public static ConsolidatieLijst Consolidatielijst
        {
            get
            {
                if ((IsConsolidatielijstGewijzigd || consolidatielijst == null))
                {
                    consolidatielijst = new ConsolidatieLijst(DirectoryMgr.VolledigPadVanBestandMetConsolidaties());
                    consolidatielijst.Inlezen();
                    ConsolidatiesGebruiker = null;
                }
                return consolidatielijst;
            }
            set
            {
                consolidatielijst = value;
                consolidatiesgebruiker = null;
            }
        }
        #endregion
    }
}
