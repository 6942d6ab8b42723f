/*
 * Imports client administrations from an export folder and builds budget files from a source
 * administration's actuals or earlier budgets. ImporterenAdministraties copies custom rubrics into
 * the SQL context, then walks the top-level client relations in the import list, updating the
 * shared Klantrelatielijst and re-saving each one's linked containers, period source files and
 * cost-centre files under program paths. AanmakenBudget walks the source's periods, maps each to a
 * source and a target year/month, clears old budget data, and creates budget files through
 * AanmakenBudgetBestand. The two AanmakenBudgetVullenBudget overloads then read that period's
 * source data and write scaled amounts into the budget containers and their ancestors.
 * Klantrelatielijst is saved right after each change, so later lookups in the same run see added
 * relations and cost centres.
 */
using Lanlerix.SQLData;
using Lanlerix.SQLData.Models;
using BelvaRix;
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace ValbeVel
{
    public static partial class DataUtilities
    {
        /// <summary>
        /// Runs the whole import under one progress form: rubrics first, then each top-level
        /// relation with its files. ActiverenLicentie is called only for relations that are new or
        /// were marked deleted; a false result stops the loop, but the list is still saved and the
        /// success message is still shown.
        /// </summary>
        public static void ImporterenAdministraties(Form form, string vandatamap, List<Klantrelatie> vanklantrelatielijst, Func<Klantrelatie, bool> ActiverenLicentie)
        {
            var bestandsnaam = "";

            // These texts are format strings; the relation name, file name or cost-centre code is
            // filled into {0} for the progress form.
            String inittekst_I = Taalmodule.GetInstance().Melding("FrmKlantrelaties", "VoorgangImportAdministraties");
            String inittekst_M = Taalmodule.GetInstance().Melding("FrmKlantrelaties", "VoorgangImportPeriodes");
            String inittekst_KP = Taalmodule.GetInstance().Melding("FrmKlantrelaties", "VoorgangImportKostenplaatsen");
            String msgKlantrelatieAanwezig = Taalmodule.GetInstance().Melding("FrmKlantrelaties", "KlantrelatieAlAanwezig");

            FrmProgress frmProgress = new FrmProgress();
            frmProgress.Initialiseer(form, string.Format(inittekst_I, "Rubrieken"), false, false, true);

            // The rubric file is optional; without it the import goes straight to the client
            // relations.
            bestandsnaam = Path.Combine(vandatamap, "MaatwerkRubrieken.xml");
            if (File.Exists(bestandsnaam))
            {
                var sqldata = new AdministrationDataContext();
                var rubrieken = new List<RubriekM>();

                // Maatwerkrubrieken
                var xmlInputReader = new XmlSerializer(typeof(List<RubriekM>));
                using (StreamReader reader = new StreamReader(bestandsnaam))
                {
                    rubrieken = (List<RubriekM>)xmlInputReader.Deserialize(reader);
                }

                // Custom rubrics can only be stored in the SQL database, so a non-empty rubric
                // file without SQL aborts the whole import before any relation is touched. An
                // empty list passes and only triggers an empty SaveChanges.
                if (!ConfigMgr.LanlerixSQL && rubrieken.Count > 0)
                {
                    frmProgress.Afsluiten();
                    frmProgress.Close();
                    MessageBox.Show(Taalmodule.GetInstance().Melding("FrmKlantrelaties", "ImportMaatwerkRubriekenZonderSQL"), string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                foreach (var rubriek in rubrieken)
                {
                    // Rubrics whose RubriekId already exists in the database are left as they are;
                    // the import never overwrites them.
                    if (!sqldata.Db_Rubrieken.Any(x => x.RubriekId == rubriek.RubriekId))
                    {
                        sqldata.Db_Rubrieken.Add(new Rubriek()
                        {
                            RubriekId = rubriek.RubriekId,
                            Omschrijving = rubriek.Omschrijving,
                            Parent_BalansVW_Id = rubriek.Parent_BalansVW_Id,
                            Rubriektype = rubriek.Rubriektype,
                            Maatwerk = rubriek.Maatwerk,
                            Verbergen = rubriek.Verbergen,
                            Sortering = rubriek.Sortering

                        });
                    }                       
                }

                sqldata.SaveChanges();
            }

            //Klantrelaties uit temp map naar programmamap kopieren 
            var vanklantrelatielijsttotaal = vanklantrelatielijst.Where(x => x.Verwijderd == false && string.IsNullOrEmpty(x.Moederbedrijf_ID) && string.IsNullOrEmpty(x.Consolidatie_ID)).ToList();
            // Only relations that are not deleted and have neither a parent company nor a
            // consolidation ID are walked here. Cost centres are handled inside their parent's
            // iteration further down.
            var totaalteller = 0d;
            var totaal = vanklantrelatielijsttotaal.Count();
            foreach (var vanklantrelatie in vanklantrelatielijsttotaal)
            {
                totaalteller = totaalteller + 1;
                // The fraction drives the outer bar, e.g. the 3rd of 4 relations gives 0.75 and
                // the label "75%".
                var totaallopend = totaalteller / totaal;
                frmProgress.ToonProgressie(totaallopend, string.Format("{0}%", (int)(totaallopend * 100)), string.Format(inittekst_I, vanklantrelatie.Handelsnaam_Rapportage));

                // A name clash asks the user. No skips this relation with all its files, and Yes
                // carries on and replaces the existing entry below.
                if (Klantrelatielijst.Any(x => x.Handelsnaam == vanklantrelatie.Handelsnaam))
                {
                    var windowsMsg = MessageBox.Show(string.Format(msgKlantrelatieAanwezig, vanklantrelatie.Handelsnaam_Rapportage), string.Empty, MessageBoxButtons.YesNo, MessageBoxIcon.Error);
                    if (windowsMsg == DialogResult.No)
                    {
                        continue;
                    }
                }

                // The match is on Handelsnaam, the same key as the prompt above, so a Yes answer
                // always reaches the else branch.
                var origineleklantrelatie = Klantrelatielijst.FirstOrDefault(x => x.Handelsnaam == vanklantrelatie.Handelsnaam);
                if (origineleklantrelatie == null) // nieuwe klantrelatie
                {
                    // als bij activeren binnen het debiteurennummer van vanklantrelatie geen activeringsruimte blijkt te zitten dan stop. let op: debiteurennummer mag bij activeren nog gewijzigd worden
                    if (ActiverenLicentie(vanklantrelatie) == false)
                    {
                        // break, not continue: no later relation is imported either. The save and
                        // the success message after the loop still run.
                        break;
                    }
                    Klantrelatielijst.Add(vanklantrelatie);
                }
                else
                {
                    // An existing relation that is not deleted is replaced without a new license
                    // activation. A deleted one needs activation again, as a new relation does.
                    if (origineleklantrelatie.Verwijderd == true)
                    {
                        // als bij activeren binnen het debiteurennummer van vanklantrelatie geen activeringsruimte blijkt te zitten dan stop. let op: debiteurennummer mag bij activeren nog gewijzigd worden
                        if (ActiverenLicentie(vanklantrelatie) == false)
                        {
                            break;
                        }
                    }
                    // als klantrelatie (nog) niet verwijderd is laat dan alle gegevens staan zoals ze staan; indien nodig handmatig aanpassen tijdens werken daarmee.
                    // vervang daarmee wel de klantrelatielijst met de nieuwe klantrelaties (onderdeel proces)
                    // de kostenplaatsadministraties worden wel vervangen vanuit de import.
                    Klantrelatielijst[Klantrelatielijst.IndexOf(origineleklantrelatie)] = vanklantrelatie;
                }

                // Saved before its files are copied, so the list on disk already holds this
                // relation when its paths are built.
                Klantrelatielijst.Opslaan();

                // Gekoppelde containers van de klantrelatie importeren
                bestandsnaam = Path.Combine(vandatamap, vanklantrelatie.Handelsnaam, "GekoppeldeContainers.xml");
                // The linked containers are read from the export folder and written again under
                // the relation's program path. A relation without this file keeps none.
                if (File.Exists(bestandsnaam))
                {
                    var importgekoppeld = new DatacontainerKoppelingen(bestandsnaam);
                    importgekoppeld.Inlezen_XML();
                    importgekoppeld.VolledigPad = DirectoryMgr.VolledigPadAdministratietabelKlantrelatie("GekoppeldeContainers", vanklantrelatie);
                    importgekoppeld.Opslaan();
                }

                // Bronbestanden uit temp map naar programmamap kopieren
                //Map "Bronbestanden"
                var bronbestandenlijst = new DirectoryInfo(Path.Combine(vandatamap, vanklantrelatie.Handelsnaam, "Bronbestanden"));
                // The export is expected to hold a Bronbestanden folder for every imported
                // relation. With no XML files in it the loop does not run, so the zero total is
                // never used as a divisor.
                var totaalteller1 = 0d;
                var totaal1 = bronbestandenlijst.GetFiles("*.xml").Count();
                foreach (FileInfo foundFile in bronbestandenlijst.GetFiles("*.xml"))
                {
                    totaalteller1 = totaalteller1 + 1;
                    var totaallopend1 = totaalteller1 / totaal1;
                    frmProgress.ToonItemProgressie(totaallopend1, string.Format("{0}%", (int)(totaallopend1 * 100)), string.Format(inittekst_M, foundFile.Name));
                    var importmaand = new Bronbestand(foundFile.FullName);
                    importmaand.Inlezen_XML();
                    bestandsnaam = Path.GetFileNameWithoutExtension(foundFile.FullName);
                    // The file name without extension must have exactly three parts split on '_':
                    // the second is the year and the third the period. For example x_24_3 gives
                    // jaar 24 and periode 3. Other names are read but never saved, and non-numeric
                    // parts make int.Parse throw.
                    var gelukt = bestandsnaam.Split('_');
                    if (gelukt.Count() == 3)
                    {
                        var jaar = int.Parse(gelukt[1]);
                        var periode = int.Parse(gelukt[2]);
                        importmaand.VolledigPad = DirectoryMgr.VolledigPadVanBronbestand(vanklantrelatie.Handelsnaam, periode, jaar);
                        importmaand.Opslaan();
                    }
                }

                // Cost centres are looked up in the full import list, including deleted ones, by
                // Moederbedrijf_ID equal to the parent's Handelsnaam.
                if (vanklantrelatie.Kostenplaatsadministratie == true)
                {
                    // Kostenplaatsen uit temp map naar programmamap kopieren
                    var vankostenplaatslijst = vanklantrelatielijst.Where(x => x.Moederbedrijf_ID == vanklantrelatie.Handelsnaam).ToList();

                    // This counter drives only the inner item bar, restarted for each parent.
                    var vkpteller = 0d;
                    var vkptotaal = vankostenplaatslijst.Count();
                    foreach (var vankostenplaats in vankostenplaatslijst)
                    {
                        vkpteller = vkpteller + 1;
                        var vkplopend = vkpteller / vkptotaal;
                        frmProgress.ToonItemProgressie(vkplopend, string.Format("{0}%", (int)(vkplopend * 100)), string.Format(inittekst_KP, vankostenplaats.Kostenplaatscode));

                        // Cost centres are always added or replaced, without the name prompt or
                        // the license activation used for the parent.
                        var origineelekostenplaats = Klantrelatielijst.FirstOrDefault(x => x.Handelsnaam == vankostenplaats.Handelsnaam);
                        if (origineelekostenplaats == null)
                        {
                            Klantrelatielijst.Add(vankostenplaats);
                        }
                        else
                        {
                            Klantrelatielijst[Klantrelatielijst.IndexOf(origineelekostenplaats)] = vankostenplaats;
                        }

                        Klantrelatielijst.Opslaan();

                        // The code is turned into a folder name by removing characters that are
                        // invalid in file names. A null or empty code maps to the folder _LEEG_.
                        var kpcode_bestandsnaam = string.Join("", (vankostenplaats.Kostenplaatscode ?? string.Empty).Split(Path.GetInvalidFileNameChars()));
                        kpcode_bestandsnaam = string.IsNullOrEmpty(vankostenplaats.Kostenplaatscode) ? "_LEEG_" : kpcode_bestandsnaam;

                        // The files are read from Kostenplaatsen/<code> under the parent's export
                        // folder. They are written through VolledigPadVanKostenplaatsenbestand
                        // with the same three-part name rule as the period source files.
                        var dtkostenplaats = new DirectoryInfo(Path.Combine(vandatamap, vanklantrelatie.Handelsnaam, "Kostenplaatsen", kpcode_bestandsnaam));
                        // bronbestanden
                        foreach (FileInfo foundFile in dtkostenplaats.GetFiles("*.xml"))
                        {
                            var importmaand = new KostenplaatsBestand(foundFile.FullName);
                            importmaand.Inlezen_XML();
                            bestandsnaam = Path.GetFileNameWithoutExtension(foundFile.FullName);
                            var gelukt = bestandsnaam.Split('_');
                            if (gelukt.Count() == 3)
                            {
                                var jaar = int.Parse(gelukt[1]);
                                var periode = int.Parse(gelukt[2]);
                                importmaand.VolledigPad = DirectoryMgr.VolledigPadVanKostenplaatsenbestand(vankostenplaats, periode, jaar);
                                importmaand.Opslaan();
                            }
                        }
                    }
                }
            }

            // A final save also covers the case where the loop ended through break or ran zero
            // times.
            Klantrelatielijst.Opslaan();

            // The progress form is closed before the result message, so the message is not shown
            // over it.
            frmProgress.Afsluiten();
            frmProgress.Close();

            MessageBox.Show(Taalmodule.GetInstance().Melding("FrmKlantrelaties", "KlantrelatiesImporterenGelukt"), string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Builds the budget of doelklantrelatie for every period of the source relation named in
        /// opbouwitem, reading from either actual source files or an earlier budget scenario. With
        /// cost centres on the target and kostenplaatsenaanmaken set, it fills one file per source
        /// cost centre and adds their amounts into a parent file. Otherwise it fills a single file
        /// from the source relation.
        /// </summary>
        public static void AanmakenBudget(Form form, Klantrelatie doelklantrelatie, ScenarioOpbouwItem opbouwitem, bool kostenplaatsenaanmaken)
        {
            // The source relation and both scenarios are found by name and code. A missing source
            // relation gives null here, and a missing scenario is passed on as null.
            var bronklantrelatie = Klantrelatielijst.FirstOrDefault(x => x.Handelsnaam == opbouwitem.BronAdministratie);
            var bronscenario = Opvragen_Scenariogegevens(bronklantrelatie).FirstOrDefault(x => x.Code == opbouwitem.BronScenarioCode);
            var budgetscenario = Opvragen_Scenariogegevens(doelklantrelatie).FirstOrDefault(x => x.Code == opbouwitem.BudgetScenarioCode);

            var bronbestandspadlijst = new BronbestandPadLijst(bronklantrelatie);
            bronbestandspadlijst.Inlezen();
            // Without any source file there is no container layout to copy, so nothing is created
            // and no progress form is opened.
            if (bronbestandspadlijst.Count == 0)
            {
                return;
            }

            Bronbestand bronbestandTemplate = null;
            // The layout template is the last file of the chosen source year. If that year has no
            // files, the last file of the whole list is used.
            if (bronbestandspadlijst.BestandenBijBoekjaar.ContainsKey(opbouwitem.BronJaar))
            {
                bronbestandTemplate = new Bronbestand(bronbestandspadlijst.BestandenBijBoekjaar[opbouwitem.BronJaar].Last());
            }
            else
            {
                bronbestandTemplate = new Bronbestand(bronbestandspadlijst.Last().Value);
            }

            bronbestandTemplate.Inlezen();

            // bestaande balans en resultaat ten behoeve van de tabel Balansdata en ResultaatData
            var inittekstPeriode = Taalmodule.GetInstance().Melding("FrmBudgetAanmaken", "AanmakenPeriode");
            var inittekstKostenplaats = Taalmodule.GetInstance().Melding("FrmBudgetAanmaken", "AanmakenKlantrelatie");

            var frmProgress = new FrmProgress();
            // The item bar is enabled only when the source has cost centres and the caller asked
            // for them to be created.
            frmProgress.Initialiseer(form, inittekstPeriode, false, false, bronklantrelatie.Kostenplaatsadministratie ? kostenplaatsenaanmaken : false);

            var progteller = 0d;
            var progtotaal = (double)bronklantrelatie.AantalPeriodes.Key;
            // The number of periods comes from the source relation. The target months below use
            // the target's own period settings.
            for (int perioden = 1; perioden <= bronklantrelatie.AantalPeriodes.Key; perioden++)
            {
                progteller++;
                frmProgress.ToonProgressie(progteller / progtotaal, "(" + Math.Round((progteller / progtotaal) * 100, 0).ToString() + "%)", string.Format(inittekstPeriode, perioden));

                var bronjaar = opbouwitem.BronJaar;
                // The period number becomes a calendar month: times 3 for quarters, times 1
                // otherwise, then shifted by StartPeriode and wrapped into the next year. If
                // MAANDEN_PER_JAAR is 12, monthly periods with StartPeriode 3 give, for period 11,
                // month 14, so bronjaar + 1 and month 2.
                var bronmaand = (perioden) * (bronklantrelatie.AantalPeriodes.Key == KWARTALEN_PER_JAAR ? 3 : 1); // kwartaal: maand 3, 6, 9 en 12
                // als de bronklantrelatie 12 perioden heeft dan het berekenen van de werkelijke jaar/maand
                if (bronklantrelatie.AantalPeriodes.Key <= MAANDEN_PER_JAAR)
                {
                    bronmaand = bronmaand + bronklantrelatie.StartPeriode;
                    if (bronmaand > MAANDEN_PER_JAAR)
                    {
                        bronjaar = bronjaar + 1;
                        bronmaand = bronmaand - MAANDEN_PER_JAAR;
                    }
                }

                var budgetjaar = opbouwitem.BudgetJaar;
                // Same mapping for the target relation, with BudgetJaar as its base year.
                var budgetmaand = (perioden) * (doelklantrelatie.AantalPeriodes.Key == KWARTALEN_PER_JAAR ? 3 : 1); // kwartaal: maand 3, 6, 9 en 12
                // als de klantrelatie 12 perioden heeft dan het berekenen van de werkelijke jaar/maand
                if (doelklantrelatie.AantalPeriodes.Key <= MAANDEN_PER_JAAR)
                {
                    budgetmaand = budgetmaand + doelklantrelatie.StartPeriode;
                    if (budgetmaand > MAANDEN_PER_JAAR)
                    {
                        budgetjaar = budgetjaar + 1;
                        budgetmaand = budgetmaand - MAANDEN_PER_JAAR;
                    }
                }

                // kopieren Balansdata en ResultaatData
                if (!ConfigMgr.LanlerixSQL)
                {
                    // bestaand (balans en resultaat) bestand eerst opruimen
                    if (File.Exists(DirectoryMgr.VolledigPadVanBudgetBestand(doelklantrelatie.Handelsnaam, budgetmaand, budgetjaar, budgetscenario)))
                    {
                        // Without SQL, the budget file of this period is deleted before
                        // AanmakenBudgetBestand reads the same path. The new amounts therefore do
                        // not build on an old file.
                        File.Delete(DirectoryMgr.VolledigPadVanBudgetBestand(doelklantrelatie.Handelsnaam, budgetmaand, budgetjaar, budgetscenario));
                    }
                    if (doelklantrelatie.Kostenplaatsadministratie == true)
                    {
                        if (kostenplaatsenaanmaken == true)
                        {
                            // Matches all cost centres of the target by Moederbedrijf_ID, deleted
                            // ones included.
                            foreach (var doelkostenplaats in Klantrelatielijst.Where(x => x.Moederbedrijf_ID == doelklantrelatie.Handelsnaam).ToList())
                            {
                                if (File.Exists(DirectoryMgr.VolledigPadVanBudgetBestand(doelkostenplaats.Handelsnaam, budgetmaand, budgetjaar, budgetscenario)))
                                {
                                    File.Delete(DirectoryMgr.VolledigPadVanBudgetBestand(doelkostenplaats.Handelsnaam, budgetmaand, budgetjaar, budgetscenario));
                                }
                            }
                        }
                    }
                }
                else
                {
                    // bestaand (balans en resultaat) bestand eerst opruimen
                    if (doelklantrelatie.Kostenplaatsadministratie == true)
                    {
                        // In SQL mode only the cost-centre administration data of the period is
                        // removed, and only for targets with cost centres.
                        VerwijderBudgetgegevensPeriode(doelklantrelatie, budgetmaand, budgetjaar, budgetscenario, BelvaRix.BronSoort.Kostenplaatsadministratie);
                    }
                }

                // nieuw balans en resultaat
                if (doelklantrelatie.Kostenplaatsadministratie == true && kostenplaatsenaanmaken != false)
                {
                    // The parent file is created before the actuals check below, but it is only
                    // saved at the end of this branch.
                    var budgetbestandMoederbedrijf = AanmakenBudgetBestand(bronbestandTemplate, doelklantrelatie, budgetmaand, budgetjaar, budgetscenario);
                    // Only non-deleted cost centres of the source relation are copied, matched on
                    // the source's Handelsnaam.
                    var doelkostenplaatslijst = Klantrelatielijst.Where(x => x.Verwijderd == false && x.Moederbedrijf_ID == bronklantrelatie.Handelsnaam).ToList();

                    // eerst kijken of er nieuwe bronbestanden zijn
                    if (opbouwitem.BronBudget == BudgetBron.ACTUALS)
                    {
                        var nieuwbestand = DirectoryMgr.VolledigPadVanBronbestand(bronklantrelatie.Handelsnaam, bronmaand, bronjaar);
                        // With actuals as input, a period without a source file for the parent is
                        // skipped as a whole: no cost-centre files and no parent file are written.
                        if (!BestaatBronbestand(bronklantrelatie, nieuwbestand))
                        {
                            continue;
                        }
                    }

                    var kplteller = 0d;
                    var kpltotaal = doelkostenplaatslijst.Count();

                    foreach (var bronkostenplaats in doelkostenplaatslijst.Where(x => x.Verwijderd == false && x.Moederbedrijf_ID == bronklantrelatie.Handelsnaam))
                    {
                        kplteller = kplteller + 1;
                        frmProgress.ToonItemProgressie(kplteller / kpltotaal, "(" + Math.Round((kplteller / kpltotaal) * 100, 0).ToString() + "%)", string.Format(inittekstKostenplaats, bronkostenplaats.Handelsnaam_Rapportage));

                        // The target cost centre is matched on parent name plus Kostenplaatscode,
                        // so source and target cost centres pair by code.
                        var doelkostenplaats = Klantrelatielijst.FirstOrDefault(x => x.Moederbedrijf_ID == doelklantrelatie.Handelsnaam && x.Kostenplaatscode == bronkostenplaats.Kostenplaatscode);
                        if (doelkostenplaats == null)
                        {
                            // The new cost centre takes its period, rate and reporting settings
                            // from the target parent. Its Handelsnaam is parent name plus _ plus
                            // code, the same pattern AanmakenBudgetBestand uses for its file path.
                            doelkostenplaats = new Klantrelatie()
                            {
                                Handelsnaam = doelklantrelatie.Handelsnaam.Trim() + "_" + bronkostenplaats.Kostenplaatscode,
                                Handelsnaam_Rapportage = bronkostenplaats.Kostenplaatsomschrijving != "" ? doelklantrelatie.Handelsnaam_Rapportage + " - " + bronkostenplaats.Kostenplaatsomschrijving : doelklantrelatie.Handelsnaam_Rapportage + " - " + bronkostenplaats.Kostenplaatscode,
                                Ondernemingsvorm = "Kostenplaats",
                                Kostenplaatscode = bronkostenplaats.Kostenplaatscode,
                                Kostenplaatsomschrijving = bronkostenplaats.Kostenplaatsomschrijving,
                                Moederbedrijf_ID = doelklantrelatie.Handelsnaam,
                                OndergrensRapportageperiode = doelklantrelatie.OndergrensRapportageperiode,
                                AantalPeriodes = doelklantrelatie.AantalPeriodes,
                                StartPeriode = doelklantrelatie.StartPeriode,
                                ValutaKoers = doelklantrelatie.ValutaKoers,
                                BalansKoers = doelklantrelatie.BalansKoers,
                                ResultaatKoers = doelklantrelatie.ResultaatKoers
                            };

                            // Saved at once, so the next lookup on Klantrelatielijst finds the new
                            // cost centre.
                            Klantrelatielijst.Add(doelkostenplaats);
                            Klantrelatielijst.Opslaan();
                        }

                        // Each cost-centre file is filled from that source cost centre's own data,
                        // and the same amounts are added into the parent file.
                        var budgetbestandKostenplaats = AanmakenBudgetBestand(bronbestandTemplate, doelkostenplaats, budgetmaand, budgetjaar, budgetscenario);
                        AanmakenBudgetVullenBudget(bronkostenplaats, bronjaar, bronmaand, bronscenario, budgetbestandKostenplaats, budgetbestandMoederbedrijf, frmProgress, doelklantrelatie, opbouwitem);
                    }

                    // Saved once after all cost centres, because each fill adds into this file.
                    budgetbestandMoederbedrijf.Opslaan();
                }
                else
                {
                    // Without cost centres, the source relation's data fills the target's single
                    // file, and no parent file is passed.
                    var budgetbestandAdministratie = AanmakenBudgetBestand(bronbestandTemplate, doelklantrelatie, budgetmaand, budgetjaar, budgetscenario);
                    AanmakenBudgetVullenBudget(bronklantrelatie, bronjaar, bronmaand, bronscenario, budgetbestandAdministratie, null, frmProgress, doelklantrelatie, opbouwitem);
                }
            }

            // The progress form is closed only after the last period; a return earlier in the
            // method happens before it is opened.
            frmProgress.Afsluiten();
            frmProgress.Close();
        }

        /// <summary>
        /// Picks the input file for one period and one relation, fills budgetbestand from it and
        /// saves budgetbestand. budgetbestandmb is only filled here and is saved by the caller.
        /// </summary>
        public static void AanmakenBudgetVullenBudget(Klantrelatie bronklantrelatie, int bronjaar, int bronmaand, ScenarioItem bronscenario, BudgetBestand budgetbestand, BudgetBestand budgetbestandmb, FrmProgress frmprogress, Klantrelatie doelklantrelatie, ScenarioOpbouwItem scenarioopbouwitem)
        {
            IDataBestand brondata = null;
            if (scenarioopbouwitem.BronBudget == BudgetBron.ACTUALS)
            {
                var bronbestandpad = DirectoryMgr.VolledigPadVanBronbestand(bronklantrelatie.Handelsnaam, bronmaand, bronjaar);
                // A relation with a parent company is a cost centre, so its actuals come from the
                // cost-centre file path instead of the source file path.
                if (string.IsNullOrEmpty(bronklantrelatie.Moederbedrijf_ID) == false)
                {
                    bronbestandpad = DirectoryMgr.VolledigPadVanKostenplaatsenbestand(bronklantrelatie, bronmaand, bronjaar);
                }
                // A missing input ends this call without saving, so the budget file for this
                // period stays unwritten.
                if (!BestaatBronbestand(bronklantrelatie, bronbestandpad))
                {
                    return;
                }
                brondata = new Bronbestand(bronbestandpad);
                brondata.Inlezen();
            }
            if (scenarioopbouwitem.BronBudget == BudgetBron.BUDGET)
            {
                // With BUDGET as input, the source is the earlier budget of the same relation and
                // month in bronscenario.
                var tempbudgetbestandpad = DirectoryMgr.VolledigPadVanBudgetBestand(bronklantrelatie.Handelsnaam, bronmaand, bronjaar, bronscenario);
                if (!BestaatBudgetbestand(bronklantrelatie, bronscenario, tempbudgetbestandpad))
                {
                    return;
                }
                brondata = new BudgetBestand(DirectoryMgr.VolledigPadVanBudgetBestand(bronklantrelatie.Handelsnaam, bronmaand, bronjaar, bronscenario));
                brondata.Inlezen();
            }

            // Both input kinds pass through IDataBestand, so the fill below does not depend on the
            // kind of input.
            AanmakenBudgetVullenBudget(brondata, budgetbestand, budgetbestandmb, scenarioopbouwitem, doelklantrelatie);
            budgetbestand.Opslaan();
        }

        /// <summary>
        /// Writes one budget amount per source container with a non-zero corrected amount. It sets
        /// the matching budget container and adds the same amount to every ancestor. When
        /// budgetbestandmb is given, it also adds into the same container of the parent file and
        /// its ancestors.
        /// </summary>
        public static void AanmakenBudgetVullenBudget(IDataBestand bronbestand, BudgetBestand budgetbestand, BudgetBestand budgetbestandmb, ScenarioOpbouwItem scenarioopbouwitem, Klantrelatie doelklantrelatie)
        {
            BudgetContainer parent;

            // Containers with a zero corrected amount are skipped entirely, so their budget
            // containers keep what AanmakenBudgetBestand set.
            foreach (var broncontainer in bronbestand.DataContainersAlsPlatteLijst.Values.Where(x => x.BedragNaCorrectie != 0))
            {
                parent = null;

                // The first percentage whose Id is a prefix of the container Id applies, so the
                // order of MutatiePercentages decides between overlapping prefixes.
                var mutatiepercentage = scenarioopbouwitem.MutatiePercentages.Where(x => broncontainer.Id.StartsWith(x.Id)).FirstOrDefault();
                var nieuwbedrag = 0M;

                // Only containers whose amount differs from the sum of their subcontainers get a
                // value, e.g. a container without subcontainers. One that equals its subtotal
                // keeps 0 and only gets its children's amounts through the ancestor loop. Ids
                // starting with 0 stay 0. Amounts of Ids not starting with 2 are rounded away from
                // zero, to whole numbers if GetallenAfronden is set and otherwise to 2 decimals,
                // so 1050.5 becomes 1051.
                if (broncontainer.BedragNaCorrectie != broncontainer.SubContainers.Values.Sum(x => x.BedragNaCorrectie))
                {
                    // Balanscontainers 0xxxx blijven op 0
                    if (!broncontainer.Id.StartsWith("0"))
                    {
                        // The factor is (Percentage + 100) / 100, e.g. a Percentage of 5 gives
                        // 105/100. Without a matching percentage the amount is copied as is.
                        nieuwbedrag = broncontainer.BedragNaCorrectie * (mutatiepercentage != null ? (mutatiepercentage.Percentage + 100) / 100 : 1);
                    }

                    // Eindcontainers categorie 2 niet afronden
                    if (!broncontainer.Id.StartsWith("2"))
                    {
                        // Eindcontainers heel getal indien aangegeven in parameters
                        nieuwbedrag = Math.Round(nieuwbedrag, doelklantrelatie.GetallenAfronden ? 0 : 2, MidpointRounding.AwayFromZero);
                    }
                }

                // The budget container is found by Id in the flat list. The lookup is linear for
                // every source container.
                var doelbudget = budgetbestand.BudgetContainersAlsPlatteLijst.FirstOrDefault(x => x.Value.Id == broncontainer.Id);
                // A source container with no counterpart in the budget file is skipped; later
                // containers of this source file are still filled.
                if (doelbudget.Value == null) continue;
                // Overwrites the container, while the ancestors below are incremented. A zero
                // nieuwbedrag leaves the ancestors unchanged.
                doelbudget.Value.Bedrag = nieuwbedrag;

                // Walks up through Parent until null, so every level above gets the same amount
                // added once.
                parent = doelbudget.Value.Parent;
                while (parent != null)
                {
                    parent.Bedrag = parent.Bedrag + nieuwbedrag;
                    parent = parent.Parent;
                }

                // Vullen balans en resultaat moederbedrijf
                if (budgetbestandmb != null)
                {
                    // This continue also ends the iteration early, but the cost-centre file has
                    // already been updated above.
                    var moederbudget = budgetbestandmb.BudgetContainersAlsPlatteLijst.FirstOrDefault(x => x.Value.Id == broncontainer.Id);
                    // As above, a missing container in the parent company file is skipped for
                    // this container only.
                    if (moederbudget.Value == null) continue;
                    // Added, not assigned, so several cost centres sum into the same parent
                    // container.
                    moederbudget.Value.Bedrag = moederbudget.Value.Bedrag + nieuwbedrag;
                    parent = moederbudget.Value.Parent;
                    while (parent != null)
                    {
                        parent.Bedrag = parent.Bedrag + nieuwbedrag;
                        parent = parent.Parent;
                    }
                }
            }
        }

        /// <summary>
        /// Returns an unsaved budget file for one relation, month and scenario, read from its path
        /// and given top-level containers copied from the template layout with amount 0.
        /// </summary>
        public static BudgetBestand AanmakenBudgetBestand(Bronbestand bronbestandTemplate, Klantrelatie klantrelatie, int maand, int jaar, ScenarioItem scenarioitem)
        {
            var budgetpad = DirectoryMgr.VolledigPadVanBudgetBestand(klantrelatie.Handelsnaam, maand, jaar, scenarioitem);
            // For a cost centre the path is built from the trimmed parent name, _ and the code,
            // the same pattern as the Handelsnaam given to new cost centres.
            if (string.IsNullOrEmpty(klantrelatie.Moederbedrijf_ID) == false)
            {
                budgetpad = DirectoryMgr.VolledigPadVanBudgetBestand(klantrelatie.Moederbedrijf_ID.Trim() + "_" + klantrelatie.Kostenplaatscode, maand, jaar, scenarioitem);
            }

            var budgetbestand = new BudgetBestand(budgetpad);
            // Inlezen runs before the containers are added, so the new containers go into the file
            // object as read from this path.
            budgetbestand.Inlezen();

            // Each template container gets a zero-amount budget container with the same name and
            // debit side. The subtree is built by AanmakenBudgetSubContainers.
            foreach (var dcontainer in bronbestandTemplate.Datacontainers.Values)
            {
                var budgetcontainer = new BudgetContainer()
                {
                    Bedrag = 0.0M,
                    IsDebet = dcontainer.IsDebet,
                    Naam = dcontainer.Naam,
                    Budgetbestand = budgetbestand
                };
                // Budgetten is keyed by Naam, and the fill step later matches containers by Id in
                // the flat list.
                budgetbestand.Budgetten.Add(budgetcontainer.Naam, budgetcontainer);
                AanmakenBudgetSubContainers(budgetcontainer, dcontainer.SubContainers, scenarioitem);
            }

            // The caller fills and saves the returned file.
            return budgetbestand;
        }
    }
}
