/*
 * Builds and caches the list of consolidations the current user may see, re-reading it when the
 * stored change stamp of the consolidation source differs from the last one seen. Rights are
 * checked recursively through daughter consolidations. The fiscal code tables are chosen by legal
 * form. Scheduled tasks are written as task-scheduler XML files whose command runs Lanlerix.exe
 * with arguments built from the task. The period list for a consolidated report is derived from an
 * administration's start period and period count. Numbered one-time database corrections run
 * behind a progress form, and the level reached is recorded in the configuration.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using System.Xml;
using System.Xml.XPath;
using System.Xml.Serialization;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using BelvaRix;
using Lanlerix.SQLData;
using Lanlerix.SQLData.Models;
using ValbeVel.TaskScheduler;
using System.Data.Entity;

namespace ValbeVel
{
    public static partial class DataUtilities
    {
        #region --- Eigenschappen ---

        /// <summary>
        /// controleren op laatste wijzigingsdatum van betreffende consolidatielijst
        /// </summary>
        private static bool IsConsolidatielijstGewijzigd
        {
            get
            {
                // Stays null in SQL mode when there are no administrations, so an empty table is
                // itself a stamp that can differ from a previously stored date.
                DateTime? lWijzigingsDatumConsolidatieLijst = null;
                if (!ConfigMgr.LanlerixSQL)
                {
                    // In file mode the stamp is the last write time of the consolidation file.
                    lWijzigingsDatumConsolidatieLijst = File.GetLastWriteTime(DirectoryMgr.VolledigPadVanBestandMetConsolidaties());
                }
                else
                {
                    AdministrationDataContext dc = new AdministrationDataContext();
                    // Counting first means Max only runs on a non-empty table; an empty table
                    // leaves the stamp null.
                    if (dc.Db_Administraties.Count() > 0)
                    {
                        lWijzigingsDatumConsolidatieLijst = dc.Db_Administraties.Max(x => x.Mutatiedatum);
                    }
                }

                // Any difference counts as a change, including null versus a date; two equal
                // stamps, including two nulls, count as unchanged.
                bool isGewijzigd = ConsolidatielijstLaatstGelezen != lWijzigingsDatumConsolidatieLijst;
                if (isGewijzigd)
                {
                    // consolidatielijst null maken, zodat deze automatisch eerst wordt ingelezen
                    Consolidatielijst = null;
                }
                // Storing the new stamp gives this getter a side effect: after one call reports a
                // change, the next call with the same stamp reports none. Callers therefore must
                // act on the first true they get.
                ConsolidatielijstLaatstGelezen = lWijzigingsDatumConsolidatieLijst;

                return isGewijzigd;
            }
        }

        /// <summary>
        /// Lijst met consolidaties waar gebruiker rechten op heeft
        /// </summary>
        public static List<Consolidatie> ConsolidatiesGebruiker
        {
            get
            {
                // The relation list is read once here and handed to every rights check in the
                // filter below.
                KlantrelatieLijst klantrelaties = Klantrelatielijst;
                // The stamp check is on the left, so it runs on every access and keeps the stored
                // stamp current even when a cached list exists.
                if (IsConsolidatielijstGewijzigd || consolidatiesgebruiker == null)
                {
                    // Read after the stamp check, so a list that the check has just cleared is the
                    // one obtained here.
                    ConsolidatieLijst conslijst = Consolidatielijst;
                    // Each consolidation is passed as both the one to check and the one that
                    // receives rights, so the rights found in its daughters are written onto the
                    // consolidation itself. Null and deleted entries are dropped before the check
                    // runs.
                    consolidatiesgebruiker = conslijst
                        .Where(x => x != null
                             && !x.Verwijderd
                             && ControleerRechtenConsolidatie(klantrelaties, x, x)
                             ).ToList();
                }
                if (consolidatiesgebruiker == null)
                {
                    // Callers always get a list, never null.
                    consolidatiesgebruiker = new List<Consolidatie>();
                }

                return consolidatiesgebruiker;
            }
            set
            {
                // A list assigned here is kept until the stamp changes. Assigning null forces a
                // rebuild on the next read.
                consolidatiesgebruiker = value;
            }
        }

        #endregion

        #region --- Klantrelaties - machtigingen ---

        /// <summary>
        /// Controleer of gebruiker rechten heeft op consolidatie en bijbehorende dochtersconsolidaties
        /// </summary>
        /// <param name="klantrelaties"></param>
        /// <param name="consolidatie"></param>
        /// <param name="consolidatierechten"></param>
        /// <returns></returns>
        private static bool ControleerRechtenConsolidatie(KlantrelatieLijst klantrelaties, Consolidatie consolidatie, Consolidatie consolidatierechten)
        {
            
            // Returns false at the first daughter without rights and true only when every daughter
            // passes. A consolidation with no daughters therefore passes.
            foreach (Klantrelatie dochter in consolidatie.Dochters.Keys)
            {
                // A daughter with an empty Consolidatie_ID is a plain administration; any other
                // daughter refers to another consolidation by name.
                Klantrelatie relatie;
                Consolidatie dochterconsolidatie;

                // indien dochter GEEN consolidatie
                if (string.IsNullOrEmpty(dochter.Consolidatie_ID))
                {
                    // The daughter is matched to the user's relations by trade name, taking the
                    // first match; no match means no rights.
                    relatie = klantrelaties.FirstOrDefault(x => x.Handelsnaam == dochter.Handelsnaam);

                    // geen rechten op administratie: consolidatie NIET tonen
                    if (relatie == null || ConfigMgr.BepaalRechtenGebruiker(relatie.Gebruikersrechten) == ConfigMgr.Rechten.GEEN)
                    {
                        // One daughter without rights hides the whole consolidation, and the
                        // daughters after it are not checked.
                        return false;
                    }

                    // alleen via onderstaande controle kan bepaald worden wat de minimaal vereiste rechten zijn 
                    // op de geconsolideerde administratie. De rechten op de administraties zijn niet geconsolideerd
                    // gebruik rechten dochter om rechten te bepalen, bvb: alle rechten op alle dochters is allesrechten op consolidatie
                    if (string.IsNullOrEmpty(consolidatierechten.Gebruikersrechten))
                    {
                        // Only the first daughter reached while the field is still empty supplies
                        // the rights string, taken from the daughter entry rather than from the
                        // matched relation. Because the value is written into the consolidation
                        // object, later calls find it filled and leave it unchanged.
                        consolidatierechten.Gebruikersrechten = dochter.Gebruikersrechten;
                    }
                }
                else // => dochter IS een consolidatie
                {
                    // ga recursief meerdere niveaus in, tot alle rechten zijn bepaalt
                    dochterconsolidatie = consolidatielijst.Where(x => x.ConsolidatieNaam == dochter.Consolidatie_ID).FirstOrDefault();

                    // indien dochterconsolidatie niet bestaat, geen rechten op consolidatie
                    if (dochterconsolidatie == null || !ControleerRechtenConsolidatie(klantrelaties, dochterconsolidatie, consolidatierechten))
                    {
                        // The recursion passes on the same rights target, so administrations
                        // several levels down can set the rights of the top-level consolidation. A
                        // daughter consolidation that is missing or fails its own check makes this
                        // one fail.
                        return false;
                    }
                }
            }

            return true;
        }
        #endregion

        /// <summary>
        /// bepaal welke FiscaleCodes van Bridenex van toepassing zijn per aanslagtype
        /// </summary>
        /// <param name="klantrelatie"></param>
        public static void FiscaleCodesBridenexVullen(Klantrelatie klantrelatie)
        {
            // Only these two exact legal-form strings select the income-tax codes; any other
            // value, including null, falls through to the default.
            bool eenmanszaakOfVOF = false;
            switch (klantrelatie.Ondernemingsvorm)
            {
                case "Eenmanszaak":
                case "VOF (Vennootschap onder Firma)":
                    {
                        eenmanszaakOfVOF = true;
                        break;
                    }
                default:
                    break;
            }

            // indien eenmanszaak of VOF: voor Particulier IB = Inkomstenbelasting
            // indien NIET: voor Particulier IB = Vpb
            if (eenmanszaakOfVOF)
            {
                // Eenmanszaak or VOF fills the IB code table.
                DataTabellen.FiscaleCodesBridenexVullenIB();
            }
            else
            {
                // Every other legal form fills the VPB code table.
                DataTabellen.FiscaleCodesBridenexVullenVPB();
            }
        }

        #region --- Taken ---

        /// <summary>
        /// Alle ingeredelde taken exporteren naar map die gebruiker heeft geselecteerd
        /// </summary>
        /// <param name="map">map das User heeft geselecteerd</param>
        public static void ExporterenTaken(string map)
        {
            // Reads the task planner file from its fixed location before any XML is written.
            TaakplannerBestand tpb = new TaakplannerBestand(DirectoryMgr.VolledigPadVanBestandTaakplanner());
            tpb.Inlezen();
            
            foreach (Taak taak in tpb.Taken)
            {
                // The file name comes from the task description, so two tasks with the same
                // description write to the same file and the later one replaces the earlier.
                AanmakenTaak(map, taak);
            }
        }

        /// <summary>
        /// Taak aanmaken voor in taakplanner
        /// </summary>
        /// <param name="map">Map waar .xml-bestand voor taak komt</param>
        /// <param name="taak">Taak waarvoor .xml-bestand moet worden aangemaakt</param>
        public static void AanmakenTaak(string map, Taak taak)
        {
            // Builds an object tree that the XmlSerializer below turns into one task definition.
            Task task = new Task();
            // Sets the schema version written on the root element.
            task.version = 1.2m;
            task.Triggers = new TaskTriggers();
            // The registration date is the moment of export, not the task's start.
            task.RegistrationInfo = new TaskRegistrationInfo() { Date = DateTime.Now, Description = taak.Omschrijving };

            //start datum en tijd. CalendarTrigger vereist voor Task. Alles wat start exec time bepaald zit hierin
            task.Triggers.CalendarTrigger = new TaskTriggersCalendarTrigger() { StartBoundary = taak.Start, Enabled = true };

            //dagelijks
            if (taak.Interval == TaakInterval.Dagelijks)
            {
                // Daily runs every day from the start boundary.
                task.Triggers.CalendarTrigger.ScheduleByDay = new TaskTriggersCalendarTriggerScheduleByDay() { DaysInterval = 1 };
            }

            //wekelijks
            if (taak.Interval == TaakInterval.Wekelijks)
            {
                // Weekly always runs on Sunday only, every week, whatever weekday the start date
                // falls on.
                task.Triggers.CalendarTrigger.ScheduleByWeek = new TaskTriggersCalendarTriggerScheduleByWeek()
                {
                    DaysOfWeek = new TaskTriggersCalendarTriggerScheduleByWeekDaysOfWeek() { Sunday = new object() },
                    WeeksInterval = 1
                };       
            }

            //maandelijks
            if (taak.Interval == TaakInterval.Maandelijks)
            {
                // Monthly runs on day 1 of every month. Each month field gets a non-null
                // placeholder object so that the serializer writes that month's element.
                task.Triggers.CalendarTrigger.ScheduleByMonth = new TaskTriggersCalendarTriggerScheduleByMonth()
                {
                    DaysOfMonth = new TaskTriggersCalendarTriggerScheduleByMonthDaysOfMonth() { Day = 1 },
                    Months = new TaskTriggersCalendarTriggerScheduleByMonthMonths()
                    {
                        January = new object(),
                        February = new object(),
                        March = new object(),
                        April = new object(),
                        May = new object(),
                        June = new object(),
                        July = new object(),
                        August = new object(),
                        September = new object(),
                        October = new object(),
                        November = new object(),
                        December = new object()
                    }
                };
            }

            //De map waarin lanlerix staat
            Assembly exe = System.Reflection.Assembly.GetExecutingAssembly();
            DirectoryInfo mapLanlerix = new DirectoryInfo(Path.GetDirectoryName(exe.Location));

            // The command is the quoted full path of Lanlerix.exe in the directory of the running
            // assembly; the quotes keep a path containing spaces intact. With an interval other
            // than the three above, only the start boundary is set on the trigger.
            task.Actions = new TaskActions()
            {
                Exec = new TaskActionsExec()
                {
                    //en (ACHTERIN het path voor lanlerix.exe toekennen
                    Command = "\"" + Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location) + "\\Lanlerix.exe" + "\"",
                    Arguments = DataUtilities.BepaalArgumenten(taak)
                }
            };

            //xml-bestand met alle taak-instellingen genereren
            XmlWriterSettings v = new XmlWriterSettings();
            // Each attribute goes on its own indented line, and the file is written as UTF-16.
            v.NewLineOnAttributes = true;
            v.Indent = true;
            v.Encoding = Encoding.Unicode;

            XmlSerializer serializer = new XmlSerializer(typeof(Task));
            // The target path is the chosen folder joined with a backslash and the raw description
            // plus ".xml"; an existing file at that path is overwritten.
            using (XmlWriter xmlWriter = XmlWriter.Create(map + "\\" + taak.Omschrijving + ".xml", v))
            {
                serializer.Serialize(xmlWriter, task);
            }
        }

        /// <summary>
        /// Bepalen wat de argumenten zijn die de taak gaat uitvoeren (xml)
        /// </summary>
        /// <param name="taak">Huidige taak waarvan argumenten worden bepaald</param>
        /// <returns>Argumenten voor taakplanner</returns>
        public static string BepaalArgumenten(Taak taak)
        {
            // A task type other than the three handled below yields an empty argument string.
            string lString = string.Empty;

            // Taak om data in te lezen
            if (taak.Type == TaakType.Inlezen)
            {
                // Example: Code "T1", Selectie "A" and Maanden {3, 0} give /AutoInlezen TAAK="T1"
                // ADMIN="A" AUTO=J CORR1=3 CORR2=0. Maanden needs at least two entries here.
                lString += "/AutoInlezen";
                lString += " TAAK=\"" + taak.Code + "\"";
                lString += " ADMIN=\"" + taak.Selectie + "\"";
                lString += " AUTO=J";
                lString += " CORR1=" + taak.Maanden[0].ToString();
                lString += " CORR2=" + taak.Maanden[1].ToString();
            }

            // Taak om consolidaties te consolideren
            if (taak.Type == TaakType.Consolideren)
            {
                // Same layout as the read-in task, except that the selection is passed as CONS.
                lString += "/AutoConsolidaties";
                lString += " TAAK=\"" + taak.Code + "\"";
                lString += " CONS=\"" + taak.Selectie + "\"";
                lString += " AUTO=J";
                lString += " CORR1=" + taak.Maanden[0].ToString();
                lString += " CORR2=" + taak.Maanden[1].ToString();

                if (taak.Budget)
                {
                    // BUDGET is a bare flag with no value.
                    lString += " BUDGET";
                }
            }

            if (taak.Type == TaakType.Rapporteren)
            {
                // Maanden must hold at least five entries for report tasks, because indexes up to
                // 4 are read.
                lString += "/AutoRapporten";
                lString += " TAAK=\"" + taak.Code + "\"";
                lString += " ADMIN=\"" + taak.Selectie + "\"";

                // At most one EXP value is added; any other export type adds none.
                if (taak.ExportType == ExportType.Dashboard)
                {
                    lString += " EXP=DASH";
                }

                if (taak.ExportType == ExportType.Cyneto)
                {
                    lString += " EXP=CYNETO";
                }

                if (taak.ExportType == ExportType.Lanlerix)
                {
                    lString += " EXP=LANLERIX";
                }

                // Kostenplaatsen sources count as single (ENK); every other source type,
                // Consolidatie included, gives CONS.
                lString += " TYPE=" + ((taak.BronType == BronType.Enkelvoudig || taak.BronType == BronType.Kostenplaatsen) ? "ENK" : "CONS");

                // Dashboard exports carry no template argument; every other export type passes the
                // template name in quotes.
                if (taak.ExportType != ExportType.Dashboard)
                {
                    lString += " RAPP=\"" + taak.Template + "\"";
                }

                lString += " AUTO=J";

                lString += " CORR1=" + taak.Maanden[0].ToString();
                lString += " CORR2=" + taak.Maanden[1].ToString();
                // CORR3 to CORR5 are each added only when nonzero, independently of each other.
                // For example, Maanden {1, 2, 0, 4, 0} gives CORR1=1 CORR2=2 CORR4=4.
                if (taak.Maanden[2] != 0)
                {
                    lString += " CORR3=" + taak.Maanden[2].ToString();
                }
                if (taak.Maanden[3] != 0)
                {
                    lString += " CORR4=" + taak.Maanden[3].ToString();
                }
                if (taak.Maanden[4] != 0)
                {
                    lString += " CORR5=" + taak.Maanden[4].ToString();
                }

                // BPD=J is added only for consolidation sources that ask for a report per
                // daughter.
                if (taak.BronType == BronType.Consolidatie && taak.BronPerDochter)
                {
                    lString += " BPD=J";
                }

                // EMAIL and ONDERW are added only when filled.
                if (!string.IsNullOrEmpty(taak.EmailAdres))
                {
                    lString += " EMAIL=\"" + taak.EmailAdres + "\"";
                }
                if (!string.IsNullOrEmpty(taak.Onderwerp))
                {
                    lString += " ONDERW=\"" + taak.Onderwerp + "\"";
                }
                // KPL is always added, set to J only for Kostenplaatsen sources.
                lString += " KPL=" + ((taak.BronType == BronType.Kostenplaatsen) ? "J" : "N");
            }

            return lString;
        }
        #endregion

        #region consolidaties

        /// <summary>
        /// Bepaal periodes die moeten worden gebruikt in geconsolideerd rapport
        /// </summary>
        /// <param name="administratie">betreffende administratie</param>
        /// <param name="jaar">van gewenste periode</param>
        /// <param name="periode">van gewenste periode</param>
        /// <returns>lijst met jaar/periode combinaties voor consolidatie</returns>
        public static List<PeriodeM> BepaalPeriodesConsolidatie(Administratie administratie, int jaar, int periode)
        {
            // default 12 periodes
            int aantPeriodes = MAANDEN_PER_JAAR;

            // indien opgegeven dan is aantal periodes ongelijk 12 (indien niet 4: bouwdeclaratie)
            string[] delim = { "|@|" };
            // A value that splits on "|@|" into exactly two parts overrides the period count with
            // its first part; int.Parse throws if that part is not a number. Any other shape keeps
            // the default.
            string[] vals = administratie.AantalPeriodes.Split(delim, StringSplitOptions.None);
            if (vals.Count() == 2)
            {
                aantPeriodes = int.Parse(vals[0]);
            }

            // jaar samenstelling op +1 wanneer jaar start op nieuwe of lopende periode
            // dus niet meer op +0 zoals het oorpsronkelijk gedacht was
            int jaarsom = jaar;
            // If the requested period is at or before the start period, the financial year began
            // in the previous calendar year. Example: with StartPeriode 3, periode 2 gives a year
            // sum of jaar minus 1.
            if (aantPeriodes <= MAANDEN_PER_JAAR && periode <= administratie.StartPeriode)
            {
                jaarsom--;
            }

            // start van nieuwe periode met één jaar verhogen
            int stperSom = administratie.StartPeriode + (aantPeriodes == KWARTALEN_PER_JAAR ? 3 : 1);
            // Counts of up to a year of months wrap at MAANDEN_PER_JAAR. Larger counts wrap at
            // their own count and skip the year shift above.
            int perpj = (aantPeriodes <= MAANDEN_PER_JAAR ? MAANDEN_PER_JAAR : aantPeriodes);

            // lijst met periodes
            List<PeriodeM> vPeriodes = new List<PeriodeM>();
            for (int i = 0; i < aantPeriodes; i++)
            {
                int jj = jaarsom;
                // Example with 12 periods, StartPeriode 3, jaar 2020 and periode 2: pp runs 4..12
                // in 2019, then 13 and 14 wrap to 2020/1 and 2020/2.
                int pp = (stperSom + i * (aantPeriodes == KWARTALEN_PER_JAAR ? 3 : 1));
                // A period past the year length moves into the following year. It wraps once only.
                if (pp > perpj)
                {
                    jj++;
                    pp = pp - perpj;
                }

                vPeriodes.Add(new PeriodeM { Jaar = jj, Periode = pp });

                // The list stops at the requested period, so it holds the periods from the year
                // start up to and including that one. In the example above that is 11 entries. If
                // no entry matches, all aantPeriodes entries are returned.
                if (jj == jaar && pp == periode)
                {
                    break;
                }
            }

            return vPeriodes;
        }
        #endregion

        #region correcties database

        /// <summary>
        /// Correctie van verschillende tabellen wanneer "nieuwe" lanlerix wordt gestart. 
        /// </summary>
        /// <param name="formulier">parent vorm voor progress indicator</param>
        /// <param name="aktie">de aanroepende aktie om de gecorrigeerde gegevens weer in te lezen</param>
        public static void Correctie_SQL(Form formulier, string aktie)
        {
            // Target level of the corrections. The stored level is compared with it as a
            // zero-padded three-digit string, so string order matches numeric order.
            string gewensteCorrectie = "004";

            // The CONVERSIE action forces corrections 002 to 004 to run again; 001 still depends
            // only on the stored level.
            bool isExtern = aktie == "CONVERSIE";
            // A stored level equal to the target needs no work unless the call is external.
            if (!isExtern && ConfigMgr.LanlerixSQLCorrectie == gewensteCorrectie)
            {
                // geen correctie meer nodig
                return;
            }

            // progress indicator
            string txt = Taalmodule.GetInstance().Foutmelding("FrmLanlerix", "CorrectieSQLCorrectie");
            string melding = Taalmodule.GetInstance().Foutmelding("FrmLanlerix", "CorrectieSQLNietGelukt");

            // After any step fails, the later steps are skipped and the level is not saved, so the
            // next start tries again.
            bool correct_error = false;
            // Doubles, so n / m is a fraction for the progress bar rather than an integer
            // division.
            double n = 0;
            double m = 0;

            AdministrationDataContext dataContext = new AdministrationDataContext();
            FrmProgress vOutput = new FrmProgress();
            // The progress form stays open across all steps and is closed at the end.
            vOutput.Initialiseer(formulier, txt, false, false, false);

            #region correctie_001 - problemen met opschonen van rubriceringen

            // A null stored level compares lower than "001", so all steps run.
            if (!correct_error && string.Compare(ConfigMgr.LanlerixSQLCorrectie, "001") < 0)
            {
                try
                {
                    n = 1;
                    // With no administrations the loop below does not run, so the division by zero
                    // count is never reached.
                    m = dataContext.Db_Administraties.ToList().Count();

                    foreach (Administratie dbAdm in dataContext.Db_Administraties.ToList())
                    {
                        double percent = n / m;
                        vOutput.ToonProgressie(percent, string.Format("{0}%", (int)(percent * 100)), txt);

                        // For one administration, deletes the classification rows of ledger
                        // accounts with type 2, 3 or 4, keeping only the row with the highest id
                        // per account. The {0} placeholder is sent as a parameter holding the
                        // administration id.
                        string sql = "DELETE rubriceringen FROM rubriceringen t1 JOIN grootboekrekeningen t2 ON t1.grootboekrekening_grootboekrekeningid = t2.grootboekrekeningid WHERE t1.administratie_administratieid = {0} AND t2.rekeningtype > 1 AND t2.rekeningtype < 5 AND t1.rubriceringid NOT IN (SELECT MAX(rubriceringid) FROM rubriceringen WHERE administratie_administratieid = {0} GROUP BY grootboekrekening_grootboekrekeningid)";
                        // Runs at once against the database, outside SaveChanges; deletions for
                        // earlier administrations stay in place if a later one fails.
                        dataContext.Database.ExecuteSqlCommand(sql, dbAdm.AdministratieId);

                        n++;
                    }
                }
                catch (Exception ex)
                {
                    // The error text template is filled with a newline and the exception message;
                    // the exception is also logged.
                    MessageBox.Show(string.Format(melding, Environment.NewLine, ex.Message), string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    Logger.Write(ex);
                    correct_error = true;
                }
            }

            #endregion

            #region correctie_002

            if (!correct_error)
            {
                if (string.Compare(ConfigMgr.LanlerixSQLCorrectie, "002") < 0 || isExtern)
                {
                    try
                    {
                        n = 1;
                        m = dataContext.Db_Administraties.ToList().Count();

                        foreach (Administratie dbAdm in dataContext.Db_Administraties.ToList())
                        {
                            double percent = n / m;
                            vOutput.ToonProgressie(percent, string.Format("{0}%", (int)(percent * 100)), txt);

                            // Budget rates still at zero take the current balance and result
                            // rates; budget rates that are already set are kept.
                            if (dbAdm.BudgetBalansKoers == 0)
                            {
                                dbAdm.BudgetBalansKoers = dbAdm.BalansKoers;
                            }
                            if (dbAdm.BudgetResultaatKoers == 0)
                            {
                                dbAdm.BudgetResultaatKoers = dbAdm.ResultaatKoers;
                            }

                            n++;
                        }

                        // opslaan
                        dataContext.SaveChanges();
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(string.Format(melding, Environment.NewLine, ex.Message), string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        Logger.Write(ex);
                        correct_error = true;
                    }
                }
            }
            #endregion

            #region correctie_003 - moederpercentages koersen

            if (!correct_error)
            {
                if (string.Compare(ConfigMgr.LanlerixSQLCorrectie, "003") < 0 || isExtern)
                {
                    try
                    {
                        n = 1;
                        m = dataContext.Db_DochterKoersen.ToList().Count();

                        // Include loads each row's Dochter so that its percentage can be read; the
                        // count above is taken without it.
                        foreach (DochterKoers dbDk in dataContext.Db_DochterKoersen.Include("Dochter").ToList())
                        {
                            double percent = n / m;
                            vOutput.ToonProgressie(percent, string.Format("{0}%", (int)(percent * 100)), txt);

                            // Only zero percentages are replaced by the daughter's own percentage.
                            if (dbDk.Percentage == 0)
                            {
                                dbDk.Percentage = dbDk.Dochter.Percentage;
                            }

                            n++;
                        }

                        // opslaan
                        dataContext.SaveChanges();
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(string.Format(melding, Environment.NewLine, ex.Message), string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        Logger.Write(ex);
                        correct_error = true;
                    }
                }
            }
            #endregion

            #region correctie_004 - verwijderen lege directories

            if (!correct_error)
            {
                if (string.Compare(ConfigMgr.LanlerixSQLCorrectie, gewensteCorrectie) < 0 || isExtern)
                {
                    try
                    {
                        // Selects relations that have a parent company, i.e. daughters; their
                        // directories are named after the trade name.
                        var conslist = Klantrelatielijst.Where(x => !string.IsNullOrEmpty(x.Moederbedrijf_ID)).ToList();

                        n = 1;
                        m = conslist.Count();

                        foreach (var dochter in conslist)
                        {
                            double percent = n / m;
                            vOutput.ToonProgressie(percent, string.Format("{0}%", (int)(percent * 100)), txt);

                            // controleren of directory bestaat
                            string dochterdir = Path.Combine(DirectoryMgr.VolledigPadDirectoryMetAdministratiebestanden(), dochter.Handelsnaam);
                            // The counter only advances for existing directories, so the progress
                            // shown can end below 100%.
                            if (Directory.Exists(dochterdir))
                            {
                                //controleren op lege directories, indien lege directory dan verwijderen van disk
                                if (Directory.GetFiles(dochterdir).Length == 0 && Directory.GetDirectories(dochterdir).Length == 0)
                                {
                                    // Deletes the directory only when it has neither files nor
                                    // subdirectories; the non-recursive call would fail on a
                                    // directory that is not empty.
                                    Directory.Delete(dochterdir, false);
                                }

                                n++;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(string.Format(melding, Environment.NewLine, ex.Message), string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        Logger.Write(ex);
                        correct_error = true;
                    }
                }
            }
            #endregion

            // Progress is closed whether or not a step failed.
            vOutput.Afsluiten();
            vOutput.Close();

            if (!correct_error)
            {
                // The level is saved only when every step that ran succeeded, and it jumps
                // straight to the target level.
                ConfigMgr.LanlerixSQLCorrectie = gewensteCorrectie;
            }
        }

        #endregion
    }
}
