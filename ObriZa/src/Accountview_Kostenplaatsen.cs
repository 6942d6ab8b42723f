/*
 * Turns Accountview dBase/FoxPro table files into a per-period trial balance split by cost centre
 * and cost carrier, for the connector base class it extends. GetAdministraties reads the
 * administration list from the data directory into a dictionary that the Administraties and
 * Administratie properties expose and select from. Inlezen reads period, transaction, ledger,
 * cost-centre and cost-carrier tables through ReadTable, sums amounts up to the requested period,
 * and returns Debet/Credit rows. The parsed tables are cached in static fields shared by all
 * instances, and setting Administratie clears them so the next Inlezen rereads the files.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using System.Data;
using System.Runtime.InteropServices;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using ValbeVel;
using ObriZa.AccountView;
using BelvaRix;
using Noogen.Validation;

namespace ObriZa
{
    public class Accountview_Kostenplaatsen : PakketKoppelingBaseKostenplaatsen
    {
        /// <summary>
        /// Created lazily by Formulier and reset to null when the form is disposed; DataDir and
        /// KostenplaatKolom are read from it at load time.
        /// </summary>
        private Forms.FrmAccountview_Kostenplaatsen formulier;
        private string administratie;
        /// <summary>
        /// Keyed by "name - directory" as built in SetAdministratie; each value's AdministratieKey
        /// equals its dictionary key.
        /// </summary>
        private Dictionary<string, AccountviewAdministratie> administraties = new Dictionary<string, AccountviewAdministratie>();
        private FrmProgress ecd;

        /// <summary>
        /// Caches shared by every instance, filled by Inlezen and cleared by the Administratie
        /// setter so a new selection is never answered with another administration's data.
        /// </summary>
        public static DataTable periodenTable = null;
        public static DataSet exportData = null;
        public static DataTable transactTable = null;
        public static DataTable ledgerTable = null;
        public static DataTable costTable = null;
        public static DataTable pcTable = null;

        /// <summary>
        /// Looks up the entry whose AdministratieKey equals the selected Administratie, giving null
        /// when nothing is selected or the key is not loaded.
        /// </summary>
        private AccountviewAdministratie AdministratieID
        {
            get
            {
                return administraties.Where(admin => admin.Value.AdministratieKey.Equals(Administratie)).Select(admin => admin.Value).FirstOrDefault();
            }
        }

        public override bool Beschikbaar
        {
            // Available when the licence list holds either the Accountview licence type or the
            // all-packages type.
            get { return SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.DBACCVW || t == SettingsDBKoppeling.LicentieType.DBALLES); }
        }

        public override Form Formulier
        {
            get
            {
                // The subscriptions are made only when the form is created, so each form instance
                // is wired exactly once; after disposal a fresh form is built and wired again.
                if (formulier == null)
                {
                    formulier = new Forms.FrmAccountview_Kostenplaatsen();
                    formulier.Disposed += formulier_Disposed;
                    formulier.OnSettingsChanged += formulier_OnSettingsChanged;
                }
                return formulier;
            }
        }

        public override bool? RequieresLogin
        {
            get { return false; }
        }

        public override List<string> Administraties
        {
            get
            {
                // Loads the list only while it is empty and a data directory is set, so repeated
                // reads reuse the dictionary until settings change.
                if (!string.IsNullOrEmpty(formulier.DataDir) && (administraties == null || administraties.Count == 0))
                {
                    GetAdministraties();
                }

                // Sorted by administration code and then by name, and only the keys are returned;
                // these keys are what the Administratie setter expects.
                return administraties.OrderBy(admin => admin.Value.AdministratieCode).ThenBy(admin => admin.Value.AdministratieNaam).Select(admin => admin.Value.AdministratieKey).ToList();
            }
        }

        public override string Administratie
        {
            get { return administratie; }
            set
            {
                administratie = value;
                // Clearing exportData makes Inlezen reread all table files, pcTable included, on
                // its next call.
                periodenTable = null;
                exportData = null;
                transactTable = null;
                ledgerTable = null;
                costTable = null;
            }
        }

        public override FrmProgress Progress { get => ecd; set => ecd = value; }

        public override string FinancieelPakket
        {
            get { return "Accountview"; }
        }

        public override string PakketID
        {
            get { return "Accountview_db"; }
        }

        public override bool InclusiefKostendragers
        {
            get { return true; }
        }

        private void formulier_OnSettingsChanged(object sender, EventArgs e)
        {
            // With no install directory the list is replaced by an empty dictionary; otherwise it
            // is reloaded from the data directory before listeners are told the list changed.
            if (string.IsNullOrEmpty(SettingsDBKoppeling.AccountviewInstallDir))
            {
                administraties = new Dictionary<string, AccountviewAdministratie>();
            }
            else
            {
                GetAdministraties();
            }
            AdministratiesChanged();
        }

        private void formulier_Disposed(object sender, EventArgs e)
        {
            // Dropping the reference lets the Formulier getter build a new form on next access
            // instead of returning a disposed one.
            formulier = null;
        }

        /// <summary>
        /// Reads exactly one field's bytes from the record reader, so the caller's position stays
        /// aligned with the next field; the row receives a typed value matching the column created
        /// by CreateNewCollumn.
        /// </summary>
        private void SetCollumnValue(ref DataRow newRow, ref FieldDescriptor field, ref BinaryReader recReader)
        {
            switch (field.fieldType)
            {
                case 'D': //Date field    
                    // Dates are eight ASCII characters, year, month and day, e.g. "20230415"
                    // becomes 15 April 2023.
                    var year = Encoding.ASCII.GetString(recReader.ReadBytes(4));
                    var month = Encoding.ASCII.GetString(recReader.ReadBytes(2));
                    var day = Encoding.ASCII.GetString(recReader.ReadBytes(2));
                    try
                    {
                        // A blank year or one of 1900 or earlier leaves the cell DBNull; any parse
                        // or range failure is rethrown with the original as inner exception.
                        if (!string.IsNullOrWhiteSpace(year) && int.Parse(year) > 1900)
                            newRow[field.fieldName] = new DateTime(int.Parse(year), int.Parse(month), int.Parse(day));
                    }
                    catch (Exception ex)
                    {
                        throw new Exception("Accountview dbconnectie: kan Datum niet parsen!", ex);
                    }
                    break;
                case 'Y': //Currency field
                    var currBytes = recReader.ReadBytes(Convert.ToInt32(field.fieldLen));
                    // The currency field is a 64-bit integer scaled by 10000 and rounded to cents,
                    // e.g. 1234567 gives 123.4567 and then 123.46.
                    decimal dollarAmt = Math.Round((decimal)(BitConverter.ToInt64(currBytes, 0)) / 10000, 2);
                    newRow[field.fieldName] = dollarAmt;
                    break;
                case 'I': //Int32 field
                    var intBytes = recReader.ReadBytes(Convert.ToInt32(field.fieldLen));
                    // Only the first four bytes of the field are converted, as a little-endian
                    // Int32 on usual Windows hardware.
                    var intVal = BitConverter.ToInt32(intBytes, 0);
                    newRow[field.fieldName] = intVal;
                    break;
                default: //All other treated as text
                    // Text is decoded as ISO-8859-1 and padding spaces are trimmed.
                    var txt = Encoding.GetEncoding("ISO-8859-1").GetString(recReader.ReadBytes(Convert.ToInt32(field.fieldLen)));
                    newRow[field.fieldName] = txt.Trim();
                    break;
            }
        }

        /// <summary>
        /// Column types follow the same type letters as SetCollumnValue, so the values it assigns
        /// fit the column.
        /// </summary>
        private void CreateNewCollumn(DataTable table, FieldDescriptor field)
        {
            var col = new DataColumn();
            switch (field.fieldType)
            {
                case 'D': //Date field                         
                    col.DataType = Type.GetType("System.DateTime"); break;
                case 'Y': //Currency field
                    col.DataType = Type.GetType("System.Decimal"); break;
                case 'I': //Int32 field
                    col.DataType = Type.GetType("System.Int32"); break;
                default:
                    col.DataType = Type.GetType("System.String"); break;
            }
            col.ColumnName = field.fieldName;
            table.Columns.Add(col);
        }

        /// <summary>
        /// Returns a table holding only the columns named in fieldNames, in the order they appear
        /// in the file, with one row per non-deleted record.
        /// </summary>
        private DataTable ReadTable(string filename, string[] fieldNames)
        {
            var table = new DataTable();

            var fieldResults = new StringBuilder();

            //Get connection properties
            var admin = administraties[Administratie];
            var adminDir = string.Empty;
            // A directory containing a drive colon or starting with a UNC prefix is used as is,
            // e.g. "D:\AV\ADM1"; otherwise, e.g. "ADM1", it is taken relative to the form's data
            // directory.
            if (admin.AdministratieDirectory.Contains(":") || admin.AdministratieDirectory.StartsWith("\\\\"))
            {
                //Path contains the entire path
                adminDir = Path.Combine(admin.AdministratieDirectory, filename);
            }
            else
            {
                //Add file name
                adminDir = Path.Combine(Path.Combine(formulier.DataDir, admin.AdministratieDirectory), filename);
            }

            //Read file
            using (var reader = new BinaryReader(File.Open(adminDir, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
            {
                //Read Header
                var buffer = reader.ReadBytes(Marshal.SizeOf(typeof(DBFHeader)));
                // The buffer is pinned only long enough to copy it into the header struct, then
                // freed.
                var handle = GCHandle.Alloc(buffer, GCHandleType.Pinned);
                var head = (DBFHeader)Marshal.PtrToStructure(handle.AddrOfPinnedObject(), typeof(DBFHeader));
                handle.Free();

                //Read fields
                var fields = new ArrayList();
                // Field descriptors follow the header back to back until a carriage-return byte
                // marks the end of the descriptor list.
                while (!(13 == reader.PeekChar()))
                {
                    buffer = reader.ReadBytes(Marshal.SizeOf(typeof(FieldDescriptor)));
                    handle = GCHandle.Alloc(buffer, GCHandleType.Pinned);
                    var field = (FieldDescriptor)Marshal.PtrToStructure(handle.AddrOfPinnedObject(), typeof(FieldDescriptor));
                    fields.Add(field);
                    handle.Free();
                }

                //Skip backlink data
                reader.ReadBytes(264);

                //Add collumns
                foreach (var f in (from FieldDescriptor field in fields
                                   where fieldNames.Contains(field.fieldName)
                                   select field))
                {
                    // Only the first descriptor with a given name gets a column, which keeps
                    // Columns.Add from failing on a repeated name.
                    if (!table.Columns.Contains(f.fieldName))
                    {
                        var newField = f;
                        CreateNewCollumn(table, newField);
                    }
                }

                //Read records
                for (var x = 0; x <= head.numRecords - 1; x++) //Rows loop
                {
                    if (Progress != null)
                    {
                        // Progress runs from 0 to 1 over the records, e.g. with 5 records the
                        // third (x = 2) shows 0.5 and "50%".
                        var percent = (double)x / (head.numRecords - 1);
                        Progress.ToonProgressie(percent, string.Format("{0}%", (int)(percent * 100)), "Inlezen: " + filename);
                    }

                    buffer = reader.ReadBytes(head.recordLen);
                    var recReader = new BinaryReader(new MemoryStream(buffer));
                    var recDelChar = recReader.ReadByte();
                    // The first byte of each record is the deletion flag; flagged records are
                    // skipped as a whole.
                    if (!recDelChar.Equals(0x2A))  //Check for deleted record
                    {
                        var row = table.NewRow();
                        var addedFields = false;
                        foreach (FieldDescriptor f in fields)
                        {
                            // Unrequested fields are still skipped by their declared length so the
                            // reader stays aligned with the next field.
                            if (fieldNames.Contains(f.fieldName))
                            {
                                addedFields = true;
                                var newField = f;
                                SetCollumnValue(ref row, ref newField, ref recReader);
                            }
                            else
                            {
                                //Skip unused field
                                recReader.ReadBytes(f.fieldLen);
                            }
                        }
                        // Rows are added only when at least one requested field exists in the
                        // file, so a table missing every requested field stays empty.
                        if (addedFields)
                        {
                            table.Rows.Add(row);
                        }
                    }
                }
            }
            return table;
        }

        /// <summary>
        /// Builds the balance for jaar up to periode, one row per ledger account, cost centre and
        /// cost carrier, with the total on the Debet or Credit side.
        /// </summary>
        public override DataTable Inlezen(int periode, int jaar)
        {
            //Query voor Debet/Credit stadium: saldo<0 is credit en needs to be inverted
            var result = new DataTable();
            result.Columns.AddRange(new[] { new DataColumn("GrootboekNr", typeof(string)),
                                            new DataColumn("Omschrijving", typeof(string)),
                                            new DataColumn("Kostenplaatscode", typeof(string)),
                                            new DataColumn("Kostenplaatsomschrijving", typeof(string)),
                                            new DataColumn("Debet", typeof(string)),
                                            new DataColumn("Credit", typeof(string))});

            // Stores the chosen cost-centre column name in the shared settings before it is used
            // to pick fields and the lookup table below.
            SettingsDBKoppeling.AccountviewKostenplaatKolom = formulier.KostenplaatKolom;

            string[] periodesFields = { "PER_NR", "START_DATE" };
            // The period table is read once and reused until the Administratie setter clears it.
            if (periodenTable == null)
                periodenTable = ReadTable("ADM_PER.dbf", periodesFields);
            
            //Find relevant periods for the requested year
            //Check first period to prevent mapping errors
            var firstPeriod = periodenTable.AsEnumerable().Where(p => p.Field<int>("PER_NR") == 1).Select(p => p.Field<DateTime>("START_DATE")).First();
            // The start date of period 1 must fall in the requested year, otherwise the
            // administration is for another year and reading stops with an exception.
            if (!firstPeriod.Year.Equals(jaar))
            {
                throw new Exception("Gespecificeerd jaar is niet gevonden in de administratie!");
            }

            //Read tables and map them as DataSet
            if (exportData == null)
            {
                exportData = new DataSet("ExportData");

                //Transact table
                string[] fields1 = { "ACCT_NR", formulier.KostenplaatKolom, "PC_CODE", "PERIOD", "AMOUNT" };
                const string filename = "transact.dbf";
                transactTable = ReadTable(filename, fields1);
                exportData.Tables.Add(transactTable);

                //Ledger table
                string[] fields2 = { "ACCT_NR", "ACCT_NAME", "ACT_PY" };
                const string filename2 = "ledger.dbf";
                ledgerTable = ReadTable(filename2, fields2);
                exportData.Tables.Add(ledgerTable);

                //Cost table
                if (formulier.KostenplaatKolom == "COST_CODE")
                {
                    string[] fields3 = { "COST_CODE", "COST_DESC" };
                    const string filename3 = "cost.dbf";
                    costTable = ReadTable(filename3, fields3);
                    exportData.Tables.Add(costTable);
                }
                else if (formulier.KostenplaatKolom == "FIL_CODE")
                {
                    string[] fields3 = { "FIL_CODE", "FIL_DESC" };
                    const string filename3 = "filiaal.dbf";
                    costTable = ReadTable(filename3, fields3);
                    exportData.Tables.Add(costTable);
                }

                //Pc table
                string[] fields4 = { "PC_CODE", "PC_DESC" };
                const string filename4 = "pc_type.dbf";
                pcTable = ReadTable(filename4, fields4);
                exportData.Tables.Add(pcTable);
            }

            var tmperiode = periode;
            // When periode equals the key of KlantRelatie.AantalPeriodes the cutoff becomes 14, so
            // e.g. periode 12 with key 12 also takes in periods 13 and 14.
            if (KlantRelatie.AantalPeriodes.Key == periode)
                tmperiode = 14;

            var balanceData = from tRow in transactTable.AsEnumerable()
                              select new
                              {
                                  Grootboek = tRow.Field<string>("ACCT_NR"),
                                  Kostenplaats = tRow.Field<string>(formulier.KostenplaatKolom),
                                  Kostendrager = tRow.Field<string>("PC_CODE"),
                                  Periode = tRow.Field<int>("PERIOD"),
                                  Saldo = tRow.Field<decimal>("AMOUNT")
                              };

            // Amounts are cumulative: every transaction up to and including the cutoff period is
            // summed per ledger, cost centre and cost carrier, sorted by those three keys.
            var balanceResults = from x in balanceData
                                 where x.Periode <= tmperiode   
                                 group x by new { x.Grootboek, x.Kostenplaats, x.Kostendrager } into g
                                 orderby g.Key.Grootboek, g.Key.Kostenplaats, g.Key.Kostendrager
                                 select new
                                 {
                                     GrootboekNr = g.Key.Grootboek,
                                     Kostenplaats = g.Key.Kostenplaats,
                                     Kostendragercode = g.Key.Kostendrager,
                                     Saldo = g.Sum(r => r.Saldo)
                                 };
              
            foreach (var record in balanceResults.AsEnumerable())
            {
                // Find gbk info from other tables
                var omschrijvingResult = from gRow in ledgerTable.AsEnumerable()
                                         where gRow.Field<string>("ACCT_NR") == record.GrootboekNr
                                         select gRow.Field<string>("ACCT_NAME");
                // A ledger number missing from ledger.dbf yields an empty description rather than
                // an exception.
                var omschrijving = omschrijvingResult.Count() != 0 ? omschrijvingResult.First().ToString() : "";

                var kostenplaatsomschrijving = "";
                if (costTable != null && costTable.Rows != null && costTable.Rows.Count > 0)
                {
                    // Columns are taken by position so the same lookup works for cost.dbf and
                    // filiaal.dbf; position follows the field order in the file.
                    var kostenplaatsomschrijvingResult = from cRow in costTable.AsEnumerable()
                                                         where cRow.Field<string>(0) == record.Kostenplaats
                                                         select cRow.Field<string>(1);
                    kostenplaatsomschrijving = kostenplaatsomschrijvingResult.Count() != 0 ? kostenplaatsomschrijvingResult.First().ToString() : "";
                }


                var kostendragerNaam = "";
                if (pcTable != null && pcTable.Rows != null && pcTable.Rows.Count > 0)
                {
                    var kostendragerNaamResult = from cRow in pcTable.AsEnumerable()
                                                 where cRow.Field<string>("PC_CODE") == record.Kostendragercode
                                                 select cRow.Field<string>(1);
                    kostendragerNaam = kostendragerNaamResult.Count() != 0 ? kostendragerNaamResult.First().ToString() : "";
                }

                // The four output values come from format settings on KlantRelatie, each filled
                // from the same six looked-up values.
                var grootboek = DataUtilities.BepaalWaardeViaOpmaak(KlantRelatie.OpmaakRekeningnummer, record.GrootboekNr, omschrijving, record.Kostenplaats, kostenplaatsomschrijving, record.Kostendragercode, kostendragerNaam);
                var grootboekOmschrijving = DataUtilities.BepaalWaardeViaOpmaak(KlantRelatie.OpmaakRekeningomschrijving, record.GrootboekNr, omschrijving, record.Kostenplaats, kostenplaatsomschrijving, record.Kostendragercode, kostendragerNaam);
                var kpcode = DataUtilities.BepaalWaardeViaOpmaak(KlantRelatie.OpmaakKostenplaatscode, record.GrootboekNr, omschrijving, record.Kostenplaats, kostenplaatsomschrijving, record.Kostendragercode, kostendragerNaam);
                var kpoms = DataUtilities.BepaalWaardeViaOpmaak(KlantRelatie.OpmaakKostenplaatsomschrijving, record.GrootboekNr, omschrijving, record.Kostenplaats, kostenplaatsomschrijving, record.Kostendragercode, kostendragerNaam);

                // A negative total goes to Credit as a positive amount, e.g. -250.00 gives Debet 0
                // and Credit 250.00, while 100.00 gives Debet 100.00 and Credit 0.
                var isCredit = record.Saldo < 0;
                var saldo = isCredit ? (record.Saldo * -1) : record.Saldo;
                if (isCredit)
                    result.Rows.Add(grootboek, grootboekOmschrijving, kpcode, kpoms, 0, saldo);
                else
                    result.Rows.Add(grootboek, grootboekOmschrijving, kpcode, kpoms, saldo, 0);
            }

            return result;
        }

        public override string Validate()
        {
            return null;
        }

        /// <summary>
        /// Returns the last part after splitting on '-', trimmed, e.g. "0001 - Name - 42" gives
        /// "42"; a name without '-' comes back whole and trimmed.
        /// </summary>
        private string GetRelIDFromAdministratieNaam(string adminNaam)
        {
            var split = adminNaam.Split('-');
            var relId = split.Count() == 0 ? String.Empty : split[split.Count() - 1].Trim();

            return relId;
        }

        /// <summary>
        /// Adds an administration under the key "name - directory" unless that key already exists.
        /// </summary>
        private void SetAdministratie(string administratieNaam, string admDir, string admCode)
        {
            var administratieKey = string.Format("{0} - {1}", administratieNaam, admDir);
            var admin = administraties.Values.FirstOrDefault(a => a.AdministratieKey.Equals(administratieKey));
            if (admin != null)
            {
                // An identical repeat is ignored, but the same key with different parts, e.g. name
                // "A - B" with directory "C" against name "A" with directory "B - C", is logged
                // and rejected.
                if (!admin.AdministratieNaam.Equals(administratieNaam)
                 || !admin.AdministratieDirectory.Equals(admDir)
                 || !admin.AdministratieCode.Equals(admCode))
                {
                    Logger.Write(String.Format("\n\n\nAccountviewdbconnectie - Dubbele administratie gevonden - AdministratieDirectory = {0}, AdministratieNaam = {1}, AdministratieCode = {2}\n\n\n", admDir, administratieNaam, admCode));
                    throw new Exception("Dubbele administratie gevonden!");
                }
            }
            else
            {
                administraties.Add(administratieKey, new AccountviewAdministratie()
                {
                    AdministratieDirectory = admDir,
                    AdministratieNaam = administratieNaam,
                    AdministratieCode = admCode,
                    AdministratieKey = administratieKey
                });
            }
        }

        /// <summary>
        /// Rebuilds the administration list from sys_vfp\adm_list.dbf under the data directory; any
        /// exception is logged and swallowed, so the dictionary may be left partly filled or empty.
        /// </summary>
        private void GetAdministraties()
        {
            try
            {
                administraties.Clear();

                // The path is built by string concatenation, so DataDir is expected without a
                // trailing backslash.
                var filename = formulier.DataDir + "\\sys_vfp\\adm_list.dbf";

                var fieldResults = new StringBuilder();

                using (var reader = new BinaryReader(File.Open(filename, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
                {
                    //Read Header
                    var buffer = reader.ReadBytes(Marshal.SizeOf(typeof(DBFHeader)));
                    var handle = GCHandle.Alloc(buffer, GCHandleType.Pinned);
                    var head = (DBFHeader)Marshal.PtrToStructure(handle.AddrOfPinnedObject(), typeof(DBFHeader));
                    handle.Free();

                    //Read fields
                    var fields = new ArrayList();
                    while (!(13 == reader.PeekChar()))
                    {
                        buffer = reader.ReadBytes(Marshal.SizeOf(typeof(FieldDescriptor)));
                        handle = GCHandle.Alloc(buffer, GCHandleType.Pinned);
                        var field = (FieldDescriptor)Marshal.PtrToStructure(handle.AddrOfPinnedObject(), typeof(FieldDescriptor));
                        fields.Add(field);
                        handle.Free();
                    }

                    //Skip backlink data
                    reader.ReadBytes(264);

                    //Read records
                    for (var x = 0; x <= head.numRecords - 1; x++) //Rows loop
                    {
                        buffer = reader.ReadBytes(head.recordLen);
                        var recReader = new BinaryReader(new MemoryStream(buffer));
                        var HexString = Encoding.ASCII.GetString(buffer);

                        var administratieCode = string.Empty;
                        var administratieNaam = string.Empty;
                        var administratieDir = string.Empty;
                        var administratieNaamDisplay = string.Empty;

                        var recDelChar = recReader.ReadByte();
                        // Deleted entries are skipped; from the rest only the code, description
                        // and directory fields are kept and every field is read so the position
                        // stays aligned.
                        if (!recDelChar.Equals(0x2A))  //Check for deleted record
                        {
                            foreach (var field in fields)
                            {
                                var fld = (FieldDescriptor)field;
                                var bytes = recReader.ReadBytes(fld.fieldLen);
                                switch (fld.fieldName)
                                {
                                    case "ADM_CODE":
                                        administratieCode = Encoding.Default.GetString(bytes).Trim();
                                        break;
                                    case "ADM_DESC":
                                        administratieNaam = Encoding.Default.GetString(bytes).Trim();
                                        break;
                                    case "ADM_DIR":
                                        administratieDir = Encoding.Default.GetString(bytes).Trim();
                                        break;
                                }
                            }
                            // The display name is "code - description" when a code exists, else
                            // just the description, and it forms the first half of the dictionary
                            // key.
                            administratieNaamDisplay = !string.IsNullOrEmpty(administratieCode) ? string.Format("{0} - {1}", administratieCode, administratieNaam) : administratieNaam;

                            SetAdministratie(administratieNaamDisplay, administratieDir, administratieCode);
                        }
                    }

                    if (string.IsNullOrEmpty(Administratie) && administraties.Count > 0)
                    {
                        // Defaults to the first administration in sorted order; with an empty list
                        // no selection is made. The list is not empty here, so the Administraties
                        // getter does not call this method again.
                        Administratie = Administraties.First();
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Write(ex);
            }
        }

        /// <summary>
        /// Pack = 1 keeps the layout byte for byte with the 32-byte dBase file header, so
        /// Marshal.SizeOf reads exactly the header.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        struct DBFHeader
        {
            public byte version;
            public byte updateYear;
            public byte updateMonth;
            public byte updateDay;
            public Int32 numRecords;
            public Int16 headerLen;
            public Int16 recordLen;
            public Int16 reserved1;
            public byte incompleteTrans;
            public byte encryptionFlag;
            public Int32 reserved2;
            public Int64 reserved3;
            public byte MDX;
            public byte language;
            public Int16 reserved4;
        }

        /// <summary>
        /// Mirrors one 32-byte field descriptor; under the default ANSI marshalling fieldType is
        /// one byte and the name is an 11-byte string cut at its first zero byte.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        struct FieldDescriptor
        {
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 11)]
            public string fieldName;
            public char fieldType;
            public Int32 address;
            public byte fieldLen;
            public byte count;
            public Int16 reserved1;
            public byte workArea;
            public Int16 reserved2;
            public byte flag;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 7)]
            public byte[] reserved3;
            public byte indexFlag;
        }
    }
}
