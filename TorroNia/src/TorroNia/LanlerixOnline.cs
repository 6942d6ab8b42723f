/*
 * Uploads local accounting data to an online reporting service through ApiRoutines. Export checks
 * the licence, stores the credentials, logs in and calls ExportLanlerixOnline. Errors go to a
 * dialog, or to the status string in batch mode. ExportLanlerixOnline first syncs custom classes
 * from one file. Then, for each selected company or consolidation, it stores the administration
 * and its link data, maps ledger accounts, and posts periods, balances and default-scenario
 * budgets. Every step reads the ids, mode and period range from the form, so Formulier must have
 * created it first. The first error string stops the whole run.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Windows.Forms;
using System.Globalization;

using Noogen.Validation;

using Lanlerix.Model;

using ValbeVel;
using BelvaRix;

namespace TorroNia
{
    /// <summary>
    /// Export target that uploads report classes, administrations, ledger accounts, periods,
    /// balances and default-scenario budgets to Lanlerix Online, for either single companies or
    /// consolidations, depending on the form's Enkelvoudig setting.
    /// </summary>
    public class LanlerixOnline : ExportBase
    {
        /// <summary>
        /// Shared by every member that reads the selection, credentials, mode and period range. It
        /// is null until the Formulier getter creates it and is set back to null when the form is
        /// disposed, so Export dereferences it only on the assumption that the form exists at that
        /// point.
        /// </summary>
        private FrmLanlerixOnline formulier = null;
        /// <summary>
        /// Holds no setup of its own. The form is not built here but on first access to Formulier.
        /// </summary>
        public LanlerixOnline()
            : base()
        {
        }

        // Overriden
        public override ValidationProvider ValidationProvider
        {
            get
            {
                // Requires Formulier to have been read first, because formulier is null before
                // that.
                return this.formulier.validationProvider;
            }
        }

        /// <summary>
        /// Uses the runtime type name, so a subclass would report its own name. Export passes this
        /// value as the section key to Taalmodule.Foutmelding, both for the licence message and for
        /// translated login errors.
        /// </summary>
        public string NaamKlasse
        {
            get
            {
                return this.GetType().Name;
            }
        }

        // Overriden
        public override IEnumerable<ConfigMgr.LicentieType> BeschikbaarBijModule
        {
            // Yields the two licence modules that offer this export, in this order. Because it is
            // an iterator, the values are produced each time the sequence is enumerated.
            get
            {
                yield return ConfigMgr.LicentieType.ProtegoData;
                yield return ConfigMgr.LicentieType.DataNoFin;                
            }
        }

        // Overriden
        public override string Naam
        {
            get
            {
                // Display text with a space. Id below is a separate fixed key without one, so
                // changing one does not change the other.
                return "Lanlerix Online";
            }
        }

        // Overriden
        public override string Id
        {
            get
            {
                return "LanlerixOnline";
            }
        }

        // Overriden
        public override bool IsRadioButton
        {
            get
            {
                // Reports to the base class that this target is offered as a radio-button choice;
                // the behaviour that follows from it lives in ExportBase.
                return true;
            }
        }

        /// <summary>
        /// Bepaal of de user voldoende rechten heeft om te exporteren
        /// </summary>
        private bool ControleerRechtenConsolidatie(ValbeVel.Consolidatie consolidatie)
        {
            // Requires user rights on every daughter. Companies are matched by trade name and need
            // nonzero rights, while nested consolidations are checked recursively. A missing entry
            // fails the whole check.
            Klantrelatie klantrelatie;
            Consolidatie dochterConsolidatie;
            foreach (Klantrelatie dochter in consolidatie.Dochters.Keys)
            {
                // An empty Consolidatie_ID marks the daughter as a company. A filled one names
                // another consolidation, which is checked recursively in the else branch.
                if (String.IsNullOrEmpty(dochter.Consolidatie_ID))
                {
                    // Matches on trade name with FirstOrDefault, so when two companies share a
                    // Handelsnaam only the first one's rights decide the outcome.
                    klantrelatie = ExportBase.Klantrelatielijst.Where(x => x.Handelsnaam == dochter.Handelsnaam).FirstOrDefault();
                    if (klantrelatie == null || ConfigMgr.BepaalRechtenGebruiker(klantrelatie.Gebruikersrechten)==0)
                    {
                        return false;
                    }
                }
                else
                {
                    // A nested consolidation is found by comparing its ConsolidatieNaam with the
                    // daughter's Consolidatie_ID. If no consolidation has that name, the check
                    // fails just as a company without rights does.
                    dochterConsolidatie = ExportBase.Consolidatielijst.Where(x => x.ConsolidatieNaam == dochter.Consolidatie_ID).FirstOrDefault(); 
                    if (dochterConsolidatie == null || !ControleerRechtenConsolidatie(dochterConsolidatie))
                    {
                        return false;
                    }
                }
            }
            // Reached only when every daughter passed, which includes a consolidation with no
            // daughters at all.
            return true;
        }

        // Overriden
        public override Form Formulier
        {
            get
            {
                // The form is created on demand. Disposing it clears the field, so a later call
                // builds a new one.
                if (this.formulier == null)
                {
                    // The handler is attached once per new form instance, so each form clears the
                    // field when it is disposed.
                    this.formulier = new FrmLanlerixOnline();
                    this.formulier.Disposed += new EventHandler(formulier_Disposed);
                }
                return this.formulier;
            }
        }

        // Private
        private void formulier_Disposed(object sender, EventArgs e)
        {
            // After this runs, VullenFormulier does nothing and the next Formulier read builds a
            // fresh form with no earlier input.
            this.formulier = null;
        }

        // Overridden
        public override void VullenFormulier()
        {
            // Filling is forwarded only when a form exists, so calling this before Formulier has
            // been read has no effect.
            if (this.formulier != null)
            {
                formulier.VullenFormulier();
            }
        }

        // Overridden
        public override void Export(UpdateStatus updateProgressStatus, UpdateStatus updateItemProgressStatus)
        {
            // Exporting is refused unless a Dashboard licence is present.
            if (!ConfigMgr.Types.Any(type => type == ConfigMgr.LicentieType.Dashboard))
            {
                // The message is looked up in Taalmodule under this class's name and the key
                // "GeenDashboardLicentie", with the Dutch literal passed along. The dialog is
                // shown even in batch mode, and the status string is left unchanged.
                string foutmelding = Taalmodule.GetInstance().Foutmelding(NaamKlasse, "GeenDashboardLicentie", "U heeft nog niet de mogelijkheid om het Dashboard te gebruiken. Neem contact op met verkoop 555-0100 (sales@vendor.example).");
                MessageBox.Show(foutmelding, "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            // An empty selection ends the export before the progress bars are reset and before any
            // login, so nothing is stored or sent.
            List<string> ids = this.formulier.KlantIds;
            if (ids.Count == 0)
            {
                return;
            }
            // Both progress callbacks are optional. Every call in this class checks for null
            // first, so an export can run without a progress display.
            if (updateProgressStatus != null)
            {
                updateProgressStatus(this, new ProgressArgs(0.0, ""));
            }
            if (updateItemProgressStatus != null)
            {
                updateItemProgressStatus(this, new ProgressArgs(0.0, ""));
            }
            // The user name is written to the form's configuration before the login attempt, so it
            // is kept even when the login fails.
            formulier.ConfigGebruikersnaam = this.formulier.Gebruikersnaam;
            // The user name is always stored, but the password is stored only when the user chose
            // to remember it.
            if (this.formulier.WachtwoordOnthouden)
            {
                formulier.ConfigWachtwoord = this.formulier.Wachtwoord;
            }
            // Inloggen reports failure through its return value. A null or empty string means the
            // session is open, and anything else is an error code or text.
            string inloggen = ApiRoutines.Inloggen(this.formulier.Gebruikersnaam, this.formulier.Wachtwoord);
            if (!String.IsNullOrEmpty(inloggen))
            {
                // In batch mode errors are written to the status instead of being shown in a
                // dialog.
                if (ConfigMgr.StatusExportLanlerixOnline != "Batch")
                {
                    // The login result is translated by using it as a Taalmodule key. Export
                    // errors below are shown as returned, without translation.
                    MessageBox.Show(Taalmodule.GetInstance().Foutmelding(NaamKlasse, inloggen), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    // The status held "Batch" before this assignment. Afterwards it holds the
                    // error text, so the batch check no longer matches until the status is set to
                    // "Batch" again.
                    ConfigMgr.StatusExportLanlerixOnline = inloggen;
                }
                return;
            }
            // Runs every upload step and returns an empty string on success. Otherwise it returns
            // the first API error message, after which the remaining ids are not processed.
            var foutmeldingExport = this.ExportLanlerixOnline(updateProgressStatus, updateItemProgressStatus);
            if (!String.IsNullOrEmpty(foutmeldingExport))
            {
                if (ConfigMgr.StatusExportLanlerixOnline != "Batch")
                {
                    MessageBox.Show(foutmeldingExport, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    ConfigMgr.StatusExportLanlerixOnline = foutmeldingExport;
                }
                return;
            }
            // OK is set and the session logged out only after a full export without errors.
            ConfigMgr.StatusExportLanlerixOnline = "OK";
            // The logout happens only on this success path. Both error branches above return
            // before reaching it.
            ApiRoutines.API_Logout();
            // Reloads whichever table matches the current mode, so the link data saved during the
            // export, such as the upload time and selection flags, is read again.
            if (formulier.Enkelvoudig)
            {
                formulier.VullenKlantrelatiesTabel();
            }
            else
            {
                formulier.VullenConsolidatiesTabel();
            }
        }

        // Private
        private String ExportLanlerixOnline(UpdateStatus updateProgressStatus, UpdateStatus updateItemProgressStatus)
        {
            // Reads the same selection as Export. formulier.Enkelvoudig chooses between companies
            // and consolidations and stays fixed for the whole run, so every branch below tests it
            // the same way.
            List<string> ids = this.formulier.KlantIds;
            // Totaal and Deel drive the outer bar, and the Stap pair drives the item bar. Each
            // report passes Deel divided by Totaal, so the third of four ids reports 0.75.
            double VoortgangTotaal, VoortgangDeel, VoortgangTotaalStap, VoortgangDeelStap;
            string VoortgangTextRubriek, VoortgangTextAdministratie, VoortgangTextOmschrijving, VoortgangTextGrootboek, VoortgangTextGrootboeksaldo, VoortgangTextBudgetsaldo;
            string foutmeldingAPI;
            VoortgangTotaal = 0.0;
            VoortgangTotaalStap = 0.0;
            VoortgangDeel = 0.0;
            VoortgangDeelStap = 0.0;
            // The progress captions are fetched once from Taalmodule under the form's name, before
            // any network call is made.
            VoortgangTextRubriek = Taalmodule.GetInstance().ControlTekst("FrmLanlerixOnline", "VoortgangRubrieken");
            VoortgangTextAdministratie = Taalmodule.GetInstance().ControlTekst("FrmLanlerixOnline", "VoortgangAdministraties");
            // In consolidation mode the administrations caption is replaced by the consolidations
            // caption. The other captions are the same in both modes.
            if (!formulier.Enkelvoudig)
            {
                VoortgangTextAdministratie = Taalmodule.GetInstance().ControlTekst("FrmLanlerixOnline", "VoortgangConsolidaties");
            }
            VoortgangTextOmschrijving = Taalmodule.GetInstance().ControlTekst("FrmLanlerixOnline", "VoortgangOmschrijvingen");
            VoortgangTextGrootboek = Taalmodule.GetInstance().ControlTekst("FrmLanlerixOnline", "VoortgangGrootboek");
            Taalmodule.GetInstance().ControlTekst("FrmLanlerixOnline", "VoortgangPeriodes");
            VoortgangTextGrootboeksaldo = Taalmodule.GetInstance().ControlTekst("FrmLanlerixOnline", "VoortgangGrootboeksaldi");
            VoortgangTextBudgetsaldo = Taalmodule.GetInstance().ControlTekst("FrmLanlerixOnline", "VoortgangBudgetsaldi");

            if (updateProgressStatus != null)
            {
                updateProgressStatus(this, new ProgressArgs(0.0, VoortgangTextRubriek));
            }

            // Stap 1: Opvragen rubrieken, obv eerste administratie
            // Stap 1a: Opvragen alle rubrieken
            List<Class> rubrieken = new List<Class>();
            foutmeldingAPI = "";
            // Fills rubrieken with every class on the server. This list is the shared map from a
            // container id (OfflineId) to a server class id for all later steps, and it grows as
            // new classes are created below.
            ApiRoutines.API_Get<Class>("Classes", "", "", rubrieken, out foutmeldingAPI);
            if (!String.IsNullOrEmpty(foutmeldingAPI))
            {
                return foutmeldingAPI;
            }
            Klantrelatie klantrelatie = null;
            Consolidatie consolidatie = null;
            LanlerixBestandPadLijst bronbestandpadlijst = null;
            // Only ids.First() is used for the class structure, so containers that exist only in
            // the files of other selected ids get no class and are skipped in later steps.
            if (formulier.Enkelvoudig)
            {
                // Class structure is taken only from the most recent file of the first selected
                // id.
                klantrelatie = DataUtilities.Klantrelatielijst.FirstOrDefault(x => x.Id == ids.First());
                if (klantrelatie != null)
                {
                    bronbestandpadlijst = new BronbestandPadLijst(klantrelatie);
                }
            }
            else
            {
                // Consolidations are matched by name, since the selected ids in this mode are
                // consolidation names.
                consolidatie = DataUtilities.Consolidatielijst.FirstOrDefault(x => x.ConsolidatieNaam == ids.First());
                if (consolidatie != null)
                {
                    bronbestandpadlijst = new ConsolidatiebestandPadLijst(consolidatie.ConsolidatieNaam);
                }
            }
            if (bronbestandpadlijst != null)
            {
                // Loads the available file paths for this company or consolidation. An empty list
                // skips class syncing, but the export still continues with the administrations.
                bronbestandpadlijst.Inlezen();
                if (bronbestandpadlijst != null && bronbestandpadlijst.Count != 0)
                {
                    IDataBestand bestand = null;
                    if (formulier.Enkelvoudig)
                    {
                        var bronbestand = bronbestandpadlijst.Last();
                        bestand = new Bronbestand(bronbestand.Value);
                    }
                    else
                    {
                        var bronbestand = bronbestandpadlijst.Last();
                        bestand = new ConsolidatieBestand(bronbestand.Value);
                    }
                    // Reads the contents of the chosen file. Its flat container list is what the
                    // class loop works through.
                    bestand.Inlezen();

                    // Only custom (Maatwerk) containers are created or updated as classes.
                    List<IDataContainer> classNaamLijstKlantdochter = bestand.DataContainersAlsPlatteLijst.Values.Where(x => x.Maatwerk).ToList();
                    VoortgangDeel = 0.0;
                    // The total is the number of custom containers. When it is zero the loop body
                    // never runs, so the division in the progress report never sees a zero
                    // denominator.
                    VoortgangTotaal = classNaamLijstKlantdochter.Count();
                    foreach (IDataContainer dc in classNaamLijstKlantdochter)
                    {
                        // Update voortgang
                        VoortgangDeel += 1.0;
                        if (updateProgressStatus != null)
                        {
                            // With 10 custom containers, the fourth one reports 0.4 on the outer
                            // bar under the classes caption.
                            updateProgressStatus(this, new ProgressArgs(VoortgangDeel / VoortgangTotaal, VoortgangTextRubriek));
                        }

                        Class oclass = rubrieken.FirstOrDefault(x => x.OfflineId == dc.Id);
                        // Reads dc.Parent.Id, so every custom container is expected to have a
                        // parent. The parent may be a standard class already online or a custom
                        // class created earlier in this loop.
                        Class ouderRubriek = rubrieken.FirstOrDefault(x => x.OfflineId == dc.Parent.Id);
                        // A container is only added when its parent class is already online.
                        // Classes added here join the list, so children that come after their
                        // parent in the flat list still find it.
                        if (ouderRubriek != null)
                        {
                            if (oclass == null)
                            {
                                // A new class takes its description, debit flag and offline id
                                // from the container. It is attached under the parent's server id,
                                // which is why that parent had to be found online first.
                                oclass = new Class
                                {
                                    Description = dc.Naam,
                                    ParentId = ouderRubriek.Id,
                                    OfflineId = dc.Id,
                                    IsDebit = dc.IsDebet
                                };
                                rubrieken.Add(oclass);
                                //===================================
                                // Nodig voor het kunnen updaten van de Parentchild-relatie in LanlerixOnline
                                foutmeldingAPI = "";
                                // The class is created first to obtain its id, and is then updated
                                // again to store ExcelRow, which is derived from that id as id +
                                // 1.
                                Class temprubriek = ApiRoutines.API_Update<Class>("Classes", "", 0, oclass, out foutmeldingAPI);
                                if (!String.IsNullOrEmpty(foutmeldingAPI))
                                {
                                    return foutmeldingAPI;
                                }
                                oclass.Id = temprubriek.Id;
                                oclass.ExcelRow = temprubriek.Id + 1;
                                foutmeldingAPI = "";
                                // The second update is addressed to the id just returned by the
                                // server. It sends the same object, now carrying that id and the
                                // derived ExcelRow.
                                temprubriek = ApiRoutines.API_Update<Class>("Classes", "", oclass.Id, oclass, out foutmeldingAPI);
                                if (!String.IsNullOrEmpty(foutmeldingAPI))
                                {
                                    return foutmeldingAPI;
                                }
                                //===================================
                            }
                            // Rubrieken eventueel bijwerken
                            else
                            {
                                // For an existing class only IsDebit is taken from the file.
                                // Description and ParentId are sent back as fetched, so a renamed
                                // or moved container does not change the online class here.
                                oclass.IsDebit = dc.IsDebet;
                                foutmeldingAPI = "";
                                ApiRoutines.API_Update<Class>("Classes", "", oclass.Id, oclass, out foutmeldingAPI);
                                if (!String.IsNullOrEmpty(foutmeldingAPI))
                                {
                                    return foutmeldingAPI;
                                }
                            }
                        }
                    }
                }
            }

            // Update voortgang
            if (updateProgressStatus != null)
            {
                // Resets the outer bar to zero and switches its caption before the
                // per-administration loop begins.
                updateProgressStatus(this, new ProgressArgs(0.0, VoortgangTextAdministratie));
            }

            // Stap 2: Importeren grootboekrekeningen
            // Stap 2a: Opzoeken administraties om koppeling te leggen (op naam).
            List<Administration> administrations = new List<Administration>();
            foutmeldingAPI = "";
            // The fetched list is used below in two ways: to find an existing administration by id
            // or name, and to read the custom class names each administration already has.
            ApiRoutines.API_Get<Administration>("Administrations", "CustomClasses", "", administrations, out foutmeldingAPI);
            if (!String.IsNullOrEmpty(foutmeldingAPI))
            {
                return foutmeldingAPI;
            }

            // Staat 2b: Opvragen koppelgegevens en bestanden Lanlerix Data
            var koppelgegevens = ApiRoutines.Opvragen_API_Koppelgegevens();
            string offlinenaam = "";
            if (formulier.Enkelvoudig)
            {
                List<Klantrelatie> klantrelaties = DataUtilities.KlantrelatiesGebruiker;
                // The selection flags of this mode's linked entries are cleared before the loop.
                // Only companies exported in this run are flagged again below.
                koppelgegevens.Where(x => !x.Consolidatie && klantrelaties.Any(y => y.Id == x.Id)).ToList().ForEach(x => x.Selecteren = false);
            }
            else
            {
                // In consolidation mode every consolidation link is cleared, without the user
                // filter applied to companies in the branch above.
                koppelgegevens.Where(x => x.Consolidatie).ToList().ForEach(x => x.Selecteren = false);
            }
            VoortgangDeel = 0.0;
            // The outer bar counts selected ids. Ids that are skipped still advance VoortgangDeel,
            // so the fraction stays in step with the position in the list.
            VoortgangTotaal = ids.Count();
            foreach (String id in ids)
            {
                VoortgangDeel += 1;
                klantrelatie = null;
                consolidatie = null;
                if (formulier.Enkelvoudig)
                {
                    // Looks up the company for this id. The trade name for reports then becomes
                    // the administration name that is looked up online.
                    klantrelatie = DataUtilities.Klantrelatielijst.FirstOrDefault(x => x.Id == id);
                    if (klantrelatie != null)
                    {
                        bronbestandpadlijst = new BronbestandPadLijst(klantrelatie);
                    }
                    offlinenaam = klantrelatie.Handelsnaam_Rapportage;
                }
                else
                {
                    consolidatie = DataUtilities.Consolidatielijst.FirstOrDefault(x => x.ConsolidatieNaam == id);
                    if (consolidatie != null)
                    {
                        bronbestandpadlijst = new ConsolidatiebestandPadLijst(consolidatie.ConsolidatieNaam);
                    }
                    Consolidatie dochtersConsolidatie = consolidatie;
                    // For consolidations, the loop walks down the first daughter at each level
                    // until it reaches a company. That company's period count, address and culture
                    // are used for the administration.
                    while (dochtersConsolidatie.Dochters.Count != 0)
                    {
                        // Takes the first daughter at each level. In this branch, klantrelatie
                        // ends up as the company whose settings describe the consolidation's
                        // administration.
                        klantrelatie = dochtersConsolidatie.Dochters.Keys.First();
                        if (String.IsNullOrEmpty(klantrelatie.Consolidatie_ID))
                        {
                            break;
                        }
                        dochtersConsolidatie = DataUtilities.Consolidatielijst.FirstOrDefault(x => x.ConsolidatieNaam == klantrelatie.Consolidatie_ID);
                    }

                    // The administration for a consolidation is named after the consolidation
                    // itself, not after the daughter company found above.
                    offlinenaam = consolidatie.ConsolidatieNaam;
                }
                // In consolidation mode klantrelatie was reset to null at the top of the loop. A
                // consolidation with no daughters leaves it null, so that id is skipped without
                // uploading anything.
                if (klantrelatie != null)
                {
                    // Update voortgang
                    if (updateProgressStatus != null)
                    {
                        updateProgressStatus(this, new ProgressArgs(VoortgangDeel / VoortgangTotaal, offlinenaam));
                    }
                    bronbestandpadlijst = null;
                    if (formulier.Enkelvoudig)
                    {
                        bronbestandpadlijst = new BronbestandPadLijst(klantrelatie);
                    }
                    else
                    {
                        bronbestandpadlijst = new ConsolidatiebestandPadLijst(consolidatie.ConsolidatieNaam);
                    }
                    // Loads the file paths for this id. Its LijstMetBeschikbarePeriodes is used
                    // later both to build the periods and to find the file for each period.
                    bronbestandpadlijst.Inlezen();
                    if (bronbestandpadlijst != null && bronbestandpadlijst.Count != 0)
                    {
                        IDataBestand bestand = null;
                        if (this.formulier.Enkelvoudig)
                        {
                            // The most recent file supplies the container structure, manual class
                            // names and account rows that are used for mapping. The balances later
                            // come from each period's own file.
                            var bronbestand = bronbestandpadlijst.Last();
                            bestand = new Bronbestand(bronbestand.Value);
                        }
                        else
                        {
                            var bronbestand = bronbestandpadlijst.Last();
                            bestand = new ConsolidatieBestand(bronbestand.Value);
                        }
                        bestand.Inlezen();
                        //===========================================
                        // Administratie aanmaken of updaten...
                        Administration administration = null;
                        // The administration is found through the stored link id first, then by
                        // name, and is otherwise created new. A renamed company therefore keeps
                        // its link.
                        ApiKoppelgegeven koppelgegeven = koppelgegevens.FirstOrDefault(x => x.Consolidatie == !formulier.Enkelvoudig && x.Id == id);
                        // The match includes the mode flag, so a company and a consolidation with
                        // the same id string never share a link entry.
                        if (koppelgegeven != null)
                        {
                            administration = administrations.FirstOrDefault(x => x.Id == koppelgegeven.LanlerixOnlineId);
                        }
                        if (administration == null)
                        {
                            administration = administrations.FirstOrDefault(x => x.Name == offlinenaam);
                        }
                        if (administration == null)
                        {
                            administration = new Administration();
                            // A new administration keeps its default Id, so dbid is zero and the
                            // update below posts it as a new record, in the same way new classes
                            // are posted with id 0 above.
                            administrations.Add(administration);
                        }
                        long dbid = administration.Id;
                        // Months is the fallback, used for any period count other than the three
                        // listed in the switch below.
                        PeriodType periodtype = PeriodType.Months;
                        // The number of periods per year selects the type: 4 means quarters, 13
                        // periods, 54 weeks, and anything else months.
                        switch (klantrelatie.AantalPeriodes.Key)
                        {
                            case 4:
                                periodtype = PeriodType.Quarters;
                                break;
                            case 13:
                                periodtype = PeriodType.Periods;
                                break;
                            case 54:
                                periodtype = PeriodType.Weeks;
                                break;
                        }
                        // RegionInfo accepts the company's culture name, so for example "nl-NL"
                        // yields country "NLD" and currency "EUR". A name it does not recognise
                        // makes the constructor throw.
                        var ri = new RegionInfo(klantrelatie.CultuurInformatie);
                        administration.Name = offlinenaam;
                        administration.StreetName = klantrelatie.Adres;
                        administration.ZipCode = klantrelatie.Postcode;
                        administration.City = klantrelatie.Woonplaats;
                        // StartPeriode is zero-based, so a value of 3 gives 1 April of the lower
                        // bound year.
                        administration.StartDate = new DateTime(klantrelatie.OndergrensRapportageperiode, klantrelatie.StartPeriode + 1, 1, 0, 0, 0, DateTimeKind.Utc);
                        // PeriodType and StartDate.Month are what BepaalPeriodeOnline and
                        // VullenLederPeriod read later, so both must be set here before any period
                        // is converted.
                        administration.PeriodType = periodtype;
                        administration.Country = ri.ThreeLetterISORegionName;
                        administration.Currency = ri.ISOCurrencySymbol;

                        // Only single-company files are a Bronbestand. For consolidation files the
                        // cast gives null, and UseDescriptions keeps whatever value the
                        // administration already had.
                        Bronbestand lanlerixbestand = bestand as Bronbestand;
                        if (lanlerixbestand != null)
                        {
                            // The setting is read from the first container in the file's
                            // dictionary and applied to the whole administration.
                            administration.UseDescriptions = lanlerixbestand.Datacontainers.First().Value.GebruikNaamEersteImportRecordTreeNode;
                        }
                        foutmeldingAPI = "";
                        // Sends the administration to dbid, which is zero for a new one. The
                        // returned object carries the id the server assigned.
                        Administration administrationret = ApiRoutines.API_Update<Administration>("Administrations", "", dbid, administration, out foutmeldingAPI);
                        if (!String.IsNullOrEmpty(foutmeldingAPI))
                        {
                            return foutmeldingAPI;
                        }
                        // If the update returns null without an error text, everything else for
                        // this id is skipped and the loop moves on to the next id.
                        if (administrationret != null)
                        {
                            administration.Id = administrationret.Id;

                            // The link and upload time are saved straight after the administration
                            // is stored, so they remain even if a later step returns an error.
                            if (koppelgegeven == null)
                            {
                                koppelgegeven = new ApiKoppelgegeven();
                                koppelgegevens.Add(koppelgegeven);
                            }
                            koppelgegeven.Id = id;
                            koppelgegeven.LaatsteUpload = DateTime.Now;
                            koppelgegeven.Selecteren = true;
                            koppelgegeven.LanlerixOnlineId = administrationret.Id;
                            koppelgegeven.Consolidatie = !formulier.Enkelvoudig;
                            // Saves the whole link list, not just this entry, each time an
                            // administration has been stored.
                            ApiRoutines.Opslaan_API_Koppelgegevens(koppelgegevens);

                            // Grootboekrekeningen ophalen!
                            string queryfilter = "AdministrationId eq " + administration.Id.ToString() + "";
                            VoortgangDeelStap = 0.0;
                            VoortgangTotaalStap = 0.0;
                            VoortgangDeelStap = 0.0;
                            // The item bar counts every container in the flat list, including
                            // those without an online class, which advance the bar without doing
                            // anything else.
                            VoortgangTotaalStap = bestand.DataContainersAlsPlatteLijst.Count();
                            foreach (var idcontainerpair in bestand.DataContainersAlsPlatteLijst)
                            {
                                VoortgangDeelStap += 1;
                                // Update voortgang
                                if (updateItemProgressStatus != null)
                                {
                                    updateItemProgressStatus(this, new ProgressArgs(VoortgangDeelStap / VoortgangTotaalStap, VoortgangTextOmschrijving));
                                }
                                IDataContainer dc = idcontainerpair.Value;
                                Class xclass = rubrieken.FirstOrDefault(x => x.OfflineId == dc.Id);
                                if (xclass != null)
                                {
                                    CustomClass cc = null;
                                    // A newly created administration may have no CustomClasses
                                    // collection, and in that case cc stays null.
                                    if (administration.CustomClasses != null)
                                    {
                                        cc = administration.CustomClasses.FirstOrDefault(x => x.ClassId == xclass.Id);
                                    }
                                    // A rename is posted when the container has a manual name that
                                    // differs from the stored custom name. It is also posted when
                                    // a custom name exists online but the container now has none;
                                    // then the class description is sent, so the default wording
                                    // returns. With no custom name and no manual name, nothing is
                                    // sent.
                                    if (cc != null || !String.IsNullOrEmpty(dc.HandmatigToegewezenNaam))
                                    {
                                        if (cc == null || cc.ClassName != dc.HandmatigToegewezenNaam)
                                        {
                                            var ClassNamePostValue = dc.HandmatigToegewezenNaam;
                                            if (String.IsNullOrEmpty(ClassNamePostValue))
                                            {
                                                ClassNamePostValue = xclass.Description;
                                            }
                                            foutmeldingAPI = "";
                                            // The payload pairs the server class id with the
                                            // chosen name and is addressed to the stored
                                            // administration's id.
                                            ApiRoutines.API_Update<KeyValueModel<long,string>>("Administrations", "UpdateClassName", administrationret.Id, new KeyValueModel<long, string>(xclass.Id, ClassNamePostValue), out foutmeldingAPI);
                                            if (!String.IsNullOrEmpty(foutmeldingAPI))
                                            {
                                                return foutmeldingAPI;
                                            }
                                        }
                                    }
                                }
                            }

                            // Does administration has any ledgeraccounts
                            List<Lanlerix.Model.LedgerAccount> ledgeraccounts = new List<Lanlerix.Model.LedgerAccount>();
                            foutmeldingAPI = "";
                            // Loads the administration's current accounts. The class reset and the
                            // mapping loop below change this list in memory before it is posted.
                            ApiRoutines.API_Get<Lanlerix.Model.LedgerAccount>("LedgerAccounts", "", queryfilter, ledgeraccounts, out foutmeldingAPI);
                            if (!String.IsNullOrEmpty(foutmeldingAPI))
                            {
                                return foutmeldingAPI;
                            }
                            // All non-journal, non-consolidation accounts lose their class first.
                            // The loop below then sets the class again only for accounts that
                            // still appear in the file, and ForceMapping sends this mapping to the
                            // server.
                            ledgeraccounts.Where(x => !x.Code.StartsWith("JOUR_") && !x.Code.StartsWith("CONS_")).ToList().ForEach(x => x.ClassId = null);

                            // Eerst grootboekrekeningen "forceren" naar 'een Lanlerix Online omgeving'
                            List<IDataContainer> dclijst = bestand.DataContainersAlsPlatteLijst.Values.ToList();
                            VoortgangDeelStap = 0.0;
                            VoortgangTotaalStap = dclijst.Count();
                            foreach (IDataContainer dc in dclijst)
                            {
                                // Update voortgang
                                VoortgangDeelStap += 1;
                                if (updateItemProgressStatus != null)
                                {
                                    updateItemProgressStatus(this, new ProgressArgs(VoortgangDeelStap / VoortgangTotaalStap, VoortgangTextGrootboek));
                                }
                                IDataContainer ldc = dc;
                                // The class is taken from the first leaf under the container,
                                // following the first subcontainer at each level. The accounts of
                                // a parent container therefore end up under that leaf's class.
                                while (ldc.SubContainers.Count != 0)
                                {
                                    ldc = ldc.SubContainers.Values.FirstOrDefault();
                                }
                                // Can be null when the leaf has no online class. The container is
                                // then skipped, because BijwerkenLedgerAccount reads
                                // xclass.OfflineId without a check.
                                Class xclass = rubrieken.FirstOrDefault(x => x.OfflineId == ldc.Id);
                                if (xclass == null)
                                {
                                    continue;
                                }
                                // Each import row names an account code. A code that appears in
                                // several containers is mapped by the last one processed, because
                                // BijwerkenLedgerAccount overwrites an existing entry's class and
                                // description.
                                foreach (var ir in dc.Rubricering.Values)
                                {
                                    var code = ir.GrootboekNr;
                                    var omschrijving = ir.Omschrijving;
                                    // The returned added flag is not needed here, because the full
                                    // list is posted with ForceMapping straight after this loop in
                                    // any case.
                                    BijwerkenLedgerAccount(administration, ledgeraccounts, xclass, code, omschrijving);
                                }
                            }
                            var ledgeraccountserver = new LedgerAccountsViewModel
                            {
                                AdministrationId = administration.Id,
                                SourceType = SourceType.Financial,
                                DataLinkId = "LanlerixOffline",
                                DataLinkDescription = "Export Lanlerix Offline",
                                LedgerAccounts = ledgeraccounts,
                                ForceMapping = true
                            };
                            foutmeldingAPI = "";
                            ApiRoutines.API_Update<LedgerAccountsViewModel>("LedgerAccounts", "UpdateLedgerAccounts", 1, ledgeraccountserver, out foutmeldingAPI);
                            if (!String.IsNullOrEmpty(foutmeldingAPI))
                            {
                                return foutmeldingAPI;
                            }
                            // Ophalen nieuw toegevoegde grootboekrekeningen!
                            ledgeraccounts = new List<Lanlerix.Model.LedgerAccount>();
                            foutmeldingAPI = "";
                            // Reloads the accounts so that newly created ones carry their server
                            // ids. The balance lines below link to accounts by those ids.
                            ApiRoutines.API_Get<Lanlerix.Model.LedgerAccount>("LedgerAccounts", "", queryfilter, ledgeraccounts, out foutmeldingAPI);
                            if (!String.IsNullOrEmpty(foutmeldingAPI))
                            {
                                return foutmeldingAPI;
                            }
                            // Ophalen ledgerperiodes
                            var ledgerperiods = new List<Lanlerix.Model.LedgerPeriod>();
                            foutmeldingAPI = "";
                            // Loads the periods already on the server, so the loop below can reuse
                            // them by online year and period instead of creating duplicates.
                            ApiRoutines.API_Get<Lanlerix.Model.LedgerPeriod>("LedgerPeriods", "", queryfilter, ledgerperiods, out foutmeldingAPI);
                            if (!String.IsNullOrEmpty(foutmeldingAPI))
                            {
                                return foutmeldingAPI;
                            }

                            // Eerst de periodes updaten
                            VoortgangTotaalStap = 0.0;

                            // Eerst de ledger periodes klaarzetten...
                            foreach (var periode in bronbestandpadlijst.LijstMetBeschikbarePeriodes)
                            {
                                int year, period;
                                // Period keys are read as a four-digit year at positions 0-3 and a
                                // two-digit period number at positions 5-6. Any other layout makes
                                // int.Parse throw.
                                int jaar = int.Parse(periode.Value.Substring(0, 4));
                                int periodenummer = int.Parse(periode.Value.Substring(5, 2));
                                // Keeps only periods from VanJaar/VanPeriode through
                                // TMTJaar/TMTPeriode, inclusive at both ends.
                                if (jaar >= this.formulier.VanJaar && jaar <= this.formulier.TMTJaar)
                                {
                                    // With VanJaar 2023, VanPeriode 7, TMTJaar 2024 and TMTPeriode
                                    // 3, the key "2023-05" is skipped here, "2024-04" is skipped
                                    // by the next check, and both "2023-07" and "2024-03" are
                                    // kept.
                                    if (jaar == this.formulier.VanJaar && periodenummer < this.formulier.VanPeriode)
                                    {
                                        continue;
                                    }
                                    if (jaar == this.formulier.TMTJaar && periodenummer > this.formulier.TMTPeriode)
                                    {
                                        continue;
                                    }
                                    // Bepalen periode
                                    year = jaar;
                                    period = periodenummer;
                                    // The offline year and month are turned into the online fiscal
                                    // year and period. In Quarters mode every month that does not
                                    // end a quarter returns false and is dropped.
                                    if (!this.BepaalPeriodeOnline(administration, ref year, ref period))
                                    {
                                        continue;
                                    }
                                    // Counts the periods that survive both the range filter and
                                    // the online conversion. This is the denominator for the
                                    // balance progress in the second loop, which must therefore
                                    // apply the same filters.
                                    VoortgangTotaalStap += 1;
                                    // Ophalen of aanmaken ledgerperiod
                                    LedgerPeriod ledgerperiod = ledgerperiods.FirstOrDefault(x => x.Year == year && x.Period == period);
                                    if (ledgerperiod == null)
                                    {
                                        ledgerperiod = new LedgerPeriod
                                        {
                                            AdministrationId = administration.Id,
                                            Year = year,
                                            Period = period
                                        };
                                        ledgerperiods.Add(ledgerperiod);
                                    }
                                    // Called with the offline year and month, which
                                    // VullenLederPeriod expects for its dates.
                                    this.VullenLederPeriod(administration, ledgerperiod, jaar, periodenummer);
                                }
                            }
                            // Periods are posted first and then fetched again, because balances
                            // need the server-assigned LedgerPeriod ids.
                            if (ledgerperiods.Count != 0)
                            {
                                // The year range sent with the periods is the lowest and highest
                                // online year in the list, so it also includes periods loaded from
                                // the server that fall outside the selected range.
                                var ledgerperiodsserver = new LedgerPeriodsViewModel
                                {
                                    AdministrationId = administration.Id,
                                    FromYear = ledgerperiods.Min(x => x.Year),
                                    ToYear = ledgerperiods.Max(x => x.Year),
                                    LedgerPeriods = ledgerperiods
                                };
                                foutmeldingAPI = "";
                                ApiRoutines.API_Update<LedgerPeriodsViewModel>("LedgerPeriods", "UpdateLedgerPeriods", 1, ledgerperiodsserver, out foutmeldingAPI);
                                if (!String.IsNullOrEmpty(foutmeldingAPI))
                                {
                                    return foutmeldingAPI;
                                }
                                
                                // Ophalen nieuw toegevoegde ledgeperiodes!
                                ledgerperiods = new List<Lanlerix.Model.LedgerPeriod>();
                                foutmeldingAPI = "";
                                // Reloads the periods to obtain the server ids of those just
                                // created. Each balance is posted against a LedgerPeriodId from
                                // this list.
                                ApiRoutines.API_Get<Lanlerix.Model.LedgerPeriod>("LedgerPeriods", "", queryfilter, ledgerperiods, out foutmeldingAPI);
                                if (!String.IsNullOrEmpty(foutmeldingAPI))
                                {
                                    return foutmeldingAPI;
                                }

                                VoortgangDeelStap = 0.0;

                                // Grootboeksaldi per periode wegschrijven
                                foreach (var periode in bronbestandpadlijst.LijstMetBeschikbarePeriodes)
                                {
                                    int year, period;
                                    int jaar = int.Parse(periode.Value.Substring(0, 4));
                                    int periodenummer = int.Parse(periode.Value.Substring(5, 2));
                                    if (jaar >= this.formulier.VanJaar && jaar <= this.formulier.TMTJaar)
                                    {
                                        if (jaar == this.formulier.VanJaar && periodenummer < this.formulier.VanPeriode)
                                        {
                                            continue;
                                        }
                                        if (jaar == this.formulier.TMTJaar && periodenummer > this.formulier.TMTPeriode)
                                        {
                                            continue;
                                        }
                                        year = jaar;
                                        period = periodenummer;
                                        // Only periods that BepaalPeriodeOnline accepts advance
                                        // VoortgangDeelStap. This matches the counting pass above,
                                        // so the item bar reaches 1.0 on the last accepted period.
                                        if (this.BepaalPeriodeOnline(administration, ref year, ref period))
                                        {
                                            VoortgangDeelStap += 1;
                                            // Update voortgang
                                            if (updateItemProgressStatus != null)
                                            {
                                                updateItemProgressStatus(this, new ProgressArgs(VoortgangDeelStap / VoortgangTotaalStap, VoortgangTextGrootboeksaldo));
                                            }
                                            // Ophalen periode
                                            var ledgerperiod = ledgerperiods.FirstOrDefault(x => x.Year == year && x.Period == period);
                                            // A period that did not come back from the server gets
                                            // no balances, and the loop moves on without reporting
                                            // an error.
                                            if (ledgerperiod != null)
                                            {
                                                var ledgerbalances = new List<LedgerBalance>();
                                                // Bepalen lanlerix bestand voor deze periode en kopieren lanlerix data...
                                                bestand = null;
                                                if (formulier.Enkelvoudig)
                                                {
                                                    // The period key that indexes
                                                    // LijstMetBeschikbarePeriodes also indexes the path
                                                    // list, which gives the file holding this period's
                                                    // figures.
                                                    bestand = new Bronbestand(bronbestandpadlijst[periode.Key]);
                                                }
                                                else
                                                {
                                                    bestand = new ConsolidatieBestand(bronbestandpadlijst[periode.Key]);
                                                }
                                                bestand.Inlezen();
                                                // Set only when this period's file introduces an
                                                // account code that the loaded list does not contain
                                                // yet.
                                                bool wijzigingenInGrootboekrekeningen = false;

                                                // Kijken of er hier 'iets' is om 'een' journaalpost te maken...
                                                foreach (IDataContainer dc in bestand.DataContainersAlsPlatteLijst.Values)
                                                {
                                                    IDataContainer ldc = dc;
                                                    while (ldc.SubContainers.Count != 0)
                                                    {
                                                        ldc = ldc.SubContainers.Values.FirstOrDefault();
                                                    }
                                                    Class xclass = rubrieken.FirstOrDefault(x => x.OfflineId == ldc.Id);
                                                    if (xclass != null)
                                                    {
                                                        string ba, bac;
                                                        decimal journaalbedrag = BedragJournaalpost(dc);
                                                        // Checken grootboekrekeningen in de Journaalpost
                                                        if (this.formulier.Enkelvoudig && journaalbedrag != 0)
                                                        {
                                                            // The journal code is built from the leaf
                                                            // container's id, while the amount comes from dc.
                                                            // Containers that share the same first leaf
                                                            // therefore share a single JOUR_ account.
                                                            ba = Journaalpost(ldc).Item1;
                                                            bac = Journaalpost(ldc).Item2;
                                                            // A new journal account gets the class of the leaf
                                                            // container, the same class the import rows of that
                                                            // container are mapped to.
                                                            if (BijwerkenLedgerAccount(administration, ledgeraccounts, xclass, ba, bac))
                                                            {
                                                                wijzigingenInGrootboekrekeningen = true;
                                                            }
                                                        }

                                                        // Checken grootboekrekeningen in de ImportRecords
                                                        foreach (var ir in dc.Rubricering.Values)
                                                        {
                                                            ba = ir.GrootboekNr;
                                                            bac = ir.Omschrijving;
                                                            // Rows that net to zero are skipped here and in the
                                                            // balance pass, so they create no account.
                                                            if (ir.Debet - ir.Credit != 0 && BijwerkenLedgerAccount(administration, ledgeraccounts, xclass, ba, bac))
                                                            {
                                                                wijzigingenInGrootboekrekeningen = true;
                                                            }
                                                        }
                                                    }
                                                }

                                                // Als er hier en daar een grootboekrekening is toegevoegd.... bijwerken
                                                if (wijzigingenInGrootboekrekeningen)
                                                {
                                                    // Eerst de ledgeraccounts wegschrijfen
                                                    ledgeraccountserver = new LedgerAccountsViewModel
                                                    {
                                                        AdministrationId = administration.Id,
                                                        SourceType = SourceType.Financial,
                                                        DataLinkId = "LanlerixOffline",
                                                        DataLinkDescription = "Export Lanlerix Offline",
                                                        LedgerAccounts = ledgeraccounts
                                                    };
                                                    foutmeldingAPI = "";
                                                    ApiRoutines.API_Update<LedgerAccountsViewModel>("LedgerAccounts", "UpdateLedgerAccounts", 1, ledgeraccountserver, out foutmeldingAPI);
                                                    if (!String.IsNullOrEmpty(foutmeldingAPI))
                                                    {
                                                        return foutmeldingAPI;
                                                    }
                                                    // Opnieuw ophalen grootbokrekeningen (wederom volledige lijst daen mogelijk) om verwijzing goed te kunnen leggen
                                                    ledgeraccounts = new List<Lanlerix.Model.LedgerAccount>();
                                                    foutmeldingAPI = "";
                                                    // The reload makes sure the codes added for this
                                                    // period have server ids before the balance lines
                                                    // look them up by code.
                                                    ApiRoutines.API_Get<Lanlerix.Model.LedgerAccount>("LedgerAccounts", "", queryfilter, ledgeraccounts, out foutmeldingAPI);
                                                    if (!String.IsNullOrEmpty(foutmeldingAPI))
                                                    {
                                                        return foutmeldingAPI;
                                                    }
                                                }
                                                // Eerst alle journaalposten verwijderen...
                                                foreach (LedgerAccount ledgeraccount in ledgeraccounts.Where(x => x.Code.StartsWith("JOUR_")))
                                                {
                                                    // Builds a filter such as "LedgerPeriodId eq 5 and
                                                    // LedgerAccountId eq 9", which returns at most the
                                                    // balances of one account in one period.
                                                    var lbQuery = String.Format("LedgerPeriodId eq {0} and LedgerAccountId eq {1}", ledgerperiod.Id.ToString(), ledgeraccount.Id.ToString());
                                                    List<LedgerBalance> ldl = new List<LedgerBalance>();
                                                    foutmeldingAPI = "";
                                                    ApiRoutines.API_Get<LedgerBalance>("LedgerBalances", "", lbQuery, ldl, out foutmeldingAPI);
                                                    foreach(var lb in ldl)
                                                    {
                                                        ApiRoutines.API_Delete("LedgerBalances",lb.Id,out foutmeldingAPI);
                                                    }
                                                }

                                                // Bepalen lanlerix bestand voor deze periode en kopieren lanlerix data...
                                                foreach (var dcpair in bestand.DataContainersAlsPlatteLijst)
                                                {
                                                    string ba, bac;
                                                    IDataContainer dc = dcpair.Value;
                                                    IDataContainer ldc = dc;
                                                    while (ldc.SubContainers.Count != 0)
                                                    {
                                                        ldc = ldc.SubContainers.Values.FirstOrDefault();
                                                    }
                                                    decimal journaalbedrag = BedragJournaalpost(dc);
                                                    if (this.formulier.Enkelvoudig && journaalbedrag != 0)
                                                    {
                                                        ba = Journaalpost(ldc).Item1;
                                                        bac = Journaalpost(ldc).Item2;
                                                        // Balances are only added for codes that have a
                                                        // server account. Codes that are not found are
                                                        // dropped without a message.
                                                        var grootboek = ledgeraccounts.FirstOrDefault(x => x.Code == ba);
                                                        if (grootboek != null)
                                                        {
                                                            // A negative journal amount becomes a credit of its
                                                            // absolute value. For example, -250 gives Debit 0
                                                            // and Credit 250, while 400 gives Debit 400 and
                                                            // Credit 0.
                                                            ledgerbalances.Add(new LedgerBalance
                                                            {
                                                                LedgerPeriodId = ledgerperiod.Id,
                                                                LedgerPeriod = ledgerperiod,
                                                                LedgerAccountId = grootboek.Id,
                                                                LedgerAccount = grootboek,
                                                                Debit = journaalbedrag >= 0 ? journaalbedrag : 0,
                                                                Credit = journaalbedrag >= 0 ? 0 : journaalbedrag * -1
                                                            });
                                                        }
                                                    }
                                                    foreach (var ir in dc.Rubricering.Values)
                                                    {
                                                        // Rows whose debit and credit cancel out are left
                                                        // out. Otherwise both sides are sent unchanged, so
                                                        // debit 600 and credit 100 are posted as they are
                                                        // and not netted to 500.
                                                        if (ir.Debet - ir.Credit != 0)
                                                        {
                                                            var grootboek = ledgeraccounts.FirstOrDefault(x => x.Code == ir.GrootboekNr);
                                                            if (grootboek != null)
                                                            {
                                                                ledgerbalances.Add(new LedgerBalance
                                                                {
                                                                    LedgerPeriodId = ledgerperiod.Id,
                                                                    LedgerPeriod = ledgerperiod,
                                                                    LedgerAccountId = grootboek.Id,
                                                                    LedgerAccount = grootboek,
                                                                    Debit = ir.Debet,
                                                                    Credit = ir.Credit
                                                                });
                                                            }
                                                        }
                                                    }
                                                }
                                                // One request per period carries every balance line
                                                // of that period's file. Year and Period are the
                                                // online fiscal values, not the offline ones.
                                                var ledgerbalanceserver = new LedgerBalancesViewModel
                                                {
                                                    AdministrationId = administration.Id,
                                                    Year = year,
                                                    Period = period,
                                                    SourceType = Lanlerix.Model.SourceType.Financial,
                                                    DataLinkId = "LanlerixOffline",
                                                    LedgerBalances = ledgerbalances
                                                };
                                                foutmeldingAPI = "";
                                                ApiRoutines.API_Update<LedgerBalancesViewModel>("LedgerBalances", "UpdateLedgerBalances", 1, ledgerbalanceserver, out foutmeldingAPI);
                                                if (!String.IsNullOrEmpty(foutmeldingAPI))
                                                {
                                                    return foutmeldingAPI;
                                                }
                                            }
                                        }
                                    }
                                }
                                // Bronbestand inlezen van LanlerixLeverancierscache.XML
                                Bronbestand bb = null;
                                // The container template supplies IsDebet for each container when
                                // signing budgets. From XML, the parent links and the
                                // back-reference to the file must be set by hand after
                                // deserialising.
                                if (!ConfigMgr.LanlerixSQL)
                                {
                                    // The container template is read as XML text and deserialised
                                    // into the container dictionary, which is then attached to a
                                    // new Bronbestand.
                                    LDictionary<string, DataContainer> bronbestand = null;
                                    XMLBestand _bestand = new XMLBestand(DirectoryMgr.VolledigPadBronbestandContainerTemplate());
                                    _bestand.Inlezen();
                                    bronbestand = ObjectSerializer.DeserializeObject<LDictionary<string, ValbeVel.DataContainer>>(_bestand.Inhoud.ToString());
                                    bb = new Bronbestand(DirectoryMgr.VolledigPadBronbestandContainerTemplate());
                                    foreach (KeyValueComb<string, DataContainer> keyvalue in bronbestand)
                                    {
                                        // Each deserialised container gets its back-reference to
                                        // the owning file, and ZetParentDatacontainers then
                                        // rebuilds the parent links, starting from the root with a
                                        // null parent.
                                        keyvalue.Value.Bronbestand = bb;
                                    }
                                    bb.Datacontainers = bronbestand;
                                    bb.ZetParentDatacontainers(null, bb.Datacontainers);
                                }
                                else
                                {
                                    // When the SQL storage setting is on, the template is loaded
                                    // through the Bronbestand itself and no manual linking is
                                    // needed.
                                    bb = new Bronbestand(DirectoryMgr.VolledigPadBronbestandContainerTemplate());
                                    bb.Inlezen();
                                }
                                ApiRoutines.API_Get<Administration>("Administrations", administration.Id, "");
                                // Bestaande scenarios inlezen uit Lanlerix Online
                                var budgetscenarios = new List<BudgetScenario>();
                                foutmeldingAPI = "";
                                ApiRoutines.API_Get<BudgetScenario>("BudgetScenarios", "", queryfilter, budgetscenarios, out foutmeldingAPI);
                                // Ophalen scenario's uit Lanlerix Data
                                List<ScenarioItem> scenarios = DataUtilities.Opvragen_Scenariogegevens(klantrelatie);
                                // Budgets are only exported when the offline data marks a default
                                // scenario.
                                if (scenarios.Any(x => x.Standaard))
                                {
                                    // Only the first scenario marked as default is used. Other
                                    // offline scenarios are not exported.
                                    var lanlerixscenario = scenarios.FirstOrDefault(x => x.Standaard);
                                    // The online scenario with the lowest id is treated as the
                                    // default and renamed. First throws if the administration has
                                    // no scenario.
                                    var serverscenario = budgetscenarios.OrderBy(x => x.Id).First();
                                    // The server scenario takes the offline description, and the
                                    // budgets below are all posted against its id.
                                    serverscenario.Description = lanlerixscenario.Omschrijving;
                                    ApiRoutines.API_Update<BudgetScenario>("BudgetScenarios", "", serverscenario.Id, serverscenario, out foutmeldingAPI);
                                    LanlerixBestandPadLijst bronbestandPadLijst = null;
                                    if (this.formulier.Enkelvoudig)
                                    {
                                        klantrelatie = DataUtilities.Klantrelatielijst.FirstOrDefault(x => x.Id == id);
                                        if (klantrelatie != null)
                                        {
                                            // Budget files are located by trade name. Actuals, by
                                            // contrast, use the company object itself.
                                            bronbestandPadLijst = new BudgetbestandPadLijst(klantrelatie.Handelsnaam);
                                        }
                                    }
                                    else
                                    {
                                        consolidatie = DataUtilities.Consolidatielijst.FirstOrDefault(x => x.ConsolidatieNaam == id);
                                        if (consolidatie != null)
                                        {
                                            bronbestandPadLijst = new ConsolidatiebestandPadLijst(consolidatie.ConsolidatieNaam, true);
                                        }
                                    }
                                    if (bronbestandPadLijst != null)
                                    {
                                        bronbestandPadLijst.Inlezen();
                                    }
                                    // Eerste alle Ledger periodes updaten!
                                    ledgerperiods = new List<Lanlerix.Model.LedgerPeriod>();
                                    foutmeldingAPI = "";
                                    ApiRoutines.API_Get<Lanlerix.Model.LedgerPeriod>("LedgerPeriods", "", queryfilter, ledgerperiods, out foutmeldingAPI);
                                    if (!String.IsNullOrEmpty(foutmeldingAPI))
                                    {
                                        return foutmeldingAPI;
                                    }
                                    VoortgangTotaalStap = 0.0;
                                    // Records each fiscal year that has at least one accepted
                                    // budget period. The posting loop below runs once per entry,
                                    // in the order they were found.
                                    var boekjarenusied = new List<int>();
                                    // Eerst de ledger periodes klaarzetten...
                                    foreach (var periode in bronbestandPadLijst.LijstMetBeschikbarePeriodes)
                                    {
                                        int year, period;
                                        int jaar = int.Parse(periode.Value.Substring(0, 4));
                                        int periodenummer = int.Parse(periode.Value.Substring(5, 2));
                                        if (jaar >= this.formulier.VanJaar && jaar <= this.formulier.TMTJaar)
                                        {
                                            if (jaar == this.formulier.VanJaar && periodenummer < this.formulier.VanPeriode)
                                            {
                                                continue;
                                            }
                                            if (jaar == this.formulier.TMTJaar && periodenummer > this.formulier.TMTPeriode)
                                            {
                                                continue;
                                            }
                                            // Bepalen periode
                                            year = jaar;
                                            period = periodenummer;
                                            if (!this.BepaalPeriodeOnline(administration, ref year, ref period))
                                            {
                                                continue;
                                            }
                                            // Each fiscal year is handled once. Its file count in
                                            // BestandenBijBoekjaar is added to the progress total,
                                            // and that dictionary must hold every year produced
                                            // here.
                                            if (!boekjarenusied.Contains(year))
                                            {
                                                boekjarenusied.Add(year);
                                                // De iteraties dienen als basis voor de voortgang van budgetten
                                                VoortgangTotaalStap += bronbestandPadLijst.BestandenBijBoekjaar[year].Count;
                                            }
                                            // Ophalen of aanmaken ledgerperiod
                                            var ledgerperiod = ledgerperiods.FirstOrDefault(x => x.Year == year && x.Period == period);
                                            if (ledgerperiod == null)
                                            {
                                                ledgerperiod = new LedgerPeriod
                                                {
                                                    AdministrationId = administration.Id,
                                                    Year = year,
                                                    Period = period
                                                };
                                                ledgerperiods.Add(ledgerperiod);
                                            }
                                            // As for actuals, the dates come from the offline year
                                            // and month, while the matching uses the converted
                                            // online values.
                                            this.VullenLederPeriod(administration, ledgerperiod, jaar, periodenummer);
                                        }
                                    }
                                    // Updaten ledger periodes
                                    if (ledgerperiods.Count != 0)
                                    {
                                        ledgerperiodsserver = new LedgerPeriodsViewModel
                                        {
                                            AdministrationId = administration.Id,
                                            FromYear = ledgerperiods.Min(x => x.Year),
                                            ToYear = ledgerperiods.Max(x => x.Year),
                                            LedgerPeriods = ledgerperiods
                                        };
                                        foutmeldingAPI = "";
                                        ApiRoutines.API_Update<LedgerPeriodsViewModel>("LedgerPeriods", "UpdateLedgerPeriods", 1, ledgerperiodsserver, out foutmeldingAPI);
                                        if (!String.IsNullOrEmpty(foutmeldingAPI))
                                        {
                                            return foutmeldingAPI;
                                        }
                                        // Ophalen nieuw toegevoegde ledgeperiodes!
                                        ledgerperiods = new List<Lanlerix.Model.LedgerPeriod>();
                                        foutmeldingAPI = "";
                                        ApiRoutines.API_Get<Lanlerix.Model.LedgerPeriod>("LedgerPeriods", "", queryfilter, ledgerperiods, out foutmeldingAPI);
                                        if (!String.IsNullOrEmpty(foutmeldingAPI))
                                        {
                                            return foutmeldingAPI;
                                        }
                                        // The budget progress counts files. Its total was built
                                        // per fiscal year from BestandenBijBoekjaar in the loop
                                        // above.
                                        VoortgangDeelStap = 0.0;
                                        // Sends one UpdateBudgets post per fiscal year, containing
                                        // every budget line of all files in that year.
                                        foreach (int i in boekjarenusied)
                                        {
                                            // Per budget één Post doen op het maximum aantal rubrieken...
                                            var serverdatacollection = new BudgetsViewModel();
                                            serverdatacollection.Budgets = new List<Budget>();
                                            foreach (string bronbestandbudget in bronbestandPadLijst.BestandenBijBoekjaar[i])
                                            {
                                                VoortgangDeelStap += 1;
                                                // Update voortgang
                                                if (updateItemProgressStatus != null)
                                                {
                                                    updateItemProgressStatus(this, new ProgressArgs(VoortgangDeelStap / VoortgangTotaalStap, VoortgangTextBudgetsaldo));
                                                }
                                                // Finds the path entry whose value is this budget
                                                // file and uses its key to look up the "YYYY-PP"
                                                // text of the period it covers.
                                                var attribute = bronbestandPadLijst.FirstOrDefault(x => x.Value == bronbestandbudget);
                                                var periodekey = attribute.Key;
                                                var period = bronbestandPadLijst.LijstMetBeschikbarePeriodes[periodekey];
                                                int year = int.Parse(period.Substring(0, 4));
                                                int periode = int.Parse(period.Substring(5, 2));
                                                // The same conversion as for actuals. In Quarters
                                                // mode, budget files for months that do not end a
                                                // quarter add no lines.
                                                if (this.BepaalPeriodeOnline(administration, ref year, ref periode))
                                                {
                                                    // Ophalen periode
                                                    var ledgerperiod = ledgerperiods.FirstOrDefault(x => x.Year == year && x.Period == periode);
                                                    if (ledgerperiod != null)
                                                    {
                                                        // Bepalen lanlerix bestand voor het budget en kopieren lanlerix data...
                                                        bestand = null;
                                                        if (formulier.Enkelvoudig)
                                                        {
                                                            bestand = new BudgetBestand(bronbestandbudget);
                                                        }
                                                        else
                                                        {
                                                            bestand = new ConsolidatieBestand(bronbestandbudget);
                                                        }
                                                        bestand.Inlezen();
                                                        // Only leaf containers with a nonzero corrected
                                                        // amount become budget lines.
                                                        foreach (IDataContainer dc in bestand.DataContainersAlsPlatteLijst.Values.Where(x => x.SubContainers.Count == 0 && x.BedragNaCorrectie != 0))
                                                        {
                                                            var oclass = rubrieken.FirstOrDefault(x => x.OfflineId == dc.Id);
                                                            // The indexer requires every budget container id to
                                                            // exist in the template, and oclass below requires
                                                            // an online class for it.
                                                            var bronbestanddc = bb.DataContainersAlsPlatteLijst[dc.Id];
                                                            var serverdata = new Budget
                                                            {
                                                                AdministrationId = administration.Id,
                                                                BudgetScenarioId = serverscenario.Id,
                                                                LedgerPeriodId = ledgerperiod.Id,
                                                                ClassId = oclass.Id,
                                                                BudgetValue = dc.BedragNaCorrectie * ((bronbestanddc.IsDebet) ? 1 : -1)
                                                            };
                                                            serverdatacollection.Budgets.Add(serverdata);
                                                        }
                                                    }
                                                }
                                            }
                                            // Wegschrijven budgeten per periode
                                            foutmeldingAPI = "";
                                            // One post per fiscal year. It is sent even when none
                                            // of that year's files produced a budget line, in
                                            // which case the Budgets list is empty.
                                            ApiRoutines.API_Update<BudgetsViewModel>("Budgets", "UpdateBudgets", 1, serverdatacollection, out foutmeldingAPI);
                                            if (!String.IsNullOrEmpty(foutmeldingAPI))
                                            {
                                                return foutmeldingAPI;
                                            }
                                        } //for
                                    } //if (ledgerperiods.Count != 0) // Dit betreft de budgetten.....
                                } //if (scenarios.Any(x => x.Standaard))
                            } //if (ledgerperiods.Count != 0)
                        } // administration != null
                    } // if (bronbestandpadlijst.Count != 0)
                } //if (klantrelatie != null)
            }// foreach
            // An empty string tells Export that every id was processed without an API error.
            return "";
        }
        /// <summary>
        /// Converts an offline calendar year and month into the online fiscal year and period. For
        /// Months and Quarters the period is shifted so that the administration's start month
        /// becomes period 1. For example, with an April start, February 2024 becomes period 11 of
        /// 2023. A false result means the offline period has no online counterpart and must be
        /// skipped. Weeks and Periods pass through unchanged.
        /// </summary>
        private bool BepaalPeriodeOnline(Administration administration, ref int year, ref int period)
        {
            // Only the month of the administration's start date is used. Its year plays no part in
            // the conversion.
            int month = administration.StartDate.Month;
            if (administration.PeriodType == PeriodType.Months || administration.PeriodType == PeriodType.Quarters)
            {
                // With start month 4, offline period 6 gives 6 - 4 + 1 = 3. Offline period 2 gives
                // -1, which wraps to 11 in the previous year.
                period = period - month + 1;
                if (period < 1)
                {
                    // For offline periods 1 to 12 and start months 1 to 12, the shifted value is
                    // at least -10, so adding 12 once brings it back into the range 1 to 12.
                    year = year - 1;
                    period = period + 12;
                }
            }
            // Only the last month of each fiscal quarter is kept. Fiscal period 6 becomes quarter
            // 2, while periods 4 and 5 return false, so the quarter amount comes from that final
            // month only.
            if (administration.PeriodType == PeriodType.Quarters)
            {
                // Alleen kwartaalbedrag doorgeven
                if (period % 3 != 0)
                {
                    return false;
                }
                // Kwartaalgetal bepalen
                period = period / 3;
            }
            return true;
        }
        /// <summary>
        /// Fills dates and a description on a ledger period from the offline calendar year and
        /// month, not from the shifted fiscal values. Dates are set only when still null, so dates
        /// already on the server are kept.
        /// </summary>
        private void VullenLederPeriod(Administration administration, LedgerPeriod ledgerperiod, int jaar, int periode)
        {
            // Omschrijving ontbreekt als de betreffende periode nog niet wordt gebruikt
            if (administration.PeriodType == PeriodType.Months)
            {
                // The null checks keep dates that were loaded from the server. Only periods
                // created in this run, or those without dates, get them filled here.
                if (ledgerperiod.StartDate == null)
                {
                    // For Months the offline month is the calendar month, so June 2024 gives 1
                    // June to 30 June 2024.
                    ledgerperiod.StartDate = new DateTime(jaar, periode, 1);
                }
                if (ledgerperiod.EndDate == null)
                {
                    // DaysInMonth accounts for leap years, so February 2024 ends on the 29th and
                    // February 2023 on the 28th.
                    ledgerperiod.EndDate = new DateTime(jaar, periode, DateTime.DaysInMonth(jaar, periode));
                }
                if (String.IsNullOrWhiteSpace(ledgerperiod.Description))
                {
                    // The month name follows the current UI culture, for example "June" under
                    // en-US. Uploads from machines with different cultures can therefore produce
                    // different descriptions.
                    ledgerperiod.Description = ledgerperiod.StartDate.Value.ToString("MMMM", CultureInfo.CurrentCulture);
                }
                // When the fiscal year does not start in January, the description always gets the
                // year appended, even over an existing one, because a month name alone would be
                // ambiguous across the two calendar years.
                if (administration.StartDate.Month != 1)
                {
                    ledgerperiod.Description = ledgerperiod.StartDate.Value.ToString("MMMM", CultureInfo.CurrentCulture) + " " + jaar.ToString();
                }
            }
            if (administration.PeriodType == PeriodType.Quarters)
            {
                if (ledgerperiod.StartDate == null)
                {
                    // For Quarters the offline month is the quarter's last month, which is the
                    // only one BepaalPeriodeOnline lets through. Month 6 gives 1 April to 30 June.
                    // A quarter ending in January or February starts in the previous year.
                    ledgerperiod.StartDate = new DateTime(jaar, periode, 1).AddMonths(-2);
                }
                if (ledgerperiod.EndDate == null)
                {
                    // The quarter ends on the last day of the offline month, which is the final
                    // month of the quarter.
                    ledgerperiod.EndDate = new DateTime(jaar, periode, DateTime.DaysInMonth(jaar, periode));
                }
                if (String.IsNullOrWhiteSpace(ledgerperiod.Description))
                {
                    // Uses the online quarter number, while the start and end dates use the
                    // offline month.
                    ledgerperiod.Description = "Kwartaal " + ledgerperiod.Period.ToString();
                }
                if (administration.StartDate.Month != 1)
                {
                    // With a non-January start, for example, quarter 2 ending in September 2024 is
                    // described as "Kwartaal 2 2024", using the calendar year of that final month.
                    ledgerperiod.Description = "Kwartaal " + ledgerperiod.Period.ToString() + " " + jaar.ToString();
                }
            }
            // Weeks and Periods only get a description and never dates, and only when none exists
            // yet.
            if (administration.PeriodType == PeriodType.Weeks && String.IsNullOrWhiteSpace(ledgerperiod.Description))
            {
                // Weeks pass through BepaalPeriodeOnline unchanged, so the offline number shown
                // here equals the online period number.
                ledgerperiod.Description = "Week " + periode.ToString();
            }
            if (administration.PeriodType == PeriodType.Periods && String.IsNullOrWhiteSpace(ledgerperiod.Description))
            {
                // The same applies to Periods: the number in the description is the one stored
                // online.
                ledgerperiod.Description = "Periode " + periode.ToString();
            }
        }
        /// <summary>
        /// Een ledgeraccount van type Financieele stand-, resultatenrekening voorzien als ook een ledgeraccount als JOURnaalpost
        /// </summary>
        private bool BijwerkenLedgerAccount(Administration administration, List<Lanlerix.Model.LedgerAccount> ledgeraccounts, Class xclass, string code, string description)
        {
            // The result is true only when a new account was added to the list. Updating an
            // existing one returns false, which lets callers decide whether the accounts need to
            // be posted again.
            bool toegevoegd = false;
            AccountType accountType = AccountType.Balance;
            // The class whose OfflineId is "1" makes profit-and-loss accounts, "2" gives Unknown,
            // and every other class gives Balance.
            switch (xclass.OfflineId)
            {
                case "1":
                    accountType = AccountType.PandL;
                    break;
                case "2":
                    accountType = AccountType.Unknown;
                    break;
            }
            SourceType sourcetype = SourceType.Financial;
            // Accounts are matched by code only. The first entry with that code is updated, and
            // any later duplicates are left as they are.
            LedgerAccount grootboek = ledgeraccounts.FirstOrDefault(x => x.Code == code);
            if (grootboek == null)
            {
                grootboek = new LedgerAccount();
                ledgeraccounts.Add(grootboek);
                toegevoegd = true;
            }
            // An existing account is overwritten, so the last container to map a code decides its
            // description, type and class.
            grootboek.AdministrationId = administration.Id;
            grootboek.Code = code;
            grootboek.Description = description;
            grootboek.AccountType = accountType;
            grootboek.SourceType = sourcetype;
            // Setting the class here is what restores the ClassId that the reset cleared before
            // the mapping loop, for every code still present in the file.
            grootboek.ClassId = xclass.Id;
            return toegevoegd;
        }
        /// <summary>
        /// Bedrag Journaalpost betreft het verschil te boeken op de journaalpost-grootboekrekening
        /// </summary>
        private decimal BedragJournaalpost(IDataContainer dc)
        {
            // Consolidations never get a journal amount, so JOUR_ accounts and balances are only
            // produced for single companies.
            if (!this.formulier.Enkelvoudig)
            {
                return 0;
            }
            // The part of a container's corrected amount that its own rows and subcontainers do
            // not explain. For example, an amount of 1000 with rows of debit 600 and credit 100,
            // and subcontainers totalling 300, gives 1000 - 600 + 100 - 300 = 200.
            return dc.BedragNaCorrectie - dc.Rubricering.Sum(x => x.Value.Debet) + dc.Rubricering.Sum(y => y.Value.Credit) - dc.SubContainers.Sum(y => y.Value.BedragNaCorrectie);
        }
        /// <summary>
        /// Tuple is grootboeknummer en grootboekomschrijving
        /// </summary>
        private Tuple<string, string> Journaalpost(IDataContainer dc)
        {
            // The "JOUR_" prefix is how the export later recognises journal accounts. It keeps
            // their class during the reset and selects their balances for deletion, so the prefix
            // has to stay in step with those checks.
            return Tuple.Create("JOUR_" + dc.Id, "Journaalpost " + dc.Id);
        }
    }
}
