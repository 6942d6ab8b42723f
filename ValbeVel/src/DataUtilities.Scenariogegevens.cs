/*
 * Loads and saves a client relation's budget scenarios and scenario build-up rules.
 * ConfigMgr.LanlerixSQL chooses the store: XML files under the administration directory, or the
 * Lanlerix SQL data context. The save entry points and the build-up query first swap a subsidiary
 * for its parent company by matching Moederbedrijf_ID against Handelsnaam in Klantrelatielijst, so
 * subsidiaries read and write the parent's data. The XML scenario reader uses the relation exactly
 * as given. Both scenario savers clean the caller's list in place before writing.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;

using BelvaRix;

using Microsoft.Practices.EnterpriseLibrary.ExceptionHandling;
using System.Data;
using System.Data.Entity;
using System.Globalization;
using Lanlerix.SQLData;
using System.Data.SqlClient;
using Lanlerix.SQLData.Models;

#endregion

namespace ValbeVel
{
    public static partial class DataUtilities
    {
        // Scenariogegevens:

        public static List<ScenarioItem> Opvragen_Scenariogegevens_XML(Klantrelatie klantrelatie)
        {
            // The result starts empty, so a missing file is handled the same way as a file with no
            // entries.
            List<ScenarioItem> functieresultaat = new List<ScenarioItem>();
            XmlSerializer reader = null;

            if (File.Exists(DirectoryMgr.VolledigPadAdministratietabelKlantrelatie("Scenariogegevens",klantrelatie)))
            {
                reader = new XmlSerializer(typeof(List<ScenarioItem>));
                using (StreamReader bestand = new StreamReader(DirectoryMgr.VolledigPadAdministratietabelKlantrelatie("Scenariogegevens", klantrelatie)))
                {
                    functieresultaat = (List<ScenarioItem>) reader.Deserialize(bestand);

                }
            }
            // When no scenario is found, a single default is returned: empty code, description
            // "Budget", marked standard and not expired. Callers therefore get at least one entry.
            if (functieresultaat.Count==0)
            {
                ScenarioItem item = new ScenarioItem();
                item.Code = "";
                item.Omschrijving = "Budget";
                item.Standaard = true;
                item.Vervallen = false;
                functieresultaat.Add(item);
            }


            return functieresultaat;
        }

        public static void Opslaan_Scenariogegevens(Klantrelatie pklantrelatie, List<ScenarioItem> scenarios)
        {
            // A relation with a parent company is replaced by that parent, so a subsidiary's
            // scenarios are stored with the parent.
            Klantrelatie klantrelatie = pklantrelatie;

            if (!(string.IsNullOrEmpty(pklantrelatie.Moederbedrijf_ID)))

                klantrelatie = Klantrelatielijst.Where(x => x.Handelsnaam == pklantrelatie.Moederbedrijf_ID).FirstOrDefault();

            // FirstOrDefault yields null when no relation's Handelsnaam equals the parent id, and
            // the original relation is used instead.
            if (klantrelatie == null)
                klantrelatie = pklantrelatie;

            if (ConfigMgr.LanlerixSQL == true)
            {
                Opslaan_Scenariogegevens_SQL(klantrelatie, scenarios);

            }
            else
            {
                Opslaan_Scenariogegevens_XML(klantrelatie, scenarios);
            }


        }

        public static void Opslaan_Scenariogegevens_SQL(Klantrelatie klantrelatie, List<ScenarioItem> scenarios)
        {


            if (scenarios == null)
                return;
            // Nulls are removed before the Code check on the next line so it never dereferences
            // null. Upper-casing then makes "abc" and "ABC" map to the same stored code. These
            // steps change the caller's list.
            scenarios.RemoveAll(x => x == null);
            scenarios.RemoveAll(x => x.Code == null);
            scenarios.ForEach(x => x.Code = x.Code.ToUpper());

            AdministrationDataContext adc = new AdministrationDataContext();

            // The administration row is found by trading name, and its Moederbedrijf navigation is
            // loaded along with it.
            Administratie administratie = adc.Db_Administraties.Include("Moederbedrijf").Where(x => x.Handelsnaam == klantrelatie.Handelsnaam).FirstOrDefault();




            foreach (ScenarioItem si in scenarios)
            {
                BudgetScenario scenario = null;

                // An item without an id is matched on administration and code. When no row
                // matches, a new row is added to the context, and its fields are filled in after
                // this branch.
                if (string.IsNullOrEmpty(si.BudgetScenarioId))
                {
                    scenario = adc.Db_BudgetScenarios.Where(x => x.AdministratieId == administratie.AdministratieId && x.Code == si.Code).FirstOrDefault();
                    if (scenario == null)
                    {
                        scenario = new BudgetScenario();
                        scenario.AdministratieId = administratie.AdministratieId;
                        adc.Db_BudgetScenarios.Add(scenario);

                    }
 
 


                }
                else
                {
                    // The stored id is text here, so a non-numeric value makes int.Parse throw a
                    // FormatException.
                    int budgetscenarioid = int.Parse(si.BudgetScenarioId);
                    scenario = adc.Db_BudgetScenarios.Where(x => x.BudgetScenarioId == budgetscenarioid).FirstOrDefault();
                }

                // The same copy step updates a tracked existing row or fills a newly added one.
                // Nothing reaches the database until SaveChanges.
                scenario.Code = si.Code;
                scenario.Omschrijving = si.Omschrijving;
                scenario.Standaard = si.Standaard;
                scenario.Vervallen = si.Vervallen;

            }
            // A single SaveChanges call commits every insert and update collected in the loop
            // together.
            adc.SaveChanges();


        }
        public static void Opslaan_Scenariogegevens_XML(Klantrelatie klantrelatie, List<ScenarioItem> scenarios)
        {

            if (scenarios == null)
                return;
            scenarios.RemoveAll(x => x == null);
            scenarios.RemoveAll(x => x.Code == null);
            scenarios.ForEach(x => x.Code = x.Code.ToUpper());
            // The per-client folder, named after the trading name, is created first because
            // StreamWriter does not create missing directories.
            if (Directory.Exists(Path.Combine(DirectoryMgr.VolledigPadDirectoryMetAdministratiebestanden(), klantrelatie.Handelsnaam))
             == false)
                Directory.CreateDirectory(Path.Combine(DirectoryMgr.VolledigPadDirectoryMetAdministratiebestanden(), klantrelatie.Handelsnaam));
 
            XmlSerializer writer = new XmlSerializer(typeof(List<ScenarioItem>));
            // StreamWriter truncates an existing file, so the saved list replaces the whole stored
            // scenario table.
            using (StreamWriter bestand = new StreamWriter(DirectoryMgr.VolledigPadAdministratietabelKlantrelatie("Scenariogegevens", klantrelatie)))
            {
                writer.Serialize(bestand, scenarios);
            }

        }
        // ScenarioOpbouw

        public static List<ScenarioOpbouwItem> Opvragen_ScenarioOpbouw(Klantrelatie pklantrelatie)
        {
            // Build-up rules are read from the parent company when one is found, matching how they
            // are saved.
            Klantrelatie klantrelatie = pklantrelatie;

            if (!(string.IsNullOrEmpty(pklantrelatie.Moederbedrijf_ID)))

                klantrelatie = Klantrelatielijst.Where(x => x.Handelsnaam == pklantrelatie.Moederbedrijf_ID).FirstOrDefault();

            if (klantrelatie == null)
                klantrelatie = pklantrelatie;

            if (ConfigMgr.LanlerixSQL == true)
            {
                return Opvragen_ScenarioOpbouw_SQL(klantrelatie);
            }
            else
            {
                return Opvragen_ScenarioOpbouw_XML(klantrelatie);

            }

        }
        public static List<ScenarioOpbouwItem> Opvragen_ScenarioOpbouw_SQL(Klantrelatie klantrelatie)
        {



            List<ScenarioOpbouwItem> functieResultaat;
            AdministrationDataContext adc = new AdministrationDataContext();
 

            Administratie administratie = adc.Db_Administraties.Where(x => x.Handelsnaam == klantrelatie.Handelsnaam).FirstOrDefault();

            functieResultaat = new List<ScenarioOpbouwItem>();


            // ToList runs the query once before the loop. The Include calls load the three
            // navigation properties the loop reads, so they are fetched with that query.
            foreach (BudgetScenarioOpbouw bo in adc.Db_BudgetScenarioOpbouw
                .Where(x => x.BudgetScenario.AdministratieId == administratie.AdministratieId)
           .Include("BudgetScenario")
       .Include("BronAdministratie")
       .Include("BronScenario").ToList())
            {


                ScenarioOpbouwItem soi = new ScenarioOpbouwItem() {BudgetScenarioCode = bo.BudgetScenario.Code, BudgetJaar = bo.BudgetJaar};
                functieResultaat.Add(soi);
                soi.BronBudget = bo.BronBudget;
                // A missing source administration or source scenario becomes an empty string
                // rather than null.
                soi.BronAdministratie = bo.BronAdministratie == null ? "" : bo.BronAdministratie.Handelsnaam;
                soi.BronJaar = bo.BronJaar;
                soi.BronScenarioCode = bo.BronScenario == null ? "" : bo.BronScenario.Code;
                soi.MutatiePercentages = new List<BudgetPercentage>();
                // Percentages are stored as "id;value" pairs joined by '|'. Empty text gives an
                // empty percentage list.
                if (!string.IsNullOrEmpty(bo.MutatiePercentages))
                {
                    string[] percentages = bo.MutatiePercentages.Split('|');

                    foreach (string percentage in percentages)
                    {
                        string[] deelpercentages = percentage.Split(';');
                        // For example, the pair "7;2.5" gives Id "7" and Percentage 2.5. The en-US
                        // culture fixes the decimal point regardless of the machine's culture, and
                        // each pair must contain a ';' to supply index 1.
                        soi.MutatiePercentages.Add(new BudgetPercentage() { Id = deelpercentages[0], Percentage = decimal.Parse(deelpercentages[1], new CultureInfo("en-US")) });

                    }

                }
            }
            return functieResultaat;
        }
        public static List<ScenarioOpbouwItem> Opvragen_ScenarioOpbouw_XML(Klantrelatie klantrelatie)
        {
            List<ScenarioOpbouwItem> functieresultaat = new List<ScenarioOpbouwItem>();
            XmlSerializer reader = null;

            if (File.Exists(DirectoryMgr.VolledigPadAdministratietabelKlantrelatie("ScenarioOpbouw", klantrelatie)))
            {
                reader = new XmlSerializer(typeof(List<ScenarioOpbouwItem>));
                using (StreamReader bestand = new StreamReader(DirectoryMgr.VolledigPadAdministratietabelKlantrelatie("ScenarioOpbouw", klantrelatie)))
                {
                    functieresultaat = (List<ScenarioOpbouwItem>)reader.Deserialize(bestand);

                }
            }
            // Null scenario codes from the file are normalised to empty strings, so callers
            // comparing codes get no nulls.
            foreach (ScenarioOpbouwItem soi in functieresultaat)
            {
                soi.BudgetScenarioCode = soi.BudgetScenarioCode ?? "";

            }

            return functieresultaat;
        }

      
        public static void Opslaan_ScenarioOpbouw(Klantrelatie pklantrelatie, List<ScenarioOpbouwItem> scenarioopbouw)
        {
            Klantrelatie klantrelatie = pklantrelatie;

            if (!(string.IsNullOrEmpty(pklantrelatie.Moederbedrijf_ID)))

                klantrelatie = Klantrelatielijst.Where(x => x.Handelsnaam == pklantrelatie.Moederbedrijf_ID).FirstOrDefault();

            if (klantrelatie == null)
                klantrelatie = pklantrelatie;

            // Dispatches on the configured store, after the same parent-company redirect used by
            // the other entry points.
            if (ConfigMgr.LanlerixSQL == true)
            {
                Opslaan_ScenarioOpbouw_SQL(klantrelatie, scenarioopbouw);

            }
            else
            {
                Opslaan_ScenarioOpbouw_XML(klantrelatie, scenarioopbouw);
            }

        }
    }

}
