/*
 * Static helpers that keep per-client and per-consolidation tables as XML files, check a period
 * table edited in a DataTable, build budget container trees, match import records to RGS codes,
 * and query a KVK search service. Period data is read into a grid by Opvragen_Periodetabel,
 * checked by Controle_Periodetabel and written by Opslaan_Periodetabel, while Opvragen_Periodes
 * and Opslaan_Periodes handle the same file as typed items. Every reader returns an empty result
 * when its file is missing, and most writers create the client or consolidation folder before
 * overwriting the file. The RGS mapping and its two lists are loaded lazily into static fields
 * shared by all callers.
 */
using Microsoft.Practices.EnterpriseLibrary.Logging;
using Newtonsoft.Json;
using BelvaRix;
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Web;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace ValbeVel
{
    public static partial class DataUtilities
    {
        /// <summary>
        /// Copies a DataContainer tree into a tree of BudgetContainers below parent, depth first.
        /// Each copy takes IsDebet, Naam and WeergaveNaam from its source and starts at an amount
        /// of zero. A null children collection ends that branch, and null entries are skipped.
        /// </summary>
        public static void AanmakenBudgetSubContainers(BudgetContainer parent, LDictionary<string, DataContainer> children, ScenarioItem scenarioitem)
        {
            if (children == null)
                return;

            foreach (DataContainer dc in children.Values)
            {
                if (dc != null)
                {
                    var budgetcontainer = new BudgetContainer()
                    {
                        Bedrag = 0.0M,
                        IsDebet = dc.IsDebet,
                        Naam = dc.Naam,
                        HandmatigToegewezenNaam = dc.WeergaveNaam,
                        Parent = parent
                    };

                    // The dictionary is created only when the first non-null child arrives, so a
                    // parent with no children keeps a null SubContainers.
                    if (parent.SubContainers == null)
                        parent.SubContainers = new LDictionary<string, BudgetContainer>();

                    parent.SubContainers.Add(budgetcontainer.Naam, budgetcontainer);

                    // The new container becomes the parent for the source's own children, so the
                    // copy keeps the source's full nesting depth.
                    AanmakenBudgetSubContainers(budgetcontainer, dc.SubContainers, scenarioitem);
                }
            }
        }

        #region Periodetabel
        /// <summary>
        /// Looks up the client by exact trade name in Klantrelatielijst and loads its stored period
        /// rows as strings. An empty name, an unknown client or a missing file still gives a table
        /// with the four columns Jaar, Periode, Vanaf and TM but no rows.
        /// </summary>
        public static DataTable Opvragen_Periodetabel(string handelsnaam)
        {
            List<PeriodeItemOpslaan> periodetabel = new List<PeriodeItemOpslaan>();

            if (!string.IsNullOrEmpty(handelsnaam))
            {
                Klantrelatie klantrelatie = Klantrelatielijst.FirstOrDefault(x => x.Handelsnaam == handelsnaam);
                if (klantrelatie != null)
                {
                    XmlSerializer xs = null;
                    if (File.Exists(DirectoryMgr.VolledigPadAdministratietabelKlantrelatie("PeriodeTabel", klantrelatie)))
                    {
                        xs = new XmlSerializer(typeof(List<PeriodeItemOpslaan>));

                        using (StreamReader sr = new StreamReader(DirectoryMgr.VolledigPadAdministratietabelKlantrelatie("PeriodeTabel", klantrelatie)))
                        {
                            periodetabel = (List<PeriodeItemOpslaan>)xs.Deserialize(sr);
                        }
                    }
                }
            }

            var dt = new DataTable();
            dt.Columns.Add(new DataColumn() { ColumnName = "Jaar" });
            dt.Columns.Add(new DataColumn() { ColumnName = "Periode" });
            dt.Columns.Add(new DataColumn() { ColumnName = "Vanaf" });
            dt.Columns.Add(new DataColumn() { ColumnName = "TM" });

            // Padding to four characters gives numeric order for short numbers: "9" becomes "0009"
            // and sorts before "10" ("0010"), whereas plain string order would put "10" first.
            // Values longer than four characters are not padded.
            foreach (var pi in periodetabel.OrderBy(x => x.Jaar.PadLeft(4, '0')).ThenBy(x => x.Periode.PadLeft(4, '0')))
            {
                dt.Rows.Add(new object[] { pi.Jaar, pi.Periode, pi.Vanaf, pi.TM });
            }

            return dt;
        }

        /// <summary>
        /// Checks the edited grid in three passes: parsing, duplicate year and period pairs, then
        /// date order and overlap. It shows an error box and returns false at the first problem, or
        /// returns true when all rows pass. The format text from the language module gets the year
        /// as {0}, the period as {1} and the specific message as {2}.
        /// </summary>
        public static bool Controle_Periodetabel(DataTable dt)
        {
            string message = "";
            string message_line2 = Taalmodule.GetInstance().Foutmelding("FrmToevoegenWijzigenKlantrelatie", "PeriodeFoutmelding");

            List<PeriodeItem> periodetabel = new List<PeriodeItem>();

            foreach (DataRow dr in dt.Rows)
            {
                try
                {
                    periodetabel.Add(new PeriodeItem()
                    {
                        Jaar = int.Parse(dr[0].ToString()),
                        Periode = int.Parse(dr[1].ToString()),
                        Vanaf = DateTime.ParseExact(dr[2].ToString(), "d-M-yyyy", CultureInfo.CurrentCulture),
                        TM = DateTime.ParseExact(dr[3].ToString(), "d-M-yyyy", CultureInfo.CurrentCulture),
                    });
                }
                catch
                {
                    // A row that fails to parse is rejected only when all four cells are filled. A
                    // row with any empty cell is skipped without a message, in line with the save
                    // step that drops such rows.
                    if (!string.IsNullOrEmpty(dr[0].ToString()) && !string.IsNullOrEmpty(dr[1].ToString()) && !string.IsNullOrEmpty(dr[2].ToString()) && !string.IsNullOrEmpty(dr[3].ToString()))
                    {
                        // At this point message is still empty, so the box shows only the format
                        // text with the row's raw year and period.
                        MessageBox.Show(string.Format(message_line2, dr[0], dr[1], message), string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                }
            }

            // Any repeated year and period pair fails the check. Rows with an empty cell were
            // skipped above, as they are not saved, so they are never compared.
            foreach (var g in periodetabel.GroupBy(x => new { x.Jaar, x.Periode }).Select(g => new { g.Key.Jaar, g.Key.Periode, Aantal = g.Count() }))
            {
                if(g.Aantal > 1)
                {
                    message = Taalmodule.GetInstance().Foutmelding("FrmToevoegenWijzigenKlantrelatie", "PeriodeKomtAlVoor");
                    MessageBox.Show(string.Format(message_line2, g.Jaar, g.Periode, message), string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }

            // Message is not cleared between rows, but the method returns as soon as message is
            // set, so a value never carries over to a later row.
            foreach (PeriodeItem pi in periodetabel)
            {
                if (pi.Vanaf > pi.TM)
                {
                    message = Taalmodule.GetInstance().Foutmelding("FrmToevoegenWijzigenKlantrelatie", "PeriodeDatumGroterDan");
                }
                // Compares this row against every row with a different year or period and flags it
                // when its start or end falls inside that row's range. Both bounds are inclusive,
                // so if one period ends on day 31 and the next starts on day 31, that shared day
                // counts as an overlap. A range that wholly encloses another is caught when the
                // enclosed row is checked, because its start lies inside the larger range. When
                // both checks hit, the overlap message replaces the date-order message.
                if(periodetabel.Any(x => (x.Jaar != pi.Jaar || (x.Jaar == pi.Jaar && x.Periode != pi.Periode))
                    && ((pi.Vanaf >= x.Vanaf && pi.Vanaf <= x.TM) || (pi.TM >= x.Vanaf && pi.TM <= x.TM))))
                {
                    message = Taalmodule.GetInstance().Foutmelding("FrmToevoegenWijzigenKlantrelatie", "PeriodeDatumsOverlappen");
                }

                if (!string.IsNullOrEmpty(message))
                {
                    MessageBox.Show(string.Format(message_line2, pi.Jaar, pi.Periode, message), string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Saves nothing for a client whose Moederbedrijf_ID is filled. Otherwise it stores each
        /// cell's text unchanged, so the text format is kept as typed in the grid, and it
        /// overwrites any existing file.
        /// </summary>
        public static void Opslaan_Periodetabel(Klantrelatie klantrelatie, DataTable dt)
        {
            if (!string.IsNullOrEmpty(klantrelatie.Moederbedrijf_ID))
                return;

            List<PeriodeItemOpslaan> periodetabel = new List<PeriodeItemOpslaan>();

            foreach (DataRow dr in dt.Rows)
            {
                try
                {
                    periodetabel.Add(new PeriodeItemOpslaan()
                    {
                        Jaar = dr[0].ToString(),
                        Periode = dr[1].ToString(),
                        Vanaf = dr[2].ToString(),
                        TM = dr[3].ToString()
                    });
                }
                catch { }
            }

            // Rows with any empty cell are dropped, so blank grid rows are never stored.
            periodetabel.RemoveAll(x => string.IsNullOrEmpty(x.Jaar) || string.IsNullOrEmpty(x.Periode) || string.IsNullOrEmpty(x.Vanaf) || string.IsNullOrEmpty(x.TM));

            if (!Directory.Exists(Path.Combine(DirectoryMgr.VolledigPadDirectoryMetAdministratiebestanden(), klantrelatie.Handelsnaam)))
            {
                Directory.CreateDirectory(Path.Combine(DirectoryMgr.VolledigPadDirectoryMetAdministratiebestanden(), klantrelatie.Handelsnaam));
            }
            var xs = new XmlSerializer(typeof(List<PeriodeItemOpslaan>));
            using (var sw = new StreamWriter(DirectoryMgr.VolledigPadAdministratietabelKlantrelatie("PeriodeTabel", klantrelatie)))
            {
                xs.Serialize(sw, periodetabel);
            }
        }

        /// <summary>
        /// Loads the stored period rows as typed items in year and period order. It returns an
        /// empty list when the client has no period file.
        /// </summary>
        public static List<PeriodeItem> Opvragen_Periodes(Klantrelatie klantrelatie)
        {
            List<PeriodeItemOpslaan> opgeslagenPeriodes = new List<PeriodeItemOpslaan>();

            XmlSerializer xs = null;
            if (File.Exists(DirectoryMgr.VolledigPadAdministratietabelKlantrelatie("PeriodeTabel", klantrelatie)))
            {
                xs = new XmlSerializer(typeof(List<PeriodeItemOpslaan>));

                using (StreamReader sr = new StreamReader(DirectoryMgr.VolledigPadAdministratietabelKlantrelatie("PeriodeTabel", klantrelatie)))
                {
                    opgeslagenPeriodes = (List<PeriodeItemOpslaan>)xs.Deserialize(sr);
                }
            }

            List<PeriodeItem> periodes = new List<PeriodeItem>();

            // Same padded ordering as Opvragen_Periodetabel. A value that does not parse throws
            // here; Controle_Periodetabel refuses such a row before it is saved.
            foreach (var pi in opgeslagenPeriodes.OrderBy(x => x.Jaar.PadLeft(4, '0')).ThenBy(x => x.Periode.PadLeft(4, '0')))
            {
                periodes.Add(new PeriodeItem()
                {
                    Jaar = int.Parse(pi.Jaar),
                    Periode = int.Parse(pi.Periode),
                    Vanaf = DateTime.ParseExact(pi.Vanaf, "d-M-yyyy", CultureInfo.CurrentCulture),
                    TM = DateTime.ParseExact(pi.TM, "d-M-yyyy", CultureInfo.CurrentCulture)
                });
            }

            return periodes;
        }

        /// <summary>
        /// Writes typed periods in the same string layout the grid uses, with dates formatted as
        /// "d-M-yyyy", so both Opvragen_Periodetabel and Opvragen_Periodes can read the file back.
        /// Unlike Opslaan_Periodetabel, it does not check Moederbedrijf_ID.
        /// </summary>
        public static void Opslaan_Periodes(Klantrelatie klantrelatie, List<PeriodeItem> periodetabel)
        {
            List<PeriodeItemOpslaan> opgeslagenPeriodes = new List<PeriodeItemOpslaan>();

            foreach (PeriodeItem pi in periodetabel)
            {
                try
                {
                    opgeslagenPeriodes.Add(new PeriodeItemOpslaan()
                    {
                        Jaar = pi.Jaar.ToString(),
                        Periode = pi.Periode.ToString(),
                        Vanaf = pi.Vanaf.ToString("d-M-yyyy"),
                        TM = pi.TM.ToString("d-M-yyyy")
                    });
                }
                catch { }
            }

            opgeslagenPeriodes.RemoveAll(x => string.IsNullOrEmpty(x.Jaar) || string.IsNullOrEmpty(x.Periode) || string.IsNullOrEmpty(x.Vanaf) || string.IsNullOrEmpty(x.TM));

            if (!Directory.Exists(Path.Combine(DirectoryMgr.VolledigPadDirectoryMetAdministratiebestanden(), klantrelatie.Handelsnaam)))
            {
                Directory.CreateDirectory(Path.Combine(DirectoryMgr.VolledigPadDirectoryMetAdministratiebestanden(), klantrelatie.Handelsnaam));
            }
            var xs = new XmlSerializer(typeof(List<PeriodeItemOpslaan>));
            using (var sw = new StreamWriter(DirectoryMgr.VolledigPadAdministratietabelKlantrelatie("PeriodeTabel", klantrelatie)))
            {
                xs.Serialize(sw, opgeslagenPeriodes);
            }
        }
        #endregion Periodetabel

        public static bool TransactiesGebruiken
        {
            // A missing "TransactiesGebruiken" app setting counts as true. A value other than true
            // or false, in any letter case, makes bool.Parse throw on every read.
            get { return bool.Parse(System.Configuration.ConfigurationManager.AppSettings["TransactiesGebruiken"] ?? "True"); }
        }

        #region Journaalpostgevens

        /// <summary>
        /// Reads the client's journal entry list from its XML file. It returns an empty list when
        /// there is no file, and deserialization errors are passed to the caller.
        /// </summary>
        public static List<Journaalpostgegeven> Opvragen_Journaalpostgegevens(Klantrelatie klantrelatie)
        {
            string filePattern = "Journaalpostgegevens";
            
            List<Journaalpostgegeven> journaalpostgegevens = new List<Journaalpostgegeven>();

            XmlSerializer xs = null;
            if (File.Exists(DirectoryMgr.VolledigPadAdministratietabelKlantrelatie(filePattern, klantrelatie)))
            {
                xs = new XmlSerializer(typeof(List<Journaalpostgegeven>));
                using (StreamReader sr = new StreamReader(DirectoryMgr.VolledigPadAdministratietabelKlantrelatie(filePattern, klantrelatie)))
                {
                    journaalpostgegevens = (List<Journaalpostgegeven>)xs.Deserialize(sr);
                }
            }
            return journaalpostgegevens;
        }

        /// <summary>
        /// Creates the client's folder under the administration directory when needed, then
        /// overwrites the file with the given list.
        /// </summary>
        public static void Opslaan_Journaalpostgegevens(Klantrelatie klantrelatie, List<Journaalpostgegeven> journaalpostgegevens)
        {
            string filePattern = "Journaalpostgegevens";

            if (!Directory.Exists(Path.Combine(DirectoryMgr.VolledigPadDirectoryMetAdministratiebestanden(), klantrelatie.Handelsnaam)))
            {
                Directory.CreateDirectory(Path.Combine(DirectoryMgr.VolledigPadDirectoryMetAdministratiebestanden(), klantrelatie.Handelsnaam));
            }

            var xs = new XmlSerializer(typeof(List<Journaalpostgegeven>));
            using (var sw = new StreamWriter(DirectoryMgr.VolledigPadAdministratietabelKlantrelatie(filePattern, klantrelatie)))
            {
                xs.Serialize(sw, journaalpostgegevens);
            }
        }
        #endregion Journaalpostgevens

        #region Eliminatiegegevens
        /// <summary>
        /// Same pattern as the journal entries, but the path comes from the consolidation rather
        /// than from a client.
        /// </summary>
        public static List<Eliminatiegegeven> Opvragen_Eliminatiegegevens(Consolidatie consolidatie)
        {
            string filePattern = "Eliminatiegegevens";
            
            List<Eliminatiegegeven> eliminatiegegevens = new List<Eliminatiegegeven>();

            XmlSerializer xs = null;
            if (File.Exists(DirectoryMgr.VolledigPadAdministratietabelConsolidatie(filePattern, consolidatie)))
            {
                xs = new XmlSerializer(typeof(List<Eliminatiegegeven>));

                using (StreamReader sr = new StreamReader(DirectoryMgr.VolledigPadAdministratietabelConsolidatie(filePattern, consolidatie)))
                {
                    eliminatiegegevens = (List<Eliminatiegegeven>)xs.Deserialize(sr);
                }
            }
            return eliminatiegegevens;
        }

        /// <summary>
        /// The folder is named after ConsolidatieNaam. The file is overwritten in full each time.
        /// </summary>
        public static void Opslaan_Eliminatiegegevens(Consolidatie consolidatie, List<Eliminatiegegeven> eliminatiegegevens)
        {
            string filePattern = "Eliminatiegegevens";

            if (!Directory.Exists(Path.Combine(DirectoryMgr.VolledigPadDirectoryMetAdministratiebestanden(), consolidatie.ConsolidatieNaam)))
            {
                Directory.CreateDirectory(Path.Combine(DirectoryMgr.VolledigPadDirectoryMetAdministratiebestanden(), consolidatie.ConsolidatieNaam));
            }

            var xs = new XmlSerializer(typeof(List<Eliminatiegegeven>));
            using (var sw = new StreamWriter(DirectoryMgr.VolledigPadAdministratietabelConsolidatie(filePattern, consolidatie)))
            {
                xs.Serialize(sw, eliminatiegegevens);
            }
        }
        #endregion Eliminatiegegevens

        /// <summary>
        /// Loads the RGS-code-to-OfflineId mapping once and caches it in rgsMapping. A missing file
        /// or any load error, including a duplicate or null RGSCode rejected by ToDictionary,
        /// leaves an empty mapping in the cache, and the file is not read again while that cached
        /// value is non-null.
        /// </summary>
        public static Dictionary<string, string> RGSMapping
        {
            get
            {
                if (rgsMapping != null)
                    return rgsMapping;

                if (File.Exists(DirectoryMgr.VolledigPadRGSMappingBestand()))
                {
                    rgsMapping = new Dictionary<string, string>();

                    try
                    {
                        XmlSerializer xs = null;
                        xs = new XmlSerializer(typeof(List<RGSClass>));
                        using (StreamReader sr = new StreamReader(DirectoryMgr.VolledigPadRGSMappingBestand()))
                        {
                            rgsMapping = (xs.Deserialize(sr) as List<RGSClass>).OrderBy(x => x.RGSCode).ToDictionary(x => x.RGSCode, x => x.OfflineId);
                        }
                    }
                    catch
                    {
                        rgsMapping = new Dictionary<string, string>();
                    }
                }
                else
                {
                    rgsMapping = new Dictionary<string, string>();
                }

                return rgsMapping;
            }
        }

        /// <summary>
        /// Keys sorted with the default string comparer, which is the same comparer
        /// List.BinarySearch uses in RubricerenAlsRGS, so the search there works on a correctly
        /// sorted list. The list is cached once and is not rebuilt from RGSMapping afterwards.
        /// </summary>
        public static List<string> RGSMappingKeyList
        {
            get
            {
                if (rgsMappingKeyList != null)
                    return rgsMappingKeyList;

                rgsMappingKeyList = RGSMapping.OrderBy(x => x.Key).ThenBy(x => x.Value).Select(x => x.Key).ToList();

                return rgsMappingKeyList;
            }
        }

        /// <summary>
        /// Built with the same ordering as RGSMappingKeyList, so index i in this list holds the
        /// value for key i there. Keys are unique in a dictionary, so the ThenBy never changes the
        /// order.
        /// </summary>
        public static List<string> RGSMappingValueList
        {
            get
            {
                if (rgsMappingValueList != null)
                    return rgsMappingValueList;

                rgsMappingValueList = RGSMapping.OrderBy(x => x.Key).ThenBy(x => x.Value).Select(x => x.Value).ToList();

                return rgsMappingValueList;
            }
        }

        /// <summary>
        /// Moves every import record whose RGSCode matches the mapping into the matching data
        /// container's Rubricering and takes it out of ImportRecords. When LanlerixSQL is set, it
        /// also keeps the per-client list of ledger-number-to-code entries up to date. Any
        /// exception is logged and swallowed.
        /// </summary>
        public static void RubricerenAlsRGS(Klantrelatie opBasisVanKlant, Bronbestand bronbestand)
        {
            List<string> keysToRemove = new List<string>();
            try
            {
                // For any other client it returns here. The finally block still runs, but
                // keysToRemove is empty at that point, so nothing is removed.
                if (opBasisVanKlant == null || opBasisVanKlant.Handelsnaam != RGS_Handelsnaam)
                    return;

                XmlSerializer xs = new XmlSerializer(typeof(List<RGSCode>));
                string fn = DirectoryMgr.VolledigPadRGSCodesBestand(bronbestand.Klantrelatie);
                List<RGSCode> DBrgscodes = new List<RGSCode>();
                // The stored ledger-number-to-code list is loaded only when LanlerixSQL is on and
                // the file exists. Otherwise the list starts empty and is built from this import
                // alone.
                if (ConfigMgr.LanlerixSQL && File.Exists(fn))
                {
                    using (StreamReader sr = new StreamReader(fn))
                    {
                        DBrgscodes = (List<RGSCode>)xs.Deserialize(sr);
                    }
                }
                string dataContainerMappingKey;
                foreach (KeyValueComb<string, ImportRecord> importrecord in bronbestand.ImportRecords)
                {
                    if (!string.IsNullOrEmpty(importrecord.Value.RGSCode))
                    {
                        dataContainerMappingKey = "";

                        int j, ixKeyList;
                        // Tries prefixes of the record's RGS code from the full length down to
                        // four characters; three-character prefixes are never tried. For the code
                        // "ABCDEF" with keys "ABCDX" and "ABCE", the prefixes "ABCDEF" and "ABCDE"
                        // find no key that starts with them, and "ABCD" lands on "ABCDX", so the
                        // value for "ABCDX" is used. The longest prefix with any match wins, and
                        // among matching keys the first one in sort order is chosen.
                        for (j = importrecord.Value.RGSCode.Length; j > 3; j--)
                        {
                            ixKeyList = RGSMappingKeyList.BinarySearch(importrecord.Value.RGSCode.Substring(0, j));
                            if (ixKeyList < 0)
                            {
                                // A negative result is the complement of the insertion point,
                                // which is the index of the first key that sorts after the prefix.
                                // That key is the only place a key starting with the prefix can be
                                // found.
                                ixKeyList = ~ixKeyList;
                            }
                            // The bounds check covers a prefix that sorts after every key, where
                            // the insertion point equals the list count.
                            if (ixKeyList < RGSMapping.Count() && RGSMappingKeyList[ixKeyList].StartsWith(importrecord.Value.RGSCode.Substring(0, j)))
                            {
                                dataContainerMappingKey = RGSMappingValueList[ixKeyList];
                                break;
                            }
                        }

                        if (!string.IsNullOrEmpty(dataContainerMappingKey))
                        {
                            // If this lookup or the Add throws, the loop stops and the exception
                            // is logged in the catch block. The finally block still removes the
                            // records that were already moved.
                            bronbestand.DataContainersAlsPlatteLijst[dataContainerMappingKey].Rubricering.Add(importrecord.Key, importrecord.Value);
                            // Keys are collected here and removed in the finally block, so
                            // ImportRecords is not changed while the foreach walks it.
                            keysToRemove.Add(importrecord.Key);
                        }

                        if (ConfigMgr.LanlerixSQL)
                        {
                            // Updates or adds the entry for this ledger number, whether or not a
                            // mapping was found, so the stored list holds the latest RGS code for
                            // each ledger number in the import. When the stored list has
                            // duplicates, only the first one is updated.
                            RGSCode rgscode = DBrgscodes.FirstOrDefault(x => x.GrootboekNr == importrecord.Value.GrootboekNr);
                            if (rgscode == null)
                            {
                                rgscode = new RGSCode();
                                DBrgscodes.Add(rgscode);
                            }
                            rgscode.GrootboekNr = importrecord.Value.GrootboekNr;
                            rgscode.Code = importrecord.Value.RGSCode;
                        }
                    }
                }
                // The file is rewritten only when the list has entries, and its folder is created
                // when it does not exist.
                if (ConfigMgr.LanlerixSQL && DBrgscodes.Count > 0)
                {
                    if (!Directory.Exists(Path.GetDirectoryName(fn)))
                    {
                        Directory.CreateDirectory(Path.GetDirectoryName(fn));
                    }

                    using (StreamWriter sw = new StreamWriter(fn))
                    {
                        xs.Serialize(sw, DBrgscodes);
                    }
                }
            }
            catch (Exception exc)
            {
                Logger.Write(exc);
            }
            finally
            {
                // Runs even after an exception, so records already placed in a Rubricering never
                // stay in ImportRecords as well.
                foreach (string key in keysToRemove)
                    bronbestand.ImportRecords.Remove(key);
            }
        }

        #region OAuth Logon
        /// <summary>
        /// Settings live in "OAuthInstellingen.xml" at the root of the administration directory,
        /// not in a client folder. A missing file gives an empty list, while a malformed file
        /// throws to the caller.
        /// </summary>
        public static List<OAuthInstelling> Opvragen_OAuthInstellingen()
        {
            List<OAuthInstelling> oauthinstellingen = new List<OAuthInstelling>();

            XmlSerializer xs = null;

            string bestand = Path.Combine(DirectoryMgr.VolledigPadDirectoryMetAdministratiebestanden(), "OAuthInstellingen.xml");

            if (!File.Exists(bestand))
                return oauthinstellingen;

            xs = new XmlSerializer(typeof(List<OAuthInstelling>));

            using (StreamReader sr = new StreamReader(bestand))
            {
                oauthinstellingen = (List<OAuthInstelling>)xs.Deserialize(sr);
            }

            return oauthinstellingen;
        }

        /// <summary>
        /// Overwrites the settings file with the given list. Unlike the per-client writers, it
        /// creates no folder first.
        /// </summary>
        public static void Opslaan_OAuthInstellingen(List<OAuthInstelling> oauthinstellingen)
        {
            string bestand = Path.Combine(DirectoryMgr.VolledigPadDirectoryMetAdministratiebestanden(), "OAuthInstellingen.xml");

            var xs = new XmlSerializer(typeof(List<OAuthInstelling>));
            using (var sw = new StreamWriter(bestand))
            {
                xs.Serialize(sw, oauthinstellingen);
            }
        }

        #endregion OAuth Logon
        
        #region KVK Zoeken

        /// <summary>
        /// A term that parses as a non-zero int is sent as a KVK-number search, and anything else
        /// as a name search. "01234567" goes as a number search with the text unchanged, while "0",
        /// "Bakker" or a number above int.MaxValue go as name searches. An empty term returns an
        /// empty result without any request.
        /// </summary>
        public static KVKSearch KVKSearch(string zoekterm)
        {
            KVKSearch kvkresult = new KVKSearch();

            if (string.IsNullOrEmpty(zoekterm))
                return kvkresult;

            int kvknummer = 0;
            int.TryParse(zoekterm, out kvknummer);

            if (kvknummer != 0)
            {
                kvkresult = KVKSearch("kvknummer", zoekterm);
            }
            else
            {
                kvkresult = KVKSearch("naam", zoekterm);
            }

            return kvkresult;
        }

        /// <summary>
        /// Requests the first page of at most 50 results and deserializes the JSON body into
        /// KVKSearch. A non-OK status, a network error or a bad body all give an empty KVKSearch,
        /// because the catch swallows every exception.
        /// </summary>
        public static KVKSearch KVKSearch(string zoektype, string zoekterm)
        {
            KVKSearch kvkresult = new KVKSearch();

            string URL = @String.Format("{0}zoeken?{1}&pagina=1&resultatenPerPagina=50", baseUrlv2, zoektype + "=" + HttpUtility.UrlEncode(zoekterm));

            try
            {
                HttpWebRequest req = (HttpWebRequest)WebRequest.Create(URL);
                req.Method = "GET";
                // The key is sent in an "apikey" request header, not in the query string.
                req.Headers.Add("apikey", apiKey);
                using (var resp = (HttpWebResponse)req.GetResponse())
                {
                    if (resp.StatusCode == HttpStatusCode.OK)
                    {
                        var stream = resp.GetResponseStream();
                        using (var sr = new StreamReader(stream))
                        {
                            kvkresult = JsonConvert.DeserializeObject<KVKSearch>(sr.ReadToEnd());
                        }
                    }
                }
            }
            catch { }

            return kvkresult;
        }

        /// <summary>
        /// Returns the domestic street name, or "" when the address or its domestic part is null.
        /// </summary>
        public static string KVKSearchStraatnaam(Adres adres)
        {
            string straatnaam = "";
            if (adres != null && adres.BinnenlandsAdres != null)
            {
                straatnaam = adres.BinnenlandsAdres.Straatnaam;
            }

            return straatnaam;
        }

        /// <summary>
        /// When both parts are present, the foreign PostcodeWoonplaats overwrites the domestic
        /// Plaats, because it is checked second. The result is "" when neither part is present.
        /// </summary>
        public static string KVKSearchPlaatsnaam(Adres adres)
        {
            string plaatsnaam = "";

            if (adres != null)
            {
                if (adres.BinnenlandsAdres != null)
                {
                    plaatsnaam = adres.BinnenlandsAdres.Plaats;
                }

                if (adres.BuitenlandsAdres != null)
                {
                    plaatsnaam = adres.BuitenlandsAdres.PostcodeWoonplaats;
                }
            }
            return plaatsnaam;
        }
        #endregion KVK Zoeken
    }
}
