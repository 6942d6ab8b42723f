/*
 * Reads Accountview budget figures by parsing its dBASE (.dbf) files directly, marshalling the
 * file header and field descriptors into packed structs and then walking the fixed-length records.
 * GetAdministraties reads the administration list under the form's DataDir. For every
 * administration it also reads the scenario codes and stores one dictionary entry per
 * administration and scenario. Inlezen loads five tables of the selected administration into
 * static fields once, and keeps them until Administratie is set again. It then sums budget amounts
 * per ledger account (and per cost code and pc code when cost centres are enabled) and returns
 * them as Debet/Credit rows. Administraties and ReadTable dereference formulier, so Formulier must
 * be read first to create the form.
 */
#region 'Using'
using System;
using System.Collections.Generic;
using System.Text;
using ValbeVel;
using TorroNia;
using System.Windows.Forms;
using System.Data;
using System.IO;
using System.Linq;
using System.Collections;
using ObriZa.AccountView;
using ObriZa.Forms;
using System.Runtime.InteropServices;
using Microsoft.Practices.EnterpriseLibrary.Logging;
#endregion

namespace ObriZa
{
    /// <summary>
    /// Deze klasse wordt gebruikt om de 'koppeling' met een boekhoudpakket tot stand te brengen, om op deze wijze 
    /// gegevens van dit boekhoudpakket te kunnen inlezen
    /// </summary>
    public class Accountview_Budget : PakketKoppelingBaseBudget
    {
        #region 'DBF structuren'
        /// <summary>
        /// Maps the dBASE file header byte for byte; Pack = 1 keeps the fields unpadded so the
        /// struct totals 32 bytes. Of its fields only numRecords and recordLen are used by the
        /// readers.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        private struct DBFHeader
        {
            public byte version;
            public byte updateYear;
            public byte updateMonth;
            public byte updateDay;
            /// <summary>
            /// Number of records in the file, deleted ones included; the readers loop exactly this
            /// many times.
            /// </summary>
            public int numRecords;
            /// <summary>
            /// Header length as stored in the file; the readers do not use it to find the first
            /// record.
            /// </summary>
            public short headerLen;
            /// <summary>
            /// Bytes per record, including the leading deletion-flag byte; each record is read as
            /// one block of this size.
            /// </summary>
            public short recordLen;
            public short reserved1;
            public byte incompleteTrans;
            public byte encryptionFlag;
            public int reserved2;
            public long reserved3;
            public byte MDX;
            public byte language;
            public short reserved4;
        };
        /// <summary>
        /// Maps one 32-byte dBASE field descriptor (11 + 1 + 4 + 1 + 1 + 2 + 1 + 2 + 1 + 7 + 1,
        /// with char marshalled as one ANSI byte). The descriptors follow the header until a 0x0D
        /// byte.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        private struct FieldDescriptor
        {
            /// <summary>
            /// Null-padded field name; ByValTStr stops at the first null, so names compare as plain
            /// strings such as "ACCT_NR".
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 11)]
            public string fieldName;
            /// <summary>
            /// Type letter that selects how SetCollumnValue decodes the bytes and which DataType
            /// CreateNewCollumn gives the column.
            /// </summary>
            public char fieldType;
            public int address;
            /// <summary>
            /// Width of the field inside a record; skipping or reading exactly this many bytes
            /// keeps the reader on the next field.
            /// </summary>
            public byte fieldLen;
            public byte count;
            public short reserved1;
            public byte workArea;
            public short reserved2;
            public byte flag;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 7)]
            public byte[] reserved3;
            public byte indexFlag;
        };
        #endregion

        #region 'Private Variabelen'
        /// <summary>
        /// Created lazily by Formulier and reset to null when the form is disposed, so the next
        /// access builds a new form.
        /// </summary>
        private FrmAccountview formulier;
        /// <summary>
        /// Key of the selected administration, in the "name - directory" form produced by
        /// SetAdministratie.
        /// </summary>
        private string administratie;
        /// <summary>
        /// Keyed by AdministratieKey; ReadTable indexes it with Administratie to find the directory
        /// of the selected administration.
        /// </summary>
        Dictionary<string, AccountviewAdministratie> administraties = new Dictionary<string, AccountviewAdministratie>();
        #endregion

        #region 'Eigenschappen'
        /// <summary>
        /// Gives the entry whose key equals Administratie, or null when nothing matches.
        /// </summary>
        AccountviewAdministratie AdministratieID
        {
            get
            {
                return
                    (from admin in this.administraties
                     where admin.Value.AdministratieKey.Equals(this.Administratie)
                     select admin.Value).FirstOrDefault();
            }
        }
        #endregion

        #region 'Public Variabelen'

        /// <summary>
        /// Static, so the loaded tables are shared by all instances. Inlezen reloads them only
        /// while exportData is null, which is why the Administratie setter clears exportData.
        /// </summary>
        public static DataTable periodenTable = null;
        public static DataSet exportData = null;
        public static DataTable budgetTable = null;
        public static DataTable budperTable = null;
        public static DataTable ledgerTable = null;
        public static DataTable costTable = null;
        public static DataTable pcTable = null;
        public static DataTable budscenTable = null;
        #endregion

        #region 'Properties'
        public override bool Beschikbaar
        {
            // True when the licence list contains either the Accountview licence or the
            // all-packages licence.
            get { return SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.DBACCVW || t == SettingsDBKoppeling.LicentieType.DBALLES); }
        }
        public override Form Formulier
        {
            get
            {
                // Events are wired only once, on creation; Disposed clears the field and a
                // settings change reloads the administrations.
                if (formulier == null)
                {
                    formulier = new FrmAccountview();
                    formulier.Disposed += new EventHandler(this.formulier_Disposed);
                    formulier.OnSettingsChanged += new System.EventHandler(this.formulier_OnSettingsChanged);
                }
                return formulier;
            }
        }
        public override bool? RequieresLogin
        {
            get { return false; }
        }
        /// <summary>
        /// Returns keys sorted by administration code and then name, so scenarios of one
        /// administration end up next to each other.
        /// </summary>
        public override List<string> Administraties
        {
            get
            {
                // De Administraties worden op aanvraag ingevuld (dus niet bij het laden van de assembly)
                if (!String.IsNullOrEmpty(formulier.DataDir) && (administraties == null || administraties.Count == 0))
                {
                    this.GetAdministraties();
                }
                return
                    (from admin in administraties
                     orderby admin.Value.AdministratieCode, admin.Value.AdministratieNaam
                     select admin.Value.AdministratieKey).ToList();
            }
        }
        public override string Administratie
        {
            get { return administratie; }
            set
            {
                // Clearing exportData makes the next Inlezen read the dbf files again from the new
                // administration's directory instead of reusing the previous tables.
                this.administratie = value;
                periodenTable = null;
                exportData = null;
                budgetTable = null;
                budperTable = null;
                ledgerTable = null;
                costTable = null;
            }
        }
        public override FrmProgress Progress { get; set; }
        public override string FinancieelPakket
        {
            get { return "Accountview"; }
        }
        public override string PakketID
        {
            get { return "Accountview_db"; }
        }
        #endregion

        #region 'Private Methods'
        private void formulier_OnSettingsChanged(object sender, EventArgs e)
        {
            // An empty install directory empties the list; otherwise the list is rebuilt from the
            // data directory. Listeners are notified in both cases.
            if (String.IsNullOrEmpty(SettingsDBKoppeling.AccountviewInstallDir)) administraties = new Dictionary<string, AccountviewAdministratie>();
            else this.GetAdministraties();
            this.AdministratiesChanged();
        }
        private void formulier_Disposed(object sender, EventArgs e)
        {
            this.formulier = null;
        }
        /// <summary>
        /// Decodes one field from the record reader into newRow and advances the reader past it.
        /// 'D' always reads 8 bytes; the other types read fieldLen bytes, so reads stay aligned
        /// with the descriptors.
        /// </summary>
        private void SetCollumnValue(ref DataRow newRow, ref FieldDescriptor field, ref BinaryReader recReader)
        {
            switch (field.fieldType)
            {
                case 'D': //Datums naar string
                    // Dates are stored as ASCII digits: four for the year, two for the month and
                    // two for the day.
                    string jaar = System.Text.Encoding.ASCII.GetString(recReader.ReadBytes(4));
                    string maand = System.Text.Encoding.ASCII.GetString(recReader.ReadBytes(2));
                    string dag = System.Text.Encoding.ASCII.GetString(recReader.ReadBytes(2));
                    try
                    {
                        //Datums van 1900 en eerder slaan we niet op
                        if (!String.IsNullOrWhiteSpace(jaar) && int.Parse(jaar) > 1900) newRow[field.fieldName] = new DateTime(int.Parse(jaar), int.Parse(maand), int.Parse(dag));
                    }
                    catch (Exception ex) { throw new Exception("Accountview dbconnectie: kan Datum niet parsen!", ex); }
                    break;
                case 'Y': //Software-Euro
                    // The currency type holds a 64-bit integer scaled by 10000; a raw value of
                    // 1234567 becomes 123.4567 and is rounded to 123.46.
                    byte[] byteEuro = recReader.ReadBytes(System.Convert.ToInt32(field.fieldLen));
                    decimal sEuro = Math.Round((decimal)BitConverter.ToInt64(byteEuro, 0) / 10000, 2);
                    newRow[field.fieldName] = sEuro;
                    break;
                case 'I': //Long
                    // A 4-byte integer is converted with BitConverter from the field's bytes.
                    byte[] lng = recReader.ReadBytes(System.Convert.ToInt32(field.fieldLen));
                    int iLng = BitConverter.ToInt32(lng, 0);
                    newRow[field.fieldName] = iLng;
                    break;
                default:
                    // Any other type is read as ISO-8859-1 text and trimmed of the padding spaces.
                    string antw = System.Text.Encoding.GetEncoding("ISO-8859-1").GetString(recReader.ReadBytes(System.Convert.ToInt32(field.fieldLen)));
                    newRow[field.fieldName] = antw.Trim();
                    break;
            }
        }
        /// <summary>
        /// Uses the same type letters as SetCollumnValue, so the value stored in a row always
        /// matches the column's DataType.
        /// </summary>
        private void CreateNewCollumn(DataTable table, FieldDescriptor field)
        {
            DataColumn newCollumn = new DataColumn();
            switch (field.fieldType)
            {
                case 'D':
                    newCollumn.DataType = System.Type.GetType("System.DateTime");
                    break;
                case 'Y':
                    newCollumn.DataType = System.Type.GetType("System.Decimal");
                    break;
                case 'I':
                    newCollumn.DataType = System.Type.GetType("System.Int32");
                    break;
                default:
                    newCollumn.DataType = System.Type.GetType("System.String");
                    break;
            }
            newCollumn.ColumnName = field.fieldName;
            table.Columns.Add(newCollumn);
        }
        /// <summary>
        /// Reads the requested fields of every non-deleted record in one dbf file into a new
        /// DataTable. Columns appear in the file's field order, not in the order of fieldNames. An
        /// empty altadmindir means the selected administration's directory, which throws when
        /// Administratie is not a dictionary key.
        /// </summary>
        private DataTable ReadTable(string filename, string[] fieldNames, string altadmindir)
        {
            DataTable result = new DataTable();
            string dbname = string.Empty;

            string directory = altadmindir;
            if (string.IsNullOrEmpty(altadmindir))
                directory = this.administraties[this.Administratie].AdministratieDirectory;

            // A drive letter or UNC prefix marks an absolute directory. Anything else is joined to
            // DataDir by plain concatenation, so the directory must end with a backslash: "adm01\"
            // gives DataDir\adm01\ledger.dbf.
            if ((directory.Contains(":")) || (directory.StartsWith(@"\\")))
            {
                dbname = Path.Combine(directory, filename);
            }
            else
            {
                dbname = this.formulier.DataDir + @"\" + directory + filename;
            }

            // FileShare.ReadWrite allows the file to be opened while another process has it open
            // for writing.
            using (BinaryReader reader = new BinaryReader(File.Open(dbname, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
            {
                #region 'Lees DBF bestandsinformatie'
                byte[] buf = reader.ReadBytes(Marshal.SizeOf(typeof(DBFHeader)));
                // The buffer is pinned only long enough to copy it into the struct and is freed
                // right after.
                GCHandle handle = GCHandle.Alloc(buf, GCHandleType.Pinned);
                DBFHeader header = (DBFHeader)Marshal.PtrToStructure(handle.AddrOfPinnedObject(), typeof(DBFHeader));
                handle.Free();
                #endregion

                #region 'Lees Kenmerken Dbf bestand'
                ArrayList fields = new ArrayList();
                // PeekChar does not consume the byte, so the loop stops on the 0x0D terminator
                // without reading it.
                while (13 != reader.PeekChar())
                {
                    buf = reader.ReadBytes(Marshal.SizeOf(typeof(FieldDescriptor)));
                    handle = GCHandle.Alloc(buf, GCHandleType.Pinned);
                    FieldDescriptor field = (FieldDescriptor)Marshal.PtrToStructure(handle.AddrOfPinnedObject(), typeof(FieldDescriptor));
                    fields.Add(field);
                    handle.Free();
                }
                #endregion

                #region 'Lees de records'
                // Skips the terminator and the rest of the header block; the first record is taken
                // to start 264 bytes after the last descriptor.
                reader.ReadBytes(264);

                foreach (object fieldObj in fields)
                {
                    FieldDescriptor field = (FieldDescriptor)fieldObj;
                    // Only requested fields get a column, and a name that occurs twice still
                    // yields one column.
                    if (fieldNames.Contains(field.fieldName))
                    {
                        if (!result.Columns.Contains(field.fieldName))
                        {
                            FieldDescriptor newField = field;
                            CreateNewCollumn(result, newField);
                        }
                    }
                }
                for (int i = 0; i <= header.numRecords - 1; i++)
                {
                    if (this.Progress != null)
                    {
                        // Progress runs from 0 to 1 across the records; with 101 records, record
                        // 50 reports 0.5 and "50%".
                        double pct = (double)i / (header.numRecords - 1);
                        this.Progress.ToonProgressie(pct, String.Format("{0}%", (int)(pct * 100)), "Inlezen: " + filename);
                    }

                    buf = reader.ReadBytes(header.recordLen);
                    // Each record gets its own reader over its own buffer, so field reads cannot
                    // run into the next record.
                    BinaryReader RCReader = new BinaryReader(new MemoryStream(buf));

                    byte ut = RCReader.ReadByte();
                    // A first byte of 42 ('*') marks a deleted record, which is skipped.
                    if (!ut.Equals(42))
                    {
                        DataRow newRow = result.NewRow();
                        bool IsNewRow = false;

                        foreach (object fieldObj in fields)
                        {
                            FieldDescriptor field = (FieldDescriptor)fieldObj;

                            if (fieldNames.Contains(field.fieldName))
                            {
                                IsNewRow = true;
                                FieldDescriptor newField = field;
                                SetCollumnValue(ref newRow, ref newField, ref RCReader);
                            }
                            else RCReader.ReadBytes(field.fieldLen); //fieldname not part of fieldNames
                        }
                        // A row is added only when at least one requested field exists. If none of
                        // the names match, the table has no columns and no rows.
                        if (IsNewRow) { result.Rows.Add(newRow); }
                    }
                }
                #endregion

            }
            return result;
        }

        /// <summary>
        /// Builds the budget balances up to and including the given period for the scenario in the
        /// selected key. Source tables are loaded on the first call after an administration change.
        /// Amounts are grouped per ledger account, plus cost code and pc code when cost centres are
        /// on, and each group becomes one row with its amount in Debet or Credit.
        /// </summary>
        public override DataTable Inlezen(int periode, int jaar)
        {
            DataTable data = new DataTable();

            data.Columns.AddRange(new[]   {
                new DataColumn("GrootboekNr", typeof(String)),
                new DataColumn("Omschrijving", typeof(String)),
                new DataColumn("Kostenplaatscode", typeof(String)),
                new DataColumn("Kostenplaatsomschrijving", typeof(String)),
                new DataColumn("Debet", typeof(String)),
                new DataColumn("Credit", typeof(String))
            });

            if (exportData == null)
            {
                exportData = new DataSet("ExportData");
                // Per-period budget lines: HDR_ID links to REC_ID in the scenario file, TRN_PER is
                // the period and BUD_CY the amount.
                String[] budper_flds = { "HDR_ID", "TRN_PER", "BUD_CY" };
                string budper_db = "bud_per.dbf";
                budperTable = ReadTable(budper_db, budper_flds, "");
                exportData.Tables.Add(budperTable);

                String[] budget_flds = { "REC_ID", "ACCT_NR", "COST_CODE", "PC_CODE", "SCN_CODE" };
                // The scenario file supplies, per REC_ID, the account, cost code, pc code and
                // scenario code.
                string budget_db = "bud_scen.dbf";
                budgetTable = ReadTable(budget_db, budget_flds, "");
                exportData.Tables.Add(budgetTable);

                String[] ledger_flds = { "ACCT_NR", "ACCT_NAME", "ACT_PY" };
                string ledger_db = "ledger.dbf";
                ledgerTable = ReadTable(ledger_db, ledger_flds, "");
                exportData.Tables.Add(ledgerTable);

                String[] cost_flds = { "COST_CODE", "COST_DESC" };
                string cost_db = "cost.dbf";
                costTable = ReadTable(cost_db, cost_flds, "");
                exportData.Tables.Add(costTable);

                String[] pc_flds = { "PC_CODE", "PC_DESC" };
                string pc_db = "pc_type.dbf";
                pcTable = ReadTable(pc_db, pc_flds, "");
                exportData.Tables.Add(pcTable);
            }

            var budget = budgetTable.AsEnumerable();
            var budper = budperTable.AsEnumerable();
            var ledger = ledgerTable.AsEnumerable();
            var cost = costTable.AsEnumerable();
            var pc = pcTable.AsEnumerable();

            string scen_code = "";

            // Takes the scenario code between the slash and the following " -" of the key: for
            // "01/BUD - Demo - adm01\" the slash is at 2 and " -" at 6, giving Substring(3, 3) =
            // "BUD". IndexOf gives -1 when not found, not 0, so both checks still pass in that
            // case.
            int CodeLocation = Administratie.IndexOf('/');
            if (CodeLocation != 0)
            {
                int NamePost = Administratie.IndexOf(" -", (CodeLocation + 1));
                if (NamePost != 0)
                    scen_code = Administratie.Substring((CodeLocation + 1), (NamePost - CodeLocation - 1));
            }

            // Deferred query that runs in the foreach below. It joins each period line to its
            // header by HDR_ID = REC_ID, keeps the selected scenario and periods up to periode,
            // and sums BUD_CY per group. For periode 2 and lines of 100, 200 and -50 in periods 1
            // to 3, the sum is 300.
            var debitCredit = (from d in budper
                               from h in budget.Where(hd => hd.Field<string>("REC_ID").ToString() == d.Field<string>("HDR_ID")).DefaultIfEmpty()
                               where (h.Field<string>("SCN_CODE") == scen_code) && (d.Field<Int32>("TRN_PER") <= periode)
                               group d by new
                               {
                                   // Without cost-centre administration both extra keys are empty
                                   // strings, so all lines of one account fall into a single
                                   // group.
                                   GrootboekNr = h.Field<string>("ACCT_NR"),
                                   Kostenplaats = KlantRelatie.Kostenplaatsadministratie ? h.Field<string>("COST_CODE") : "",
                                   Kostendrager = KlantRelatie.Kostenplaatsadministratie ? h.Field<string>("PC_CODE") : ""
                               } into g
                               orderby g.Key.GrootboekNr, g.Key.Kostenplaats, g.Key.Kostendrager
                               select new
                               {
                                   g.Key.GrootboekNr,
                                   g.Key.Kostenplaats,
                                   g.Key.Kostendrager,
                                   Saldo = g.Sum(r => r.Field<decimal>("BUD_CY"))
                               });


            foreach (var record in debitCredit.AsEnumerable())
            {
                var ledgerQuery =
                    from gRow in ledger
                    where gRow.Field<string>("ACCT_NR") == record.GrootboekNr
                    select gRow.Field<string>("ACCT_NAME");

                // Takes the first matching account name, or an empty string when the account is
                // not in the ledger.
                string ledger_name = (ledgerQuery.Count() != 0) ? ledgerQuery.First().ToString() : "";

                string cost_name = "";
                if ((costTable != null) && (costTable.Rows != null) && (costTable.Rows.Count > 0))
                {
                    // Matches by column position, which follows the file's field order: position 0
                    // must be COST_CODE and position 1 COST_DESC.
                    var costQuery =
                    from cRow in cost
                    where cRow.Field<string>(0) == record.Kostenplaats
                    select cRow.Field<string>(1);

                    cost_name = (costQuery.Count() != 0) ? costQuery.First().ToString() : "";
                }

                string pc_name = "";
                if ((pcTable != null) && (pcTable.Rows != null) && (pcTable.Rows.Count > 0))
                {
                    // The code is matched by name but the description is read at position 1, which
                    // must be PC_DESC in the file's field order.
                    var pcQuery =
                    from cRow in pc
                    where cRow.Field<string>("PC_CODE") == record.Kostendrager
                    select cRow.Field<string>(1);

                    pc_name = (pcQuery.Count() != 0) ? pcQuery.First().ToString() : "";

                }

                // All four output texts come from the customer's format settings, each given the
                // same account, cost code and pc code values and their names.
                string waardeGRB = DataUtilities.BepaalWaardeViaOpmaak(KlantRelatie.OpmaakRekeningnummer, record.GrootboekNr, ledger_name, record.Kostenplaats, cost_name, record.Kostendrager, pc_name);
                string omschrijvingGRB = DataUtilities.BepaalWaardeViaOpmaak(KlantRelatie.OpmaakRekeningomschrijving, record.GrootboekNr, ledger_name, record.Kostenplaats, cost_name, record.Kostendrager, pc_name);
                string kostenplaatscode = DataUtilities.BepaalWaardeViaOpmaak(KlantRelatie.OpmaakKostenplaatscode, record.GrootboekNr, ledger_name, record.Kostenplaats, cost_name, record.Kostendrager, pc_name);
                string kostenplaatsomschrijving = DataUtilities.BepaalWaardeViaOpmaak(KlantRelatie.OpmaakKostenplaatsomschrijving, record.GrootboekNr, ledger_name, record.Kostenplaats, cost_name, record.Kostendrager, pc_name);
                var negatiefSaldo = record.Saldo < 0;
                // The sign picks the column and the amount is stored positive: -250 goes to Credit
                // as 250 with Debet 0, and 250 goes to Debet with Credit 0. Zero lands in Debet.
                decimal Saldo = negatiefSaldo ? record.Saldo * -1 : record.Saldo;

                if (negatiefSaldo)
                    data.Rows.Add(waardeGRB, omschrijvingGRB, kostenplaatscode, kostenplaatsomschrijving, 0, Saldo);
                else
                    data.Rows.Add(waardeGRB, omschrijvingGRB, kostenplaatscode, kostenplaatsomschrijving, Saldo, 0);

            }

            return data;

        }

        public override string Validate()
        {
            // Returns null, reporting no validation message.
            return null;
        }

        string GetRelIDFromAdministratieNaam(string adminNaam)
        {
            // Takes the text after the last '-', trimmed; "01/BUD - Demo - adm01" gives "adm01".
            string[] Parts = adminNaam.Split('-');
            string relid = Parts.Count() == 0 ? string.Empty : Parts[Parts.Count() - 1].Trim();
            return relid;
        }

        private void SetAdministratie(string administratieNaam, string admDir, string admCode)
        {
            // The key joins name and directory, so the same scenario name in two directories gives
            // two entries.
            string administratieKey = String.Format("{0} - {1}", administratieNaam, admDir);
            var curAdm =
                (from a in administraties.Values
                 where a.AdministratieKey.Equals(administratieKey)
                 select a).FirstOrDefault();
            if (curAdm != null)
            {
                // An identical existing entry is ignored, so rereading the same list adds nothing
                // twice.
                if (curAdm.AdministratieNaam.Equals(administratieNaam)
                    && curAdm.AdministratieDirectory.Equals(admDir)
                    && curAdm.AdministratieCode.Equals(admCode))
                {
                    //De gegevens m/b/t de administratie zijn gelijk aan de gegevens uit de dictionary, deze wordt NIET opnieuw toegevoegd
                    return;
                }
                Logger.Write(string.Format("\n\n\nAccountviewdbconnectie - Dubbele administratie gevonden - AdministratieDirectory = {0}, AdministratieNaam = {1}, AdministratieCode = {2}\n\n\n", admDir, administratieNaam, admCode));
                // The throw is caught by the empty catch in GetAdministraties, which also stops
                // adding the remaining scenarios of that administration.
                throw new Exception("Dubbele administratie gevonden!");
            }

            administraties.Add(administratieKey, new AccountviewAdministratie()
            {
                AdministratieDirectory = admDir,
                AdministratieNaam = administratieNaam,
                AdministratieCode = admCode,
                AdministratieKey = administratieKey
            });
        }
        /// <summary>
        /// Haalt een lijst met administraties op en stopt deze in de Dictionary
        /// </summary>
        private void GetAdministraties()
        {
            try
            {
                // Emptied first so administrations that no longer exist in the list disappear
                // after a reload.
                this.administraties.Clear();

                // The administration list sits in sys_vfp under the data directory chosen on the
                // form.
                string adres = this.formulier.DataDir + @"\sys_vfp\" + @"adm_list.dbf";

                using (BinaryReader reader = new BinaryReader(File.Open(adres, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
                {
                    #region 'Lees DBF bestandsinformatie'
                    byte[] buf = reader.ReadBytes(Marshal.SizeOf(typeof(DBFHeader)));
                    GCHandle handle = GCHandle.Alloc(buf, GCHandleType.Pinned);
                    DBFHeader header = (DBFHeader)Marshal.PtrToStructure(handle.AddrOfPinnedObject(), typeof(DBFHeader));
                    handle.Free();
                    #endregion

                    #region 'Lees Kenmerken Dbf bestand'
                    ArrayList fields = new ArrayList();
                    while (13 != reader.PeekChar())
                    {
                        buf = reader.ReadBytes(Marshal.SizeOf(typeof(FieldDescriptor)));
                        handle = GCHandle.Alloc(buf, GCHandleType.Pinned);
                        FieldDescriptor field = (FieldDescriptor)Marshal.PtrToStructure(handle.AddrOfPinnedObject(), typeof(FieldDescriptor));
                        fields.Add(field);
                        handle.Free();
                    }
                    #endregion

                    #region 'Lees de records'
                    // Same header skip as in ReadTable; the first record is taken to start 264
                    // bytes after the last descriptor.
                    reader.ReadBytes(264);
                    for (int i = 0; i <= header.numRecords - 1; i++)
                    {
                        buf = reader.ReadBytes(header.recordLen);
                        BinaryReader RCReader = new BinaryReader(new MemoryStream(buf));
                        #region 'Lees Een record'
                        string admCode = string.Empty;
                        string admDesc = string.Empty;
                        string admDir = string.Empty;
                        string administratieNaam = string.Empty;

                        // Deleted records, flagged with 42 ('*'), are skipped.
                        if (!RCReader.ReadByte().Equals(42))
                        {
                            foreach (FieldDescriptor field in fields)
                            {
                                // Every field is read by its width whatever its name, so the next
                                // field starts at the right offset; only three names are kept.
                                var val = RCReader.ReadBytes(field.fieldLen);
                                switch (field.fieldName)
                                {
                                    case "ADM_CODE":
                                        // Text is decoded with Encoding.Default, the system code
                                        // page, whereas ReadTable uses ISO-8859-1.
                                        admCode = System.Text.Encoding.Default.GetString(val).Trim();
                                        break;
                                    case "ADM_DESC":
                                        admDesc = System.Text.Encoding.Default.GetString(val).Trim();
                                        break;
                                    case "ADM_DIR":
                                        admDir = System.Text.Encoding.Default.GetString(val).Trim();
                                        break;
                                    default:
                                        break;
                                }
                            }
                            #endregion
                            try
                            {
                                String[] scod_flds = new String[] { "SCN_CODE" };
                                string scod_db = "bud_scod.dbf";
                                // Reads the scenario codes from this administration's own
                                // directory, passed as altadmindir so the selected administration
                                // is not needed. The static budscenTable is overwritten for each
                                // administration.
                                budscenTable = ReadTable(scod_db, scod_flds, admDir);

                                foreach (DataRow row in budscenTable.AsEnumerable())
                                {
                                    string SCN_CODE = row.Field<string>("SCN_CODE");
                                    // With a code the name becomes "code/scenario - description",
                                    // which Inlezen later splits to find the scenario. Without a
                                    // code all scenarios share the description, so every scenario
                                    // after the first is an identical entry and is ignored.
                                    administratieNaam = !string.IsNullOrEmpty(admCode) ? string.Format("{0}/{1} - {2}", admCode, SCN_CODE, admDesc) : admDesc;
                                    SetAdministratie(administratieNaam, admDir, admCode);
                                }
                            }
                            catch { }
                        }
                    }
                    #endregion
                    // The first administration becomes the default selection. If none were found,
                    // no selection is made.
                    if (string.IsNullOrEmpty(this.Administratie) && this.administraties.Count > 0)
                    {
                        // Going through the setter also clears the cached tables. The
                        // Administraties getter does not reload here because the dictionary
                        // already has entries.
                        this.Administratie = this.Administraties.First();
                    }
                }
            }
            catch (Exception ex)
            {
                // A failure such as a missing administration list is only logged. The dictionary
                // keeps whatever was added before the error.
                Logger.Write(ex);
            }
        }
        #endregion
    }
}
