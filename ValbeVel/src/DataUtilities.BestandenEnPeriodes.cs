/*
 * Static helpers for consolidation, source and budget data and for accounting periods. XML
 * consolidation files and budget consolidation files are read one by one and stored in SQL, with
 * progress reported as they go. When ConfigMgr.LanlerixSQL is off, the existence checks look at
 * the file system (or, for budget years, at a budget path list); when it is on, they look at path
 * lists or the database. Period records are looked up or created on demand. Dotted container ids
 * are converted to and from a numeric form. The conversion routine writes the class-level
 * conversiedetail field, which its error logging reads back.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Linq;
using System.IO;
using System.Data.OleDb;
using BelvaRix;
using System.Reflection;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using Microsoft.Practices.EnterpriseLibrary.ExceptionHandling;
using System.Net.Mail;
using System.Security.Cryptography.X509Certificates;
using System.Net.Security;
using System.Data.Entity;

namespace ValbeVel
{
    public static partial class DataUtilities
    {
        /// <summary>
        /// Handles the consolidation directory first and then the budget directory. Each file is
        /// read as XML, and stored with Opslaan_SQL only if its Maand is within aantalPeriodes. A
        /// file that fails to read is logged and skipped, and the loop goes on with the next file.
        /// frmprogress may be null, in which case no progress is shown.
        /// </summary>
        public static void ConversieXMLnaarSQLConsolidatie(Consolidatie consolidatie, FrmProgress frmprogress)
        {
            // Progress labels come from the language module, with a fallback text when it returns
            // null or empty.
            string strBronbestanden = Taalmodule.GetInstance().ControlTekst("FrmSysteembeheer", "VoortgangBronbestanden", "");
            if (String.IsNullOrEmpty(strBronbestanden)) strBronbestanden = "Bronbestanden";

            string strBudgetbestanden = Taalmodule.GetInstance().ControlTekst("FrmSysteembeheer", "VoortgangBudgetbestanden", "");
            if (String.IsNullOrEmpty(strBudgetbestanden)) strBudgetbestanden = "Budgetbestanden";

            // Raises the limit to at least MAANDEN_PER_JAAR, so a consolidation with fewer periods
            // still accepts every month up to MAANDEN_PER_JAAR; a larger count such as 13 is kept
            // as it is.
            int aantalPeriodes = consolidatie.AantalPeriodes;
            if (consolidatie.AantalPeriodes <= MAANDEN_PER_JAAR)
            {
                aantalPeriodes = MAANDEN_PER_JAAR;
            }

            if (Directory.Exists(DirectoryMgr.VolledigPadDirectorymetConsolidatieBestanden(consolidatie.ConsolidatieNaam))) 
            {
                DirectoryInfo di = new DirectoryInfo(DirectoryMgr.VolledigPadDirectorymetConsolidatieBestanden(consolidatie.ConsolidatieNaam));
                // The counters are doubles so that cnt / cntmax is a fraction. For example, file 3
                // of 8 gives 0.375 and the label "(37%)", because the int cast truncates. An empty
                // directory never enters the loop, so the zero count is never used as a divisor.
                double cnt = 0;
                double cntmax = di.GetFiles("*.xml").Count();
                foreach (FileInfo file in di.GetFiles("*.xml"))
                {
                    // Set before reading, so the log line names the file that failed.
                    conversiedetail = file.FullName;
                    cnt++;
                    if (frmprogress != null)
                    {
                        frmprogress.ToonItemProgressie(cnt / cntmax, "(" + ((int)((cnt / cntmax) * 100)).ToString() + "%)", strBronbestanden);
                    }
                    ConsolidatieBestand consbestand = new ConsolidatieBestand(file.FullName);
                    try
                    {
                        consbestand.Inlezen_XML();
                    }
                    catch(Exception ex)
                    {
                        // The exception is not rethrown, so one unreadable file does not stop the
                        // rest of the conversion.
                        Logger.Write(conversie + " / " + conversiedetail + " / " + ex.Message);
                        continue;
                    }
                    // Files whose month lies beyond the limit are read but not stored.
                    if (consbestand.Maand <= aantalPeriodes)
                    {
                        consbestand.Opslaan_SQL();
                    }
                }
            }

            // The same steps are repeated for budget files; the progress fraction starts again
            // from zero under the budget label.
            if (Directory.Exists(DirectoryMgr.VolledigPadDirectorymetBudgetConsolidatieBestanden(consolidatie.ConsolidatieNaam))) 
            {
                DirectoryInfo budgetdi = new DirectoryInfo(DirectoryMgr.VolledigPadDirectorymetBudgetConsolidatieBestanden(consolidatie.ConsolidatieNaam));
                double cntbudget = 0;
                double cntmaxbudget = budgetdi.GetFiles("*.xml").Count();
                foreach (FileInfo file in budgetdi.GetFiles("*.xml"))
                {
                    conversiedetail = file.FullName;
                    cntbudget++;
                    if (frmprogress != null)
                    {
                        frmprogress.ToonItemProgressie(cntbudget / cntmaxbudget, "(" + ((int)((cntbudget / cntmaxbudget) * 100)).ToString() + "%)", strBudgetbestanden);
                    }
                    ConsolidatieBestand budgetconsbestand = new ConsolidatieBestand(file.FullName);
                    try
                    {
                        budgetconsbestand.Inlezen_XML();
                    }
                    catch(Exception ex)
                    {
                        Logger.Write(conversie + " / " + conversiedetail + " / " + ex.Message);
                        continue;
                    }
                    if (budgetconsbestand.Maand <= aantalPeriodes)
                    {
                        budgetconsbestand.Opslaan_SQL();
                    }
                }
            }
        }

        /// <summary>
        /// Kopieeren van properties naar andere object
        /// FROM = bestaande object, TO = nieuwe object
        /// </summary>
        /// <param name="from"></param>
        /// <param name="to"></param>
        public static void Copy(Object from, Object to)
        {
            // Does nothing if either object is null.
            if (from == null || to == null) return;

            var fromType = from.GetType();
            var toType = to.GetType();

            if (fromType == null || toType == null) return;

            // Copying an object onto itself is skipped.
            if (object.ReferenceEquals(from, to) == false)
            {
                // Despite the variable name, the dictionary holds the target type's public
                // instance properties keyed by name, so each source property can be matched by
                // name.
                var dic = new Dictionary<string, PropertyInfo>();
                var metadataPropsFrom = toType.GetProperties(BindingFlags.Instance | BindingFlags.Public | BindingFlags.GetProperty | BindingFlags.SetProperty);

                foreach (var metaProp in metadataPropsFrom)
                {
                    dic.Add(metaProp.Name, metaProp);
                }

                var metadataProps = fromType.GetProperties(BindingFlags.Instance | BindingFlags.Public | BindingFlags.GetProperty | BindingFlags.SetProperty);

                foreach (var prop in metadataProps)
                {
                    if (dic.ContainsKey(prop.Name))
                    {
                        PropertyInfo pi = dic[prop.Name];
                        // A property is copied only when its type matches exactly and the target
                        // property is writable. For example, an int is not copied into an int?
                        // property of the same name. Reference-typed values are assigned as the
                        // same reference, not cloned.
                        if (pi.PropertyType == prop.PropertyType && pi.CanWrite)
                        {
                            var val = prop.GetValue(from, null);
                            pi.SetValue(to, val, null);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Controleren of het bronbestand bestaat
        /// </summary>
        /// <param name="pad"></param>
        /// <returns></returns>
        public static bool BestaatBronbestand(Klantrelatie klantrelatie, string pad)
        {
            // Outside SQL mode the path must exist on disk. In SQL mode it must instead match an
            // entry in the client's stored source path list.
            if (!ConfigMgr.LanlerixSQL)
            {
                return File.Exists(pad);
            }
            else
            {
                BronbestandPadLijst Bronbestandlijst = new BronbestandPadLijst(klantrelatie);
                Bronbestandlijst.Inlezen();
                return (Bronbestandlijst.Values.Contains(pad));
            }
        }

        /// <summary>
        /// Controleren of het consolidatiebestand bestaat
        /// </summary>
        /// <param name="consolidatie"></param>
        /// <param name="pad"></param>
        /// <returns></returns>
        public static bool BestaatConsolidatiebestand(Consolidatie consolidatie, string pad)
        {
            // Same choice as for source files, using the consolidation's stored path list in SQL
            // mode.
            if (!ConfigMgr.LanlerixSQL)
            {
                return File.Exists(pad);
            }
            else
            {
                ConsolidatiebestandPadLijst consbestandlijst = new ConsolidatiebestandPadLijst(consolidatie.ConsolidatieNaam);
                consbestandlijst.Inlezen();
                return (consbestandlijst.Values.Contains(pad));
            }
        }

        /// <summary>
        /// Controleren of het budgetjaar bestaat
        /// </summary>
        /// <param name="klantrelatie"></param>
        /// <param name="scenario"></param>
        /// <param name="jaar"></param>
        /// <returns></returns>
        public static bool BestaatBudgetjaar(Klantrelatie klantrelatie, ScenarioItem scenario, int jaar)
        {
            // Outside SQL mode the year counts as present when the scenario's budget path list
            // reports it among the years with available files. The year is compared as a string.
            if (!ConfigMgr.LanlerixSQL)
            {
                BudgetbestandPadLijst Budgetbestandlijst = new BudgetbestandPadLijst(klantrelatie.Handelsnaam);
                Budgetbestandlijst.Inlezen(scenario);
                return (Budgetbestandlijst.JarenMetBeschikbareBronbestanden.Contains(jaar.ToString()));
            }
            else
            {
                var sbcontext = new Lanlerix.SQLData.AdministrationDataContext();
                string handelsnaam = klantrelatie.Handelsnaam;
                // For a client with a parent company ID, the administration is looked up by that
                // ID in place of the trade name, and the balance query below is limited to the
                // client's cost centre code.
                if (!String.IsNullOrEmpty(klantrelatie.Moederbedrijf_ID))
                {
                    handelsnaam = klantrelatie.Moederbedrijf_ID;
                }
                var administratie = sbcontext.Db_Administraties.Include(x => x.Moederbedrijf).FirstOrDefault(x => x.Handelsnaam == handelsnaam);
                // No matching administration means no budget year.
                if (administratie == null)
                {
                    return false;
                }
                if (String.IsNullOrEmpty(klantrelatie.Moederbedrijf_ID))
                {
                    // True as soon as one period balance exists for this administration, scenario
                    // code and year.
                    return sbcontext.Db_Periodesaldi.Any(x => x.Periode.AdministratieId == administratie.AdministratieId && x.BudgetScenario.Code == scenario.Code && x.Periode.Jaar == jaar);
                }
                else
                {
                    return sbcontext.Db_Periodesaldi.Any(x =>
                        x.Periode.AdministratieId == administratie.AdministratieId && 
                        x.BudgetScenario.Code == scenario.Code && 
                        x.Periode.Jaar == jaar && 
                        x.Kostenplaats.Code == klantrelatie.Kostenplaatscode);
                }
            }
        }

        /// <summary>
        /// Controleren of het budgetbestand bestaat
        /// </summary>
        /// <param name="pad"></param>
        /// <returns></returns>
        public static bool BestaatBudgetbestand(Klantrelatie klantrelatie, ScenarioItem scenario, string pad)
        {
            // Outside SQL mode the file must exist on disk. In SQL mode the path must appear in
            // the scenario's budget path list.
            if (!ConfigMgr.LanlerixSQL)
            {
                return File.Exists(pad);
            }
            else
            {
                BudgetbestandPadLijst Budgetbestandlijst = new BudgetbestandPadLijst(klantrelatie.Handelsnaam);
                Budgetbestandlijst.Inlezen(scenario);
                return (Budgetbestandlijst.Values.Contains(pad));
            }
        }

        /// <summary>
        /// Returns the period for this administration, year and number, creating and saving it
        /// first if none exists. The number of periods per year comes from the first part of
        /// AantalPeriodes, split on "|@|", but only when there are exactly two parts; otherwise
        /// MAANDEN_PER_JAAR applies. int.Parse throws on a non-numeric first part.
        /// </summary>
        public static Lanlerix.SQLData.Models.Periode BepaalPeriode(Lanlerix.SQLData.AdministrationDataContext sbcontext, Lanlerix.SQLData.Models.Administratie administratie, int jaar, int periodenr)
        {
            int AantalPeriodesInJaar = MAANDEN_PER_JAAR;
            string[] aantalperiodes = administratie.AantalPeriodes.Split(new string[] { "|@|" }, StringSplitOptions.None);
            if (aantalperiodes.Count() == 2)
            {
                AantalPeriodesInJaar = int.Parse(aantalperiodes[0]);
                // A quarterly administration is treated as monthly here.
                if (AantalPeriodesInJaar == KWARTALEN_PER_JAAR)
                {
                    AantalPeriodesInJaar = MAANDEN_PER_JAAR;
                }
            }

            // Clamps too-high period numbers, e.g. with 12 periods a request for 14 becomes 12.
            if (periodenr > AantalPeriodesInJaar)
            {
                periodenr = AantalPeriodesInJaar;
            }

            var periode = sbcontext.Db_Periodes.Where(x => x.AdministratieId == administratie.AdministratieId && x.Jaar == jaar && x.Periodenr == periodenr).FirstOrDefault();
            if (periode == null)
            {
                periode = new Lanlerix.SQLData.Models.Periode();
                periode.AdministratieId = administratie.AdministratieId;
                periode.Jaar = jaar;
                periode.Periodenr = periodenr;
                // With fewer than 13 periods each period is a calendar month. It gets the month
                // name in the current culture, the first day as begin date and the last day as end
                // date; DaysInMonth gives 29 for February 2024. Larger counts get only a "Periode
                // n" description and no dates.
                if (AantalPeriodesInJaar < 13)
                {
                    periode.Omschrijving = new DateTime(jaar, periodenr, 1).ToString("MMMM");
                    periode.Begindatum = new DateTime(jaar, periodenr, 1);
                    periode.Einddatum = new DateTime(jaar, periodenr, DateTime.DaysInMonth(jaar, periodenr));
                }
                else
                {
                    periode.Omschrijving = "Periode " + periodenr.ToString();
                }
                sbcontext.Db_Periodes.Add(periode);
                // Saved at once, so a later call with the same year and number finds this record
                // instead of adding another.
                sbcontext.SaveChanges();
            }
            return periode;
        }

        /// <summary>
        /// The period number is returned as the month unchanged.
        /// </summary>
        public static void BepaalJaarEnMaandUitPeriode(Lanlerix.SQLData.Models.Periode periode, out int jaar, out int maand)
        {
            jaar = periode.Jaar;
            maand = periode.Periodenr;
        }

        /// <summary>
        /// Skips the first digit and reads the following digits in pairs, up to ten pairs. Each
        /// pair is parsed to int to drop its leading zero, and the results are joined with dots.
        /// For example, 1010203 gives pairs "01", "02", "03" and the result "1.2.3". An odd
        /// trailing digit is ignored. Zero pairs from padding stay as ".0" segments, because
        /// TrimEnd only removes dots.
        /// </summary>
        public static string ContainerIdLongToString(long id)
        {
            string idstring = id.ToString();
            string output = "";
            for (int z = 0; z < 10; z++)
            {
                if ((3 + (z * 2)) <= idstring.Length)
                {
                    string v = idstring.Substring((1 + (z * 2)), 2);
                    if (!String.IsNullOrEmpty(v))
                    {
                        int idsegment = int.Parse(v);
                        output = output + idsegment.ToString() + ".";
                    }
                }
            }
            output = output.TrimEnd(new char[] { '.' });
            return output;
        }

        /// <summary>
        /// Each dotted segment is left-padded to two digits and cut to its first two characters.
        /// For example, "7" becomes "07", "123" becomes "12" and an empty segment becomes "00", so
        /// "1.2.3" yields 1010203. With uitvullen the digits are right-padded to 15, giving
        /// 101020300000000. Non-digit segments make long.Parse throw, and ten or more segments
        /// overflow a long.
        /// </summary>
        public static long ContainerIdStringToLong(string id, bool uitvullen = false)
        {
            string[] containerId = id.Split(new char[] { '.' });
            for (int i = 0; i < containerId.Length; i++)
            {
                containerId[i] = containerId[i].PadLeft(2, '0').Substring(0, 2);
            }
            // The leading '1' keeps the zero of a first segment such as "01" when parsing, and it
            // is the digit that ContainerIdLongToString skips.
            string strContainerId = '1' + String.Join("", containerId);
            if (uitvullen)
            {
                strContainerId = strContainerId.PadRight(15, '0');
            }
            long lngContainerId =long.Parse(strContainerId); //Als string naar long converteren
            return lngContainerId;
        }

        /// <summary>
        /// Ophalen gegevens voor het remotebrondatabeheer
        /// </summary>
        /// <param name="klantrelatie"></param>
        /// <returns></returns>
        public static List<SB_BrongegevensM> OpvragenBrongegevens(Klantrelatie klantrelatie)
        {
            // Loads the source-file records whose administration's OfflineId equals the client Id
            // read as a Guid. They are ordered by scenario code, year and period number, with
            // period, administration and scenario loaded eagerly.
            var sbcontext = new Lanlerix.SQLData.AdministrationDataContext();

            List<SB_BrongegevensM> dt = new List<SB_BrongegevensM>();
            foreach (var v in sbcontext.Db_Bronbestanden.Where(x => x.Periode.Administratie.OfflineId == new Guid(klantrelatie.Id)).OrderBy(x => new { Code = x.BudgetScenario.Code, Jaar = x.Periode.Jaar, Periodenr = x.Periode.Periodenr }).Include("Periode").Include("Periode.Administratie").Include("BudgetScenario").ToList())
            {
                int jaar = 0;
                int maand = 0;

                BepaalJaarEnMaandUitPeriode(v.Periode, out jaar, out maand);
                
                // Two spellings of the same period: bron is month first ("03_2024") for the
                // displayed name, and periode is year first ("2024_03").
                string bron = String.Format("{0}_{1}", maand.ToString("00"), jaar);
                string periode = String.Format("{0}_{1}", jaar, maand.ToString("00"));
                
                // Records without a budget scenario are source data and get the Bron_SQL_ prefix.
                // Budget records get Budget_SQL_ followed by the scenario description. Every row
                // starts with Verwijderen set to false.
                if (v.BudgetScenario == null)
                {
                    dt.Add(new SB_BrongegevensM()
                    {
                        KlanrelatieId = klantrelatie.Id,
                        BronbestandId = v.BronbestandId,
                        Bron = "Bron_SQL_" + bron,
                        Periode = periode,
                        Verwijderen = false
                    });
                }
                else
                {
                    dt.Add(new SB_BrongegevensM()
                    {
                        KlanrelatieId = klantrelatie.Id,
                        BronbestandId = v.BronbestandId,
                        Bron = "Budget_SQL_" + v.BudgetScenario.Omschrijving + "_" + bron,
                        Periode = periode,
                        Verwijderen = false
                    });
                }
            }
            return dt;
        }

    }
}
