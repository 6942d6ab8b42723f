/*
 * Turns a client's ledger export into a saved monthly source file (Bronbestand), either by running
 * the PreConverter's SQL over an OleDb data source or by walking a DataTable, and turns budget
 * rows into budget files. Both import paths find or create an ImportRecord per ledger number, add
 * up repeated ledgers, zero ledgers that were absent from the input and then save the file. In a
 * cost-center administration, rows are sorted or grouped by cost center, and each center's totals
 * and client relation are written out whenever the code changes. The budget helpers build
 * container trees from the source template, roll child amounts up to their parents and copy each
 * cost center's totals into the mother budget file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using BelvaRix;
using ValbeVel;
using JetOleDb;
using System.Linq;
using Microsoft.Practices.EnterpriseLibrary.ExceptionHandling;
using System.Data;
using System.ServiceModel;

namespace DalviVan.BC
{
    /// <summary>
    /// Holds one PreConverter for the instance method Converteren; the static methods do not use it
    /// and work from a DataTable instead.
    /// </summary>
    public class AdministratieConverter
    {
        /// <summary>
        /// Supplies the conversion step, connection string, SQL and description filter for
        /// Converteren. The constructor rejects null, but the setter accepts it, and Converteren
        /// then throws before doing any work.
        /// </summary>
        private MireRen.PreConverter preConverter = null;

        //***************************************************************
        public MireRen.PreConverter PreConverter
        {
            get
            {
                return preConverter;
            }
            set
            {
                preConverter = value;
            }

        }

        //***************************************************************
        public string IdFinancieelPakket
        {
            // Passes through to the PreConverter, so reading it with no PreConverter set throws a
            // NullReferenceException.
            get { return preConverter.IdFinancieelPakket; }
        }

        //***************************************************************
        public string FinancieelPakketEnType
        {
            get { return preConverter.FinancieelPakketEnType; }
        }

        //***************************************************************
        public Bronbestand Converteren(string volledigPadExportbestand,
            Bronbestand bronbestandTemplate, Klantrelatie klantrelatie, int maand, int jaar,
            bool nulRegelsNietInlezen, bool operationeleGegevens,
            Klantrelatie opBasisVanKlant)
        {

            // Reads the export file through the PreConverter into a Bronbestand for the given
            // month and year, then saves it. With a template, the template object itself is
            // reused: its ImportRecord amounts and journalization amounts are cleared, then
            // journalization amounts are taken over from the latest earlier source file of the
            // same year. The query rows fill the ImportRecords, and ledgers the query did not
            // return are zeroed. The file is saved even when the query fails and the exception
            // policy does not rethrow.
            string connectionString = string.Empty;
            string volledigPad;

            // Checked here because the PreConverter setter allows null, even though the
            // constructor does not.
            if (preConverter == null)
            {
                throw new Exception("Conversiefilter ontbreekt.");
            }
            Dictionary<string, DataContainer> lijstGrootboeknrEnDataContainer = null;

            // The target path follows from trade name, month and year. It is both the new file's
            // location and the upper bound when searching for earlier files.
            volledigPad = DirectoryMgr.VolledigPadVanBronbestand(klantrelatie.Handelsnaam, maand, jaar);
            Bronbestand bronbestand;
            // Without a template a fresh Bronbestand is created. The journalization carry-over
            // below is then skipped, and OperationeleGegevens and
            // FinancieelPakketBalansOperationeel are left unset.
            if (bronbestandTemplate == null)
            {
                bronbestand = new Bronbestand(volledigPad);
                bronbestand.Klantrelatie = klantrelatie;
            }
            else
            {

                //Lees vorige journaliseringstabel uit en neem dit over in de bronbestandtemplate
                //---
                BronbestandPadLijst bbpl = new BronbestandPadLijst(klantrelatie.Handelsnaam);
                // Loads the list of known source file paths for this trade name; lijstText below
                // selects from it.
                bbpl.Inlezen();
                FileInfo fiVolledigPadBronbestand = new FileInfo(volledigPad);

                // Keeps only the paths that sort at or before the current target path and orders
                // them, so LastOrDefault picks the latest earlier (or same) file. The ordering is
                // that of the path strings, not of parsed months or years.
                IOrderedEnumerable<string> lijstText = from bbp in bbpl.Values
                                                       where string.Compare(bbp, fiVolledigPadBronbestand.FullName) <= 0
                                                       orderby bbp
                                                       select bbp;
                // The template object is modified in place and returned, so the caller's template
                // instance ends up holding this month's data.
                bronbestand = bronbestandTemplate;
                bronbestand.VolledigPad = volledigPad; //stel de juiste maand en jaar in
                // Every ImportRecord starts at zero so that amounts from the template's previous
                // period do not carry into this import; ledgers missing from the query stay at
                // zero.
                bronbestand.ImportRecords.Values.ForEach(ir =>
                {
                    ir.Debet = 0;
                    ir.Credit = 0;
                });

                bronbestand.Maand = maand;
                bronbestand.Jaar = jaar;
                bronbestand.Klantrelatie = klantrelatie;

                //Nulstellen journaliseringstabel bronbestand template
                //---
                IEnumerable<DataContainer> containers = from dc in bronbestand.DataContainersAlsPlatteLijst.Values
                                                        where dc.BedragJournaliseringCredit != 0 || dc.BedragJournaliseringDebet != 0
                                                        select dc;
                // Clears every nonzero journalization amount on the template. Only the same-year
                // carry-over below can put values back.
                containers.ToList().ForEach(dc => { dc.BedragJournaliseringDebet = 0; dc.BedragJournaliseringCredit = 0; });


                //---
                string volledigPadLaatsteBronbestand = lijstText.LastOrDefault();
                // LastOrDefault yields null when no earlier path exists. The carry-over is then
                // skipped and all journalization amounts stay zero.
                if (!string.IsNullOrEmpty(volledigPadLaatsteBronbestand))
                {
                    FileInfo fiLaatsteBronbestand = new FileInfo(volledigPadLaatsteBronbestand);
                    // The file name is split on underscores and its second segment is parsed as
                    // the year. If parsing fails, rm_jaar stays 0 and no carry-over happens.
                    string[] splitBestandsnaam = fiLaatsteBronbestand.Name.Split('_');
                    int rm_jaar = 0;
                    int.TryParse(splitBestandsnaam[1], out rm_jaar);
                    // Journalization amounts are carried only within one year; a previous file
                    // from another year leaves them cleared.
                    if (rm_jaar == jaar)
                    {
                        // The earlier file is read from disk as a separate object, and only
                        // containers with a nonzero debit or credit journalization are copied from
                        // it.
                        Bronbestand rmBronbestand = new Bronbestand(volledigPadLaatsteBronbestand);
                        rmBronbestand.Inlezen();
                        var containers2 = from dc in rmBronbestand.DataContainersAlsPlatteLijst.Values
                                          where dc.BedragJournaliseringCredit != 0 || dc.BedragJournaliseringDebet != 0
                                          select dc;
                        containers2.ToList().ForEach(dc =>
                       {
                           // Looks up the template's container with the same Id and overwrites
                           // both of its journalization amounts with the earlier file's values.
                           DataContainer dcBronBestInDb = bronbestand.ZoekDataContainer(dc.Id);
                           dcBronBestInDb.BedragJournaliseringDebet = dc.BedragJournaliseringDebet;
                           dcBronBestInDb.BedragJournaliseringCredit = dc.BedragJournaliseringCredit;
                       });


                    }
                }

                // These two settings are applied only in the template path.
                bronbestand.OperationeleGegevens = operationeleGegevens;
                bronbestand.FinancieelPakketBalansOperationeel = preConverter.FinancieelPakketEnType;
            }

            // Maps each ledger number to the container whose Rubricering holds that ledger's
            // ImportRecord. Ledgers seen in the import are removed after the loop, so what remains
            // is the set of ledgers to zero.
            lijstGrootboeknrEnDataContainer = bronbestand.LijstVanImportRecIdEnDataContainerComb;
            var dummy = preConverter.KolommenOverTeSlaan;

            // The temporary directory receives the PreConverter's converted output.
            string tempDirectory = DirectoryMgr.VolledigPadDirectoryMetTijdelijkeBestanden();

            //Het gecombineerde excel bestand wordt naast het oorspronkelijke bestand aangemaakt
            preConverter.ConverteerExportBestand(volledigPadExportbestand, tempDirectory);

            // The connection string carries an @@ placeholder for the data source. It becomes the
            // export file itself when the PreConverter reads that file directly, and otherwise the
            // temporary directory holding the converted file. PreConverter.Bestand is set to the
            // same location.
            connectionString = preConverter.ConnectionString;
            if (preConverter.ExportbestandIsDataSource)
            {
                preConverter.Bestand = volledigPadExportbestand;
                connectionString = connectionString.Replace("@@", volledigPadExportbestand);
            }
            else
            {
                preConverter.Bestand = tempDirectory;
                connectionString = connectionString.Replace("@@", tempDirectory);
            }

            // All reading of query rows runs inside this connection. Any exception from opening,
            // querying or the zeroing pass below goes to the exception policy.
            using (OleDbConnection conn = new OleDbConnection(connectionString))
            {
                try
                {
                    conn.Open();
                    //Querie runnen op het omgezette excel bestand
                    //******************************************************

                    OleDbCommand cmd = new OleDbCommand(preConverter.Sql, conn);
                    OleDbDataReader dr;

                    // The loop reads the columns GrootboekNr, Omschrijving, Debet and Credit by
                    // name, and RGSCode when it can.
                    dr = cmd.ExecuteReader();

                    // A null Omschrijving is replaced by dummyCounter, which stays 0 in this loop,
                    // so the description becomes "0".
                    int dummyCounter = 0;
                    // nieuwImportrecord marks a record created for the current row.
                    // tweedeJournalpost marks that the row's amounts are added to what the record
                    // already holds instead of replacing it.
                    bool nieuwImportrecord = false;
                    bool tweedeJournalpost = false;
                    // Holds the container-mapped ledgers that have appeared at least once. A
                    // second appearance switches to adding, and after the loop these keys are
                    // removed from the mapping so they are not zeroed.
                    List<string> lijstMetReedsKomendeImportRecord_Ids = new List<string>();

                    while (dr.Read())
                    {
                        nieuwImportrecord = false;

                        // Rows with a null GrootboekNr are skipped entirely.
                        if (dr["GrootboekNr"] != DBNull.Value)
                        {
                            string grootboekNr = DataUtilities.ConvertLettersToNumbers(dr["GrootboekNr"].ToString().ToString());


                            if (!string.IsNullOrEmpty(grootboekNr))
                            {
                                ImportRecord importRecord;
                                // Three cases. A ledger mapped to a container uses the
                                // ImportRecord inside that container's Rubricering. A ledger
                                // already among the file's ImportRecords is reused and always
                                // summed. Any other ledger gets a new ImportRecord, which is only
                                // stored further down.
                                if (lijstGrootboeknrEnDataContainer.ContainsKey(grootboekNr))
                                {
                                    importRecord = lijstGrootboeknrEnDataContainer[grootboekNr].Rubricering[grootboekNr];

                                    // The first sighting sets the amounts and later sightings add
                                    // to them. Example: ledger 4000 appears with debit 100 and
                                    // then with debit 25; Debet is 100 after the first row and 125
                                    // after the second.
                                    if (lijstMetReedsKomendeImportRecord_Ids.Contains(grootboekNr))
                                    {
                                        tweedeJournalpost = true;
                                    }
                                    else
                                    {
                                        lijstMetReedsKomendeImportRecord_Ids.Add(grootboekNr);
                                    }

                                }
                                else
                                {
                                    if (bronbestand.ImportRecords.ContainsKey(grootboekNr))
                                    {
                                        importRecord = bronbestand.ImportRecords[grootboekNr];
                                        // Records already in ImportRecords were zeroed at the
                                        // start (template case) or added earlier in this loop, so
                                        // summing starts from zero or from earlier rows of this
                                        // import.
                                        tweedeJournalpost = true;
                                    }
                                    else
                                    {
                                        nieuwImportrecord = true;
                                        importRecord = new ImportRecord();
                                        importRecord.GrootboekNr = grootboekNr;
                                    }
                                }


                                // The description is set before the skip check because
                                // KolomOverslaan decides on the description. The record keeps the
                                // new description even when the row's amounts are skipped.
                                importRecord.Omschrijving = dr["Omschrijving"] == DBNull.Value ? dummyCounter.ToString() : dr["Omschrijving"].ToString();

                                if (!preConverter.KolomOverslaan(importRecord.Omschrijving))
                                {
                                    decimal debet;

                                    // VeldwaardeNaarBedrag reports whether the field could be read
                                    // as an amount; if it could not, Debet is set to 0.
                                    if (TypeHelper.VeldwaardeNaarBedrag(dr["Debet"], out debet))
                                    {
                                        if (tweedeJournalpost)
                                        {
                                            importRecord.Debet = importRecord.Debet + debet;
                                        }
                                        else
                                        {
                                            importRecord.Debet = debet;
                                        }
                                    }
                                    else
                                    {
                                        importRecord.Debet = 0;
                                    }


                                    decimal credit;

                                    // Credit follows the same rule as debit: set on first sight,
                                    // added on repeats, and 0 when the field cannot be read as an
                                    // amount.
                                    if (TypeHelper.VeldwaardeNaarBedrag(dr["Credit"], out credit))
                                    {
                                        if (tweedeJournalpost)
                                        {
                                            importRecord.Credit = importRecord.Credit + credit;
                                        }
                                        else
                                        {
                                            importRecord.Credit = credit;
                                        }
                                    }
                                    else
                                    {
                                        importRecord.Credit = 0;
                                    }

                                    // A new record is stored only if zero lines are to be read or
                                    // it carries a nonzero amount. With nulRegelsNietInlezen true,
                                    // a row with debit 0 and credit 0 is dropped, and a later row
                                    // for the same ledger creates a new record again.
                                    if (nieuwImportrecord)
                                    {
                                        if (nulRegelsNietInlezen == false || importRecord.Debet != 0 || importRecord.Credit != 0)
                                        {
                                            bronbestand.ImportRecords.Add(importRecord.GrootboekNr, importRecord);
                                        }
                                        nieuwImportrecord = false;
                                    }

                                    // Any error while reading RGSCode is swallowed, and the
                                    // record's RGSCode stays as it was.
                                    try
                                    {
                                        importRecord.RGSCode = dr["RGSCode"].ToString();
                                    }
                                    catch { }

                                    // Reset for each row, so the lookup for the next row decides
                                    // again whether to add.
                                    tweedeJournalpost = false;
                                }
                            }
                        }
                    }

                    // Ledgers that were seen keep their imported amounts. Removing them from the
                    // mapping leaves only the ledgers absent from this import.
                    foreach (string s in lijstMetReedsKomendeImportRecord_Ids)
                    {
                        lijstGrootboeknrEnDataContainer.Remove(s);
                    }

                    // Whether a source file already exists at the target path decides below
                    // whether the zeroing is restricted.
                    bool nieuwBronbestand = !DataUtilities.BestaatBronbestand(klantrelatie, volledigPad);

                    //gooi alle ongebruikte grootboekrekeningen uit het lijstGrootboeknrEnDataContainer, zodat
                    //bedragen die niet in het import-excel voorkomen op 0 worden gezet
                    foreach (KeyValuePair<string, DataContainer> keyValuePair in lijstGrootboeknrEnDataContainer)
                    {
                        //Er wordt bij klanten via koppelingen geen rekening-resultaat omzet meer bepaald. De rekening gesloten permanent wordt
                        //dan beneden nulgezet. Vandaar een extra controle om enkel de pakket omzet nul te zetten
                        if (nieuwBronbestand || opBasisVanKlant != null || preConverter.BronSoort != BronSoort.Rekeningomzet || !keyValuePair.Value.Id.StartsWith("2"))
                        {
                            // Read together with the outer condition: zeroing always happens for a
                            // new file or when opBasisVanKlant is given. Otherwise a Rekeningomzet
                            // import leaves containers whose Id starts with "2" alone, a
                            // Pakketomzet import leaves all other containers alone, and other
                            // source kinds zero everything. Example: for an existing file with
                            // Pakketomzet, container 1200 keeps its amounts while 2100 is zeroed.
                            if (nieuwBronbestand || opBasisVanKlant != null || preConverter.BronSoort != BronSoort.Pakketomzet || keyValuePair.Value.Id.StartsWith("2"))
                            {

                                // Only this ledger's ImportRecord inside the container is cleared;
                                // the container's other ledgers are handled by their own entries.
                                keyValuePair.Value.Rubricering[keyValuePair.Key].Credit = 0;
                                keyValuePair.Value.Rubricering[keyValuePair.Key].Debet = 0;
                            }
                        }
                    };

                }
                catch (Exception ex)
                {
                    // The Enterprise Library policy decides whether to rethrow. If it does not,
                    // execution continues and the partly filled file is saved below.
                    bool rethrow = ExceptionPolicy.HandleException(ex, "BLL Exception");
                    if (rethrow)
                    {
                        throw;
                    }
                }
            }

            // The flag is stored on the file so that it is saved along with the data.
            bronbestand.nulRegelsNietInlezen = nulRegelsNietInlezen;
            bronbestand.Opslaan();
            return bronbestand;





        }

        //***************************************************************
        public AdministratieConverter(MireRen.PreConverter conversieFilter)
        {
            // Null is rejected here, whereas the PreConverter setter accepts it.
            if (conversieFilter == null)
            {
                throw new ArgumentNullException("conversieFilter");
            }

            this.preConverter = conversieFilter;
        }

        //***************************************************************
        public static Bronbestand ConverterenDBKoppeling(DataTable dtInput, Bronbestand bronbestandTemplate, KlantrelatieLijst klantrelatielijst,
            Klantrelatie klantrelatie, int maand, int jaar, string NaamKoppeling, bool nulRegelsNietInlezen, BronSoort BronSoort,
            Klantrelatie opBasisVanKlant)
        {
            // Builds and saves the month's Bronbestand from an already loaded DataTable instead of
            // a query. Rows whose GrootboekNr starts with JOUR_ set journalization amounts
            // directly, and other rows fill ImportRecords as in Converteren. In a cost-center
            // administration it also writes one KostenplaatsBestand per cost center, creates or
            // revives that center's Klantrelatie in klantrelatielijst and saves the list. With
            // opBasisVanKlant it finally copies journal postings from the file previously saved at
            // the target path.
            string volledigPad = DirectoryMgr.VolledigPadVanBronbestand(klantrelatie.Handelsnaam, maand, jaar);
            Bronbestand bronbestand;
            if (bronbestandTemplate == null)
            {
                bronbestand = new Bronbestand(volledigPad);
                bronbestand.Klantrelatie = klantrelatie;
            }
            else
            {
                // The template object is reused in place. Its ImportRecord amounts are always
                // cleared, but its journalization amounts are cleared only when no files exist for
                // the relevant fiscal year.
                bronbestand = bronbestandTemplate;
                bronbestand.VolledigPad = volledigPad; //stel de juiste maand en jaar in
                bronbestand.ImportRecords.Values.ForEach(ir =>
                {
                    ir.Debet = 0;
                    ir.Credit = 0;
                });
                bronbestand.Maand = maand;
                bronbestand.Jaar = jaar;
                bronbestand.Klantrelatie = klantrelatie;
                // Unlike Converteren, this path list is built from the Klantrelatie and is looked
                // up by fiscal year.
                BronbestandPadLijst bbpl = new BronbestandPadLijst(klantrelatie);
                bbpl.Inlezen();


                //let op het jaar kan tov de teruggezochte lijst omlaag of omhoog gaan
                int zoekJaar = jaar;

                // A month at or before the start period belongs to the fiscal year before jaar.
                // Example: with StartPeriode 3, maand 2 searches jaar - 1 and maand 4 searches
                // jaar itself.
                if (maand <= klantrelatie.StartPeriode)
                {
                    zoekJaar--;
                }
                // With no files in that fiscal year there is nothing to carry journalization from,
                // so every container's journalization amounts go to zero; otherwise the template's
                // current values stay.
                if (!bbpl.BestandenBijBoekjaar.ContainsKey(zoekJaar))
                {
                    foreach (DataContainer dc in bronbestand.DataContainersAlsPlatteLijst.Values)
                    {
                        dc.BedragJournaliseringDebet = 0;
                        dc.BedragJournaliseringCredit = 0;
                    }
                }
            }

            // Same ledger-to-container mapping as in Converteren: ledgers seen in the data are
            // removed after the loop and the rest are zeroed.
            Dictionary<string, DataContainer> lijstGrootboeknrEnDataContainer = bronbestand.LijstVanImportRecIdEnDataContainerComb;


            string tempDirectory = DirectoryMgr.VolledigPadDirectoryMetTijdelijkeBestanden();
            // dummyCounter stays 0, so a null description becomes "0".
            int dummyCounter = 0;
            bool nieuwImportrecord = false;
            bool tweedeJournalpost = false;
            List<string> lijstMetReedsKomendeImportRecord_Ids = new List<string>();
            // kostenplaatscode and kostenplaatsOmschrijving belong to the current row. The
            // VanVorige copies keep the previous row's values, so a change of cost center can be
            // detected and the finished center written out under its own code.
            string kostenplaatscode = "";
            string kostenplaatscodeVanVorige = "";
            string kostenplaatsOmschrijvingVanVorige = "";
            string kostenplaatsOmschrijving = "";
            // Collects one cost center's ledger totals and is replaced by a new instance after
            // each center is saved.
            KostenplaatsBestand kostenplaatsBestand = null;

            DataTable dt = dtInput;

            // Sorting by cost center and then ledger makes each center's rows contiguous, which
            // the change detection below relies on. ToTable makes a sorted copy and leaves
            // dtInput's row order alone.
            if (klantrelatie.Kostenplaatsadministratie)
            {
                //orderen op kostenplaats en gb
                dtInput.DefaultView.Sort = "Kostenplaatscode ASC, GrootboekNr ASC";
                dt = dtInput.DefaultView.ToTable();

                kostenplaatsBestand = new KostenplaatsBestand();

            }

            foreach (DataRow dr in dt.Rows)
            {
                nieuwImportrecord = false;

                if (dr["GrootboekNr"] != DBNull.Value)
                {
                    string grootboekNr = dr["GrootboekNr"].ToString();

                    // JOUR_ rows carry a container Id instead of a ledger. For example, JOUR_1234
                    // targets the container with Id 1234 and overwrites its debit and credit
                    // journalization with the row's amounts. Unknown Ids are ignored, and these
                    // rows never touch ImportRecords or cost centers.
                    if (grootboekNr.StartsWith("JOUR_"))
                    {
                        //(Handmatige) Journaliseringsposten

                        string DataContainerId = grootboekNr.Substring(5);
                        DataContainer dataContainer = bronbestand.DataContainersAlsPlatteLijst.Values.FirstOrDefault(x => x.Id == DataContainerId);
                        if (dataContainer != null)
                        {
                            decimal debet = 0;

                            // An amount that cannot be read counts as 0, for both debit and
                            // credit.
                            if (!TypeHelper.VeldwaardeNaarBedrag(dr["Debet"], out debet))
                            {
                                debet = 0;
                            }

                            decimal credit = 0;

                            if (!TypeHelper.VeldwaardeNaarBedrag(dr["Credit"], out credit))
                            {
                                credit = 0;
                            }

                            dataContainer.BedragJournaliseringDebet = debet;
                            dataContainer.BedragJournaliseringCredit = credit;
                        }
                    }
                    else
                    {
                        //Reguliere Grootboekrekeningposten

                        grootboekNr = DataUtilities.ConvertLettersToNumbers(grootboekNr);

                        //neem Grootboek-accountcodes (rekeningen) op die incl. voorloopnullen zijn en rekeningen
                        //zonder voorloopnullen.
                        var lkh = lijstGrootboeknrEnDataContainer.Keys;
                        // Replaces the incoming number with an existing mapping key that is equal
                        // after trimming, so "4000 " in the data matches the key "4000" and the
                        // reverse. If no key matches, the number stays as it is.
                        string gbNr = lkh.FirstOrDefault(gb => gb.Trim().Equals(grootboekNr.Trim()));
                        if (!string.IsNullOrEmpty(gbNr))
                        {
                            grootboekNr = gbNr;
                        }

                        ImportRecord importRecord;

                        // Same three-way lookup as in Converteren: a container-mapped ledger, an
                        // existing ImportRecord (always summed) or a new record.
                        if (lijstGrootboeknrEnDataContainer.ContainsKey(grootboekNr))
                        {
                            importRecord = lijstGrootboeknrEnDataContainer[grootboekNr].Rubricering[grootboekNr];


                            if (lijstMetReedsKomendeImportRecord_Ids.Contains(grootboekNr))
                            {
                                tweedeJournalpost = true;
                            }
                            else
                            {
                                lijstMetReedsKomendeImportRecord_Ids.Add(grootboekNr);
                            }

                        }
                        else
                        {
                            if (bronbestand.ImportRecords.ContainsKey(grootboekNr))
                            {
                                importRecord = bronbestand.ImportRecords[grootboekNr];
                                tweedeJournalpost = true;
                            }
                            else
                            {
                                nieuwImportrecord = true;
                                importRecord = new ImportRecord();
                                importRecord.GrootboekNr = grootboekNr;
                            }
                        }

                        //let op in datatable wordt omschrijving ('testomschrijving') gevuld uitgelezen. In lanlerix zelf is omschrijving NULL gevuld (:DBNull.Value)
                        importRecord.Omschrijving = dr["Omschrijving"] == DBNull.Value ? dummyCounter.ToString() : dr["Omschrijving"].ToString();


                        if (klantrelatie.Kostenplaatsadministratie)
                        {
                            // Cost-center codes get a leading underscore so they can be appended
                            // to the trade name as an id, and a null code gives just "_".
                            // Characters not allowed in file names are removed, so "KP/01" becomes
                            // "_KP01".
                            kostenplaatscode = dr["Kostenplaatscode"] == DBNull.Value ? "_" : "_" + dr["kostenplaatscode"].ToString().Trim();

                            //kostenplaatscode kan illegale windows chars bevatten
                            kostenplaatscode = string.Join("",
                                kostenplaatscode.Split(Path.GetInvalidFileNameChars()));

                            // The description is cleaned the same way but gets no underscore,
                            // since it goes into display names.
                            kostenplaatsOmschrijving = dr["Kostenplaatsomschrijving"] == DBNull.Value ? "" : dr["Kostenplaatsomschrijving"].ToString().Trim();

                            kostenplaatsOmschrijving = string.Join("",
                                kostenplaatsOmschrijving.Split(Path.GetInvalidFileNameChars())).Trim();



                        }

                        decimal debet;

                        // In this method, an amount that cannot be read leaves the record
                        // untouched and only sets the local value to 0, which is what the
                        // cost-center record below receives.
                        if (TypeHelper.VeldwaardeNaarBedrag(dr["Debet"], out debet))
                        {
                            if (tweedeJournalpost)
                            {
                                importRecord.Debet = importRecord.Debet + debet;
                            }
                            else
                            {
                                importRecord.Debet = debet;
                            }
                        }
                        else
                        {
                            debet = 0;
                        }


                        decimal credit;

                        if (TypeHelper.VeldwaardeNaarBedrag(dr["Credit"], out credit))
                        {
                            if (tweedeJournalpost)
                            {
                                importRecord.Credit = importRecord.Credit + credit;
                            }
                            else
                            {
                                importRecord.Credit = credit;
                            }
                        }
                        else
                        {
                            credit = 0;
                        }

                        // RGSCode is read only when the table has that column, and a null value
                        // becomes an empty string.
                        if (dr.Table.Columns.Contains("RGSCode"))
                        {
                            importRecord.RGSCode = dr["RGSCode"] == DBNull.Value ? "" : dr["RGSCode"].ToString();
                        }

                        // Same storing rule as in Converteren: with nulRegelsNietInlezen true, a
                        // new record with both amounts 0 is not added.
                        if (nieuwImportrecord)
                        {
                            if (nulRegelsNietInlezen == false || importRecord.Debet != 0 || importRecord.Credit != 0)
                            {
                                bronbestand.ImportRecords.Add(importRecord.GrootboekNr, importRecord);
                            }
                            nieuwImportrecord = false;
                        }

                        // Reset so the next row's lookup decides again whether to add.
                        tweedeJournalpost = false;


                        //aanmaken losse kostenplaatsbestanden op basis van de import records die op initiele import-aanvraag
                        //naar een moeder-bronbestand worden geschreven.
                        //De koppeling kostenplaats-financiele bestanden vindt plaats in de mgrMonthEnd bij het opslaan
                        //van het betreffende scherm

                        if (klantrelatie.Kostenplaatsadministratie)
                        {
                            // A change of cost center, except on the first row, writes out the
                            // previous center: its relation is found or created and its collected
                            // records are saved under the previous code. The comparison ignores
                            // case, so "_kp1" and "_KP1" count as the same center.
                            if (!string.IsNullOrEmpty(kostenplaatscodeVanVorige) && kostenplaatscode.ToUpper() != kostenplaatscodeVanVorige.ToUpper())
                            {

                                //aanmaken of bijwerken kostenplaatsadministratie (Klantrelatie en bronbestanden)
                                string kostenplaats_id = klantrelatie.Handelsnaam.Trim() + kostenplaatscodeVanVorige;
                                // The cost-center relation's trade name is the parent's trimmed
                                // trade name followed by the underscored code; for example "Shop"
                                // and "_KP01" give "Shop_KP01".
                                Klantrelatie kostenplaatsRelatie = klantrelatielijst.FirstOrDefault(x => x.Handelsnaam == kostenplaats_id);

                                // A new relation gets its report name from the parent's report
                                // name plus the center description, or plus the code without its
                                // underscore when the description is empty. It is linked to the
                                // parent through Moederbedrijf_ID.
                                if (kostenplaatsRelatie == null)
                                {
                                    kostenplaatsRelatie = new Klantrelatie();
                                    kostenplaatsRelatie.Handelsnaam = kostenplaats_id;

                                    //naam rapportage wordt opgepakt uit diverse bronnen:
                                    //de kostenplaats-omschrijving, de hoofdadministratie en de kostenplaats-code (zonder _ er voor)

                                    kostenplaatsRelatie.Handelsnaam_Rapportage = ((kostenplaatsOmschrijvingVanVorige != "") ? klantrelatie.Handelsnaam_Rapportage + " - " + kostenplaatsOmschrijvingVanVorige :
                                         klantrelatie.Handelsnaam_Rapportage + " - " + kostenplaatscodeVanVorige.Substring(1)).Trim();


                                    kostenplaatsRelatie.Ondernemingsvorm = "Kostenplaats";
                                    kostenplaatsRelatie.Kostenplaatscode = kostenplaatscodeVanVorige.Substring(1);
                                    kostenplaatsRelatie.Kostenplaatsomschrijving = kostenplaatsOmschrijvingVanVorige;
                                    kostenplaatsRelatie.Moederbedrijf_ID = klantrelatie.Handelsnaam;

                                    klantrelatielijst.Add(kostenplaatsRelatie);
                                }

                                // A relation marked as deleted is revived, with its report name
                                // and description refreshed.
                                if (kostenplaatsRelatie.Verwijderd)
                                {
                                    //pas handelsnaam evt aan.
                                    kostenplaatsRelatie.Handelsnaam_Rapportage = ((kostenplaatsOmschrijvingVanVorige != "") ? klantrelatie.Handelsnaam_Rapportage + " - " + kostenplaatsOmschrijvingVanVorige :
                                                                        klantrelatie.Handelsnaam_Rapportage + " - " + kostenplaatscodeVanVorige.Substring(1)).Trim();
                                    kostenplaatsRelatie.Kostenplaatsomschrijving = kostenplaatsOmschrijvingVanVorige;
                                    kostenplaatsRelatie.Verwijderd = false;
                                }


                                // Period and exchange-rate settings are copied from the parent on
                                // every write-out, so cost centers follow changes to the parent.
                                kostenplaatsRelatie.OndergrensRapportageperiode = klantrelatie.OndergrensRapportageperiode;
                                kostenplaatsRelatie.AantalPeriodes = klantrelatie.AantalPeriodes;
                                kostenplaatsRelatie.StartPeriode = klantrelatie.StartPeriode;
                                kostenplaatsRelatie.ValutaKoers = klantrelatie.ValutaKoers;
                                kostenplaatsRelatie.BalansKoers = klantrelatie.BalansKoers;
                                kostenplaatsRelatie.ResultaatKoers = klantrelatie.ResultaatKoers;
                                // The file path comes from the relation in klantrelatielijst,
                                // which by now holds the relation found or added above.
                                kostenplaatsBestand.VolledigPad = DirectoryMgr.VolledigPadVanKostenplaatsenbestand(klantrelatielijst.FirstOrDefault(x => x.Handelsnaam == kostenplaats_id), maand, jaar);
                                kostenplaatsBestand.Moederbedrijf_ID = klantrelatie.Handelsnaam;
                                kostenplaatsBestand.Id = kostenplaats_id;
                                kostenplaatsBestand.Jaar = jaar;
                                kostenplaatsBestand.Maand = maand;

                                kostenplaatsBestand.Klantrelatie = kostenplaatsRelatie;
                                // After saving, a new KostenplaatsBestand starts collecting the
                                // next cost center.
                                kostenplaatsBestand.Opslaan(BronSoort);

                                kostenplaatsBestand = new KostenplaatsBestand();
                            }

                            //kopieer waarde naar array+ opslaan/bijwerken bronbestand hieronder

                            kostenplaatscodeVanVorige = kostenplaatscode;
                            // Updated on every regular row, so after the loop these hold the last
                            // row's center.
                            kostenplaatsOmschrijvingVanVorige = kostenplaatsOmschrijving;

                            // Amounts for the same ledger within one cost center are summed into a
                            // single record keyed by ledger number.
                            if (kostenplaatsBestand.KostenplaatsRecords.ContainsKey(importRecord.GrootboekNr))
                            {
                                kostenplaatsBestand.KostenplaatsRecords[importRecord.GrootboekNr].Debet = kostenplaatsBestand.KostenplaatsRecords[importRecord.GrootboekNr].Debet + debet;
                                kostenplaatsBestand.KostenplaatsRecords[importRecord.GrootboekNr].Credit = kostenplaatsBestand.KostenplaatsRecords[importRecord.GrootboekNr].Credit + credit;
                            }
                            else
                            {
                                KostenplaatsRecord kostenplaatsRecord = new KostenplaatsRecord();
                                kostenplaatsRecord.Debet = debet;
                                kostenplaatsRecord.Credit = credit;

                                kostenplaatsBestand.KostenplaatsRecords.Add(importRecord.GrootboekNr, kostenplaatsRecord);
                            }

                        }

                    }

                }
            }


            // The last cost center is never written out inside the loop, because no later row
            // changes the code, so it is saved here. kostenplaatscode is non-empty once any
            // regular row has been processed, since it always starts with "_".
            if (klantrelatie.Kostenplaatsadministratie)
            {
                //nog 1 bewaren restant beneden
                if (!string.IsNullOrEmpty(kostenplaatscode))
                {
                    //aanmaken of bijwerken kostenplaatsadministratie (Klantrelatie en bronbestanden)
                    string kostenplaats_id = klantrelatie.Handelsnaam.Trim() + kostenplaatscode;
                    Klantrelatie kostenplaatsRelatie = klantrelatielijst.FirstOrDefault(x => x.Handelsnaam == kostenplaats_id);

                    if (kostenplaatsRelatie == null)
                    {
                        kostenplaatsRelatie = new Klantrelatie();
                        kostenplaatsRelatie.Handelsnaam = kostenplaats_id;
                        kostenplaatsRelatie.Handelsnaam_Rapportage = ((kostenplaatsOmschrijving != "") ? klantrelatie.Handelsnaam_Rapportage + " - " + kostenplaatsOmschrijving :
                                         klantrelatie.Handelsnaam_Rapportage + " - " + kostenplaatscode.Substring(1)).Trim();
                        kostenplaatsRelatie.Ondernemingsvorm = "Kostenplaats";
                        kostenplaatsRelatie.Kostenplaatscode = kostenplaatscode.Substring(1);
                        kostenplaatsRelatie.Kostenplaatsomschrijving = kostenplaatsOmschrijving;
                        kostenplaatsRelatie.Moederbedrijf_ID = klantrelatie.Handelsnaam;

                        klantrelatielijst.Add(kostenplaatsRelatie);
                    }

                    if (kostenplaatsRelatie.Verwijderd)
                    {
                        //pas handelsnaam evt aan.
                        kostenplaatsRelatie.Handelsnaam_Rapportage = ((kostenplaatsOmschrijving != "") ? klantrelatie.Handelsnaam_Rapportage + " - " + kostenplaatsOmschrijving :
                                                            klantrelatie.Handelsnaam_Rapportage + " - " + kostenplaatscode.Substring(1)).Trim();
                        kostenplaatsRelatie.Kostenplaatsomschrijving = kostenplaatsOmschrijving;
                        kostenplaatsRelatie.Verwijderd = false;
                    }

                    kostenplaatsRelatie.OndergrensRapportageperiode = klantrelatie.OndergrensRapportageperiode;
                    kostenplaatsRelatie.AantalPeriodes = klantrelatie.AantalPeriodes;
                    kostenplaatsRelatie.StartPeriode = klantrelatie.StartPeriode;
                    kostenplaatsRelatie.ValutaKoers = klantrelatie.ValutaKoers;
                    kostenplaatsRelatie.BalansKoers = klantrelatie.BalansKoers;
                    kostenplaatsRelatie.ResultaatKoers = klantrelatie.ResultaatKoers;
                    kostenplaatsBestand.VolledigPad = DirectoryMgr.VolledigPadVanKostenplaatsenbestand(klantrelatielijst.FirstOrDefault(x => x.Handelsnaam == kostenplaats_id), maand, jaar);
                    kostenplaatsBestand.Moederbedrijf_ID = klantrelatie.Handelsnaam;
                    kostenplaatsBestand.Id = kostenplaats_id;
                    kostenplaatsBestand.Jaar = jaar;
                    kostenplaatsBestand.Maand = maand;

                    kostenplaatsBestand.Klantrelatie = kostenplaatsRelatie;
                    kostenplaatsBestand.Opslaan(BronSoort);
                }
                // The relation list is saved once, after all cost centers, and only for
                // cost-center administrations.
                klantrelatielijst.Opslaan();
            }

            foreach (string gbCode in lijstMetReedsKomendeImportRecord_Ids)
            {

                //let op: kofferconstructies worden reeds vooraf bij het aanmaken van het bestand verwerkt!
                lijstGrootboeknrEnDataContainer.Remove(gbCode);
            }

            // Existence is checked before this method saves the file, so it reflects the state
            // before this import.
            bool nieuwBronbestand = !DataUtilities.BestaatBronbestand(klantrelatie, volledigPad);

            //gooi alle ongebruikte grootboekrekeningen uit het lijstGrootboeknrEnDataContainer, zodat
            //bedragen die niet in het import-excel voorkomen op 0 worden gezet

            foreach (KeyValuePair<string, DataContainer> keyValuePair in lijstGrootboeknrEnDataContainer)
            {
                //Er wordt bij klanten via koppelingen geen rekening-resultaat omzet meer bepaald. De rekening gesloten permanent wordt
                //dan beneden nulgezet. Vandaar een extra controle om enkel de pakket omzet nul te zetten
                if (nieuwBronbestand || opBasisVanKlant != null || BronSoort != BronSoort.Rekeningomzet || !keyValuePair.Value.Id.StartsWith("2"))
                {
                    // Same restriction as in Converteren, using the BronSoort argument instead of
                    // the PreConverter's.
                    if (nieuwBronbestand || opBasisVanKlant != null || BronSoort != BronSoort.Pakketomzet || keyValuePair.Value.Id.StartsWith("2"))
                    {
                        keyValuePair.Value.Rubricering[keyValuePair.Key].Credit = 0;
                        keyValuePair.Value.Rubricering[keyValuePair.Key].Debet = 0;
                    }
                }
            };

            //bij prognosepakketten wordt de onderste maandlaag op basis van de op basis van klant nemen
            if (opBasisVanKlant != null)
            {
                try
                {
                    // Reads the file currently stored at the target path, which still holds the
                    // previous save because Opslaan comes later, and copies its journal postings
                    // into the new file. Any failure here is swallowed and the import continues.
                    Bronbestand bestandVorigeMaand = new Bronbestand(bronbestand.VolledigPad);
                    bestandVorigeMaand.Inlezen();
                    bronbestand.JournaalpostenOvernemen(bestandVorigeMaand);
                }
                catch { }

            }

            // The flag is stored and the file saved whether or not the previous-file step
            // succeeded.
            bronbestand.nulRegelsNietInlezen = nulRegelsNietInlezen;
            bronbestand.Opslaan();
            return bronbestand;


        }

        //***************************************************************
        public static BudgetBestand ConverterenDBKoppelingBudget(DataTable dtInput, Bronbestand bronbestandTemplate, KlantrelatieLijst klantrelatielijst,
                                                 Klantrelatie klantrelatie, int maand, int jaar, ScenarioItem scenarioitem,
                                                 BronSoort BronSoort, bool getallenAfronden = false)
        {
            // Turns budget rows into budget files for one month and scenario. Rows are grouped per
            // cost center, ledger and description; each group's saldo is debit minus credit, and
            // groups are processed by cost center, then ledger. Without cost centers, every amount
            // goes into one budget file whose totals are rolled up and which is returned. With
            // cost centers, each center gets its own budget file. When the code changes, that
            // file's totals are rolled up and copied into the mother file bb, the center's
            // relation is ensured and its file saved; bb is returned.
            BudgetBestand bb = null, kostenplaats_bb = null;
            BudgetBronbestand bbb = null;
            // bb receives the mother budget file only in cost-center mode; otherwise that file is
            // read into kostenplaats_bb, where every amount lands. In cost-center mode
            // kostenplaats_bb stays null until the first kept row, whose code always differs from
            // the empty previous code and so loads that center's file.
            string Grootboekcode = "";
            string Grootboekomschrijving = "";
            string Kostenplaatscode = "";
            string Kostenplaatsomschrijving = "";
            decimal Bedrag;
            string kostenplaatscodeVanVorige = "";
            string kostenplaatsomschrijvingVanVorige = "";
            
            // Example: two rows for ledger 4000 with description "Rent" and no cost center, one
            // with debit 100 and credit 0 and one with debit 0 and credit 30, form one group with
            // saldo 70. Rows for the same ledger with a different description form separate
            // groups. Cost-center fields are blank when the client has no cost-center
            // administration, so all rows share one center.
            var lijstKeys = dtInput.AsEnumerable()
                .GroupBy(tabel => new
                {
                    kostenplaatscode = klantrelatie.Kostenplaatsadministratie ? (tabel.Field<String>("Kostenplaatscode") ?? "").Trim() : "",
                    kostenplaatsomschrijving = klantrelatie.Kostenplaatsadministratie ? (tabel.Field<String>("kostenplaatsomschrijving") ?? "").Trim() : "",
                    grootboeknr = tabel.Field<String>("GrootboekNr").Trim(),
                    omschrijving = (tabel.Field<String>("Omschrijving") ?? "").Trim()
                })
            .OrderBy(g => g.Key.kostenplaatscode)
            .ThenBy(g => g.Key.grootboeknr)
                .Select(v => new
                {
                    grootboeknr = v.Key.grootboeknr,
                    omschrijving = v.Key.omschrijving,
                    kostenplaatscode = v.Key.kostenplaatscode,
                    kostenplaatsomschrijving = v.Key.kostenplaatsomschrijving,
                    saldo = v.Sum(x =>
                        {
                            // Both columns are converted from text; debit counts positive and
                            // credit negative in the saldo.
                            decimal debet = DataConverter.ConvertTextToAmount(x.Field<String>("Debet"));
                            decimal credit = DataConverter.ConvertTextToAmount(x.Field<String>("Credit"));

                            return debet - credit;
                        }
                    )
                });

            //bestaat er nog geen bestand gebruik dan het bronbestand zelf als template
            if (klantrelatie.Kostenplaatsadministratie)
                bb = LezenBudgetbestand(bronbestandTemplate, klantrelatie, "", maand, jaar, scenarioitem, BronSoort);
            else
                kostenplaats_bb = LezenBudgetbestand(bronbestandTemplate, klantrelatie, "", maand, jaar, scenarioitem, BronSoort);

            // When enabled, a BudgetBronbestand keeps every grouped row with its unrounded saldo
            // and raw cost-center code, and it is saved at the end.
            if (ConfigMgr.BudgetBronbestand)
                bbb = new BudgetBronbestand(klantrelatie, maand, jaar, scenarioitem);
            
            foreach (var r in lijstKeys)
            {
                if (ConfigMgr.BudgetBronbestand)
                {
                    bbb.BudgetRecords.Add(
                        new BudgetRecord()
                        {
                            GrootboekNr = r.grootboeknr,
                            Omschrijving = r.omschrijving,
                            Kostenplaats = r.kostenplaatscode,
                            Saldo = r.saldo
                        });
                }

                // Groups whose converted ledger code is empty or whitespace are skipped here,
                // though they were already recorded in the BudgetBronbestand above.
                Grootboekcode = DataUtilities.ConvertLettersToNumbers(r.grootboeknr);
                if (!string.IsNullOrEmpty(Grootboekcode) && !string.IsNullOrEmpty(Grootboekcode.Trim()))
                {
                    Grootboekomschrijving = r.omschrijving;
                    // Uses the same underscore prefix and file-name cleaning as the source-file
                    // import; without cost centers this gives "_" for every row.
                    Kostenplaatscode = "_" + string.Join("",
                    r.kostenplaatscode.Split(Path.GetInvalidFileNameChars()));
                    Kostenplaatsomschrijving = r.kostenplaatsomschrijving;
                    // With rounding on, Math.Round on a decimal uses banker's rounding, so 2.5
                    // becomes 2 and 3.5 becomes 4.
                    Bedrag = getallenAfronden ? Math.Round(r.saldo) : r.saldo;

                    // Entered on the first row of each cost center, and case-insensitive as in the
                    // source-file import.
                    if (klantrelatie.Kostenplaatsadministratie && Kostenplaatscode.ToUpper() != kostenplaatscodeVanVorige.ToUpper())
                    {
                        // The previous center is written out before kostenplaats_bb is replaced
                        // below. Totals are rolled up first, so BijwerkenMoederbedrijf copies
                        // rolled-up parent amounts into bb.
                        if (!string.IsNullOrEmpty(kostenplaatscodeVanVorige))
                        {
                            //Bijwerken aanwezig BudgetContainer-saldo met incl. recursieve invulling parent(s)
                            BijwerkenTotaalbedragen(kostenplaats_bb.Budgetten, BronSoort);

                            //Recursief Kostenplaatsen budget child saldi optellen in liMoederbudgetbestand in overeenkomstige BudgetContainers
                            BijwerkenMoederbedrijf(bb, kostenplaatscodeVanVorige.Substring(1), kostenplaats_bb.Budgetten, BronSoort);

                            //aanmaken of bijwerken kostenplaatsadministratie (Klantrelatie en bronbestanden)
                            string kostenplaats_id = klantrelatie.Handelsnaam.Trim() + kostenplaatscodeVanVorige;
                            Klantrelatie kl = klantrelatielijst.FirstOrDefault(x => x.Handelsnaam == kostenplaats_id);

                            if (kl == null)
                            {
                                kl = new Klantrelatie();
                                kl.Handelsnaam = kostenplaats_id;
                                kl.Handelsnaam_Rapportage = ((kostenplaatsomschrijvingVanVorige != "") ? klantrelatie.Handelsnaam_Rapportage + " - " + kostenplaatsomschrijvingVanVorige :
                                                    klantrelatie.Handelsnaam_Rapportage + " - " + kostenplaatscodeVanVorige.Substring(1)).Trim();
                                kl.Ondernemingsvorm = "Kostenplaats";
                                kl.Kostenplaatscode = kostenplaatscodeVanVorige.Substring(1);
                                kl.Kostenplaatsomschrijving = kostenplaatsomschrijvingVanVorige;
                                kl.Moederbedrijf_ID = klantrelatie.Handelsnaam;

                                klantrelatielijst.Add(kl);
                            }

                            if (kl.Verwijderd)
                            {
                                //pas handelsnaam evt aan.
                                kl.Handelsnaam_Rapportage = ((kostenplaatsomschrijvingVanVorige != "") ? klantrelatie.Handelsnaam_Rapportage + " - " + kostenplaatsomschrijvingVanVorige :
                                                                    klantrelatie.Handelsnaam_Rapportage + " - " + kostenplaatscodeVanVorige.Substring(1)).Trim();
                                kl.Kostenplaatsomschrijving = kostenplaatsomschrijvingVanVorige;
                                kl.Verwijderd = false;
                            }

                            kl.OndergrensRapportageperiode = klantrelatie.OndergrensRapportageperiode;
                            kl.AantalPeriodes = klantrelatie.AantalPeriodes;
                            kl.StartPeriode = klantrelatie.StartPeriode;
                            kl.ValutaKoers = klantrelatie.ValutaKoers;
                            kl.BalansKoers = klantrelatie.BalansKoers;
                            kl.ResultaatKoers = klantrelatie.ResultaatKoers;

                            // Only the center's budget file is saved here; klantrelatielijst is
                            // not saved in this path.
                            kostenplaats_bb.Opslaan();
                        }

                        // With this setting the new center's relation is created at once and the
                        // list saved immediately; an existing relation is left as it is.
                        if (ConfigMgr.LanlerixSQL)
                        {
                            //Bij deze koppeling worden nog wel de kostenplaatsen weggeschreven
                            //als kostenplaats (hoofd-)administratie zijn.
                            string kostenplaats_id = klantrelatie.Handelsnaam.Trim() + Kostenplaatscode;
                            Klantrelatie kl_temp = klantrelatielijst.FirstOrDefault(x => x.Handelsnaam == kostenplaats_id);

                            if (kl_temp == null)
                            {
                                kl_temp = new Klantrelatie();
                                kl_temp.Handelsnaam = kostenplaats_id;
                                kl_temp.Handelsnaam_Rapportage = ((Kostenplaatsomschrijving != "") ? klantrelatie.Handelsnaam_Rapportage + " - " + Kostenplaatsomschrijving :
                                                    klantrelatie.Handelsnaam_Rapportage + " - " + Kostenplaatscode.Substring(1)).Trim();
                                kl_temp.Ondernemingsvorm = "Kostenplaats";
                                kl_temp.Kostenplaatscode = Kostenplaatscode.Substring(1);
                                kl_temp.Kostenplaatsomschrijving = Kostenplaatsomschrijving;
                                kl_temp.Moederbedrijf_ID = klantrelatie.Handelsnaam;

                                klantrelatielijst.Add(kl_temp);

                                klantrelatielijst.Opslaan();
                            }
                        }

                        //lezen budgetbestand van de kostenplaats zelf (kostenplaats aktueel)
                        kostenplaats_bb = LezenBudgetbestand(bronbestandTemplate, klantrelatie, Kostenplaatscode, maand, jaar, scenarioitem, BronSoort);
                    }

                    DataContainer bc_bb_templ;

                    bc_bb_templ = null;

                    // A ledger mapped to a container adds its amount to the container with the
                    // same Id in the current budget file. A ledger unknown to the template is
                    // added to it as an empty ImportRecord, and the template is saved after the
                    // loop. A ledger known only as an ImportRecord is ignored.
                    if (bronbestandTemplate.LijstVanImportRecIdEnDataContainerComb.ContainsKey(Grootboekcode))
                    {
                        bc_bb_templ = bronbestandTemplate.LijstVanImportRecIdEnDataContainerComb[Grootboekcode];

                        if (kostenplaats_bb.BudgetContainersAlsPlatteLijst.ContainsKey(bc_bb_templ.Id))
                        {
                            //vullen budgetbestand per kostenplaats
                            kostenplaats_bb.BudgetContainersAlsPlatteLijst[bc_bb_templ.Id].Bedrag += Bedrag;
                        }
                    }
                    else if (!bronbestandTemplate.ImportRecords.ContainsKey(Grootboekcode))
                    {

                        ImportRecord importRecord;
                        importRecord = new ImportRecord();
                        importRecord.GrootboekNr = Grootboekcode;
                        importRecord.Omschrijving = Grootboekomschrijving;
                        bronbestandTemplate.ImportRecords.Add(Grootboekcode, importRecord);
                    }

                    // Updated only for rows with a non-empty ledger, so skipped rows do not affect
                    // cost-center change detection.
                    kostenplaatscodeVanVorige = Kostenplaatscode;
                    kostenplaatsomschrijvingVanVorige = Kostenplaatsomschrijving;
                }
            }

            // The template is saved even when nothing was added to it.
            bronbestandTemplate.Opslaan();

            if (klantrelatie.Kostenplaatsadministratie)
            {
                // The last cost center is written out here, since the loop only writes out a
                // center when a later row changes the code.
                if (!string.IsNullOrEmpty(kostenplaatscodeVanVorige))
                {
                    //Bijwerken aanwezig BudgetContainer-saldo met incl. recursieve invulling parent(s)
                    BijwerkenTotaalbedragen(kostenplaats_bb.Budgetten, BronSoort);

                    //Recursief Kostenplaatsen budget child saldi optellen in liMoederbudgetbestand in overeenkomstige BudgetContainers
                    BijwerkenMoederbedrijf(bb, kostenplaatscodeVanVorige.Substring(1), kostenplaats_bb.Budgetten, BronSoort);

                    //aanmaken of bijwerken kostenplaatsadministratie (Klantrelatie en bronbestanden)
                    string kostenplaats_id = klantrelatie.Handelsnaam.Trim() + kostenplaatscodeVanVorige;
                    Klantrelatie kl = klantrelatielijst.FirstOrDefault(x => x.Handelsnaam == kostenplaats_id);

                    if (kl == null)
                    {
                        kl = new Klantrelatie();
                        kl.Handelsnaam = kostenplaats_id;
                        kl.Handelsnaam_Rapportage = ((kostenplaatsomschrijvingVanVorige != "") ? klantrelatie.Handelsnaam_Rapportage + " - " + kostenplaatsomschrijvingVanVorige :
                                                        klantrelatie.Handelsnaam_Rapportage + " - " + kostenplaatscodeVanVorige.Substring(1)).Trim();
                        kl.Ondernemingsvorm = "Kostenplaats";
                        kl.Kostenplaatscode = kostenplaatscodeVanVorige.Substring(1);
                        kl.Kostenplaatsomschrijving = kostenplaatsomschrijvingVanVorige;
                        kl.Moederbedrijf_ID = klantrelatie.Handelsnaam;

                        klantrelatielijst.Add(kl);
                    }

                    if (kl.Verwijderd)
                    {
                        //pas handelsnaam evt aan.
                        kl.Handelsnaam_Rapportage = ((kostenplaatsomschrijvingVanVorige != "") ? klantrelatie.Handelsnaam_Rapportage + " - " + kostenplaatsomschrijvingVanVorige :
                                                            klantrelatie.Handelsnaam_Rapportage + " - " + kostenplaatscodeVanVorige.Substring(1)).Trim();
                        kl.Kostenplaatsomschrijving = kostenplaatsomschrijvingVanVorige;
                        kl.Verwijderd = false;
                    }

                    kl.OndergrensRapportageperiode = klantrelatie.OndergrensRapportageperiode;
                    kl.AantalPeriodes = klantrelatie.AantalPeriodes;
                    kl.StartPeriode = klantrelatie.StartPeriode;
                    kl.ValutaKoers = klantrelatie.ValutaKoers;
                    kl.BalansKoers = klantrelatie.BalansKoers;
                    kl.ResultaatKoers = klantrelatie.ResultaatKoers;

                    kostenplaats_bb.Opslaan();
                }

                // In cost-center mode the mother file is returned; this method does not save it.
                kostenplaats_bb = bb;
            }
            else
            {
                // Without cost centers, the single file's totals are rolled up but not saved here;
                // the caller receives the file.
                BijwerkenTotaalbedragen(kostenplaats_bb.Budgetten, BronSoort);
            }

            if (ConfigMgr.BudgetBronbestand)
            {
                bbb.Opslaan();
            }

            return kostenplaats_bb;
        }

        //***************************************************************
        //Methode om het budgetbestand of de respectievelijke kostenplaatsbestanden van een administratie
        //in te lezen.
        public static BudgetBestand LezenBudgetbestand(
            Bronbestand bronbestandTemplate,
            Klantrelatie klantrelatie, string kostenplaatscode, int maand,
            int jaar, ScenarioItem scenarioitem, BronSoort bronsoort)
        {
            // Loads the budget file for a client, or for one of its cost centers when a code is
            // given, and prepares it for new amounts. An existing file has its amounts and
            // per-center breakdowns cleared and its manual names refreshed from the template,
            // under the same Rekeningomzet and Pakketomzet limits as the import. A file without
            // budgets gets a zero-amount container tree copied from the template.
            BudgetBestand bb;

            string volledigPad = DirectoryMgr.VolledigPadVanBudgetBestand(
                klantrelatie.Handelsnaam, maand, jaar, scenarioitem);
            // The code is appended to the trimmed trade name, so "Shop" with "_KP01" reads the
            // file of "Shop_KP01", matching the relation ids built by the converters.
            if (!string.IsNullOrEmpty(kostenplaatscode))
            {
                volledigPad = DirectoryMgr.VolledigPadVanBudgetBestand(
                    klantrelatie.Handelsnaam.Trim() + kostenplaatscode, maand, jaar, scenarioitem);
            }

            bb = new BudgetBestand(volledigPad);

            bb.Inlezen();

            if (bb.Budgetten.Count() != 0)
            {

                //BudgetContainers die nog niet in het bronbestand (balans) worden gebruikt
                //krijgen geen waarde mee en vice versa
                foreach (KeyValuePair<string, BudgetContainer> bronBudgetContainer in bb.BudgetContainersAlsPlatteLijst)
                {
                    // For Rekeningomzet, containers whose Id starts with "2" keep their values;
                    // for Pakketomzet, all other containers keep theirs; every other kind resets
                    // all containers.
                    if (bronsoort != BronSoort.Rekeningomzet || !bronBudgetContainer.Value.Id.StartsWith("2"))
                    {
                        if (bronsoort != BronSoort.Pakketomzet || bronBudgetContainer.Value.Id.StartsWith("2"))
                        {
                            // Takes the manual name from the template container with the same Id.
                            bronBudgetContainer.Value.HandmatigToegewezenNaam = bronbestandTemplate.DataContainersAlsPlatteLijst[bronBudgetContainer.Value.Id].HandmatigToegewezenNaam;

                            bronBudgetContainer.Value.Bedrag = 0;
                            bronBudgetContainer.Value.KostenplaatsBudget = new LDictionary<string, decimal>();
                        }
                    }
                }

                return bb;
            }
            else
            {
                // Only the template's top-level containers are iterated here, and
                // AanmakenSubContainers copies the rest of the tree. Top-level containers get the
                // Budgetbestand reference, while children get only a Parent link.
                foreach (DataContainer dc in bronbestandTemplate.Datacontainers.Values)
                {
                    BudgetContainer bc = new BudgetContainer()
                    {
                        Bedrag = 0.0M,
                        IsDebet = dc.IsDebet,
                        Naam = dc.Naam,
                        Budgetbestand = bb
                    };

                    bb.Budgetten.Add(bc.Naam, bc);

                    // nu recursief de children ook toevoegen
                    AanmakenSubContainers(bc, dc.SubContainers);
                }

                return bb;
            }
        }

        //***************************************************************
        //Methode AanmakenSubContainers maakt alle subcontainers aan op basis het bronestand. En
        //zet deze in een lege lijst in een budgetcontainer. 
        public static void AanmakenSubContainers(BudgetContainer parent, LDictionary<string, DataContainer> children)
        {
            // Recursively mirrors a DataContainer subtree under a BudgetContainer. Each non-null
            // child gets a zero-amount BudgetContainer with the same name, debit side and display
            // name, linked to its parent and keyed by Naam. The parent's SubContainers dictionary
            // is created on first use, so a childless parent keeps it null.
            if (children == null)
                return;

            foreach (DataContainer dc in children.Values)
            {
                if (dc != null)
                {
                    BudgetContainer bCont = new BudgetContainer()
                    {
                        Bedrag = 0.0M,
                        IsDebet = dc.IsDebet,
                        Naam = dc.Naam,
                        HandmatigToegewezenNaam = dc.WeergaveNaam,
                        Parent = parent
                    };

                    if (parent.SubContainers == null)
                    {
                        parent.SubContainers = new LDictionary<string, BudgetContainer>();
                    }

                    parent.SubContainers.Add(bCont.Naam, bCont);

                    AanmakenSubContainers(bCont, dc.SubContainers);
                }
            }
        }

        //***************************************************************
        //Methode BijwerkenTotaalbedragen herberekend de parent bedragen een recursief door child subcontainers. 
        //tov het gefloate originele basisbestand de signing van de bedragen.
        public static void BijwerkenTotaalbedragen(LDictionary<string, BudgetContainer> children, BronSoort BronSoort)
        {
            // Adds every nonzero container's amount to all its ancestors through the Parent links
            // and recurses through the tree. Containers excluded by the Rekeningomzet and
            // Pakketomzet rule are skipped together with their subtrees. Example: C holds B, which
            // holds A, with C = 0, B = 50 and A = 100. Visiting B adds 50 to C; visiting A then
            // adds 100 to B and C, giving B = 150 and C = 150.
            if (children == null)
                return;

            foreach (BudgetContainer bCont in children.Values)
            {
                if (BronSoort != BronSoort.Rekeningomzet || !bCont.Id.StartsWith("2"))
                {
                    if (BronSoort != BronSoort.Pakketomzet || bCont.Id.StartsWith("2"))
                    {
                        if (bCont != null)
                        {
                            BudgetContainer parent = bCont;
                            decimal subBedrag = parent.Bedrag;
                            if (subBedrag != 0.0M)
                            {
                                while (parent != null)
                                {
                                    // The container's own amount goes to each ancestor but is not
                                    // added to itself.
                                    if (parent != bCont)
                                        parent.Bedrag = parent.Bedrag + subBedrag;

                                    parent = parent.Parent;
                                }
                            }
                            // Children are visited after their parent, so the parent amount read
                            // above does not yet include its children, and nothing is counted
                            // twice.
                            BijwerkenTotaalbedragen(bCont.SubContainers, BronSoort);
                        }
                    }
                }
            }
        }

        //***************************************************************
        //Methode BijwerkenMoederbedrijf bestand herberekend de bedragen in het moederbudgetbestand van het (kostenplaats)-budgetbestand.
        //Voorwaarde: alle bedragen hebben hetzelfde financiele plus teken. Minteken derhalve zowel bij parent als child
        public static void BijwerkenMoederbedrijf(BudgetBestand moederbedrijf, string kostenplaats_id, LDictionary<string, BudgetContainer> children, BronSoort BronSoort)
        {
            // Copies each nonzero cost-center container amount into the mother file's container
            // with the same Id, as a KostenplaatsBudget entry keyed by the code passed in, then
            // recurses into its children. Because it runs after BijwerkenTotaalbedragen, parent
            // containers pass on their rolled-up totals as well as leaves. Excluded containers and
            // their subtrees are skipped as in BijwerkenTotaalbedragen.
            if (children == null)
                return;

            foreach (BudgetContainer kp_bc in children.Values)
            {
                if (BronSoort != BronSoort.Rekeningomzet || !kp_bc.Id.StartsWith("2"))
                {
                    if (BronSoort != BronSoort.Pakketomzet || kp_bc.Id.StartsWith("2"))
                    {
                        if (kp_bc != null)
                        {
                            // Zero amounts are not recorded, but the container's children are
                            // still visited.
                            if (kp_bc.Bedrag != 0)
                            {
                                //stap 1: het juiste bedrag in het moederbestand invullen
                                if (moederbedrijf.BudgetContainersAlsPlatteLijst.ContainsKey(kp_bc.Id))
                                {
                                    // Containers are matched by Id, and a cost-center container
                                    // without a counterpart in the mother file is skipped.
                                    BudgetContainer b_bedrag = moederbedrijf.BudgetContainersAlsPlatteLijst[kp_bc.Id];

                                    if (b_bedrag.KostenplaatsBudget == null)
                                    {
                                        b_bedrag.KostenplaatsBudget = new LDictionary<string, decimal>();
                                    }

                                    // Amounts for the same cost center are summed; for example,
                                    // 300 and then 200 for KP01 give 500. The mother container's
                                    // own Bedrag is not changed.
                                    if (b_bedrag.KostenplaatsBudget.ContainsKey(kostenplaats_id))
                                    {
                                        b_bedrag.KostenplaatsBudget[kostenplaats_id] = b_bedrag.KostenplaatsBudget[kostenplaats_id] + kp_bc.Bedrag;
                                    }
                                    else
                                    {
                                        b_bedrag.KostenplaatsBudget.Add(kostenplaats_id, kp_bc.Bedrag);
                                    }
                                }

                            }
                            BijwerkenMoederbedrijf(moederbedrijf, kostenplaats_id, kp_bc.SubContainers, BronSoort);
                        }
                    }
                }
            }
        }
    }
}
