/*
 * Builds a management-dashboard upload from a client's or a consolidation's processed data files
 * and sends it to a web service. The export module lazily creates a settings form, pushes its
 * current client and consolidation into it, and at export time reads the user's choices back from
 * that same form instance. For every selected year it generates the period table, converts each
 * data file's containers into ledger accounts, rubric links and period balances, and for a client
 * also adds budget balances. All of that accumulates in one administration object plus a separate
 * list of custom rubrics. These two are sent in a single WCF session authenticated with the user
 * name and password typed into the form.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ValbeVel;
using BelvaRix;
using MelveVik;
using System.Windows.Forms;
using System.IO;
using System.ServiceModel;

namespace TorroNia
{
    /// <summary>
    /// Export module for the management dashboard; it keeps at most one live settings form, and
    /// Export depends on that form having been created through Formulier first, because otherwise
    /// Export returns without doing anything.
    /// </summary>
    public class ManagementDash : ExportBase
    {
        /// <summary>
        /// Cached settings form; set by the Formulier getter and reset to null by the Disposed
        /// handler, so a disposed form is never handed out again.
        /// </summary>
        private FrmManagementDash formulier = null;

        /// <summary>
        /// Geeft de naam van de klasse
        /// </summary>
        public string NaamKlasse
        {
            get
            {
                // Returns the runtime type name, so for this exact class it equals the Id value;
                // it is used as the key for message lookups and for most ExportException codes,
                // and a subclass would change those keys.
                return this.GetType().Name;
            }
        }

        /// <summary>
        /// Het module type(s) van de class
        /// </summary>
        public override IEnumerable<ConfigMgr.LicentieType> BeschikbaarBijModule
        {
            get
            {
                // Offers the module only under this single licence type.
                yield return ConfigMgr.LicentieType.ManagementDash;
            }
        }

        /// <summary>
        /// Deze export functie is alleen bruikbaar als Export Knop
        /// </summary>
        public override bool IsRadioButton
        {
            get
            {
                // Always false, so the module only appears as an export button.
                return false;
            }
        }

        /// <summary>
        /// Naam van de export module
        /// </summary>
        public override string Naam
        {
            get
            {
                return "Management Dashboard";
            }
        }

        /// <summary>
        /// Id van de export module
        /// </summary>
        public override string Id
        {
            get
            {
                return "ManagementDash";
            }
        }

        /// <summary>
        /// Formuliertje voor het invoeren van de instellingen/jaartal
        /// </summary>
        public override Form Formulier
        {
            get
            {
                // Creates the form on first use and after a dispose; the Disposed subscription
                // clears the cache so the next access builds a fresh form instead of returning a
                // disposed one.
                if (this.formulier == null)
                {
                    this.formulier = new FrmManagementDash();
                    this.formulier.Disposed += new EventHandler(formulier_Disposed);
                }

                // Runs on every access, not only at creation, so the form always shows the client
                // and consolidation that are current on the module at that moment.
                this.formulier.Klantrelatie = this.Klantrelatie;
                this.formulier.Consolidatie = this.Consolidatie;

                return this.formulier;
            }
        }

        private void formulier_Disposed(object sender, EventArgs e)
        {
            // Clearing the reference makes the Formulier getter build a new form next time and
            // makes VullenFormulier and Export skip their work until then.
            this.formulier = null;
        }

        /// <summary>
        /// Vullen van het formulier met de gebruikersinstellingen van de gebruiker
        /// </summary>
        public override void VullenFormulier()
        {
            // Does nothing when the form has not been created yet; only an existing form gets
            // filled with the user's settings.
            if (this.formulier != null)
            {
                this.formulier.VullenFormulier();
            }
        }

        /// <summary>
        /// De functie die zorgt voor de daadwerkelijke export. Deze wordt aangeroepen door de export helper
        /// </summary>
        /// <param name="updateProgressStatus">Functie om de voortgangsbalk te updaten. Deze balk updatet het overall proces</param>
        /// <param name="updateItemProgressStatus">Functie om de voortgangsbalk te updaten. Deze balk updatet de voortgang van het huidige onderdeel</param>
        public override void Export(UpdateStatus updateProgressStatus, UpdateStatus updateItemProgressStatus)
        {
            // Export silently returns unless the form exists and holds a client or a
            // consolidation; the selections are then copied back from the form, so whatever the
            // user changed there wins over the module's own values.
            if (this.formulier != null && (this.formulier.Klantrelatie != null || this.formulier.Consolidatie != null))
            {
                bool exportConsolidatie = false;
                this.Klantrelatie = this.formulier.Klantrelatie;
                this.Consolidatie = this.formulier.Consolidatie;
                exportConsolidatie = this.formulier.ExportConsolidatie;

                int beginJaar = 0;
                int eindJaar = 0;
                int aantalperiodes = 0;
                int startPeriode = 0;

                Klantrelatie Klantrelatie = null;
                if (this.Consolidatie != null)
                {
                    // The local variable shadows the Klantrelatie property; it is the entry of the
                    // shared client list whose Handelsnaam equals the consolidation's
                    // Klantrelatie_Id, and in consolidation mode it only supplies the id used as
                    // OfflineId. It stays null when nothing matches.
                    Klantrelatie = ExportBase.Klantrelatielijst.FirstOrDefault(k => k.Handelsnaam.Equals(this.Consolidatie.Klantrelatie_Id));
                }

                // The period layout comes from the consolidation when exporting one and otherwise
                // from the client, which therefore must be non-null in that mode; for a client the
                // count is the Key of its AantalPeriodes pair.
                if (exportConsolidatie)
                {
                    startPeriode = this.Consolidatie.StartPeriode;
                    aantalperiodes = this.Consolidatie.AantalPeriodes;
                }
                else
                {
                    startPeriode = this.Klantrelatie.StartPeriode;
                    aantalperiodes = this.Klantrelatie.AantalPeriodes.Key;
                }

                // Both years must be filled in and the range must not run backwards; these two
                // errors use Id as their key, which for this class has the same value as
                // NaamKlasse.
                if (!this.formulier.GetJaarSelectie(out beginJaar, out eindJaar))
                    throw new ExportException(Id, "BeginEindJaarLeeg");

                if (eindJaar < beginJaar)
                    throw new ExportException(Id, "EindVoorBegin");

                // The progress labels are looked up once, before the year loop, and reused for
                // every year and every file.
                string bewerkingLabelBalans = Taalmodule.GetInstance().Melding(NaamKlasse, "Genereren_Jaren");

                string bewerkingLabelBalansSteps = Taalmodule.GetInstance().Melding(NaamKlasse, "Genereren_Periodes_Balans");


                string bewerkingLabelBalansSteps2 = Taalmodule.GetInstance().Melding(NaamKlasse, "Genereren_Periodes_Budget");

                BronbestandPadLijst bronbestanden = null;
                ConsolidatiebestandPadLijst consolidatiebestanden = null;
                string id = null;
                string omschrijving = string.Empty;

                // voor een klantrelatie: het id 
                if (!exportConsolidatie && this.Klantrelatie != null)
                {
                    omschrijving = this.Klantrelatie.Handelsnaam_Rapportage;
                    bronbestanden = new BronbestandPadLijst(this.Klantrelatie.Handelsnaam);
                    id = this.Klantrelatie.Id;
                }
                // voor een consolidatie: het id van consolidatie in kwestie
                if (exportConsolidatie && this.Consolidatie != null)
                {
                    omschrijving = this.Consolidatie.ConsolidatieNaam;
                    if (!omschrijving.ToLower().Contains("cons"))
                    {
                        omschrijving += " (consolidatie)";
                    }
                    consolidatiebestanden = new ConsolidatiebestandPadLijst(this.Consolidatie.ConsolidatieNaam);
                    if (Klantrelatie != null)
                    {
                        id = Klantrelatie.Id;
                    }
                }

                // In consolidation mode the id is set only when the client lookup above found a
                // match, so an unmatched consolidation ends here with OngeldigId.
                if (id == null)
                    throw new ExportException(this.NaamKlasse, "OngeldigId");
                if (bronbestanden == null && consolidatiebestanden == null)
                    throw new ExportException(this.NaamKlasse, "Genereren_GeenBronbestand");

                // Reading the path lists fills their per-year file maps; a list that ends up with
                // no entries at all stops the export before any upload structures are built.
                if (bronbestanden != null)
                    bronbestanden.Inlezen();

                if (consolidatiebestanden != null)
                    consolidatiebestanden.Inlezen(ConsolidatieBestand.BestandType.ACTUALS);

                if ((bronbestanden != null && bronbestanden.Count == 0) || (consolidatiebestanden != null && consolidatiebestanden.Count == 0))
                    throw new ExportException(this.NaamKlasse, "Genereren_GeenBronbestand");

                List<UploadService.Models.Rubriek> rubrieken = new List<UploadService.Models.Rubriek>();
                // The id string is parsed as a Guid, so an id that is not in Guid format throws
                // FormatException here; a consolidation gets empty address fields because it has
                // no address of its own.
                UploadService.Models.Administratie administratie = new UploadService.Models.Administratie
                    {
                        OfflineId = new Guid(id),
                        Omschrijving = omschrijving,
                        Straat = exportConsolidatie ? "" : this.Klantrelatie.Adres,
                        Postcode = exportConsolidatie ? "" : this.Klantrelatie.Postcode,
                        Plaats = exportConsolidatie ? "" : this.Klantrelatie.Woonplaats
                    };
                // These five lists collect everything from all years and files; accounts and
                // rubric links are looked up in them before they are added, so each account number
                // and each account link occurs once.
                administratie.Periodes = new List<UploadService.Models.Periode>();
                administratie.Grootboek = new List<UploadService.Models.Grootboekrekening>();
                administratie.Periodesaldi = new List<UploadService.Models.Periodesaldo>();
                administratie.Rubricering = new List<UploadService.Models.Rubricering>();
                administratie.Rubrieknamen = new List<UploadService.Models.RubriekOmschrijving>();


                // Each year adds its own periods and balances to the same administration; for a
                // range of three years the overall bar reports 1/3, 2/3 and 1.
                for (int jaar = beginJaar; jaar <= eindJaar; jaar++)
                {
                    if (updateProgressStatus != null)
                        updateProgressStatus(this, new ProgressArgs(((double)(jaar - beginJaar + 1) / (double)(eindJaar - beginJaar + 1)), bewerkingLabelBalans));

                    // create periodes
                    List<UploadService.Models.Periode> periodes = new List<UploadService.Models.Periode>();
                    // The first period begins in the month after startPeriode; with startPeriode 0
                    // the periods start in January.
                    int per = startPeriode + 1;
                    for (int i = 0; i < aantalperiodes; i++)
                    {
                        switch (aantalperiodes)
                        {
                            case 4: // kwartelen
                                {
                                    // Quarter i starts three months after the previous one and
                                    // wraps into the next calendar year; for example startPeriode
                                    // 9 gives per 10, so quarter 2 starts at month 13, which
                                    // becomes January of jaar+1. The period still belongs to the
                                    // book year jaar.
                                    int maand = per + (i * 3);
                                    int j = jaar;

                                    if (maand > 12)
                                    {
                                        j++;
                                        maand -= 12;
                                    }

                                    DateTime begin = new DateTime(j, maand, 1);
                                    // The quarter ends on the day before the same day three months
                                    // later, and the name of that end month becomes the quarter's
                                    // description, which the later file matching relies on.
                                    DateTime einde = begin.AddMonths(3).AddDays(-1);

                                    UploadService.Models.Periode periode = new UploadService.Models.Periode
                                    {
                                        Omschrijving = Taalmodule.GetInstance().NaamMaand(einde.Month),
                                        Jaar = jaar,
                                        Periodenr = i + 1,
                                        Begindatum = begin,
                                        Einddatum = einde
                                    };

                                    periodes.Add(periode);

                                    break;
                                }

                            case 12: // 12 perioden
                                {
                                    // Monthly layout: with startPeriode 3 the first period is
                                    // April, and period 10 (i = 9) gives m 13, which wraps to
                                    // January of the next calendar year while Jaar stays the book
                                    // year.
                                    int m = per + i;
                                    int r = jaar;

                                    if (m > 12)
                                    {
                                        r++;
                                        m -= 12;
                                    }

                                    UploadService.Models.Periode periode = new UploadService.Models.Periode
                                    {
                                        Omschrijving = Taalmodule.GetInstance().NaamMaand(m),
                                        Jaar = jaar,
                                        Periodenr = i + 1,
                                        Begindatum = new DateTime(r, m, 1),
                                        Einddatum = new DateTime(r, m, 1).AddMonths(1).AddDays(-1)
                                    };

                                    periodes.Add(periode);

                                    break;
                                }

                            // Any other period count gets no dates, only a numbered description;
                            // because i starts at 0 the first text reads "00" while its Periodenr
                            // is 1, and a count of 54 uses the week caption instead of the period
                            // caption.
                            default: // alle ander gevallen (bijv 52 weken)
                                {
                                    // bij een ander aantal perioden, bijv 52 weken
                                    string periodestring = string.Format("{0} {1:D2}", Taalmodule.GetInstance().Algemeen("cap_periode"), i);
                                    if (aantalperiodes == 54)
                                    {
                                        periodestring = string.Format("{0} {1:D2}", Taalmodule.GetInstance().Algemeen("cap_week"), i);
                                    }

                                    UploadService.Models.Periode periode = new UploadService.Models.Periode
                                    {
                                        Omschrijving = periodestring,
                                        Jaar = jaar,
                                        Periodenr = i + 1
                                    };

                                    periodes.Add(periode);

                                    break;
                                }
                        }
                    }

                    // Periods of all years accumulate in one list, so every later lookup must
                    // filter on Jaar as well as on month or number.
                    administratie.Periodes.AddRange(periodes);

                    // create saldi
                    double stepCounter = 0;

                    // A year without files in the chosen list adds no actual balances, but its
                    // periods and, for a client, its budgets are still produced.
                    if ((!exportConsolidatie && bronbestanden.BestandenBijBoekjaar.ContainsKey(jaar)) ||
                        (exportConsolidatie && consolidatiebestanden.BestandenBijBoekjaar.ContainsKey(jaar)))
                    {
                        List<string> BestandenInBoekjaar = exportConsolidatie ? consolidatiebestanden.BestandenBijBoekjaar[jaar] : bronbestanden.BestandenBijBoekjaar[jaar];

                        foreach (string bronbestand in BestandenInBoekjaar)
                        {
                            // stepCounter only advances when an item callback is supplied; for
                            // four files the item bar reports 0.25, 0.5, 0.75 and 1.
                            if (updateItemProgressStatus != null)
                            {
                                stepCounter++;
                                updateItemProgressStatus(this, new ProgressArgs(stepCounter / BestandenInBoekjaar.Count, bewerkingLabelBalansSteps));
                            }

                            // create periode
                            IDataBestand dataBestand = null;

                            // The export mode decides whether the path is read as a consolidation
                            // file or as a source file; both are used only through the shared
                            // IDataBestand members.
                            if (exportConsolidatie)
                                dataBestand = new ConsolidatieBestand(bronbestand);
                            else
                                dataBestand = new Bronbestand(bronbestand);

                            dataBestand.Inlezen();

                            // Periode bepalen
                            UploadService.Models.Periode periode = null;

                            // With a set start period and at most 12 periods, the file's Maand is
                            // matched against the calendar month in which a period ends; otherwise
                            // it is matched against Periodenr. Single throws when no period or
                            // more than one period of that year matches, for example a quarterly
                            // file whose Maand is not the end month of a quarter.
                            if (startPeriode != 0 && aantalperiodes < 13)
                                periode = administratie.Periodes.Single(p => p.Jaar == jaar && p.Einddatum != null && p.Einddatum.Value.Month == dataBestand.Maand);
                            else
                                periode = administratie.Periodes.Single(p => p.Jaar == jaar && p.Periodenr == dataBestand.Maand);


                            Dictionary<string, IDataContainer> containers = dataBestand.DataContainersAlsPlatteLijst;

                            // create periodesaldo berekend resultaat
                            decimal rest = dataBestand.Containers[0].Value.BedragNaCorrectie;

                            // A positive rest is booked as credit and a negative one as debit:
                            // rest 150 gives Credit 150 and Debet 0, rest -40 gives Debet 40 and
                            // Credit 0.
                            if (rest != 0.0M)
                            {
                                IDataContainer container = containers.FirstOrDefault(dc => dc.Value != null && dc.Value.Id.Equals("0.1.0")).Value;

                                if (container == null || container.BedragNaCorrectie == 0.0M)
                                {
                                    // maak alternatief grootboek per balansrubriek
                                    UploadService.Models.Grootboekrekening gb = administratie.Grootboek.SingleOrDefault(g => g.Rekeningnummer.Equals("RES-0.1.2.7"));
                                    if (gb == null)
                                    {
                                        gb = new UploadService.Models.Grootboekrekening
                                        {
                                            Rekeningnummer = "RES-0.1.2.7",
                                            Omschrijving = "Berekend resultaat Lanlerix"
                                        };

                                        administratie.Grootboek.Add(gb);
                                    }

                                    // koppelen aan rubriek
                                    UploadService.Models.Rubricering rubricering = administratie.Rubricering.SingleOrDefault(rb => rb.Grootboekrekening.Equals(gb));
                                    if (rubricering == null)
                                    {
                                        rubricering = new UploadService.Models.Rubricering
                                        {
                                            Grootboekrekening = gb,
                                            RubriekId = 100010207
                                        };
                                        administratie.Rubricering.Add(rubricering);
                                    }

                                    // saldoaanmaken
                                    UploadService.Models.Periodesaldo saldo = new UploadService.Models.Periodesaldo
                                    {
                                        Scenario = Lanlerix.SQLData.Models.Scenario.Actuals,
                                        Periode = periode,
                                        Grootboekrekening = gb,
                                        Debet = rest < 0.0M ? rest * -1 : 0.0M,
                                        Credit = rest > 0.0M ? rest : 0.0M
                                    };

                                    administratie.Periodesaldi.Add(saldo);
                                }
                                else
                                {
                                    // maak alternatief grootboek per omdrin
                                    UploadService.Models.Grootboekrekening gb = administratie.Grootboek.SingleOrDefault(g => g.Rekeningnummer.Equals("RES-0.1.0.10"));
                                    if (gb == null)
                                    {
                                        gb = new UploadService.Models.Grootboekrekening
                                        {
                                            Rekeningnummer = "RES-0.1.0.10",
                                            Omschrijving = "Berekend resultaat Lanlerix"
                                        };

                                        administratie.Grootboek.Add(gb);
                                    }

                                    // koppelen aan rubriek
                                    UploadService.Models.Rubricering rubricering = administratie.Rubricering.SingleOrDefault(rb => rb.Grootboekrekening.Equals(gb));
                                    if (rubricering == null)
                                    {
                                        rubricering = new UploadService.Models.Rubricering
                                        {
                                            Grootboekrekening = gb,
                                            RubriekId = 100010010
                                        };
                                        administratie.Rubricering.Add(rubricering);
                                    }

                                    // saldoaanmaken
                                    UploadService.Models.Periodesaldo saldo = new UploadService.Models.Periodesaldo
                                    {
                                        Scenario = Lanlerix.SQLData.Models.Scenario.Actuals,
                                        Periode = periode,
                                        Grootboekrekening = gb,
                                        Debet = rest < 0.0M ? rest * -1 : 0.0M,
                                        Credit = rest > 0.0M ? rest : 0.0M
                                    };
                                    administratie.Periodesaldi.Add(saldo);
                                }
                            }

                            // create rubrieken, grootboeken, rubricering en saldi per container
                            foreach (IDataContainer container in containers.Values.ToList())
                            {
                                // The container id and its parent's id become rubric numbers; the
                                // resulting secondary parent is set only for ids starting with
                                // "1.", and there it equals the balance parent.
                                long rubrieknr = ContainerIdStringToLong(container.Id);
                                long? parentRubrieknr = null;
                                long? secondaryRubrieknr = null;
                                if (container.Parent != null)
                                {
                                    parentRubrieknr = ContainerIdStringToLong(container.Parent.Id);
                                    secondaryRubrieknr = container.Id.StartsWith("1.") ? parentRubrieknr : null;
                                }

                                // Custom containers become new rubrics in the separate rubrieken
                                // list, once per rubric number over all files and years, with a
                                // placeholder description built from the container id.
                                if (container.Maatwerk)
                                {
                                    if (!rubrieken.Any(x => x.RubriekId == rubrieknr))
                                    {
                                        UploadService.Models.Rubriek rubriek = new UploadService.Models.Rubriek
                                        {
                                            RubriekId = rubrieknr,
                                            Omschrijving = "Nieuw: " + container.Id,
                                            Rubriektype = (container.IsDebet ? Lanlerix.SQLData.Models.Rubriektype.Debet : Lanlerix.SQLData.Models.Rubriektype.Credit),
                                            Parent_BalansVW_Id = parentRubrieknr,
                                            Parent_Resultaat_Id = secondaryRubrieknr
                                        };

                                        rubrieken.Add(rubriek);
                                    }

                                    // Without an assigned name the container's own name is stored;
                                    // because Omschrijving is overwritten on every file, the last
                                    // file processed decides the stored name.
                                    if (String.IsNullOrEmpty(container.ToegewezenNaam))
                                    {
                                        UploadService.Models.RubriekOmschrijving ro = administratie.Rubrieknamen.SingleOrDefault(n => n.RubriekId == rubrieknr);
                                        if (ro == null)
                                        {
                                            ro = new UploadService.Models.RubriekOmschrijving
                                            {
                                                RubriekId = rubrieknr
                                            };

                                            administratie.Rubrieknamen.Add(ro);
                                        }

                                        ro.Omschrijving = container.Naam;
                                    }
                                }

                                // An assigned name applies to every container, custom or not, and
                                // overwrites the stored description for that rubric number.
                                if (!String.IsNullOrEmpty(container.ToegewezenNaam))
                                {
                                    UploadService.Models.RubriekOmschrijving ro = administratie.Rubrieknamen.SingleOrDefault(n => n.RubriekId == rubrieknr);
                                    if (ro == null)
                                    {
                                        ro = new UploadService.Models.RubriekOmschrijving
                                        {
                                            RubriekId = rubrieknr
                                        };

                                        administratie.Rubrieknamen.Add(ro);
                                    }

                                    ro.Omschrijving = container.ToegewezenNaam;
                                }

                                // Containers of the concrete DataContainer type carry imported
                                // ledger records and journal amounts; all other containers are
                                // booked by their corrected amount in the else branch below.
                                if (container is DataContainer)
                                {
                                    DataContainer c = container as DataContainer;
                                    // create saldi standaard grootboeken

                                    if (c.Rubricering != null)
                                    {
                                        foreach (ImportRecord ir in c.Rubricering.Values)
                                        {
                                            // Records with a zero amount produce no account, no
                                            // link and no balance.
                                            if (ir.Bedrag != 0.0M)
                                            {
                                                UploadService.Models.Grootboekrekening gb = administratie.Grootboek.SingleOrDefault(g => g.Rekeningnummer.Equals(ir.GrootboekNr));
                                                if (gb == null)
                                                {
                                                    gb = new UploadService.Models.Grootboekrekening
                                                    {
                                                        Rekeningnummer = ir.GrootboekNr
                                                    };

                                                    administratie.Grootboek.Add(gb);
                                                }
                                                // The description and, below, the rubric link are
                                                // reassigned for every record, so an account number
                                                // that appears under several containers ends up
                                                // linked to the last container processed.
                                                gb.Omschrijving = ir.Omschrijving;

                                                // koppelen aan rubriek
                                                UploadService.Models.Rubricering rubricering = administratie.Rubricering.SingleOrDefault(rb => rb.Grootboekrekening.Equals(gb));
                                                if (rubricering == null)
                                                {
                                                    rubricering = new UploadService.Models.Rubricering
                                                    {
                                                        Grootboekrekening = gb
                                                    };
                                                    administratie.Rubricering.Add(rubricering);
                                                }
                                                rubricering.RubriekId = rubrieknr;

                                                // saldoaanmaken
                                                UploadService.Models.Periodesaldo saldo = new UploadService.Models.Periodesaldo
                                                {
                                                    Scenario = Lanlerix.SQLData.Models.Scenario.Actuals,
                                                    Periode = periode,
                                                    Grootboekrekening = gb,
                                                    Debet = ir.Debet,
                                                    Credit = ir.Credit
                                                };

                                                administratie.Periodesaldi.Add(saldo);
                                            }
                                        }
                                    }

                                    // create saldi journaliseringsposten
                                    if (c.BedragVoorJournalisering != c.BedragVoorAutoCorrectie && !c.ChildrenMetJournaalposten)
                                    {
                                        // The account number is built from the container id, so
                                        // each container gets one journal account that every
                                        // period reuses.
                                        string rekeningnrJournaalpost = String.Format("VJP-{0}", c.Id);

                                        UploadService.Models.Grootboekrekening gb = administratie.Grootboek.SingleOrDefault(g => g.Rekeningnummer.Equals(rekeningnrJournaalpost));
                                        if (gb == null)
                                        {
                                            gb = new UploadService.Models.Grootboekrekening
                                            {
                                                Rekeningnummer = rekeningnrJournaalpost
                                            };

                                            administratie.Grootboek.Add(gb);
                                        }
                                        gb.Omschrijving = String.Format("VJP - {0}", c.WeergaveNaam);

                                        // koppelen aan rubriek
                                        UploadService.Models.Rubricering rubricering = administratie.Rubricering.SingleOrDefault(rb => rb.Grootboekrekening.Equals(gb));
                                        if (rubricering == null)
                                        {
                                            rubricering = new UploadService.Models.Rubricering
                                            {
                                                Grootboekrekening = gb
                                            };
                                            administratie.Rubricering.Add(rubricering);
                                        }
                                        rubricering.RubriekId = rubrieknr;

                                        // saldoaanmaken
                                        UploadService.Models.Periodesaldo saldo = new UploadService.Models.Periodesaldo
                                        {
                                            Scenario = Lanlerix.SQLData.Models.Scenario.Actuals,
                                            Periode = periode,
                                            Grootboekrekening = gb,
                                            Debet = c.BedragJournaliseringDebet,
                                            Credit = c.BedragJournaliseringCredit
                                        };

                                        administratie.Periodesaldi.Add(saldo);
                                    }

                                    // create saldi auto journaliseringsposten
                                    if (c.SubContainers != null && c.SubContainers.Any(sub => sub.Value.AutoJournaalpost != 0.0M))
                                        continue;
                                    else if (c.AutoJournaalpost != 0.0M)
                                    {
                                        string rekeningnrJournaalpost = String.Format("AVJP-{0}", c.Id);

                                        UploadService.Models.Grootboekrekening gb = administratie.Grootboek.SingleOrDefault(g => g.Rekeningnummer.Equals(rekeningnrJournaalpost));
                                        if (gb == null)
                                        {
                                            gb = new UploadService.Models.Grootboekrekening
                                            {
                                                Rekeningnummer = rekeningnrJournaalpost
                                            };

                                            administratie.Grootboek.Add(gb);
                                        }
                                        gb.Omschrijving = String.Format("AVJP - {0}", c.WeergaveNaam);

                                        // koppelen aan rubriek
                                        UploadService.Models.Rubricering rubricering = administratie.Rubricering.SingleOrDefault(rb => rb.Grootboekrekening.Equals(gb));
                                        if (rubricering == null)
                                        {
                                            rubricering = new UploadService.Models.Rubricering
                                            {
                                                Grootboekrekening = gb
                                            };
                                            administratie.Rubricering.Add(rubricering);
                                        }
                                        rubricering.RubriekId = rubrieknr;

                                        // saldoaanmaken
                                        UploadService.Models.Periodesaldo saldo = new UploadService.Models.Periodesaldo
                                        {
                                            Scenario = Lanlerix.SQLData.Models.Scenario.Actuals,
                                            Periode = periode,
                                            Grootboekrekening = gb,
                                            Debet = c.AutoJournaalpost > 0.0M ? c.AutoJournaalpost : 0.0M,
                                            Credit = c.AutoJournaalpost < 0.0M ? c.AutoJournaalpost * -1 : 0.0M
                                        };

                                        administratie.Periodesaldi.Add(saldo);
                                    }
                                }
                                else
                                {
                                    // A parent whose corrected amount equals the sum of its
                                    // subcontainers' amounts is skipped because the children carry
                                    // it; for a parent of 100 with children 60 and 40 nothing is
                                    // booked, while with only a child of 60 the full 100 is
                                    // booked.
                                    if ((container.SubContainers != null && container.SubContainers.Count > 0) && container.BedragNaCorrectie == container.SubContainers.Sum(sub => sub.Value.BedragNaCorrectie))
                                    {
                                        continue;
                                    }
                                    else if (container.BedragNaCorrectie != 0.0M)
                                    {
                                        // This uses the same VJP account number pattern as
                                        // DataContainer journal entries, so a container id maps to
                                        // one account whichever branch books it.
                                        string rekeningnrJournaalpost = String.Format("VJP-{0}", container.Id);

                                        UploadService.Models.Grootboekrekening gb = administratie.Grootboek.SingleOrDefault(g => g.Rekeningnummer.Equals(rekeningnrJournaalpost));
                                        if (gb == null)
                                        {
                                            gb = new UploadService.Models.Grootboekrekening
                                            {
                                                Rekeningnummer = rekeningnrJournaalpost
                                            };

                                            administratie.Grootboek.Add(gb);
                                        }
                                        gb.Omschrijving = String.Format("VJP - {0}", container.WeergaveNaam);

                                        // koppelen aan rubriek
                                        UploadService.Models.Rubricering rubricering = administratie.Rubricering.SingleOrDefault(rb => rb.Grootboekrekening.Equals(gb));
                                        if (rubricering == null)
                                        {
                                            rubricering = new UploadService.Models.Rubricering
                                            {
                                                Grootboekrekening = gb
                                            };
                                            administratie.Rubricering.Add(rubricering);
                                        }
                                        rubricering.RubriekId = rubrieknr;

                                        // saldoaanmaken
                                        FileInfo fi = new FileInfo(dataBestand.VolledigPad);
                                        // This reads the consolidation name when a consolidation
                                        // is selected. A file that
                                        // lies in the budget consolidation directory is booked as
                                        // Budget, everything else as Actuals.
                                        DirectoryInfo di = this.Consolidatie != null ? new DirectoryInfo(DirectoryMgr.VolledigPadDirectorymetBudgetConsolidatieBestanden(this.Consolidatie.ConsolidatieNaam)) : null;
                                        // This is an exact, case-sensitive string compare of the
                                        // two full directory paths; it is made whenever the module
                                        // holds a consolidation, also when a client is being
                                        // exported.
                                        bool allesInDezelfdeDirectory = di != null && fi.DirectoryName.Equals(di.FullName);
                                        UploadService.Models.Periodesaldo saldo = new UploadService.Models.Periodesaldo
                                        {
                                            Scenario = allesInDezelfdeDirectory ? Lanlerix.SQLData.Models.Scenario.Budget : Lanlerix.SQLData.Models.Scenario.Actuals,
                                            Periode = periode,
                                            Grootboekrekening = gb,
                                            Debet = container.BedragNaCorrectie > 0.0M ? container.BedragNaCorrectie : 0.0M,
                                            Credit = container.BedragNaCorrectie > 0.0M ? 0.0M : container.BedragNaCorrectie * -1
                                        };

                                        administratie.Periodesaldi.Add(saldo);
                                    }
                                }
                            }
                        }
                    }

                    // budgetbestanden laden
                    if (!exportConsolidatie)
                    {
                        BudgetbestandPadLijst budgetbestanden = new BudgetbestandPadLijst(this.Klantrelatie.Handelsnaam);
                        budgetbestanden.Inlezen(this.formulier.BudgetScenario);

                        stepCounter = 0;

                        if (budgetbestanden.BestandenBijBoekjaar.ContainsKey(jaar))
                        {
                            List<string> BestandenInBoekjaar = budgetbestanden.BestandenBijBoekjaar[jaar];

                            foreach (string bronbestand in BestandenInBoekjaar)
                            {
                                if (updateItemProgressStatus != null)
                                {
                                    stepCounter++;
                                    updateItemProgressStatus(this, new ProgressArgs(stepCounter / BestandenInBoekjaar.Count, bewerkingLabelBalansSteps2));
                                }

                                // create periode
                                BudgetBestand budgetbestand = new BudgetBestand(bronbestand);
                                budgetbestand.Inlezen();

                                UploadService.Models.Periode periode = null;

                                // Same period matching as for the actuals, using the client's own
                                // start period and count, which in client mode equal startPeriode
                                // and aantalperiodes.
                                if (this.Klantrelatie.StartPeriode != 0 && this.Klantrelatie.AantalPeriodes.Key < 13)
                                    periode = administratie.Periodes.Single(p => p.Jaar == jaar && p.Einddatum != null && p.Einddatum.Value.Month == budgetbestand.Maand);
                                else
                                    periode = administratie.Periodes.Single(p => p.Jaar == jaar && p.Periodenr == budgetbestand.Maand);

                                Dictionary<string, BudgetContainer> containers = budgetbestand.BudgetContainersAlsPlatteLijst;

                                foreach (BudgetContainer container in containers.Values)
                                {
                                    decimal subtotaalBedrag = 0.0M;

                                    if (container != null && container.SubContainers != null)
                                    {
                                        // Only the part of the total that the subcontainers do not
                                        // cover is booked on this container; a total of 500 with
                                        // subtotals 200 and 100 books 200.
                                        subtotaalBedrag = container.SubContainers.Values.Sum(sub => sub.TotaalBedrag);
                                    }

                                    decimal verwerkenInMA = container.TotaalBedrag - subtotaalBedrag;

                                    // A container whose subcontainers cover its entire total books
                                    // nothing here, so the amount is never counted at two levels.
                                    if (verwerkenInMA != 0.0M)
                                    {
                                        // Budget balances reuse the VJP account of the same
                                        // container id as the actuals, so the Budget scenario is
                                        // what tells the two apart.
                                        string rekeningnrJournaalpost = String.Format("VJP-{0}", container.Id);

                                        UploadService.Models.Grootboekrekening gb = administratie.Grootboek.SingleOrDefault(g => g.Rekeningnummer.Equals(rekeningnrJournaalpost));
                                        if (gb == null)
                                        {
                                            gb = new UploadService.Models.Grootboekrekening
                                            {
                                                Rekeningnummer = rekeningnrJournaalpost
                                            };

                                            administratie.Grootboek.Add(gb);
                                        }
                                        gb.Omschrijving = String.Format("VJP - {0}", container.WeergaveNaam);

                                        // koppelen aan rubriek
                                        UploadService.Models.Rubricering rubricering = administratie.Rubricering.SingleOrDefault(rb => rb.Grootboekrekening.Equals(gb));
                                        if (rubricering == null)
                                        {
                                            rubricering = new UploadService.Models.Rubricering
                                            {
                                                Grootboekrekening = gb
                                            };
                                            administratie.Rubricering.Add(rubricering);
                                            // The rubric is only set when the link is new; a link
                                            // that already exists, for example from the actuals,
                                            // keeps its rubric, which is derived from the same
                                            // container id.
                                            rubricering.RubriekId = ContainerIdStringToLong(container.Id);
                                        }

                                        // saldoaanmaken
                                        UploadService.Models.Periodesaldo saldo = new UploadService.Models.Periodesaldo
                                        {
                                            Scenario = Lanlerix.SQLData.Models.Scenario.Budget,
                                            Periode = periode,
                                            Grootboekrekening = gb,
                                            Debet = verwerkenInMA > 0.0M ? verwerkenInMA : 0.0M,
                                            Credit = verwerkenInMA < 0.0M ? verwerkenInMA * -1 : 0.0M
                                        };

                                        administratie.Periodesaldi.Add(saldo);
                                    }
                                }
                            }
                        }
                    }
                }

                // uploaden
                Taalmodule.GetInstance().Melding(NaamKlasse, "PeriodeTabel");

                // The message is protected by HTTPS with a user name and password carried in the
                // SOAP header; no transport or proxy credential is sent.
                WSHttpBinding b = new WSHttpBinding();
                b.MaxBufferPoolSize = 1024 * 1024;
                b.Security.Mode = SecurityMode.TransportWithMessageCredential;
                b.Security.Transport.ClientCredentialType = HttpClientCredentialType.None;
                b.Security.Transport.ProxyCredentialType = HttpProxyCredentialType.None;

                b.Security.Message.ClientCredentialType = MessageCredentialType.UserName;
                b.Security.Message.NegotiateServiceCredential = true;
                b.Security.Message.AlgorithmSuite = System.ServiceModel.Security.SecurityAlgorithmSuite.Default;
                // A security context is negotiated once and reused for both calls below; the
                // ten-minute send timeout covers large administrations.
                b.Security.Message.EstablishSecurityContext = true;
                b.SendTimeout = new TimeSpan(0, 10, 0);

                EndpointAddress ad = new EndpointAddress("https://www.dashboard.example/Webservice/UploadService.svc");

                UploadServiceClient proxy = new UploadServiceClient(b, ad);
                // Every operation on the contract gets the largest object graph limit, so an
                // administration with many balances is not refused by the serializer's default
                // item limit.
                foreach (System.ServiceModel.Description.OperationDescription op in proxy.Endpoint.Contract.Operations)
                {
                    System.ServiceModel.Description.DataContractSerializerOperationBehavior dataContractBehavior = op.Behaviors.Find<System.ServiceModel.Description.DataContractSerializerOperationBehavior>() as System.ServiceModel.Description.DataContractSerializerOperationBehavior;
                    if (dataContractBehavior != null)
                    {
                        dataContractBehavior.MaxItemsInObjectGraph = int.MaxValue;
                    }
                }

                // The credentials come from the form, so the form must still exist at this point.
                proxy.ClientCredentials.UserName.UserName = this.formulier.Username;
                proxy.ClientCredentials.UserName.Password = this.formulier.Password;
                try
                {
                    // Rubrics are sent first and the administration second, since the
                    // administration's rubric links refer to rubric numbers; when the first call
                    // fails the second is not made.
                    proxy.UpdateRubrieken(rubrieken);
                    proxy.AddAdministratie(administratie);

                    // The status becomes OK only after both calls have succeeded.
                    ConfigMgr.StatusExportDashboard = "OK";
                }
                catch (Exception ex)
                {
                    // The inner exception is preferred because its message usually says more than
                    // the WCF wrapper's.
                    Exception e = ex;

                    if (ex.InnerException != null)
                        e = ex.InnerException;

                    // The localized message has a "@@" placeholder that is replaced by the error
                    // text before it is shown.
                    MessageBox.Show(Taalmodule.GetInstance().Foutmelding(NaamKlasse, "Melding_Webservice").Replace("@@", e.Message), "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk,
                        MessageBoxDefaultButton.Button1, (MessageBoxOptions)0);

                    Microsoft.Practices.EnterpriseLibrary.Logging.Logger.Write(e);

                    // After a failure the error is shown, logged and stored as the status, and
                    // Export returns normally without throwing.
                    ConfigMgr.StatusExportDashboard = "Foutmelding webservice: " + e.Message;
                }
            }
        }

        /// <summary>
        /// omzetten van containerid naar 1.02.03.04.
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        private static long ContainerIdStringToLong(string id)
        {
            string[] cijfers = id.Split(new char[] { '.' });
            for (int i = 0; i < cijfers.Length; i++)
            {
                cijfers[i] = cijfers[i].PadLeft(2, '0');
            }

            string str = "1" + String.Join("", cijfers);

            long result = long.Parse(str);

            return result;
        }

        /// <summary>
        /// Het gebruikte ValidationProvider object
        /// </summary>
        public override Noogen.Validation.ValidationProvider ValidationProvider
        {
            // Reads straight from the cached form, so it throws when the form has not been created
            // or has been disposed.
            get { return this.formulier.validationProvider; }
        }
    }
}
