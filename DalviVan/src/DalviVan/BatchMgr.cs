/*
 * Runs unattended batch tasks driven by command-line arguments. There are three kinds: importing
 * source files into administrations, building consolidation files period by period, and producing
 * reports or exports. Each public entry point parses key=value arguments after index i and checks
 * activation or module and the name pattern. It then turns the pattern into matching records with
 * ZoekKlantrelaties or ZoekConsolidaties and works through every match, writing each step to
 * AutoLog.csv through logbestand. Report exports fill the chosen export's form by control name,
 * call Export, and read the outcome back from a ConfigMgr value. The static list fields are
 * reassigned by whichever entry point runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DalviVan.BC;
using DalviVan.BPC;
using ValbeVel;
using TorroNia;
using BelvaRix;
using System.IO;
using DataUt = ValbeVel.DataUtilities;


namespace DalviVan
{

    /// <summary>
    /// Manager voor de automatisering
    /// </summary>
    public class BatchMgr
    {
        /// <summary>
        /// Lists shared by the entry points. Each entry point assigns the field it uses before
        /// reading it, so a value left by an earlier task is replaced rather than reused.
        /// </summary>
        private static KlantrelatieLijst klantrelatielijst;
        private static ConsolidatieLijst consolidatielijst;
        private static ConsolidatiebestandPadLijst consolidatiebestandpadlijst;
        private static BronbestandPadLijst bronbestandpadlijst;

        #region AutoInlezen
        /// <summary>
        /// Functie om bestanden te kunnen inlezen met een batch
        /// </summary>
        public static int AutoInlezen(string[] args, int i)
        {
            // mislukt is the task-wide outcome: once set it stays true and picks the closing log
            // line. paramfout only blocks the steps that follow; it is reset for every
            // administration in the loop, so one failure does not stop the others.
            bool mislukt = false, paramfout = false;
            string taak = "";
            // engexp and exptype are filled from the last source file of each administration and
            // passed as the first two arguments of AanmakenPeriodes.
            string admin = "", engexp = "", exptype = "";
            // Start and end of the selection, from PERST/JAARST and PERTM/JAARTM. Missing or
            // non-numeric values stay 0, because int.TryParse writes 0 when parsing fails.
            int r01per01 = 0, r01jaar01 = 0, r01per02 = 0, r01jaar02 = 0;
            string autoPeriode = "";
            // CORR1 and CORR2 are used only when AUTO=J, as the corrections for the start and the
            // end period.
            int r02per01 = 0, r02per02 = 0;
            bool nulbp = false;
            bool afronden = false;

            string taaknaam = "FrmInlezenAdministratie";
            string status = "";

            // These flags record whether NULREG or AFROND appeared at all. When a key is absent,
            // the value comes from ConfigMgr.NullRegelsOnderdrukken or from the administration's
            // GetallenAfronden. So NULREG=N switches the option off for this task, while leaving
            // NULREG out keeps the stored setting.
            bool nulbpGebruikenInTaak = false;
            bool afrondenGebruikenInTaak = false;

            // Parsing starts after index i, so args[i] and the arguments before it are not read as
            // parameters here.
            for (int index = i + 1; index < args.Length; index++)
            {
                // Splitting on '=' with empty entries removed turns 'TAAK=Nacht' into two parts.
                // 'TAAK=' gives one part and 'A=B=C' gives three; both fail the Length check of a
                // known key, so that argument is skipped without being marked as an error. A value
                // that itself contains '=' is therefore never taken.
                string[] param = args[index].Split(new[] { "=" }, StringSplitOptions.RemoveEmptyEntries);

                // Keys are matched case-insensitively through ToUpper; values are kept exactly as
                // typed.
                switch (param[0].ToUpper())
                {
                    case "TAAK":
                        // continue inside the switch skips to the next argument of the for loop,
                        // so a malformed known key leaves the earlier value in place.
                        if (param.Length != 2) continue;
                        taak = param[1];
                        break;
                    case "ADMIN":
                        if (param.Length != 2) continue;
                        admin = param[1];
                        break;
                    case "PERST":
                        if (param.Length != 2) continue;
                        int.TryParse(param[1], out r01per01);
                        break;
                    case "JAARST":
                        if (param.Length != 2) continue;
                        int.TryParse(param[1], out r01jaar01);
                        break;
                    case "PERTM":
                        if (param.Length != 2) continue;
                        int.TryParse(param[1], out r01per02);
                        break;
                    case "JAARTM":
                        if (param.Length != 2) continue;
                        int.TryParse(param[1], out r01jaar02);
                        break;
                    // AUTO is compared later as 'J' in any case; any other value keeps the periods
                    // given by PERST to JAARTM.
                    case "AUTO":
                        if (param.Length != 2) continue;
                        autoPeriode = param[1];
                        break;
                    case "CORR1":
                        if (param.Length != 2) continue;
                        int.TryParse(param[1], out r02per01);
                        break;
                    case "CORR2":
                        if (param.Length != 2) continue;
                        int.TryParse(param[1], out r02per02);
                        break;
                    case "NULREG":
                        if (param.Length != 2) continue;
                        nulbpGebruikenInTaak = true;
                        // Only 'j' after trimming and lower-casing counts as yes. ' J ' gives
                        // true, while 'JA' or 'Y' gives false.
                        nulbp = param[1].Trim().ToLower() == "j";
                        break;
                    case "AFROND":
                        if (param.Length != 2) continue;
                        afrondenGebruikenInTaak = true;
                        afronden = param[1].Trim().ToLower() == "j";
                        break;
                    // An unknown key marks a parameter error, but parsing goes on. Every argument
                    // is still read, and the error is logged once after the loop.
                    default:
                        paramfout = true;
                        break;
                }
            }

            // The logged line joins all of args, including those at or before i. It drops every
            // argument whose upper-cased text contains WACHTW. It is written under the TAAK name,
            // which is only known after parsing.
            logbestand(taak, string.Format("Parameters taak: {0}", string.Join(" ", args.Where(x => !x.ToUpper().Contains("WACHTW")).ToArray())));

            // The checks below run one after another without returning, so a run with several
            // problems logs each of them.
            if (paramfout)
            {
                logbestand(taak, "Fout in parameters");
                paramfout = true;
                mislukt = true;
            }

            // The activation check runs even when the parameters were wrong. A false result blocks
            // the import the same way a parameter error does.
            if (!ActivatieMgr.ControleerActivatie())
            {
                logbestand(taak, "Er is geen geldige licentie");
                paramfout = true;
                mislukt = true;
            }

            //controle of er administratie aanwezig is
            if (string.IsNullOrEmpty(admin))
            {
                logbestand(taak, "Administratienaam, start periode/jaar en/of eind periode/jaar fout of niet aanwezig");
                paramfout = true;
                mislukt = true;
            }

            if (!paramfout)
            {
                // The relation list is taken from DataUtilities and searched with the ADMIN
                // pattern. The search runs once for this emptiness check and again for the loop
                // below, both over the same list.
                klantrelatielijst = DataUtilities.Klantrelatielijst;
                if (ZoekKlantrelaties(klantrelatielijst, admin).Count == 0)
                {
                    logbestand(taak, "Geen administraties gevonden");
                    paramfout = true;
                    mislukt = true;
                }

                if (!paramfout)
                {
                    // Each matching administration is imported in turn. A problem with one is
                    // logged and the loop moves on to the next.
                    foreach (Klantrelatie klantrelatie in (ZoekKlantrelaties(klantrelatielijst, admin)))
                    {
                        paramfout = false;
                        logbestand(taak, string.Format("Inlezen administratie: {0}", klantrelatie.Handelsnaam_Rapportage));

                        // With AUTO=J, start and end are worked out for each administration from
                        // the current date with CORR1 and CORR2, overwriting the given values. The
                        // results stay in the shared variables, so they are what is passed by ref
                        // for the next administration.
                        if (autoPeriode.ToUpper() == "J")
                        {
                            status = DataUt.BepaalPeriodeVanuitHuidigeDatum(klantrelatie, r02per01, ref r01per01, ref r01jaar01);
                            // The selection is logged as year/period. A non-empty status is
                            // appended as an error text, but the import still goes ahead with the
                            // values returned.
                            logbestand(taak, "Selectie vanaf periode: " + r01jaar01.ToString() + "/" + r01per01.ToString() + (!string.IsNullOrEmpty(status) ? " - Foutmelding: " + status : ""));

                            status = DataUt.BepaalPeriodeVanuitHuidigeDatum(klantrelatie, r02per02, ref r01per02, ref r01jaar02);
                            logbestand(taak, "Selectie t/m periode: " + r01jaar02.ToString() + "/" + r01per02.ToString() + (!string.IsNullOrEmpty(status) ? " - Foutmelding: " + status : ""));
                        }

                        //Try Catch verplaatst
                        //Zodat het programma blijft werken als er bijvoorbeeld bronbestanden voorkomen met bestandsnamen
                        //die in eerste instantie geen datum bevatten. DataUtilities.BepaalPeriodeVanuitHuidigeDatum
                        //crasht dan namelijk.
                        try
                        {
                            // The list of source-file paths is built and read for this
                            // administration. An empty list ends the work for it with a log line
                            // rather than an exception.
                            bronbestandpadlijst = new BronbestandPadLijst(klantrelatie);
                            bronbestandpadlijst.Inlezen();

                            if (bronbestandpadlijst.Count() == 0)
                            {
                                // Only this administration is skipped; mislukt marks the whole
                                // task as failed.
                                logbestand(taak, "Geen bronbestanden gevonden");
                                paramfout = true;
                                mislukt = true;
                            }

                            if (!paramfout)
                            {
                                // The most recent source file that DirectoryMgr names for the
                                // trade name is read. Its FinancieelPakket and Administratienaam
                                // become engexp and exptype for the factory call.
                                Bronbestand bronbestand = new Bronbestand(DirectoryMgr.VolledigPadLaatsteBronbestand(klantrelatie.Handelsnaam));
                                bronbestand.Inlezen();
                                engexp = bronbestand.FinancieelPakket;
                                exptype = bronbestand.Administratienaam;

                                if (!nulbpGebruikenInTaak)
                                {
                                    // Null-line suppression falls back to the application-wide
                                    // setting when the task did not set NULREG.
                                    nulbp = ConfigMgr.NullRegelsOnderdrukken;
                                }

                                if (!afrondenGebruikenInTaak)
                                {
                                    // Rounding falls back to this administration's own setting
                                    // when the task did not set AFROND.
                                    afronden = klantrelatie.GetallenAfronden;
                                }

                                // AanmakenPeriodes receives the period range, both options and the
                                // form name in taaknaam. It hands back the imported source file,
                                // and status is an out parameter that the log uses as the reason
                                // when the result is null.
                                Bronbestand ingelezenBronbestand = BC.BronbestandFactory.GetInstance().AanmakenPeriodes(engexp, exptype, null, klantrelatielijst, klantrelatie, null, r01per01, r01jaar01, r01per02, r01jaar02, nulbp, afronden, taaknaam, out status, true, false);

                                // On a null result the factory's status text is logged as the
                                // reason for the failure.
                                if (ingelezenBronbestand == null)
                                {
                                    logbestand(taak, string.Format("Foutmelding inlezen bronbestand: {0}", status));
                                    paramfout = true;
                                    mislukt = true;
                                }

                                if (ingelezenBronbestand == null)
                                {
                                    logbestand(taak, "Geen gegevens ingelezen");
                                    paramfout = true;
                                    mislukt = true;
                                }
                                else
                                {
                                    // Success is logged when the factory returned a source file;
                                    // the result is not used further in this method.
                                    logbestand(taak, "Inlezen gegevens gelukt");
                                }
                            }
                        }
                        catch (Exception exception)
                        {
                            // Any exception while reading files or importing is logged with its
                            // message and counts as a failure. The loop continues with the next
                            // administration.
                            logbestand(taak, string.Format("Foutmelding: {0}", exception.Message));
                            paramfout = true;
                            mislukt = true;
                        }
                    }
                }
            }

            // One failed administration is enough to log the whole task as unsuccessful.
            if (!mislukt)
            {
                logbestand(taak, "Taak succesvol uitgevoerd");
            }
            else
            {
                logbestand(taak, "Taak is niet succesvol uitgevoerd");
            } 

            // The returned index is the last one in args, which marks every argument after i as
            // consumed by this task.
            i = args.Length - 1;
            return i;
        }
        #endregion

        #region AutoConsolidaties
        /// <summary>
        /// Functie om consolidaties te kunnen inlezen met een batch
        /// </summary>
        public static int AutoConsolidaties(string[] args, int i)
        {
            bool mislukt = false, paramfout = false;
            string taak = "";
            // admin holds the CONS pattern, matched against consolidation names rather than
            // administrations.
            string admin = "";
            int r01per01 = 0, r01jaar01 = 0, r01per02 = 0, r01jaar02 = 0;
            string autoPeriode = "";
            // corr1 and corr2 correct the start and end period when AUTO=J.
            int corr1 = 0, corr2 = 0;

            // budget selects which consolidation files are read and written. It is passed to
            // DirectoryMgr and to the factory for every period.
            bool budget = false;
            string status = "";

            for (int index = i + 1; index < args.Length; index++)
            {
                string[] param = args[index].Split(new[] { "=" }, StringSplitOptions.RemoveEmptyEntries);

                switch (param[0].ToUpper())
                {
                    case "TAAK":
                        if (param.Length != 2) continue;
                        taak = param[1];
                        break;
                    case "CONS":
                        if (param.Length != 2) continue;
                        admin = param[1];
                        break;
                    case "PERST":
                        if (param.Length != 2) continue;
                        int.TryParse(param[1], out r01per01);
                        break;
                    case "JAARST":
                        if (param.Length != 2) continue;
                        int.TryParse(param[1], out r01jaar01);
                        break;
                    case "PERTM":
                        if (param.Length != 2) continue;
                        int.TryParse(param[1], out r01per02);
                        break;
                    case "JAARTM":
                        if (param.Length != 2) continue;
                        int.TryParse(param[1], out r01jaar02);
                        break;
                    case "AUTO":
                        if (param.Length != 2) continue;
                        autoPeriode = param[1];
                        break;
                    case "CORR1":
                        if (param.Length != 2) continue;
                        int.TryParse(param[1], out corr1);
                        break;
                    case "CORR2":
                        if (param.Length != 2) continue;
                        int.TryParse(param[1], out corr2);
                        break;
                    case "BUDGET":
                        // BUDGET is a bare flag: only the argument 'BUDGET' with no '=' turns it
                        // on. 'BUDGET=J' splits into two parts, fails this check and is skipped
                        // without an error.
                        if (param.Length != 1) continue;
                        budget = true;
                        break;
                    default:
                        paramfout = true;
                        break;
                }
            }

            // As in the other tasks, every argument containing WACHTW is left out of the logged
            // line.
            logbestand(taak, string.Format("Start taak met parameters: {0}", string.Join(" ", args.Where(x => !x.ToUpper().Contains("WACHTW")).ToArray())));

            if (paramfout)
            {
                logbestand(taak, "Fout in parameters");
                paramfout = true;
                mislukt = true;
            }

            // Instead of the activation check, this task requires the consolidation module to be
            // enabled in ConfigMgr.
            if (!ConfigMgr.ConsolidatieModule)
            {
                logbestand(taak, "Consolidatie is volgens licentie niet toegestaan");
                paramfout = true;
                mislukt = true;
            }

            //controle of er administratie aanwezig is
            if (string.IsNullOrEmpty(admin))
            {
                logbestand(taak, "Consolidatienaam, start periode/jaar en/of eind periode/jaar fout of niet aanwezig");
                paramfout = true;
                mislukt = true;
            }

            // The closing success or failure line is written inside this block. When an earlier
            // check fails, the log holds only that check's own message.
            if (!paramfout)
            {
                // Consolidations come from DataUtilities. Each match is processed over the whole
                // period range.
                consolidatielijst = DataUtilities.Consolidatielijst;
                if (ZoekConsolidaties(consolidatielijst, admin).Count == 0)
                {
                    logbestand(taak, "Geen consolidaties gevonden");
                    paramfout = true;
                    mislukt = true;
                }

                if (!paramfout)
                {
                    foreach (Consolidatie consolidatie in (ZoekConsolidaties(consolidatielijst, admin)))
                    {
                        // Reset for each consolidation so that one failure does not block the
                        // next; mislukt keeps the task-wide result.
                        paramfout = false;
                        logbestand(taak, string.Format("Consolideer: {0}", consolidatie.ConsolidatieNaam));
                        // The log states up front whether budget or actual data is being
                        // consolidated, because the files written differ by that choice.
                        if (budget)
                        {
                            logbestand(taak, "Consolidatie wordt uitgevoerd met budgetgegevens.");
                        }
                        else
                        {
                            logbestand(taak, "Consolidatie wordt uitgevoerd met ingelezen gegevens (actuals).");
                        }

                        // With AUTO=J the range is derived from the first key in Dochters, using
                        // corr1 and corr2. That one range then applies to every period of this
                        // consolidation.
                        if (autoPeriode.ToUpper() == "J")
                        {
                            status = DataUt.BepaalPeriodeVanuitHuidigeDatum(consolidatie.Dochters.Keys.FirstOrDefault(), corr1, ref r01per01, ref r01jaar01);
                            logbestand(taak, "Selectie vanaf periode eerste dochter: " + r01jaar01.ToString() + "/" + r01per01.ToString() + (!string.IsNullOrEmpty(status) ? (string.IsNullOrEmpty(status) ? "" : " - Foutmelding: " + status) : ""));
                            status = DataUt.BepaalPeriodeVanuitHuidigeDatum(consolidatie.Dochters.Keys.FirstOrDefault(), corr2, ref r01per02, ref r01jaar02);
                            logbestand(taak, "Selectie t/m periode eerste dochter: " + r01jaar02.ToString() + "/" + r01per02.ToString() + (!string.IsNullOrEmpty(status) ? " - Foutmelding: " + status : ""));
                        }

                        try
                        {
                            // periodeRunner and jaarRunner walk from the start to the end period
                            // inclusive. The loop runs while the year is before the end year, or
                            // it is the end year and the period has not passed the end period.
                            // Example with 12 periods, start 11 of year Y and end 2 of Y+1: it
                            // visits 11/Y, 12/Y, 1/Y+1 and 2/Y+1, then 3/Y+1 stops it. A start
                            // after the end gives no passes.
                            int periodeRunner = r01per01;
                            int jaarRunner = r01jaar01;
                            ConsolidatieBestand consolidatiebestand = null;
                            while ((jaarRunner < r01jaar02) || ((periodeRunner <= r01per02) && (jaarRunner == r01jaar02)))
                            {
                                // Each period starts clean, so a failure shows only on its own log
                                // line; mislukt still records it for the task.
                                paramfout = false;
                                status = "";

                                //controleer op het bestaan van het consolidatiebestand
                                if (DirectoryMgr.ConsolidatieBestandBestaat(consolidatie.ConsolidatieNaam, periodeRunner, jaarRunner, budget))
                                {
                                    // The path comes from DirectoryMgr with the same four values
                                    // used in the existence check, so the file read is the one
                                    // just found.
                                    consolidatiebestand = new ConsolidatieBestand(DirectoryMgr.VolledigPadVanConsolidatieBestand(consolidatie.ConsolidatieNaam, periodeRunner, jaarRunner, budget));
                                    consolidatiebestand.Inlezen();
                                    BC.ConsolidatiebestandFactory.GetInstance().Wijzigen(consolidatie, consolidatiebestand, periodeRunner, jaarRunner, budget);
                                    consolidatiebestand.Opslaan();
                                }
                                else
                                {
                                    consolidatiebestand = BC.ConsolidatiebestandFactory.GetInstance().Aanmaken(consolidatie, periodeRunner, jaarRunner, out status, budget);
                                    // A newly built file without Eliminaties counts as failed and
                                    // is not saved.
                                    if (consolidatiebestand.Eliminaties.Count == 0)
                                    {
                                        paramfout = true;
                                        mislukt = true;
                                    }
                                    else
                                    {
                                        consolidatiebestand.Opslaan();
                                    }
                                }

                                if (!paramfout)
                                {
                                    // One line per period reports whether generating it worked.
                                    logbestand(taak, string.Format("Genereren periode {0} jaar {1} is gelukt", periodeRunner, jaarRunner));
                                }
                                else
                                {
                                    logbestand(taak, string.Format("Genereren periode {0} jaar {1} is mislukt", periodeRunner, jaarRunner));
                                }

                                // After the last period of the year, given by the consolidation's
                                // AantalPeriodes, the period wraps to 1 and the year moves on.
                                // With 12 periods, 12/Y is followed by 1/Y+1.
                                periodeRunner += 1;
                                if (periodeRunner > consolidatie.AantalPeriodes)
                                {
                                    periodeRunner = 1;
                                    jaarRunner += 1;
                                }
                            }

                        }
                        catch (Exception exception)
                        {
                            // An exception stops the remaining periods of this consolidation only;
                            // the next consolidation is still processed.
                            logbestand(taak, string.Format("Foutmelding: {0}", exception.Message));
                            paramfout = true;
                            mislukt = true;
                        }
                    }
                }

                // Any failed period in any consolidation makes the task unsuccessful.
                if (!mislukt)
                {
                    logbestand(taak, "Taak succesvol uitgevoerd");
                }
                else
                {
                    logbestand(taak, "Taak is niet succesvol uitgevoerd");
                }
            }

            // Like the other tasks, this returns the last index in args, marking the remaining
            // arguments as consumed.
            i = args.Length - 1;
            return i;
        }
        #endregion

        #region AutoRapporten
        /// <summary>
        /// Functie om rapporten en exports te kunnen inlezen met een batch
        /// </summary>
        public static int AutoRapporten(string[] args, int i)
        {
            bool mislukt = false, paramfout = false;
            string taak = "";
            // exportprogramma (EXP) and exportklantrelatietype (TYPE) choose the export, and
            // exporttemplate (RAPP) is the template path. emailtxt (EMAIL) is the recipient; when
            // it is empty no mail is sent.
            string admin = "", exportprogramma = "", exportklantrelatietype = "", exporttemplate = "", emailtxt = "";
            // Five period/year pairs, filled from PER01/JAAR01 to PER05/JAAR05 in this order:
            // r01per01/r01jaar01, r01per02/r01jaar02, r02per01/r02jaar01, r02per02/r02jaar02,
            // r03per01/r03jaar01. Each stays 0 when absent.
            int r01per01 = 0, r01jaar01 = 0, r01per02 = 0, r01jaar02 = 0, r02per01 = 0, r02jaar01 = 0, r02per02 = 0, r02jaar02 = 0, r03per01 = 0, r03jaar01 = 0;
            string autoPeriode = "";
            // corr1 to corr5 correct those five periods in the same order when AUTO=J.
            int corr1 = 0, corr2 = 0, corr3 = 0, corr4 = 0, corr5 = 0;
            // bronperdochter (BPD) is used only by the consolidated report, where it sets the
            // cbBronPerDochter check box.
            bool bronperdochter = false;

            string emailonderwerp = "";
            // inclusiefKostenplaatsen (KPL) widens the relation search to records that have a
            // Moederbedrijf_ID.
            bool inclusiefKostenplaatsen = false;

            string status = "";

            for (int index = i + 1; index < args.Length; index++)
            {
                string[] param = args[index].Split(new[] { "=" }, StringSplitOptions.RemoveEmptyEntries);

                switch (param[0].ToUpper())
                {
                    case "TAAK":
                        if (param.Length != 2) continue;
                        taak = param[1];
                        break;
                    case "ADMIN":
                        if (param.Length != 2) continue;
                        admin = param[1];
                        break;
                    case "EXP":
                        if (param.Length != 2) continue;
                        exportprogramma = param[1];
                        break;
                    case "TYPE":
                        if (param.Length != 2) continue;
                        exportklantrelatietype = param[1];
                        break;
                    case "RAPP":
                        if (param.Length != 2) continue;
                        exporttemplate = param[1];
                        break;
                    case "PER01":
                        if (param.Length != 2) continue;
                        int.TryParse(param[1], out r01per01);
                        break;
                    case "JAAR01":
                        if (param.Length != 2) continue;
                        int.TryParse(param[1], out r01jaar01);
                        break;
                    case "PER02":
                        if (param.Length != 2) continue;
                        int.TryParse(param[1], out r01per02);
                        break;
                    case "JAAR02":
                        if (param.Length != 2) continue;
                        int.TryParse(param[1], out r01jaar02);
                        break;
                    case "PER03":
                        if (param.Length != 2) continue;
                        int.TryParse(param[1], out r02per01);
                        break;
                    case "JAAR03":
                        if (param.Length != 2) continue;
                        int.TryParse(param[1], out r02jaar01);
                        break;
                    case "PER04":
                        if (param.Length != 2) continue;
                        int.TryParse(param[1], out r02per02);
                        break;
                    case "JAAR04":
                        if (param.Length != 2) continue;
                        int.TryParse(param[1], out r02jaar02);
                        break;
                    case "PER05":
                        if (param.Length != 2) continue;
                        int.TryParse(param[1], out r03per01);
                        break;
                    case "JAAR05":
                        if (param.Length != 2) continue;
                        int.TryParse(param[1], out r03jaar01);
                        break;
                    case "AUTO":
                        if (param.Length != 2) continue;
                        autoPeriode = param[1];
                        break;
                    case "CORR1":
                        if (param.Length != 2) continue;
                        int.TryParse(param[1], out corr1);
                        break;
                    case "CORR2":
                        if (param.Length != 2) continue;
                        int.TryParse(param[1], out corr2);
                        break;
                    case "CORR3":
                        if (param.Length != 2) continue;
                        int.TryParse(param[1], out corr3);
                        break;
                    case "CORR4":
                        if (param.Length != 2) continue;
                        int.TryParse(param[1], out corr4);
                        break;
                    case "CORR5":
                        if (param.Length != 2) continue;
                        int.TryParse(param[1], out corr5);
                        break;
                    case "BPD":
                        if (param.Length != 2) continue;
                        // Unlike NULREG in the import task, BPD and KPL compare the raw value.
                        // Only an upper-case 'J' counts as yes; 'j' gives false.
                        bronperdochter = (param[1] == "J");
                        break;
                    case "EMAIL":
                        if (param.Length != 2) continue;
                        emailtxt = param[1];
                        break;
                    case "ONDERW":
                        if (param.Length != 2) continue;
                        emailonderwerp = param[1];
                        break;
                    case "KPL":
                        if (param.Length != 2) continue;
                        inclusiefKostenplaatsen = (param[1] == "J");
                        break;
                    default:
                        paramfout = true;
                        break;
                }
            }

            logbestand(taak, string.Format("Parameters taak: {0}", string.Join(" ", args.Where(x => !x.ToUpper().Contains("WACHTW")).ToArray())));

            // As in the other tasks, a parameter error is logged but the checks and the export
            // lookup below still run.
            if (paramfout)
            {
                logbestand(taak, "Fout in parameters");
                paramfout = true;
                mislukt = true;
            }

            // A failed activation check blocks every export, though the export lookup below still
            // runs.
            if (!ActivatieMgr.ControleerActivatie())
            {
                logbestand(taak, "");
                paramfout = true;
                mislukt = true;
            }

            //Bepalen export
            ExportBase export = null;

            // Without EXP the export follows TYPE: ENK picks the first EnkelvoudigRapport
            // converter and CONS the first ConsolidatieRapport converter. A converter qualifies
            // only if its BeschikbaarBijModule shares an entry with ConfigMgr.Types.
            if (string.IsNullOrEmpty(exportprogramma))
            {
                if (exportklantrelatietype.ToUpper() == "ENK")
                {
                    export = ExportConverterFactory.Instance.ConvertersEnTypeOmschrijvingen.Where(exportModule => exportModule.Value.BeschikbaarBijModule.Any(lt => ConfigMgr.Types.Contains(lt)) && exportModule.Value is EnkelvoudigRapport).Select(exportModule => exportModule.Value).FirstOrDefault();
                }
                if (exportklantrelatietype.ToUpper() == "CONS")
                {
                    export = ExportConverterFactory.Instance.ConvertersEnTypeOmschrijvingen.Where(exportModule => exportModule.Value.BeschikbaarBijModule.Any(lt => ConfigMgr.Types.Contains(lt)) && exportModule.Value is ConsolidatieRapport).Select(exportModule => exportModule.Value).FirstOrDefault();
                }
            }
            // EXP is compared in any case: DASH, CYNETO and LANLERIX pick the dashboard, Cyneto
            // and Lanlerix Online converters under the same availability rule. Any other EXP value
            // leaves export null.
            if (exportprogramma.ToUpper() == "DASH")
            {
                export = ExportConverterFactory.Instance.ConvertersEnTypeOmschrijvingen.Where(exportModule => exportModule.Value.BeschikbaarBijModule.Any(lt => ConfigMgr.Types.Contains(lt)) && exportModule.Value is ManagementDash).Select(exportModule => exportModule.Value).FirstOrDefault();
            }
            if (exportprogramma.ToUpper() == "CYNETO")
            {
                export = ExportConverterFactory.Instance.ConvertersEnTypeOmschrijvingen.Where(exportModule => exportModule.Value.BeschikbaarBijModule.Any(lt => ConfigMgr.Types.Contains(lt)) && exportModule.Value is ExportCyneto).Select(exportModule => exportModule.Value).FirstOrDefault();
            }
            if (exportprogramma.ToUpper() == "LANLERIX")
            {
                export = ExportConverterFactory.Instance.ConvertersEnTypeOmschrijvingen.Where(exportModule => exportModule.Value.BeschikbaarBijModule.Any(lt => ConfigMgr.Types.Contains(lt)) && exportModule.Value is LanlerixOnline).Select(exportModule => exportModule.Value).FirstOrDefault();
            }

            // A null export covers both an unknown choice and a converter that is not available
            // for any of ConfigMgr.Types.
            if (export == null)
            {
                logbestand(taak, "Programma rapport/export niet gevonden");
                paramfout = true;
                mislukt = true;
            }

            // For the two report exports, the template must lie under the templates directory from
            // DirectoryMgr. The template's directory is compared as a lower-case prefix, so a
            // subfolder of that directory also passes. An empty RAPP skips this check and is
            // caught by the required-field check further on.
            if (export != null && (export.Id == "EnkelvoudigRapport" || export.Id == "GeconsolideerdRapport"))
            {
                //controleer template op locatie in startfolder
                if (!string.IsNullOrEmpty(exporttemplate) && !Path.GetDirectoryName(exporttemplate).ToLower().StartsWith(DirectoryMgr.VolledigPadDirectoryMetRapportageTemplates().ToLower()))
                {
                    logbestand(taak, "De template moet in de 'Rapportagetemplates' map staan binnen de 'Start directory'. Zie instellingen.");
                    paramfout = true;
                    mislukt = true;
                }
            }

            // Reaching this block means export is not null, because a null export set paramfout
            // above. The sections below dispatch on export.Id, and at most one of them can match.
            if (!paramfout)
            {
                #region Enkelvoudig rapport
                if (export.Id == "EnkelvoudigRapport")
                {
                    #region Controles inparameters
                    //controle op "geldige" invoer
                    if (string.IsNullOrEmpty(admin) || string.IsNullOrEmpty(exportklantrelatietype) || string.IsNullOrEmpty(exporttemplate))
                    {
                        logbestand(taak, "Administratie, type en template rapport fout of niet aanwezig");
                        paramfout = true;
                        mislukt = true;
                    }

                    klantrelatielijst = DataUtilities.Klantrelatielijst;
                    // Relations with a Moederbedrijf_ID are included here only when KPL=J.
                    if (ZoekKlantrelaties(klantrelatielijst, admin, inclusiefKostenplaatsen).Count == 0)
                    {
                        logbestand(taak, "Geen administraties gevonden");
                        paramfout = true;
                        mislukt = true;
                    }
                    #endregion

                    if (!paramfout)
                    {
                        foreach (Klantrelatie klantrelatie in (ZoekKlantrelaties(klantrelatielijst, admin, inclusiefKostenplaatsen)))
                        {
                            // Reset for each administration so that one failed report does not
                            // block the next.
                            paramfout = false;
                            logbestand(taak, string.Format("Enkelvoudig rapport voor administratie: {0}", klantrelatie.Handelsnaam_Rapportage));

                            // With AUTO=J all five periods are derived for this administration
                            // from corr1 to corr5. A period is logged only when its derived year
                            // is non-zero.
                            if (autoPeriode.ToUpper() == "J")
                            {
                                //Eerste periode bepalen
                                status = DataUt.BepaalPeriodeVanuitHuidigeDatum(klantrelatie, corr1, ref r01per01, ref r01jaar01);
                                if (r01jaar01 != 0) logbestand(taak, "Selectie periode 1: " + r01per01.ToString() + "/" + r01jaar01.ToString() + (!string.IsNullOrEmpty(status) ? " - Foutmelding: " + status : ""));


                                //Tweede periode bepalen
                                status = DataUt.BepaalPeriodeVanuitHuidigeDatum(klantrelatie, corr2, ref r01per02, ref r01jaar02);
                                if (r01jaar02 != 0) logbestand(taak, "Selectie periode 2: " + r01per02.ToString() + "/" + r01jaar02.ToString() + (!string.IsNullOrEmpty(status) ? " - Foutmelding: " + status : ""));

                                //Derde periode bepalen
                                status = DataUt.BepaalPeriodeVanuitHuidigeDatum(klantrelatie, corr3, ref r02per01, ref r02jaar01);
                                if (r02jaar01 != 0) logbestand(taak, "Selectie periode 3: " + r02per01.ToString() + "/" + r02jaar01.ToString() + (!string.IsNullOrEmpty(status) ? " - Foutmelding: " + status : ""));

                                //Vierde periode bepalen
                                status = DataUt.BepaalPeriodeVanuitHuidigeDatum(klantrelatie, corr4, ref r02per02, ref r02jaar02);
                                if (r02jaar02 != 0) logbestand(taak, "Selectie periode 4: " + r02per02.ToString() + "/" + r02jaar02.ToString() + (!string.IsNullOrEmpty(status) ? " - Foutmelding: " + status : ""));

                                //Vijfde periode bepalen
                                status = DataUt.BepaalPeriodeVanuitHuidigeDatum(klantrelatie, corr5, ref r03per01, ref r03jaar01);
                                if (r03jaar01 != 0) logbestand(taak, "Selectie periode 5: " + r03per01.ToString() + "/" + r03jaar01.ToString() + (!string.IsNullOrEmpty(status) ? " - Foutmelding: " + status : ""));
                            }

                            //Try Catch verplaatst
                            //Zodat het programma blijft werken als er bijvoorbeeld bronbestanden voorkomen met bestandsnamen
                            //die in eerste instantie geen datum bevatten. DataUtilities.BepaalPeriodeVanuitHuidigeDatum
                            //crasht dan namelijk.
                            try
                            {
                                //Klantrelatie informatie in form zetten
                                bronbestandpadlijst = new BronbestandPadLijst(klantrelatie);
                                // The source-file list supplies the periods and years the period
                                // boxes can take. An empty list skips this administration.
                                bronbestandpadlijst.Inlezen();
                                if (bronbestandpadlijst.Count() == 0)
                                {
                                    logbestand(taak, "Geen bronbestanden gevonden");
                                    paramfout = true;
                                    mislukt = true;
                                }
                                if (!paramfout)
                                {
                                    FrmEnkelvoudigRapport enkelvoudigRapport = (export.Formulier as FrmEnkelvoudigRapport);
                                    enkelvoudigRapport.Visible = false; //Voorkomt dat form zichtbaar word met op voorgrond processindicator                
                                    // The administration is set on the form before Show, so the
                                    // form is shown for the current record.
                                    enkelvoudigRapport.Klantrelatie = klantrelatie;
                                    enkelvoudigRapport.Show();

                                    // The template is set first, then the period boxes. Both
                                    // helpers look controls up by name and leave any control they
                                    // do not find alone.
                                    VullenFormulierveldenEnkelvoudig(enkelvoudigRapport.Controls, exporttemplate);

                                    VullenFormulierveldenEnkelvoudig(bronbestandpadlijst, enkelvoudigRapport.Controls, r01per01, r01jaar01, r01per02, r01jaar02, r02per01, r02jaar01, r02per02, r02jaar02, r03per01, r03jaar01);

                                    // The entry keyed by the template's file name without
                                    // extension is removed and added again. It then points at the
                                    // full RAPP path.
                                    enkelvoudigRapport.LijstMetMogelijkeRapportages.Remove(Path.GetFileNameWithoutExtension(exporttemplate));
                                    enkelvoudigRapport.LijstMetMogelijkeRapportages.Add(Path.GetFileNameWithoutExtension(exporttemplate), exporttemplate);

                                    //Export uitvoeren
                                    enkelvoudigRapport.AanmakenPDFDocument = true;
                                    // LaatstAangemaaktPDFDocument is cleared before Export, so a
                                    // non-empty value afterwards can only come from this run. The
                                    // same path is attached to the e-mail.
                                    ConfigMgr.LaatstAangemaaktPDFDocument = "";
                                    export.Export(null, null);

                                    //Controle gelukt/mislukt
                                    if (string.IsNullOrEmpty(ConfigMgr.LaatstAangemaaktPDFDocument))
                                    {
                                        logbestand(taak, "Aanmaken PDF document mislukt");
                                        paramfout = true;
                                        mislukt = true;
                                    }
                                    else
                                    {
                                        logbestand(taak, string.Format("Aanmaken PDF document gelukt: {0}", ConfigMgr.LaatstAangemaaktPDFDocument));
                                    }
                                }
                                // Mail goes out only when the PDF was made and EMAIL was given. It
                                // is sent through Outlook automation with ONDERW as subject, EMAIL
                                // as the single recipient string and the PDF as attachment. An
                                // exception from Outlook reaches the catch below and counts as
                                // failure.
                                if (!paramfout && !string.IsNullOrEmpty(emailtxt))
                                {
                                    Microsoft.Office.Interop.Outlook.Application oApp = new Microsoft.Office.Interop.Outlook.Application();
                                    Microsoft.Office.Interop.Outlook._MailItem oMsg = (Microsoft.Office.Interop.Outlook.MailItem)oApp.CreateItem(Microsoft.Office.Interop.Outlook.OlItemType.olMailItem);

                                    oMsg.Subject = emailonderwerp;
                                    oMsg.Recipients.Add(emailtxt);
                                    // ResolveAll runs before Send so that the recipient string is
                                    // resolved against Outlook's address lists first.
                                    oMsg.Recipients.ResolveAll();
                                    oMsg.Attachments.Add(ConfigMgr.LaatstAangemaaktPDFDocument);
                                    oMsg.Send();

                                    if (!paramfout)
                                    {
                                        logbestand(taak, string.Format("E-mail verstuurd naar {0}", emailtxt));
                                    }
                                }
                            }
                            catch (Exception exception)
                            {
                                // An exception fails only this administration; the loop continues
                                // with the next one.
                                logbestand(taak, string.Format("Foutmelding: {0}", exception.Message));
                                paramfout = true;
                                mislukt = true;
                            }
                        }
                    }
                }
                #endregion

                #region Geconsolideerd rapport
                // The consolidated report follows the same steps as the single-entity report, but
                // works from consolidations and their list of consolidation files.
                if (export.Id == "GeconsolideerdRapport")
                {
                    #region Controles inparameters
                    //controle op "geldige" invoer
                    if (string.IsNullOrEmpty(admin) || string.IsNullOrEmpty(exportklantrelatietype) || string.IsNullOrEmpty(exporttemplate))
                    {
                        logbestand(taak, "Administratie, type en template rapport fout of niet aanwezig");
                        paramfout = true;
                        mislukt = true;
                    }

                    consolidatielijst = DataUtilities.Consolidatielijst;
                    // Consolidations are searched by name only; the KPL option does not apply to
                    // them.
                    if (ZoekConsolidaties(consolidatielijst, admin).Count == 0)
                    {
                        logbestand(taak, "Geen consolidaties gevonden");
                        paramfout = true;
                        mislukt = true;
                    }
                    #endregion

                    if (!paramfout)
                    {
                        foreach (Consolidatie consolidatie in (ZoekConsolidaties(consolidatielijst, admin)))
                        {
                            // Reset for each consolidation so that one failed report does not
                            // block the next.
                            paramfout = false;
                            logbestand(taak, string.Format("Geconsolideered rapport voor: {0}", consolidatie.ConsolidatieNaam));
                            // With AUTO=J the five periods are derived from the first key in
                            // Dochters, with corr1 to corr5 in order.
                            if (autoPeriode.ToUpper() == "J")
                            {
                                //Eerste periode bepalen
                                status = DataUt.BepaalPeriodeVanuitHuidigeDatum(consolidatie.Dochters.Keys.FirstOrDefault(), corr1, ref r01per01, ref r01jaar01);
                                if (r01jaar01 != 0) logbestand(taak, "Selectie periode 1: " + r01per01.ToString() + "/" + r01jaar01.ToString() + (!string.IsNullOrEmpty(status) ? " - Foutmelding: " + status : ""));


                                //Tweede periode bepalen
                                status = DataUt.BepaalPeriodeVanuitHuidigeDatum(consolidatie.Dochters.Keys.FirstOrDefault(), corr2, ref r01per02, ref r01jaar02);
                                if (r01jaar02 != 0) logbestand(taak, "Selectie periode 2: " + r01per02.ToString() + "/" + r01jaar02.ToString() + (!string.IsNullOrEmpty(status) ? " - Foutmelding: " + status : ""));

                                //Derde periode bepalen
                                status = DataUt.BepaalPeriodeVanuitHuidigeDatum(consolidatie.Dochters.Keys.FirstOrDefault(), corr3, ref r02per01, ref r02jaar01);
                                if (r02jaar01 != 0) logbestand(taak, "Selectie periode 3: " + r02per01.ToString() + "/" + r02jaar01.ToString() + (!string.IsNullOrEmpty(status) ? " - Foutmelding: " + status : ""));

                                //Vierde periode bepalen
                                status = DataUt.BepaalPeriodeVanuitHuidigeDatum(consolidatie.Dochters.Keys.FirstOrDefault(), corr4, ref r02per02, ref r02jaar02);
                                if (r02jaar02 != 0) logbestand(taak, "Selectie periode 4: " + r02per02.ToString() + "/" + r02jaar02.ToString() + (!string.IsNullOrEmpty(status) ? " - Foutmelding: " + status : ""));

                                //Vijfde periode bepalen
                                status = DataUt.BepaalPeriodeVanuitHuidigeDatum(consolidatie.Dochters.Keys.FirstOrDefault(), corr5, ref r03per01, ref r03jaar01);
                                if (r03jaar01 != 0) logbestand(taak, "Selectie periode 5: " + r03per01.ToString() + "/" + r03jaar01.ToString() + (!string.IsNullOrEmpty(status) ? " - Foutmelding: " + status : ""));
                            }

                            // The consolidation files found for the name supply the available
                            // periods and years. An empty list skips this consolidation.
                            consolidatiebestandpadlijst = new ConsolidatiebestandPadLijst(consolidatie.ConsolidatieNaam);
                            consolidatiebestandpadlijst.Inlezen();
                            if (consolidatiebestandpadlijst.Count() == 0)
                            {
                                logbestand(taak, "Geen bronbestanden gevonden");
                                paramfout = true;
                                mislukt = true;
                            }
                            if (!paramfout)
                            {
                                FrmConsolidatieRapport consolidatieRapport = (export.Formulier as FrmConsolidatieRapport);
                                consolidatieRapport.Visible = false; //Voorkomt dat form zichtbaar word met op voorgrond processindicator                
                                // The consolidation is set on the form before Show, the same way
                                // the single-entity report sets its administration.
                                consolidatieRapport.Consolidatie = consolidatie;
                                consolidatieRapport.Show();

                                VullenFormulierveldenConsolidatie(consolidatieRapport.Controls, exporttemplate);
                                // bronperdochter is passed only here; the single-entity form has
                                // no such box.
                                VullenFormulierveldenConsolidatie(consolidatiebestandpadlijst, consolidatieRapport.Controls, bronperdochter, r01per01, r01jaar01, r01per02, r01jaar02, r02per01, r02jaar01, r02per02, r02jaar02, r03per01, r03jaar01);

                                consolidatieRapport.LijstMetMogelijkeRapportages.Remove(Path.GetFileNameWithoutExtension(exporttemplate));
                                consolidatieRapport.LijstMetMogelijkeRapportages.Add(Path.GetFileNameWithoutExtension(exporttemplate), exporttemplate);

                                //Export uitvoeren
                                consolidatieRapport.AanmakenPDFDocument = true;
                                // Cleared before Export so that a non-empty path afterwards proves
                                // this consolidation produced a PDF.
                                ConfigMgr.LaatstAangemaaktPDFDocument = "";
                                export.Export(null, null);

                                //Controle gelukt/mislukt
                                if (string.IsNullOrEmpty(ConfigMgr.LaatstAangemaaktPDFDocument))
                                {
                                    logbestand(taak, "Aanmaken PDF document mislukt");
                                    paramfout = true;
                                    mislukt = true;
                                }
                                else
                                {
                                    logbestand(taak, string.Format("Aanmaken PDF document gelukt: {0}", ConfigMgr.LaatstAangemaaktPDFDocument));
                                }
                            }
                            // The mail step is the same as for the single-entity report: PDF made
                            // and EMAIL given, then Outlook sends it with the PDF attached.
                            if (!paramfout && !string.IsNullOrEmpty(emailtxt))
                            {
                                Microsoft.Office.Interop.Outlook.Application oApp = new Microsoft.Office.Interop.Outlook.Application();
                                Microsoft.Office.Interop.Outlook._MailItem oMsg = (Microsoft.Office.Interop.Outlook.MailItem)oApp.CreateItem(Microsoft.Office.Interop.Outlook.OlItemType.olMailItem);

                                oMsg.Subject = emailonderwerp;
                                oMsg.Recipients.Add(emailtxt);
                                oMsg.Recipients.ResolveAll();
                                oMsg.Attachments.Add(ConfigMgr.LaatstAangemaaktPDFDocument);
                                oMsg.Send();

                                if (!paramfout)
                                {
                                    logbestand(taak, string.Format("E-mail verstuurd naar {0}", emailtxt));
                                }
                            }
                        }
                    }
                }
                #endregion

                #region Managementdash
                // The dashboard export handles one name at a time. The names are collected first,
                // then the form is filled and exported for each name.
                if (export.Id == "ManagementDash")
                {
                    #region Selectie lijst maken
                    //Opbouw selectie lijst, zodat er meerdere administraties in 1 batch kunnen worden ingelezen in het dashboard
                    List<string> selectie = new List<string>();

                    // For ENK the names are the reporting trade names of matching relations. For
                    // CONS a consolidation list is read from the consolidations file rather than
                    // taken from DataUtilities. With any other TYPE the list stays empty, no
                    // export runs and no failure is recorded.
                    if (exportklantrelatietype.ToUpper() == "ENK")
                    {
                        klantrelatielijst = DataUtilities.Klantrelatielijst;
                        selectie.AddRange(ZoekKlantrelaties(klantrelatielijst, admin).Select(x => x.Handelsnaam_Rapportage));
                    }
                    if (exportklantrelatietype.ToUpper() == "CONS")
                    {
                        consolidatielijst = new ConsolidatieLijst(DirectoryMgr.VolledigPadVanBestandMetConsolidaties());
                        consolidatielijst.Inlezen();
                        selectie.AddRange(ZoekConsolidaties(consolidatielijst, admin).Select(x => x.ConsolidatieNaam));
                    }
                    #endregion

                    //Selectie opbouw in Dashboard overzetten                
                    foreach (string selecte in selectie)
                    {
                        Klantrelatie klantrelatie = null;
                        Consolidatie consolidatie = null;
                        paramfout = false;
                        FrmManagementDash managementDash = (export.Formulier as FrmManagementDash);
                        managementDash.Visible = false; //Voorkomt dat form zichtbaar word met op voorgrond processindicator

                        logbestand(taak, string.Format("Export Management Dashboard voor: {0}", selecte));

                        // With AUTO=J the relation or consolidation is looked up again by name to
                        // derive periods 1 and 2 from corr1 and corr2.
                        if (autoPeriode.ToUpper() == "J")
                        {
                            if (exportklantrelatietype.ToUpper() == "ENK")
                            {
                                // The lookup uses Handelsnaam_Rapportage, the same field the
                                // selection list was built from.
                                klantrelatie = DataUtilities.Klantrelatielijst.Where(x => x.Handelsnaam_Rapportage == selecte).First();

                                //Eerste periode bepalen
                                status = DataUt.BepaalPeriodeVanuitHuidigeDatum(klantrelatie, corr1, ref r01per01, ref r01jaar01);
                                if (r01jaar01 != 0) logbestand(taak, "Selectie periode 1: " + r01per01.ToString() + "/" + r01jaar01.ToString() + (!string.IsNullOrEmpty(status) ? " - Foutmelding: " + status : ""));


                                //Tweede periode bepalen
                                status = DataUt.BepaalPeriodeVanuitHuidigeDatum(klantrelatie, corr2, ref r01per02, ref r01jaar02);
                                if (r01jaar02 != 0) logbestand(taak, "Selectie periode 2: " + r01per02.ToString() + "/" + r01jaar02.ToString() + (!string.IsNullOrEmpty(status) ? " - Foutmelding: " + status : ""));
                            }
                            if (exportklantrelatietype.ToUpper() == "CONS")
                            {
                                consolidatie = DataUtilities.Consolidatielijst.Where(x => x.ConsolidatieNaam == selecte).First();

                                //Eerste periode bepalen
                                status = DataUt.BepaalPeriodeVanuitHuidigeDatum(consolidatie.Dochters.Keys.FirstOrDefault(), corr1, ref r01per01, ref r01jaar01);
                                if (r01jaar01 != 0) logbestand(taak, "Selectie periode 1: " + r01per01.ToString() + "/" + r01jaar01.ToString() + (!string.IsNullOrEmpty(status) ? " - Foutmelding: " + status : ""));


                                //Tweede periode bepalen
                                status = DataUt.BepaalPeriodeVanuitHuidigeDatum(consolidatie.Dochters.Keys.FirstOrDefault(), corr2, ref r01per02, ref r01jaar02);
                                if (r01jaar02 != 0) logbestand(taak, "Selectie periode 2: " + r01per02.ToString() + "/" + r01jaar02.ToString() + (!string.IsNullOrEmpty(status) ? " - Foutmelding: " + status : ""));
                            }
                        }

                        //Manager Dashboard informatie in form zetten           
                        managementDash.Show();
                        // Only the type, the name and the two years reach the dashboard form; the
                        // derived period numbers are not passed.
                        VullenFormulierveldenExportDashboard(managementDash.Controls, exportklantrelatietype.ToUpper(), selecte, r01jaar01, r01jaar02);

                        // The status is cleared before Export and must start with 'OK' afterwards.
                        // Anything else, an empty status included, counts as failure and is logged
                        // with the status text.
                        ConfigMgr.StatusExportDashboard = "";
                        export.Export(null, null);

                        if (!ConfigMgr.StatusExportDashboard.StartsWith("OK"))
                        {
                            logbestand(taak, string.Format("Export naar Dashboard is mislukt, {0}", ConfigMgr.StatusExportDashboard));
                            paramfout = true;
                            mislukt = true;
                        }
                        else
                        {
                            logbestand(taak, "Export naar Dashboard is gelukt");
                        }
                    }
                }
                #endregion

                #region Cyneto
                // Cyneto is also exported one name at a time, like the dashboard, but with both
                // periods and years.
                if (export.Id == "ExportCyneto")
                {
                    #region Selectie lijst maken
                    //Opbouw selectie lijst, zodat er meerdere administraties in 1 batch kunnen worden ingelezen in Cyneto
                    List<string> selectie = new List<string>();

                    if (exportklantrelatietype.ToUpper() == "ENK")
                    {
                        klantrelatielijst = DataUtilities.Klantrelatielijst;
                        // For ENK the selection holds the plain Handelsnaam, which is the key used
                        // to find the relation again below; the form later receives
                        // Handelsnaam_Rapportage.
                        selectie.AddRange(ZoekKlantrelaties(klantrelatielijst, admin).Select(x => x.Handelsnaam));
                    }
                    if (exportklantrelatietype.ToUpper() == "CONS")
                    {
                        consolidatielijst = new ConsolidatieLijst(DirectoryMgr.VolledigPadVanBestandMetConsolidaties());
                        consolidatielijst.Inlezen();
                        selectie.AddRange(ZoekConsolidaties(consolidatielijst, admin).Select(x => x.ConsolidatieNaam));
                    }
                    #endregion

                    //Selectie opbouw in Cyneto overzetten                
                    foreach (string selecte in selectie)
                    {
                        string naam = "";
                        // padlijst is declared as LanlerixBestandPadLijst and accepts both the
                        // source-file list and the consolidation-file list. Its periods feed the
                        // Cyneto period boxes.
                        LanlerixBestandPadLijst padlijst = null;
                        if (exportklantrelatietype.ToUpper() == "ENK")
                        {
                            Klantrelatie klantr = DataUtilities.Klantrelatielijst.Where(x => x.Handelsnaam == selecte).FirstOrDefault();
                            // The current relation or consolidation is set on the export itself
                            // before Export runs.
                            export.Klantrelatie = klantr;
                            naam = klantr.Handelsnaam_Rapportage;
                            padlijst = new BronbestandPadLijst(klantr);
                            padlijst.Inlezen();
                        }
                        if (exportklantrelatietype.ToUpper() == "CONS")
                        {
                            Consolidatie consol = DataUtilities.Consolidatielijst.Where(x => x.ConsolidatieNaam == selecte).FirstOrDefault();
                            export.Consolidatie = consol;
                            naam = consol.ConsolidatieNaam;
                            padlijst = new ConsolidatiebestandPadLijst(consol.ConsolidatieNaam);
                            padlijst.Inlezen();
                        }

                        // Reset for each name, so the log for one name does not affect the next.
                        paramfout = false;
                        FrmExportCyneto exportCyneto = (export.Formulier as FrmExportCyneto);
                        exportCyneto.Visible = false; //Voorkomt dat form zichtbaar word met op voorgrond processindicator

                        logbestand(taak, string.Format("Export Cyneto voor: {0}", selecte));

                        // With AUTO=J the record is looked up once more by name to derive periods
                        // 1 and 2; the form shown uses these values.
                        if (autoPeriode.ToUpper() == "J")
                        {
                            if (exportklantrelatietype.ToUpper() == "ENK")
                            {
                                Klantrelatie klantrelatie = DataUtilities.Klantrelatielijst.Where(x => x.Handelsnaam == selecte).First();

                                //Eerste periode bepalen
                                status = DataUt.BepaalPeriodeVanuitHuidigeDatum(klantrelatie, corr1, ref r01per01, ref r01jaar01);
                                if (r01jaar01 != 0) logbestand(taak, "Selectie periode 1: " + r01per01.ToString() + "/" + r01jaar01.ToString() + (!string.IsNullOrEmpty(status) ? " - Foutmelding: " + status : ""));


                                //Tweede periode bepalen
                                status = DataUt.BepaalPeriodeVanuitHuidigeDatum(klantrelatie, corr2, ref r01per02, ref r01jaar02);
                                if (r01jaar02 != 0) logbestand(taak, "Selectie periode 2: " + r01per02.ToString() + "/" + r01jaar02.ToString() + (!string.IsNullOrEmpty(status) ? " - Foutmelding: " + status : ""));
                            }
                            if (exportklantrelatietype.ToUpper() == "CONS")
                            {
                                Consolidatie consolidatie = DataUtilities.Consolidatielijst.Where(x => x.ConsolidatieNaam == selecte).First();

                                //Eerste periode bepalen
                                status = DataUt.BepaalPeriodeVanuitHuidigeDatum(consolidatie.Dochters.Keys.FirstOrDefault(), corr1, ref r01per01, ref r01jaar01);
                                if (r01jaar01 != 0) logbestand(taak, "Selectie periode 1: " + r01per01.ToString() + "/" + r01jaar01.ToString() + (!string.IsNullOrEmpty(status) ? " - Foutmelding: " + status : ""));


                                //Tweede periode bepalen
                                status = DataUt.BepaalPeriodeVanuitHuidigeDatum(consolidatie.Dochters.Keys.FirstOrDefault(), corr2, ref r01per02, ref r01jaar02);
                                if (r01jaar02 != 0) logbestand(taak, "Selectie periode 2: " + r01per02.ToString() + "/" + r01jaar02.ToString() + (!string.IsNullOrEmpty(status) ? " - Foutmelding: " + status : ""));
                            }
                        }

                        //Cyneto informatie in form zetten
                        exportCyneto.Show();
                        // The form receives the type, the reporting name, and both period/year
                        // pairs resolved through padlijst.
                        VullenFormulierveldenExportCyneto(padlijst, exportCyneto.Controls, exportklantrelatietype.ToUpper(), naam, r01per01, r01jaar01, r01per02, r01jaar02);
                        
                        // The status is set to 'Batch' before Export and must start with 'OK'
                        // afterwards. The export itself therefore has to overwrite it for the run
                        // to count as a success.
                        ConfigMgr.StatusExportCyneto = "Batch";
                        export.Export(null, null);

                        if (!ConfigMgr.StatusExportCyneto.StartsWith("OK"))
                        {
                            logbestand(taak, string.Format("Export naar Cyneto is mislukt, {0}", ConfigMgr.StatusExportCyneto));
                            paramfout = true;
                            mislukt = true;
                        }
                        else
                        {
                            logbestand(taak, "Export naar Cyneto is gelukt");
                        }
                    }
                }
                #endregion

                #region Lanlerix online
                // Unlike Cyneto and the dashboard, Lanlerix Online sends all matched relations in
                // a single Export call.
                if (export.Id == "LanlerixOnline")
                {
                    #region Selectie lijst maken
                    //Opbouw selectie lijst, zodat er meerdere administraties in 1 batch kunnen worden ingelezen in Lanlerix Online
                    List<string> selectie = new List<string>();

                    // Lanlerix Online uses the same wildcard search, including KPL, and sends all
                    // matched relations in one export.
                    klantrelatielijst = DataUtilities.Klantrelatielijst;
                    selectie.AddRange(ZoekKlantrelaties(klantrelatielijst, admin, inclusiefKostenplaatsen).Select(x => x.Handelsnaam));

                    #endregion

                    paramfout = false;
                    FrmLanlerixOnline exportSb = (export.Formulier as FrmLanlerixOnline);
                    exportSb.Visible = false; //Voorkomt dat form zichtbaar word met op voorgrond processindicator                    
                    // The form is shown once before the loop, because one export covers every
                    // relation in the selection.
                    exportSb.Show();

                    //Klantrelaties ophalen via selectie lijst

                    Klantrelatie klantr = null;
                    // klantids collects the Id of every matched relation; the form receives the
                    // whole list at once.
                    List<string> klantids = new List<string>();

                    //Selectie opbouw in Lanlerix Online overzetten                
                    foreach (string selecte in selectie)
                    {
                        logbestand(taak, string.Format("Export Lanlerix Online voor: {0}", selecte));

                        // klantr keeps the last match after the loop. That relation is the one
                        // used for the AUTO period derivation and for the check below.
                        klantr = DataUtilities.Klantrelatielijst.Where(x => x.Handelsnaam == selecte).FirstOrDefault();

                        klantids.Add(klantr.Id);
                    }

                    // 'Batch' is set before the export. When nothing matched, klantr stays null
                    // and no export runs. The status then still reads 'Batch', does not start with
                    // 'OK', and the task is logged as failed.
                    ConfigMgr.StatusExportLanlerixOnline = "Batch";

                    if (klantr != null)
                    {
                        if (autoPeriode.ToUpper() == "J")
                        {
                            //Eerste periode bepalen
                            status = DataUt.BepaalPeriodeVanuitHuidigeDatum(klantr, corr1, ref r01per01, ref r01jaar01);
                            if (r01jaar01 != 0) logbestand(taak, "Selectie periode 1: " + r01per01.ToString() + "/" + r01jaar01.ToString() + (!string.IsNullOrEmpty(status) ? " - Foutmelding: " + status : ""));


                            //Tweede periode bepalen
                            status = DataUt.BepaalPeriodeVanuitHuidigeDatum(klantr, corr2, ref r01per02, ref r01jaar02);
                            if (r01jaar02 != 0) logbestand(taak, "Selectie periode 2: " + r01per02.ToString() + "/" + r01jaar02.ToString() + (!string.IsNullOrEmpty(status) ? " - Foutmelding: " + status : ""));
                        }


                        // The id list and then the four period fields are set before Export; the
                        // same periods apply to every relation in the list.
                        exportSb.KlantIds = klantids;

                        //Lanlerix Online informatie in form zetten
                        VullenFormulierveldenExportLanlerix(exportSb.Controls, r01per01, r01jaar01, r01per02, r01jaar02);
                        export.Export(null, null);
                    }

                    // The result is checked once for the whole batch, so the log has a single
                    // success or failure line for all relations.
                    if (!ConfigMgr.StatusExportLanlerixOnline.StartsWith("OK"))
                    {
                        logbestand(taak, string.Format("Export naar Lanlerix Online is mislukt, {0}", ConfigMgr.StatusExportLanlerixOnline));
                        paramfout = true;
                        mislukt = true;
                    }
                    else
                    {
                        logbestand(taak, "Export naar Lanlerix Online  is gelukt");
                    }
                }
                #endregion
            }

            // One failed export or report for any name is enough to log the whole task as
            // unsuccessful.
            if (!mislukt)
            {
                logbestand(taak, "Taak succesvol uitgevoerd");
            }
            else
            {
                logbestand(taak, "Taak is niet succesvol uitgevoerd");
            }

            // As in the other tasks, the last index in args is returned, marking the remaining
            // arguments as consumed.
            i = args.Length - 1;
            return i;
        }
        #endregion

        #region helpers
        /// <summary>
        /// Returns the relations whose Handelsnaam_Rapportage matches the wildcard pattern. It
        /// leaves out deleted relations and those with a Consolidatie_ID. Without
        /// inclusiefKostenplaatsen it also leaves out relations with a Moederbedrijf_ID.
        /// </summary>
        public static List<Klantrelatie> ZoekKlantrelaties(KlantrelatieLijst klantrelatielijst, string zoeknaam, bool inclusiefKostenplaatsen = false)
        {
            // This turns the user's wildcard name into a regular expression. "?" becomes ".",
            // which matches any one character. The "*" handling below depends on its order: after
            // the first branch the pattern starts with "^", and after the second all stars are
            // gone, so at most one branch takes effect. For example, "Bakker" becomes "^Bakker$"
            // (exact name), "Bakker*" becomes "^Bakker" (starts with), "*Bakker" becomes "Bakker$"
            // (ends with), and "*Bakker*" becomes "Bakker" (contains). Stars in the middle of a
            // name are dropped, and every other character is escaped, so it matches only itself.
            string regex = Regex.Escape(zoeknaam).Replace(@"\*", "*").Replace(@"\?", ".");

            if (!regex.StartsWith("*") && !regex.EndsWith("*"))
            {
                regex = "^" + regex.Replace("*", "") + "$";
            }
            if (regex.StartsWith("*") && regex.EndsWith("*"))
            {
                regex = regex.Replace("*", "");
            }
            if (regex.StartsWith("*"))
            {
                regex = regex.Replace("*", "") + "$";
            }
            if (regex.EndsWith("*"))
            {
                regex = "^" + regex.Replace("*", "");
            }

            Regex wildcard = null;
            try
            {
                // IgnoreCase makes 'bakker*' match 'Bakkerij' too. '?' stands for exactly one
                // character, so 'B?kker' becomes '^B.kker$' and matches 'Bakker' but not 'Bkker'.
                wildcard = new Regex(regex, RegexOptions.IgnoreCase);
            }
            catch { }

            // A pattern that cannot be compiled gives null rather than an empty list.
            if (wildcard == null) return null;

            // The filters are applied in order, and ToList copies the matches. Later changes to
            // klantrelatielijst do not alter a list already returned.
            var result = klantrelatielijst.Where(x => !x.Verwijderd && string.IsNullOrEmpty(x.Consolidatie_ID) && wildcard.IsMatch(x.Handelsnaam_Rapportage)).ToList();
            if (!inclusiefKostenplaatsen)
            {
                result = result.Where(x => string.IsNullOrEmpty(x.Moederbedrijf_ID)).ToList();
            }
            return result;
        }

        /// <summary>
        /// Returns the non-deleted consolidations whose ConsolidatieNaam matches the pattern,
        /// case-insensitively; no other filter applies. The star rules are those of
        /// ZoekKlantrelaties: 'Groep*' matches names starting with 'Groep', and 'Groep' alone
        /// matches only that exact name.
        /// </summary>
        public static List<Consolidatie> ZoekConsolidaties(ConsolidatieLijst consolidatielijst, string zoeknaam)
        {
            string regex = Regex.Escape(zoeknaam).Replace(@"\*", "*").Replace(@"\?", ".");

            if (!regex.StartsWith("*") && !regex.EndsWith("*"))
            {
                regex = "^" + regex.Replace("*", "") + "$";
            }
            if (regex.StartsWith("*") && regex.EndsWith("*"))
            {
                regex = regex.Replace("*", "");
            }
            if (regex.StartsWith("*"))
            {
                regex = regex.Replace("*", "") + "$";
            }
            if (regex.EndsWith("*"))
            {
                regex = "^" + regex.Replace("*", "");
            }
            if (regex.EndsWith("?"))
            {
                regex = "^" + regex.Replace("?", ".");
            }

            Regex wildcard = null;
            try
            {
                wildcard = new Regex(regex, RegexOptions.IgnoreCase);
            }
            catch { }

            // As in ZoekKlantrelaties, a pattern that cannot be compiled gives null rather than an
            // empty list.
            if (wildcard == null) return null;

            return consolidatielijst.Where(x => !x.Verwijderd && wildcard.IsMatch(x.ConsolidatieNaam)).ToList();
        }
        #endregion

        #region formulier helpers
        /// <summary>
        /// Looks only at the direct children of controls. The combo box named cmbRapportages gets
        /// the template's file name, without folder and extension, added as an item and set as its
        /// text. A combo box inside a panel is not reached by this loop.
        /// </summary>
        private static void VullenFormulierveldenEnkelvoudig(Control.ControlCollection controls, string template)
        {
            foreach (Control control in controls)
            {
                string name = control.Name;

                switch (name)
                {
                    case "cmbRapportages":
                        (control as ComboBox).Items.Add(Path.GetFileNameWithoutExtension(template));
                        (control as ComboBox).Text = Path.GetFileNameWithoutExtension(template);
                        break;
                }
            }
        }
        /// <summary>
        /// Sets the period boxes of the single-entity report form from the five period/year pairs.
        /// It recurses into pnlPeriodeselectie, so the panels handled here may sit one level below
        /// the form.
        /// </summary>
        private static void VullenFormulierveldenEnkelvoudig(BronbestandPadLijst bronbestandpadlijst, Control.ControlCollection controls, int per01, int jaar01, int per02, int jaar02, int per03, int jaar03, int per04, int jaar04, int per05, int jaar05)
        {
            string logbestand = "";
            ComboBox periodecombo = null;

            foreach (Control control in controls)
            {
                switch (control.Name)
                {
                    case "pnlMaandverschil":
                        foreach (Control crtl in control.Controls)
                        {
                            if (crtl.Name.Contains("cmbPeriode"))
                            {
                                // periodecombo holds the box currently being visited; the switch
                                // below writes its text.
                                periodecombo = crtl as ComboBox;
                                int getal = 0;
                                Int32.TryParse(crtl.Name.Substring(10, 1), out getal);
                            }
                            // Each box from cmbPeriode1 to cmbPeriode5 gets the Key of the first
                            // entry in LijstMetBeschikbarePeriodes whose Value is the year, an
                            // underscore and the period padded to two digits. For period 3 of year
                            // Y the Value sought is 'Y_03'.
                            switch (crtl.Name)
                            {
                                case "cmbPeriode1":
                                    (periodecombo as ComboBox).Text = bronbestandpadlijst.LijstMetBeschikbarePeriodes.Where(x => x.Value == jaar01.ToString() + "_" + per01.ToString().PadLeft(2, '0')).FirstOrDefault().Key;
                                    break;
                                case "cmbPeriode2":
                                    (periodecombo as ComboBox).Text = bronbestandpadlijst.LijstMetBeschikbarePeriodes.Where(x => x.Value == jaar02.ToString() + "_" + per02.ToString().PadLeft(2, '0')).FirstOrDefault().Key;
                                    break;
                                case "cmbPeriode3":
                                    (periodecombo as ComboBox).Text = bronbestandpadlijst.LijstMetBeschikbarePeriodes.Where(x => x.Value == jaar03.ToString() + "_" + per03.ToString().PadLeft(2, '0')).FirstOrDefault().Key;
                                    break;
                                case "cmbPeriode4":
                                    (periodecombo as ComboBox).Text = bronbestandpadlijst.LijstMetBeschikbarePeriodes.Where(x => x.Value == jaar04.ToString() + "_" + per04.ToString().PadLeft(2, '0')).FirstOrDefault().Key;
                                    break;
                                case "cmbPeriode5":
                                    (periodecombo as ComboBox).Text = bronbestandpadlijst.LijstMetBeschikbarePeriodes.Where(x => x.Value == jaar05.ToString() + "_" + per05.ToString().PadLeft(2, '0')).FirstOrDefault().Key;
                                    break;
                            }
                        }
                        break;
                    // The period panels lie in this panel on the single-entity report form.
                    case "pnlPeriodeselectie":
                        VullenFormulierveldenEnkelvoudig(bronbestandpadlijst, control.Controls, per01, jaar01, per02, jaar02, per03, jaar03, per04, jaar04, per05, jaar05);
                        break;
                    case "pnlMaandoverzicht":
                        foreach (Control crtl in control.Controls)
                        {
                            switch (crtl.Name)
                            {
                                // cmbJaarPeriode is set by position. jaar01 as text is looked up
                                // in JarenMetBeschikbareBronbestanden, and its index there becomes
                                // the box's SelectedIndex. A year not in that collection leaves
                                // the box unchanged.
                                case "cmbJaarPeriode":
                                    logbestand = jaar01.ToString();
                                    if (bronbestandpadlijst.JarenMetBeschikbareBronbestanden.Contains(logbestand))
                                    {
                                        (crtl as ComboBox).SelectedIndex = bronbestandpadlijst.JarenMetBeschikbareBronbestanden.ToList().IndexOf(logbestand);
                                    }
                                    break;
                            }
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// The consolidation form's counterpart of the template helper: only top-level controls are
        /// visited, and cmbRapportages gets the template's file name as item and text.
        /// </summary>
        private static void VullenFormulierveldenConsolidatie(Control.ControlCollection controls, string template)
        {
            foreach (Control control in controls)
            {
                string name = control.Name;

                switch (name)
                {
                    case "cmbRapportages":
                        (control as ComboBox).Items.Add(Path.GetFileNameWithoutExtension(template));
                        (control as ComboBox).Text = Path.GetFileNameWithoutExtension(template);
                        break;
                }
            }
        }
        /// <summary>
        /// Same filling as the single-entity version, using the consolidation-file list as the
        /// source of periods and years. It also sets cbBronPerDochter from BPD. It does not descend
        /// into a pnlPeriodeselectie panel: only direct children and the controls of the two named
        /// panels are reached.
        /// </summary>
        private static void VullenFormulierveldenConsolidatie(ConsolidatiebestandPadLijst consolidatiebestandpadlijst, Control.ControlCollection controls, bool bronperdochter, int per01, int jaar01, int per02, int jaar02, int per03, int jaar03, int per04, int jaar04, int per05, int jaar05)
        {
            string logbestand = "";

            ComboBox periodecombo = null;
            foreach (Control control in controls)
            {
                switch (control.Name)
                {
                    case "pnlMaandverschil":
                        foreach (Control crtl in control.Controls)
                        {
                            // As in the single-entity helper, each cmbPeriodeN box gets the Key
                            // whose Value is year_period with the period padded to two digits.
                            if (crtl.Name.Contains("cmbPeriode"))
                            {
                                periodecombo = crtl as ComboBox;
                                int getal = 0;
                                Int32.TryParse(crtl.Name.Substring(10, 1), out getal);
                            }
                            switch (crtl.Name)
                            {
                                case "cmbPeriode1":
                                    (periodecombo as ComboBox).Text = consolidatiebestandpadlijst.LijstMetBeschikbarePeriodes.Where(x => x.Value == jaar01.ToString() + "_" + per01.ToString().PadLeft(2, '0')).FirstOrDefault().Key;
                                    break;
                                case "cmbPeriode2":
                                    (periodecombo as ComboBox).Text = consolidatiebestandpadlijst.LijstMetBeschikbarePeriodes.Where(x => x.Value == jaar02.ToString() + "_" + per02.ToString().PadLeft(2, '0')).FirstOrDefault().Key;
                                    break;
                                case "cmbPeriode3":
                                    (periodecombo as ComboBox).Text = consolidatiebestandpadlijst.LijstMetBeschikbarePeriodes.Where(x => x.Value == jaar03.ToString() + "_" + per03.ToString().PadLeft(2, '0')).FirstOrDefault().Key;
                                    break;
                                case "cmbPeriode4":
                                    (periodecombo as ComboBox).Text = consolidatiebestandpadlijst.LijstMetBeschikbarePeriodes.Where(x => x.Value == jaar04.ToString() + "_" + per04.ToString().PadLeft(2, '0')).FirstOrDefault().Key;
                                    break;
                                case "cmbPeriode5":
                                    (periodecombo as ComboBox).Text = consolidatiebestandpadlijst.LijstMetBeschikbarePeriodes.Where(x => x.Value == jaar05.ToString() + "_" + per05.ToString().PadLeft(2, '0')).FirstOrDefault().Key;
                                    break;
                            }
                        }
                        break;
                    case "pnlMaandoverzicht":
                        foreach (Control crtl in control.Controls)
                        {
                            switch (crtl.Name)
                            {
                                // The year box is selected by the position of jaar01 in the list
                                // of years with available files; an unknown year leaves it as it
                                // is.
                                case "cmbJaarPeriode":
                                    logbestand = jaar01.ToString();
                                    if (consolidatiebestandpadlijst.JarenMetBeschikbareBronbestanden.Contains(logbestand))
                                    {
                                        (crtl as ComboBox).SelectedIndex = consolidatiebestandpadlijst.JarenMetBeschikbareBronbestanden.ToList().IndexOf(logbestand);
                                    }
                                    break;
                            }
                        }
                        break;
                    case "cbBronPerDochter":
                        (control as CheckBox).Checked = bronperdochter;
                        break;
                }
            }
        }

        /// <summary>
        /// Fills the dashboard form. The radio button matching type ('ENK' or 'CONS') is checked,
        /// cmbKlantrelaties gets the name as text, and the two period boxes get the years as
        /// selected item.
        /// </summary>
        private static void VullenFormulierveldenExportDashboard(Control.ControlCollection controls, string type, string selectie, int jaar01, int jaar02)
        {
            foreach (Control control in controls)
            {
                switch (control.Name)
                {
                    case "rdbEnkelvoudig":
                        // continue skips this radio button when the type does not fit, so the
                        // other button is left as the form has it.
                        if (type != "ENK") continue;

                        (control as RadioButton).Checked = true;
                        break;
                    case "rdbGeconsolideerd":
                        if (type != "CONS") continue;

                        (control as RadioButton).Checked = true;
                        break;
                    case "cmbKlantrelaties":
                        (control as ComboBox).Text = selectie;
                        break;
                    // SelectedItem is set to the year as text, so this box is matched on its year
                    // strings.
                    case "cmbPeriode1":
                        (control as ComboBox).SelectedItem = jaar01.ToString();
                        break;
                    case "cmbPeriode2":
                        (control as ComboBox).SelectedItem = jaar02.ToString();
                        break;
                }
            }
        }

        /// <summary>
        /// Fills the Cyneto form like the dashboard form, but with periods. cmbAktie gets the fixed
        /// text 'Actuals exporteren', and each period box gets the Key of the padlijst entry whose
        /// Value is year_period with the period padded to two digits.
        /// </summary>
        private static void VullenFormulierveldenExportCyneto(LanlerixBestandPadLijst padlijst, Control.ControlCollection controls, string type, string selectie, int per01, int jaar01, int per02, int jaar02)
        {
            foreach (Control control in controls)
            {
                switch (control.Name)
                {
                    case "rdbEnkelvoudig":
                        if (type != "ENK") continue;

                        (control as RadioButton).Checked = true;
                        break;
                    case "rdbGeconsolideerd":
                        if (type != "CONS") continue;

                        (control as RadioButton).Checked = true;
                        break;
                    case "cmbKlantrelaties":
                        (control as ComboBox).Text = selectie;
                        break;
                    // The action is always set to exporting actuals; a batch run cannot choose
                    // another action.
                    case "cmbAktie":
                        (control as ComboBox).Text = "Actuals exporteren";
                        break;
                    case "cmbPeriode1":
                        (control as ComboBox).Text = padlijst.LijstMetBeschikbarePeriodes.Where(x => x.Value == jaar01.ToString() + "_" + per01.ToString().PadLeft(2, '0')).FirstOrDefault().Key;
                        break;
                    case "cmbPeriode2":
                        (control as ComboBox).Text = padlijst.LijstMetBeschikbarePeriodes.Where(x => x.Value == jaar02.ToString() + "_" + per02.ToString().PadLeft(2, '0')).FirstOrDefault().Key;
                        break;
                }
            }
        }

        /// <summary>
        /// The Lanlerix Online form takes years and periods as plain text with no padding. For
        /// example, period 3 is shown as "3".
        /// </summary>
        private static void VullenFormulierveldenExportLanlerix(Control.ControlCollection controls, int per01, int jaar01, int per02, int jaar02)
        {
            // Only the four named combo boxes among the form's top-level controls are set; every
            // other control keeps what the form put there.
            foreach (Control control in controls)
            {
                switch (control.Name)
                {
                    case "cmbVanJaar":
                        (control as ComboBox).Text = jaar01.ToString();
                        break;
                    case "cmbVanPeriode":
                        (control as ComboBox).Text = per01.ToString();
                        break;
                    case "cmbTMTJaar":
                        (control as ComboBox).Text = jaar02.ToString();
                        break;
                    case "cmbTMTPeriode":
                        (control as ComboBox).Text = per02.ToString();
                        break;
                }
            }
        }
        #endregion
        #region logbestand logbestand(naam, "tekst");
        /// <summary>
        /// Appends one line per message to AutoLog.csv in the application's startup folder: the
        /// time as day-month-year hours:minutes, the task name and the text, separated by
        /// semicolons. A text containing a semicolon therefore spans extra columns. Write errors
        /// are swallowed, so logging never stops or fails a task.
        /// </summary>
        private static void logbestand(string taak, string tekst)
        {
            string pad = Path.Combine(Application.StartupPath, "AutoLog.csv");

            try
            {
                // File.AppendAllText creates the file if needed and opens and closes it on every
                // call. Times are kept only to the minute, so lines from the same minute share a
                // timestamp.
                File.AppendAllText(pad, string.Format("{0};{1};{2}{3}", DateTime.Now.ToString("dd-MM-yyyy HH:mm"), taak, tekst, Environment.NewLine));
            }
            catch { }
        }
        #endregion
    }
}
