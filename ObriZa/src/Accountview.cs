/*
 * Reads a bookkeeping package's data stored as dBase (DBF) files and turns it into a table of
 * debit and credit totals per ledger account. The list of administrations comes from
 * sys_vfp\adm_list.dbf under the settings form's data directory and is cached in a dictionary; the
 * form's settings-changed event reloads it. Inlezen reads three tables of the selected
 * administration through ReadTable, which marshals header and field-descriptor bytes into packed
 * structs, builds typed columns with CreateNewCollumn and fills rows with SetCollumnValue. The
 * form must exist, through Formulier, before the list or any table is read, because its DataDir is
 * dereferenced directly.
 */
namespace ObriZa
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Data;
    using System.IO;
    using System.Linq;
    using System.Runtime.InteropServices;
    using System.Text;
    using System.Windows.Forms;

    using Microsoft.Practices.EnterpriseLibrary.Logging;

    using Noogen.Validation;

    using ObriZa.AccountView;
    using ObriZa.Forms;

    using MelveVik;

    using BelvaRix;

    public class Accountview : PakketKoppelingBase
    {
        /// <summary>
        /// Keyed by the "name - directory" string built in SetAdministratie, which also stores that
        /// key as AdministratieKey. ReadTable indexes this dictionary with this.Administratie, so
        /// the selected key must be loaded or it throws KeyNotFoundException.
        /// </summary>
        private Dictionary<string, AccountviewAdministratie> administraties = new Dictionary<string, AccountviewAdministratie>();
        private FrmAccountview formulier;

        private AccountviewAdministratie AdministratieID
        {
            get
            {
                return (from admin in this.administraties where admin.Value.AdministratieKey.Equals(this.Administratie) select admin.Value).FirstOrDefault();
            }
        }

        /// <summary>
        /// True when the licence list holds either the package-specific licence type or the
        /// all-packages one.
        /// </summary>
        public override bool Beschikbaar { get { return SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.DBACCVW || t == SettingsDBKoppeling.LicentieType.DBALLES); } }

        public override Form Formulier
        {
            get
            {
                // Created lazily, once per form lifetime; the two handlers are attached only at
                // creation, so a new form gets them again after the old one is disposed.
                if (this.formulier == null)
                {
                    this.formulier = new FrmAccountview();
                    // Clearing the field on dispose makes the next Formulier call build a fresh
                    // form instead of returning a disposed one.
                    this.formulier.Disposed += this.formulier_Disposed;
                    this.formulier.OnSettingsChanged += this.formulier_OnSettingsChanged;
                }

                return this.formulier;
            }
        }

        public override bool? RequieresLogin
        {
            get
            {
                return false;
            }
        }

        public override List<string> Administraties
        {
            get
            {
                // Reloads only when a data directory is set and nothing is cached; an empty
                // directory returns whatever the dictionary holds, possibly nothing.
                if (!string.IsNullOrEmpty(this.formulier.DataDir) && ((this.administraties == null) || (this.administraties.Count == 0)))
                {
                    this.GetAdministraties();
                }

                // Keys are sorted by AdministratieCode first and AdministratieNaam second, so "01
                // - B" comes before "02 - A" whatever their names.
                return this.administraties.OrderBy(admin => admin.Value.AdministratieCode).ThenBy(admin => admin.Value.AdministratieNaam).Select(admin => admin.Value.AdministratieKey).ToList();
            }
        }

        public override string FinancieelPakket { get { return "Accountview"; } }

        public override string PakketID
        {
            get
            {
                return "Accountview_db";
            }
        }

        public Accountview(): base() { }

        #region Events

        private void formulier_OnSettingsChanged(object sender, EventArgs e)
        {
            // The test is on the install-directory setting, while GetAdministraties reads the
            // form's DataDir.
            if (string.IsNullOrEmpty(SettingsDBKoppeling.AccountviewInstallDir))
            {
                this.administraties = new Dictionary<string, AccountviewAdministratie>();
            }
            else
            {
                this.GetAdministraties();
            }

            // Listeners are notified in both branches, including when the list was just emptied.
            this.AdministratiesChanged();
        }

        private void formulier_Disposed(object sender, EventArgs e)
        {
            this.formulier = null;
        }

        #endregion

        /// <summary>
        /// Reads exactly one field's bytes from the record reader, so fields must be passed in
        /// descriptor order for the reader to stay aligned; the value type written must match the
        /// column type chosen by CreateNewCollumn.
        /// </summary>
        private void SetCollumnValue(ref DataRow newRow, ref FieldDescriptor field, ref BinaryReader recReader)
        {
            switch (field.fieldType)
            {
                case 'D':
                    // Dates are eight ASCII digits, year then month then day; this branch always
                    // reads 8 bytes, whatever fieldLen says.
                    string year = Encoding.ASCII.GetString(recReader.ReadBytes(4));
                    string month = Encoding.ASCII.GetString(recReader.ReadBytes(2));
                    string day = Encoding.ASCII.GetString(recReader.ReadBytes(2));
                    try
                    {
                        // A blank year or a year of 1900 or lower leaves the cell DBNull;
                        // non-numeric digits or an impossible month or day throw, wrapped in the
                        // outer exception.
                        if (year.Trim().Length > 0 && int.Parse(year) > 1900)
                        {
                            newRow[field.fieldName] = new DateTime(int.Parse(year), int.Parse(month), int.Parse(day));
                        }
                    }
                    catch (Exception ex)
                    {
                        throw new Exception("Accountview dbconnectie: kan Datum niet parsen!", ex);
                    }

                    break;
                case 'Y':
                    var currency = recReader.ReadBytes(Convert.ToInt32(field.fieldLen));
                    // The stored 64-bit integer carries four implied decimals and is cut to two:
                    // raw 1234567 becomes 123.4567 and then 123.46.
                    var currencyValue = Math.Round(Convert.ToDecimal(BitConverter.ToInt64(currency, 0)) / 10000, 2);
                    newRow[field.fieldName] = currencyValue;
                    break;
                case 'I':
                    byte[] inte = recReader.ReadBytes(Convert.ToInt32(field.fieldLen));
                    // Only the first four of fieldLen bytes are decoded, in the platform's byte
                    // order.
                    int integer = BitConverter.ToInt32(inte, 0);
                    newRow[field.fieldName] = integer;

                    break;
                default:
                    // Any other type is decoded as ISO-8859-1 text and trimmed of the padding
                    // spaces.
                    string val = Encoding.GetEncoding("ISO-8859-1").GetString(recReader.ReadBytes(Convert.ToInt32(field.fieldLen)));
                    newRow[field.fieldName] = val.Trim();
                    break;
            }
        }

        /// <summary>
        /// Maps the same type letters as SetCollumnValue; the two switches must be changed together
        /// or row assignment will fail or convert values.
        /// </summary>
        private void CreateNewCollumn(DataTable table, FieldDescriptor field)
        {
            DataColumn newColumn = new DataColumn();
            switch (field.fieldType)
            {
                case 'D':
                    newColumn.DataType = Type.GetType("System.DateTime");
                    break;
                case 'Y':
                    newColumn.DataType = Type.GetType("System.Decimal");
                    break;
                case 'I':
                    newColumn.DataType = Type.GetType("System.Int32");
                    break;
                default:
                    newColumn.DataType = Type.GetType("System.String");
                    break;
            }

            newColumn.ColumnName = field.fieldName;
            table.Columns.Add(newColumn);
        }

        private DataTable ReadTable(string filename, string[] fieldNames)
        {
            var resultTable = new DataTable();
            var admID = this.administraties[this.Administratie];

            string target = string.Empty;
            // A directory with a drive colon or a UNC prefix is used as is; anything else is taken
            // as relative to the form's data directory.
            if (admID.AdministratieDirectory.Contains(":") || admID.AdministratieDirectory.StartsWith(@"\\"))
            {
                target = Path.Combine(admID.AdministratieDirectory, filename);
            }
            else
            {
                target = Path.Combine(Path.Combine(formulier.DataDir, admID.AdministratieDirectory), filename);
            }

            // FileShare.ReadWrite allows opening the file while another process has it open for
            // writing.
            using (var recReader = new BinaryReader(File.Open(target, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
            {
                var bytes = recReader.ReadBytes(Marshal.SizeOf(typeof(DBFHeader)));
                // The byte array is pinned so its address stays fixed while PtrToStructure copies
                // it into the packed struct, then released right away.
                var dbfHandle = GCHandle.Alloc(bytes, GCHandleType.Pinned);
                var dbfHeader = (DBFHeader)Marshal.PtrToStructure(dbfHandle.AddrOfPinnedObject(), typeof(DBFHeader));
                dbfHandle.Free();

                var collection = new ArrayList();
                // The terminating byte 13 is only peeked, not consumed; headerLen also bounds the
                // loop so a file without that byte cannot run into record data.
                while (13 != recReader.PeekChar() && recReader.BaseStream.Position < dbfHeader.headerLen)
                {
                    bytes = recReader.ReadBytes(Marshal.SizeOf(typeof(FieldDescriptor)));
                    dbfHandle = GCHandle.Alloc(bytes, GCHandleType.Pinned);
                    var fieldDescriptor = (FieldDescriptor)Marshal.PtrToStructure(dbfHandle.AddrOfPinnedObject(), typeof(FieldDescriptor));
                    collection.Add(fieldDescriptor);
                    dbfHandle.Free();
                }

                recReader.ReadBytes(264);

                // After the 264-byte skip the stream must sit at or before the header length taken
                // from the file; reading further means the descriptors and header disagree.
                if (recReader.BaseStream.Position > dbfHeader.headerLen)
                {
                    var errMsg = string.Format("Ongeldig dbf bestand: {0}", target);
                    throw new Exception(errMsg);
                }

                // Columns are made only for requested names that exist in the file, once per name;
                // requested names missing from the file produce no column.
                foreach (FieldDescriptor field in collection)
                {
                    if (fieldNames.Contains(field.fieldName))
                    {
                        if (!resultTable.Columns.Contains(field.fieldName))
                        {
                            FieldDescriptor tempField = field;
                            this.CreateNewCollumn(resultTable, tempField);
                        }
                    }
                }

                // Records follow the header back to back, each recordLen bytes, and the first byte
                // of each is a marker.
                for (var i = 0; (i <= (dbfHeader.numRecords - 1)); i++)
                {
                    var record = recReader.ReadBytes(dbfHeader.recordLen);
                    BinaryReader tableReader = new BinaryReader(new MemoryStream(record));
                    var markerByte = tableReader.ReadByte();

                    // Records whose marker byte is 0x2a are skipped entirely.
                    if (!markerByte.Equals(0x2a))
                    {
                        DataRow newRow = resultTable.NewRow();
                        var isNeeded = false;
                        foreach (FieldDescriptor field in collection)
                        {
                            if (fieldNames.Contains(field.fieldName))
                            {
                                isNeeded = true;
                                FieldDescriptor tempField = field;
                                this.SetCollumnValue(ref newRow, ref tempField, ref tableReader);
                            }
                            else
                            {
                                // Unrequested fields are still read past so the next field starts
                                // at the right offset.
                                tableReader.ReadBytes(field.fieldLen);
                            }
                        }

                        // When none of the requested names are in the file no row is ever added,
                        // giving a table with no columns and no rows.
                        if (isNeeded)
                        {
                            resultTable.Rows.Add(newRow);
                        }
                    }
                }
                     
            }

            return resultTable;
        }

        public override DataTable Inlezen(int periode, int jaar)
        {
            // Columns added by name only are string columns, so the amounts below are stored as
            // their text.
            var resultTable = new DataTable
                                  {
                                      Columns = { "GrootboekNr", "Omschrijving", "Debet", "Credit" }
                                  };

            string[] fieldNames = { "PER_NR", "START_DATE" };
            DataTable termAndYearInfo = this.ReadTable("ADM_PER.dbf", fieldNames);
            // First throws when no row has PER_NR 1; Field<int> and Field<DateTime> work only if
            // the file stores these as 'I' and 'D' fields.
            DateTime jaarStart = termAndYearInfo.AsEnumerable().Where(p => p.Field<int>("PER_NR") == 1).Select(p => p.Field<DateTime>("START_DATE")).First();

            // Only the year of period 1's start date is compared, so a fiscal year beginning late
            // in a calendar year is matched by that starting year.
            if (jaarStart.Year != jaar)
            {
                throw new Exception("Gespecificeerd jaar is niet gevonden in de administratie!");
            }

            DataSet resultSet = new DataSet("ExportData");
            string[] statFieldNames = { "ACCT_NR", "ACT_CY", "TRN_PER" };
            string statFile = "gl_stat.dbf";
            DataTable statTable = this.ReadTable(statFile, statFieldNames);
            resultSet.Tables.Add(statTable);

            string[] ledgerFieldNames = { "ACCT_NAME", "ACCT_NR" };
            string ledgerFile = "ledger.dbf";
            DataTable ledgerTable = this.ReadTable(ledgerFile, ledgerFieldNames);
            // Setting the key makes duplicate ACCT_NR values in the ledger file throw here.
            ledgerTable.PrimaryKey = new[] { ledgerTable.Columns["ACCT_NR"] };
            resultSet.Tables.Add(ledgerTable);

            var statInfo = statTable.AsEnumerable();
            var ledgerInfo = ledgerTable.AsEnumerable();

            var tmperiode = periode;
            // When the requested period equals the client's period count, the cut-off becomes 14
            // so later periods are included too.
            if (KlantRelatie.AantalPeriodes.Key == periode) tmperiode = 14;
            
            // An inner join: ledger accounts without stat rows and stat rows without a ledger
            // account are both dropped.
            var query = from lRow in ledgerInfo
                        join gRow in statInfo on lRow.Field<string>("ACCT_NR") equals gRow.Field<string>("ACCT_NR")
                        select new { GrootboekNr = gRow.Field<string>("ACCT_NR"), Omschrijving = lRow.Field<string>("ACCT_NAME"), Saldo = gRow.Field<decimal>("ACT_CY"), Periode = gRow.Field<int>("TRN_PER") };

            // Balances are cumulative: every stat row up to and including the cut-off period is
            // summed per account number and name.
            var result = from x in query
                         where x.Periode <= tmperiode
                         group x by new { x.GrootboekNr, x.Omschrijving } into g
                         orderby g.Key.GrootboekNr, g.Key.Omschrijving
                         select new { g.Key.GrootboekNr, g.Key.Omschrijving, Saldo = g.Sum(r => r.Saldo) };

            foreach (var line in result.AsEnumerable())
            {
                // A total of 150 goes to Debet as 150 with Credit 0; a total of -40 goes to Credit
                // as 40 with Debet 0; zero lands in Debet.
                var negative = line.Saldo < 0;
                var absoluteSaldo = negative ? line.Saldo * -1 : line.Saldo;

                if (negative)
                {
                    resultTable.Rows.Add(line.GrootboekNr, line.Omschrijving, 0, absoluteSaldo);
                }
                else
                {
                    resultTable.Rows.Add(line.GrootboekNr, line.Omschrijving, absoluteSaldo, 0);
                }
            }

            return resultTable;
        }

        public override string Validate()
        {
            return null;
        }
        
        private string GetRelIDFromAdministratieNaam(string adminNaam)
        {
            string[] strings = adminNaam.Split('-');
            string result = strings.Count() == 0 ? string.Empty : strings[strings.Count() - 1].Trim();
            return result;
        }

        /// <summary>
        /// Adds one administration under the key "name - directory"; a repeat with identical values
        /// is ignored.
        /// </summary>
        private void SetAdministratie(string administratieNaam, string admDir, string admCode)
        {
            AccountviewAdministratie administratie = null;
            string administratieKey = string.Format("{0} - {1}", administratieNaam, admDir);
            
            administratie = (from a in administraties.Values where a.AdministratieKey.Equals(administratieKey) select a).FirstOrDefault();

            if (administratie != null)
            {
                // Different values can share a key when hyphens in the name or directory line up,
                // or when only the code differs; that case is logged and thrown, and
                // GetAdministraties catches it.
                if (!administratie.AdministratieNaam.Equals(administratieNaam) || !administratie.AdministratieDirectory.Equals(admDir) || !administratie.AdministratieCode.Equals(admCode))
                {
                    Logger.Write(string.Format("\n\n\nAccountviewdbconnectie - Dubbele administratie gevonden - AdministratieDirectory = {0}, AdministratieNaam = {1}, AdministratieCode = {2}\n\n\n", admDir, administratieNaam, admCode));
                    throw new Exception("Dubbele administratie gevonden!");
                }
            }
            else
            {
                administraties.Add(administratieKey, new AccountviewAdministratie() { AdministratieDirectory = admDir, AdministratieNaam = administratieNaam, AdministratieCode = admCode, AdministratieKey = administratieKey });
            }
        }

        /// <summary>
        /// Rebuilds the dictionary from adm_list.dbf, reading each live record's ADM_CODE, ADM_DESC
        /// and ADM_DIR fields.
        /// </summary>
        private void GetAdministraties()
        {
            try
            {
                this.administraties.Clear();

                // The path is built by plain concatenation, so DataDir is expected without a
                // trailing backslash.
                var filename = this.formulier.DataDir + "\\sys_vfp\\adm_list.dbf";
                using (var recReader = new BinaryReader(File.Open(filename, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
                {
                    var bytes = recReader.ReadBytes(Marshal.SizeOf(typeof(DBFHeader)));
                    var dbfHandle = GCHandle.Alloc(bytes, GCHandleType.Pinned);
                    var dbfHeader = (DBFHeader)Marshal.PtrToStructure(dbfHandle.AddrOfPinnedObject(), typeof(DBFHeader));
                    dbfHandle.Free();

                    var collection = new ArrayList();
                    // Unlike ReadTable, this loop is bounded only by the terminating byte 13.
                    while (13 != recReader.PeekChar())
                    {
                        bytes = recReader.ReadBytes(Marshal.SizeOf(typeof(FieldDescriptor)));
                        dbfHandle = GCHandle.Alloc(bytes, GCHandleType.Pinned);
                        var fieldDescriptor = (FieldDescriptor)Marshal.PtrToStructure(dbfHandle.AddrOfPinnedObject(), typeof(FieldDescriptor));
                        collection.Add(fieldDescriptor);
                        dbfHandle.Free();
                    }

                    recReader.ReadBytes(264);

                    for (var i = 0; (i <= (dbfHeader.numRecords - 1)); i++)
                    {
                        var record = recReader.ReadBytes(dbfHeader.recordLen);
                        BinaryReader tableReader = new BinaryReader(new MemoryStream(record));

                        var admCode = string.Empty;
                        var admDesc = string.Empty;
                        var admDir = string.Empty;
                        var idValue = string.Empty;

                        if (!tableReader.ReadByte().Equals(0x2a))
                        {
                            foreach (FieldDescriptor field in collection)
                            {
                                // Every field is read in full, even unused ones, so the fields
                                // named below are found at the right offsets.
                                var fieldBytes = tableReader.ReadBytes(field.fieldLen);
                                switch (field.fieldName)
                                {
                                    case "ADM_CODE":
                                        admCode = Encoding.Default.GetString(fieldBytes).Trim();
                                        break;
                                    case "ADM_DESC":
                                        admDesc = Encoding.Default.GetString(fieldBytes).Trim();
                                        break;
                                    case "ADM_DIR":
                                        admDir = Encoding.Default.GetString(fieldBytes).Trim();
                                        break;
                                }
                            }

                            // Code "01" and description "Demo" give the name "01 - Demo"; an empty
                            // code leaves just "Demo".
                            idValue = !string.IsNullOrEmpty(admCode) ? string.Format("{0} - {1}", admCode, admDesc) : admDesc;
                            SetAdministratie(idValue, admDir, admCode);
                        }
                    }

                    // When nothing is selected yet the first key in sorted order becomes the
                    // default; with an empty list no selection is made. The list is not empty
                    // here, so the Administraties getter does not call this method again.
                    if (string.IsNullOrEmpty(this.Administratie) && this.administraties.Count > 0)
                    {
                        this.Administratie = this.Administraties.First();
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure, including a missing file or a duplicate, is only logged; entries
                // added before it stay in the dictionary.
                Logger.Write(ex);
            }
        }

        /// <summary>
        /// With one-byte packing the fields add up to 32 bytes, read straight from the start of the
        /// file; numRecords, headerLen and recordLen drive the readers.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 0x1)]
        private struct DBFHeader
        {
            public byte version;
            public byte updateYear;
            public byte updateMonth;
            public byte updateDay;
            public int numRecords;
            public short headerLen;
            public short recordLen;
            public short reserved1;
            public byte incompleteTrans;
            public byte encryptionFlag;
            public int reserved2;
            public long reserved3;
            public byte MDX;
            public byte language;
            public short reserved4;
        }

        /// <summary>
        /// With one-byte packing and fieldType marshaled as one byte under the default ANSI
        /// setting, a descriptor is 32 bytes; fieldName, fieldType and fieldLen are the parts the
        /// readers use.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 0x1)]
        private struct FieldDescriptor
        {
            [MarshalAsAttribute(UnmanagedType.ByValTStr, SizeConst = 11)]
            public string fieldName;
            public char fieldType;
            public int address;
            public byte fieldLen;
            public byte count;
            public short reserved1;
            public byte workArea;
            public short reserved2;
            public byte flag;
            [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst = 7)]
            public byte[] reserved3;
            public byte indexFlag;
        }
    }
}
