/*
 * Copies a consolidation inside the SQL data store, and writes selected client relations with
 * their files as XML into an export folder. ConsolidatieKopie loads a named consolidation with its
 * administration, periods, subsidiaries, rates and eliminations. It then creates a new
 * administration and consolidation in three save rounds, matching every copied record to the new
 * periods. ExporterenAdministraties merges the given relations into the Klantrelaties.xml of the
 * target folder and rewrites each relation's linked containers, source files and cost-centre files
 * under a folder named after its Handelsnaam, showing progress in a FrmProgress window.
 * TeImporterenAdministraties reads that relation list back.
 */
using BelvaRix;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Entity;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace ValbeVel
{
    public static partial class DataUtilities
    {
        #region Public Methods

        /// <summary>
        /// Creates consolidation naarconsolidatienaam as a copy of vanconsolidatienaam. The copy
        /// gets its own administration and periods, but its subsidiaries keep pointing at the same
        /// subsidiary administrations and its eliminations at the same Rubriek entities; only the
        /// linking records are new.
        /// </summary>
        public static void ConsolidatieKopie(string vanconsolidatienaam, string naarconsolidatienaam)
        {
            using (Lanlerix.SQLData.AdministrationDataContext admcontext = new Lanlerix.SQLData.AdministrationDataContext())
            {
                // Zoek een bestaande consolidatie
                Lanlerix.SQLData.Models.ConsolidatieSQL consolidatieteldupliceren = admcontext.Db_Consolidaties
                                                                                                .Include(x => x.Administratie)
                                                                                                .Include(x => x.Administratie.Periodes)
                                                                                                .Include(x => x.Dochters)
                                                                                                .Include(x => x.Dochters.Select(y => y.Administratie))
                                                                                                .Include(x => x.Dochters.Select(y => y.DochterKoersen))
                                                                                                .Include(x => x.Dochters.Select(y => y.DochterKoersen.Select(z => z.Periode)))
                                                                                                .Include(x => x.Dochters.Select(y => y.Consolidatie))
                                                                                                .Include(x => x.ConsolidatieEliminaties)
                                                                                                .Include(x => x.ConsolidatieEliminaties.Select(y => y.Periode))
                                                                                                .Include(x => x.ConsolidatieEliminaties.Select(y => y.Rubriek))
                                                                                                .FirstOrDefault(x => x.ConsolidatieNaam == vanconsolidatienaam);
                // The subsidiaries' eliminations in a query of their own: two collections side by side in one query need APPLY, which not every database has.
                admcontext.Db_DochterEliminaties.Include(x => x.Rubriek).Where(x => x.Dochter.Consolidatie.ConsolidatieId == consolidatieteldupliceren.ConsolidatieId).Load();

                // Kopieer de administratie van deze consolidatie.
                Lanlerix.SQLData.Models.Administratie admniewconsolidatie = new Lanlerix.SQLData.Models.Administratie()
                {
                    Handelsnaam = naarconsolidatienaam + "_Cons",
                    Omschrijving = naarconsolidatienaam,
                    Ondernemingsvorm = "Consolidatie",
                    OfflineId = Guid.NewGuid(),
                    AantalPeriodes = consolidatieteldupliceren.Administratie.AantalPeriodes,
                    CultuurInformatie = consolidatieteldupliceren.Administratie.CultuurInformatie,
                    BalansKoers = consolidatieteldupliceren.Administratie.BalansKoers,
                    ResultaatKoers = consolidatieteldupliceren.Administratie.ResultaatKoers,
                    Mutatiedatum = DateTime.Now
                };

                // The administration is added before the consolidation that refers to it, so both
                // go into the first save. Handelsnaam gets a suffix and Omschrijving keeps the
                // bare name, e.g. "Groep2" gives Handelsnaam "Groep2_Cons".
                admcontext.Db_Administraties.Add(admniewconsolidatie);

                Lanlerix.SQLData.Models.ConsolidatieSQL cons = new Lanlerix.SQLData.Models.ConsolidatieSQL()
                {
                    ConsolidatieNaam = naarconsolidatienaam,
                    Administratie = admniewconsolidatie,
                    OvernemenOmschrVanKlant = consolidatieteldupliceren.OvernemenOmschrVanKlant
                };

                admcontext.Db_Consolidaties.Add(cons);

                // First save inserts only the administration and the consolidation; periods and
                // child records come in later saves, so if a later step fails these two rows are
                // already stored.
                admcontext.SaveChanges();

                // Periods are copied by value (year, number, description, begin and end date) into
                // the new administration; no source Periode entity is reused.
                foreach (Lanlerix.SQLData.Models.Periode periode in consolidatieteldupliceren.Administratie.Periodes)
                {
                    admniewconsolidatie.Periodes.Add(new Lanlerix.SQLData.Models.Periode()
                    {
                        Jaar = periode.Jaar,
                        Periodenr = periode.Periodenr,
                        Omschrijving = periode.Omschrijving,
                        Begindatum = periode.Begindatum,
                        Einddatum = periode.Einddatum
                    });
                }

                // Second save stores the copied periods. The lookups below search
                // admniewconsolidatie.Periodes in memory, which now holds these new entities.
                admcontext.SaveChanges();

                // Kopieer alle data.
                foreach (Lanlerix.SQLData.Models.ConsolidatieEliminatie consolidatieeliminatie in consolidatieteldupliceren.ConsolidatieEliminaties)
                {
                    // Maps the source elimination's period to the new period with the same year,
                    // period number, begin date and end date; Omschrijving is not compared. When
                    // nothing matches, vanperiode is null.
                    Lanlerix.SQLData.Models.Periode vanperiode = admniewconsolidatie.Periodes
                                                                                .FirstOrDefault(x => x.Jaar == consolidatieeliminatie.Periode.Jaar
                                                                                                     && x.Periodenr == consolidatieeliminatie.Periode.Periodenr
                                                                                                     && x.Begindatum == consolidatieeliminatie.Periode.Begindatum
                                                                                                     && x.Einddatum == consolidatieeliminatie.Periode.Einddatum);

                    // Scenario, Debet and Credit are copied as values, while Rubriek is the same
                    // tracked rubric entity as in the source.
                    cons.ConsolidatieEliminaties.Add(new Lanlerix.SQLData.Models.ConsolidatieEliminatie()
                    {
                        Periode = vanperiode,
                        Scenario = consolidatieeliminatie.Scenario,
                        Rubriek = consolidatieeliminatie.Rubriek,
                        Debet = consolidatieeliminatie.Debet,
                        Credit = consolidatieeliminatie.Credit
                    });
                }

                // Each subsidiary becomes a new Dochter record of the copy that refers to the same
                // subsidiary Administratie, so the subsidiary's own data is shared, not
                // duplicated.
                foreach (Lanlerix.SQLData.Models.Dochter dochter in consolidatieteldupliceren.Dochters)
                {
                    Lanlerix.SQLData.Models.Dochter nieuwedochter = new Lanlerix.SQLData.Models.Dochter()
                    {
                        Administratie = dochter.Administratie,
                        Percentage = dochter.Percentage,
                        Volgorde = dochter.Volgorde
                    };

                    cons.Dochters.Add(nieuwedochter);

                    foreach (Lanlerix.SQLData.Models.DochterKoers dochterkoers in dochter.DochterKoersen)
                    {
                        // Same period matching as for the eliminations, e.g. a rate on the
                        // source's year/period 3 ends up on the new administration's period with
                        // that year, period number 3 and the same dates.
                        Lanlerix.SQLData.Models.Periode vanperiode = admniewconsolidatie.Periodes
                                                                                   .FirstOrDefault(x => x.Jaar == dochterkoers.Periode.Jaar
                                                                                                        && x.Periodenr == dochterkoers.Periode.Periodenr
                                                                                                        && x.Begindatum == dochterkoers.Periode.Begindatum
                                                                                                        && x.Einddatum == dochterkoers.Periode.Einddatum);

                        // Both the actual and the budget values (percentage, balance rate, result
                        // rate) are carried over.
                        nieuwedochter.DochterKoersen.Add(new Lanlerix.SQLData.Models.DochterKoers()
                        {
                            Periode = vanperiode,
                            Percentage = dochterkoers.Percentage,
                            BalansKoers = dochterkoers.BalansKoers,
                            ResultaatKoers = dochterkoers.ResultaatKoers,
                            BudgetPercentage = dochterkoers.BudgetPercentage,
                            BudgetBalansKoers = dochterkoers.BudgetBalansKoers,
                            BudgetResultaatKoers = dochterkoers.BudgetResultaatKoers
                        });
                    }

                    // Filled by the separate DochterEliminaties query at the top: loading those
                    // rows into the same context attaches them to the tracked Dochter entities.
                    foreach (Lanlerix.SQLData.Models.DochterEliminatie dochtereliminatie in dochter.DochterEliminaties)
                    {
                        nieuwedochter.DochterEliminaties.Add(new Lanlerix.SQLData.Models.DochterEliminatie()
                        {
                            Rubriek = dochtereliminatie.Rubriek,
                            VolledigeEliminatie = dochtereliminatie.VolledigeEliminatie
                        });
                    }
                }

                // Third save inserts the eliminations, the new subsidiary records and their rates
                // and eliminations together.
                admcontext.SaveChanges();
            }
        }

        /// <summary>
        /// Writes the given relations to naardatamap: Klantrelaties.xml at the top, and per
        /// relation a folder named after its Handelsnaam with GekoppeldeContainers.xml,
        /// Bronbestanden and, for cost-centre administrations, Kostenplaatsen. form is used only as
        /// the owner of the progress window.
        /// </summary>
        public static void ExporterenAdministraties(Form form, List<Klantrelatie> vanklantrelaties, string naardatamap)
        {
            string bestandspad = "";
            // These texts are format strings; the relation name, file name or cost-centre code is
            // filled in for {0} when progress is shown.
            string berichterugmelding = Taalmodule.GetInstance().Melding("FrmKlantrelaties", "VoorgangExportAdministraties");
            string berichterugmeldingitem = Taalmodule.GetInstance().Melding("FrmKlantrelaties", "VoorgangExportPeriodes");
            string berichtkostenplaats = Taalmodule.GetInstance().Melding("FrmKlantrelaties", "VoorgangExportKostenplaatsen");
            // Used when the target list already holds a relation with the same Handelsnaam but
            // another Id.
            string bericht = Taalmodule.GetInstance().Melding("FrmKlantrelaties", "KlantrelatieAanwezigAnderId"); // Om te testen op bestaan van handelsnaam.

            // Voortgangsvenster openen
            FrmProgress voortgangsvenster = new FrmProgress();
            voortgangsvenster.Initialiseer(form, String.Format(berichterugmelding, "Rubrieken"), false, false, true);

            // Exporteer de maatwerk rubrieken bij de SQL-versie.
            if (ConfigMgr.LanlerixSQL)
            {
                using (Lanlerix.SQLData.AdministrationDataContext admcontext = new Lanlerix.SQLData.AdministrationDataContext())
                {
                    List<RubriekM> lijst = admcontext.Db_Rubrieken
                                                    .Where(x=>x.Maatwerk)
                                                    .Select(x => new RubriekM()
                                                    {
                                                        RubriekId = x.RubriekId,
                                                        Omschrijving = x.Omschrijving,
                                                        Parent_BalansVW_Id = x.Parent_BalansVW_Id,
                                                        Rubriektype = x.Rubriektype,
                                                        Maatwerk = x.Maatwerk,
                                                        Sortering = x.Sortering,
                                                        Verbergen = x.Verbergen
                                                    })
                                                    .ToList();

                    // StreamWriter with a path overwrites an existing MaatwerkRubrieken.xml in the
                    // target folder. Only rubrics flagged Maatwerk are written, as plain RubriekM
                    // objects with seven fields.
                    bestandspad = System.IO.Path.Combine(naardatamap, "MaatwerkRubrieken.xml");
                    var serializer = new XmlSerializer(typeof(List<RubriekM>));
                    using (StreamWriter writer = new StreamWriter(bestandspad))
                        serializer.Serialize(writer, lijst);
                }
            }

            // An existing Klantrelaties.xml in the target is read first, so exporting into a
            // folder used before merges with the relations already there instead of replacing the
            // list.
            bestandspad = System.IO.Path.Combine(naardatamap, "Klantrelaties.xml");
            KlantrelatieLijst klantrelatielijst = new KlantrelatieLijst(bestandspad);
            if (File.Exists(bestandspad)) { klantrelatielijst.Inlezen_XML(); }

            // Doubles avoid integer division in the progress fraction.
            double voortgang = 0;
            double totaal = vanklantrelaties.Count();
            double percentage = 0;

            foreach (Klantrelatie vanklantrelatie in vanklantrelaties)
            {
                voortgang += 1;
                // Progress counts a relation as done when it starts, e.g. the 2nd of 4 gives 0.5
                // and the label "50%", so the last relation shows 100% while it is still being
                // exported.
                percentage = voortgang / totaal;
                voortgangsvenster.ToonProgressie(percentage, $"{(int)(percentage * 100)}%", String.Format(berichterugmelding, vanklantrelatie.Handelsnaam_Rapportage));

                // A relation whose Handelsnaam is already listed under a different Id is reported
                // and skipped entirely: nothing is written for it and it is not added to the list.
                if(klantrelatielijst.Any(x => x.Handelsnaam == vanklantrelatie.Handelsnaam && x.Id != vanklantrelatie.Id))
                {
                    MessageBox.Show(String.Format(bericht, vanklantrelatie.Handelsnaam_Rapportage), string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    continue;
                }

                // RGS codes inlezen.
                List<RGSCode> rgscodes = new List<RGSCode>();

                // RGS codes are read only in SQL mode; when the file is missing the list stays
                // empty and no record gets an RGSCode below.
                if (ConfigMgr.LanlerixSQL)
                {
                    bestandspad = DirectoryMgr.VolledigPadRGSCodesBestand(vanklantrelatie);
                    if (File.Exists(bestandspad))
                    {
                        XmlSerializer serializer = new XmlSerializer(typeof(List<RGSCode>));
                        using (StreamReader reader = new StreamReader(bestandspad))
                            rgscodes = (List<RGSCode>)serializer.Deserialize(reader);
                    }
                }

                // Als klantrelatie veranderd is, moeten deze worden overschreven.
                Klantrelatie teverwijderenklantrelatie = klantrelatielijst.FirstOrDefault(x => x.Handelsnaam == vanklantrelatie.Handelsnaam);
                // Matching is by Handelsnaam only; after the check above, any entry found has the
                // same Id, and it is replaced in place, keeping its position in the list.
                if (teverwijderenklantrelatie == null)
                {                    
                    // Klantrelatie toevoegen aan de lijst.
                    klantrelatielijst.Add(vanklantrelatie); 
                }
                else
                {
                    // Ingelezen klantrelatie overschrijven.
                    klantrelatielijst[klantrelatielijst.IndexOf(teverwijderenklantrelatie)] = vanklantrelatie;
                }                

                // Containerkoppelingen inlezen en kopieren.
                string koppelingenpad = DirectoryMgr.VolledigPadAdministratietabelKlantrelatie("GekoppeldeContainers", vanklantrelatie);
                // In SQL mode Inlezen is called even when no file exists at koppelingenpad;
                // otherwise a missing file means the collection is saved as constructed, without
                // reading.
                DatacontainerKoppelingen contcoll = new DatacontainerKoppelingen(koppelingenpad);
                // The linked containers are read from the client's current location (when there
                // are any) and written again under the export folder via the changed VolledigPad.
                if (ConfigMgr.LanlerixSQL || File.Exists(koppelingenpad)) { contcoll.Inlezen(); }
                contcoll.VolledigPad = Path.Combine(naardatamap, vanklantrelatie.Handelsnaam, "GekoppeldeContainers.xml");
                contcoll.Opslaan_XML();
                // The import reads this folder for every relation, also one without source files.
                Directory.CreateDirectory(Path.Combine(naardatamap, vanklantrelatie.Handelsnaam, "Bronbestanden"));

                // Administraties inlezen.
                BronbestandPadLijst padlijstadm = new BronbestandPadLijst(vanklantrelatie);
                // Inlezen fills padlijstadm with key/path pairs for the relation's source files;
                // each key also indexes LijstMetBeschikbarePeriodes below to get the period part
                // of the exported file name.
                padlijstadm.Inlezen();                

                // Van ieder bestand een administratiecontainer inlezen en van de RGSCode voorzien en opslaan.
                double voortgangitem = 0;
                // Item progress restarts for every relation. With no source files the loop never
                // runs, so the 0/0 fraction is never computed.
                double totaalitem = padlijstadm.Count();
                double percentageitem = 0;
                foreach (KeyValuePair<string, string> item in padlijstadm)
                {
                    voortgangitem += 1;
                    percentageitem = voortgangitem / totaalitem;
                    voortgangsvenster.ToonItemProgressie(percentageitem, $"{(int)(percentageitem * 100)}%", String.Format(berichterugmeldingitem, Path.GetFileName(item.Value)));

                    Bronbestand administratiebestand = new Bronbestand(item.Value);
                    // Each source file is read from its current path before it gets a new
                    // VolledigPad under the export folder.
                    administratiebestand.Inlezen();

                    // Bij de SQL-versie: koppelen en bewaren.
                    if (ConfigMgr.LanlerixSQL)
                    {
                        // Koppelen met RGSCode voor de containers die niet leeg zijn.
                        foreach (KeyValuePair<string, DataContainer> datacontainer in administratiebestand.DataContainersAlsPlatteLijst.Where(x => x.Value.Rubricering.Count != 0))
                        {
                            // Each import record gets the code of the first RGSCode whose
                            // GrootboekNr equals its own; records with no match keep their current
                            // RGSCode.
                            foreach (KeyValueComb<string, ImportRecord> importrecord in datacontainer.Value.Rubricering)
                            {
                                // RGSCode zoeken op grootboeknummer.
                                RGSCode rgscode = rgscodes.FirstOrDefault(x => x.GrootboekNr == importrecord.Value.GrootboekNr);
                                if(rgscode != null)
                                    importrecord.Value.RGSCode = rgscode.Code;
                            }
                        }
                    }
                    
                    // In plaats van de initiele administraie, waarbij de naam van de administratie is veranderd, wordt deze een daarvan afgeleide naam gebruikt.
                    string jaardeel = padlijstadm.LijstMetBeschikbarePeriodes[item.Key];
                    // The exported name is built from the period part, Bronbestand_<jaardeel>.xml,
                    // not from the source file's own name, so it does not depend on the
                    // administration's name.
                    administratiebestand.VolledigPad = Path.Combine(naardatamap, vanklantrelatie.Handelsnaam, "Bronbestanden",  "Bronbestand_" + jaardeel + ".xml");
                    administratiebestand.Opslaan_XML();
                }

                
                // Cost centres come from Klantrelatielijst, not from the local klantrelatielijst
                // read from the target folder: every relation whose Moederbedrijf_ID equals this
                // relation's Handelsnaam.
                if (vanklantrelatie.Kostenplaatsadministratie)
                {
                    List<Klantrelatie> kostenplaatsen = Klantrelatielijst.Where(x => x.Moederbedrijf_ID == vanklantrelatie.Handelsnaam).ToList();

                    // The item counter is reset for the cost centres; the fraction is only
                    // computed inside the loop, so an empty list never divides by zero.
                    voortgangitem = 0;
                    totaalitem = kostenplaatsen.Count();

                    foreach (Klantrelatie vankostenplaats in kostenplaatsen)
                    {
                        voortgangitem += 1;
                        percentageitem = voortgangitem / totaalitem;
                        voortgangsvenster.ToonItemProgressie(percentageitem, $"{(int)(percentageitem * 100)}%", String.Format(berichtkostenplaats, vankostenplaats.Kostenplaatscode));

                        // Als klantrelatie veranderd is, moeten deze worden overschreven.
                        teverwijderenklantrelatie = klantrelatielijst.FirstOrDefault(x => x.Handelsnaam == vankostenplaats.Handelsnaam);
                        // Same add-or-replace by Handelsnaam as for the parent relation, but
                        // without the check on a differing Id.
                        if (teverwijderenklantrelatie == null)
                        {
                            // Klantrelatie toevoegen aan de lijst.
                            klantrelatielijst.Add(vankostenplaats);
                        }
                        else
                        {
                            // Ingelezen klantrelatie overschrijven.
                            klantrelatielijst[klantrelatielijst.IndexOf(teverwijderenklantrelatie)] = vankostenplaats;
                        }

                        // The folder name is the Kostenplaatscode with every character not allowed
                        // in file names removed, e.g. "A/B" becomes "AB"; a null or empty code
                        // becomes "_LEEG_".
                        string kpcodebestand = String.Join("", (vankostenplaats.Kostenplaatscode ?? "").Split(Path.GetInvalidFileNameChars()));
                        kpcodebestand = String.IsNullOrEmpty(vankostenplaats.Kostenplaatscode) ? "_LEEG_" : kpcodebestand;
                        // The import reads this folder for every cost centre, also one without files.
                        Directory.CreateDirectory(Path.Combine(naardatamap, vanklantrelatie.Handelsnaam, "Kostenplaatsen", kpcodebestand));

                        // Administraties inlezen.
                        BronbestandPadLijst padlijstkp = new BronbestandPadLijst(vankostenplaats);
                        padlijstkp.Inlezen();

                        foreach (KeyValuePair<string, string> item in padlijstkp)
                        {
                            // Cost-centre files are copied as they are read; unlike the source
                            // files, no RGS codes are applied to them.
                            KostenplaatsBestand administratiebestand = new KostenplaatsBestand(item.Value);
                            administratiebestand.Inlezen();

                            // In plaats van de initiele administraie, waarbij de naam van de administratie is veranderd, wordt deze een daarvan afgeleide naam gebruikt.
                            string jaardeel = padlijstkp.LijstMetBeschikbarePeriodes[item.Key];
                            // Saved as Kostenplaats_<jaardeel>.xml in the cleaned cost-centre
                            // folder, with jaardeel looked up per key as for the source files.
                            administratiebestand.VolledigPad = Path.Combine(naardatamap, vanklantrelatie.Handelsnaam, "Kostenplaatsen", kpcodebestand, "Kostenplaats_" + jaardeel + ".xml");
                            administratiebestand.Opslaan_XML();
                        }
                    }
                }
            }

            // Klantrelatie opslaan en wegschrijven.           
            klantrelatielijst.Opslaan_XML();

            // The progress window is closed before the success message, which is shown even when
            // some relations were skipped for a duplicate Handelsnaam.
            voortgangsvenster.Afsluiten();
            voortgangsvenster.Close();
            MessageBox.Show(Taalmodule.GetInstance().Melding("FrmKlantrelaties", "KlantrelatiesExporterenGelukt"), string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Returns the relations listed in vandatamap's Klantrelaties.xml, the file
        /// ExporterenAdministraties writes. When that file is missing, the list is returned as
        /// constructed, without reading; ToList gives a new List, so changes to it do not alter
        /// klantrelatielijst.
        /// </summary>
        public static List<Klantrelatie> TeImporterenAdministraties(string vandatamap)
        {            
            string bestandspad = Path.Combine(vandatamap, "Klantrelaties.xml");
            KlantrelatieLijst klantrelatielijst = new KlantrelatieLijst(bestandspad);
            if (File.Exists(bestandspad)) { klantrelatielijst.Inlezen_XML(); }

            return klantrelatielijst.ToList();
        }
        #endregion
    }
}
