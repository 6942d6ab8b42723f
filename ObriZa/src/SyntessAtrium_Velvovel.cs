/*
 * Reads a Firebird database with the credentials entered on a settings form, lists its
 * administrations and builds a four-column ledger table from journal balances and time
 * registrations. VoorbereidenInlezen must run before Inlezen: it loads contract hours and time
 * registrations for a month range into fields and also writes each list to an XML file, and
 * Inlezen then reads the Tijdregistraties field. When the form reports changed settings, the
 * credentials are validated by opening a connection, and then the administraties dictionary is
 * reloaded. Both import methods use that dictionary to map the chosen display name back to a
 * database id. The form is created on first access and released when it is disposed.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using static ObriZa.SettingsDBKoppeling;
using System.IO;
using System.Linq;
using FirebirdSql.Data.FirebirdClient;
using System.Xml.Serialization;
using System.Xml;
using System.Globalization;
using BelvaRix;
using ValbeVel;

namespace ObriZa
{

    public class SyntessAtrium_Velvovel : PakketKoppelingBase
    {

        /// <summary>
        /// One employee's weekly contract hours, serialized as a list into the contract-hours XML
        /// file.
        /// </summary>
        public class Medewerker
        {

            public string Code { get; set; }
            public string Naam { get; set; }
            /// <summary>
            /// Sum of tijdsduur over the rows of the employee's latest week pattern, as selected by
            /// the first query in VoorbereidenInlezen.
            /// </summary>
            public decimal ContractUren { get; set; }

        }

        /// <summary>
        /// Hours of one employee on one task and cost type for one day, since the second query
        /// groups on all of these.
        /// </summary>
        public class Tijdregistratie
        {

            public string Medewerkercode { get; set; }
            public string Medewerkernaam { get; set; }
            public string Taakcode { get; set; }
            public string Taakomschrijving { get; set; }
            /// <summary>
            /// The cost type taken from at_kostsrt. Inlezen treats "D" as direct and "I" as
            /// indirect.
            /// </summary>
            public string Type { get; set; }
            public DateTime Datum { get; set; }
            public decimal Aantal { get; set; }

        }

        /// <summary>
        /// Maps the trimmed gc_id (key) to the display text "naam (id)" (value). The selected
        /// Administratie holds a value, and the import methods look up its key. The id in the text
        /// keeps display names distinct.
        /// </summary>
        private Dictionary<string, string> administraties = new Dictionary<string, string>();

        /// <summary>
        /// Null until VoorbereidenInlezen fills it. Each call replaces the list.
        /// </summary>
        List<Medewerker> ContractUren = null;
        /// <summary>
        /// Filled by VoorbereidenInlezen and read by Inlezen, so Inlezen depends on the preparation
        /// step having run for a range that covers its period.
        /// </summary>
        List<Tijdregistratie> Tijdregistraties = null;

        /// <summary>
        /// Built from the current form values on each access, so formulier must already exist
        /// through Formulier. Pooling is enabled, so repeated open and close calls reuse physical
        /// connections.
        /// </summary>
        private string ConnectionString
        {
            get
            {
                //Connection string voor directe koppeling met Firebird
                return
                    "User=" + formulier.Gebruikersnaam +
                    ";Password=" + formulier.Wachtwoord +
                    ";Database=" + formulier.Database +
                    ";DataSource=localhost;Port=3050;Dialect=3;Charset=NONE;Role=;Connection lifetime=15;Pooling=true;MinPoolSize=0;MaxPoolSize=50;Packet Size=8192;ServerType=0";
            }
        }

        public override bool Beschikbaar
        {
            // True only when the license list contains this package's license type.
            get { return SettingsDBKoppeling.Licentie.Any(t => t == LicentieType.DELMSYNTAT); }
        }

        public override bool? RequieresLogin
        {
            get { return true; }
        }

        public override List<string> Administraties
        {
            // Returns the display texts, not the ids, sorted with the default string comparer.
            get { return administraties.Values.OrderBy(naam => naam).ToList(); }
        }

        private ObriZa.Forms.FrmSyntessAtrium formulier;
        public override Form Formulier
        {
            get
            {
                // Creates the form lazily, so each form instance gets the two handlers exactly
                // once.
                if (formulier == null)
                {
                    formulier = new ObriZa.Forms.FrmSyntessAtrium();
                    formulier.Disposed += new EventHandler(formulier_Disposed);
                    formulier.OnSettingsChanged += new EventHandler(formulier_settingsChanged);
                }
                return formulier;
            }
        }

        void formulier_settingsChanged(object sender, EventArgs e)
        {
            // Validate returns a message key, or null when all checks pass. Taalmodule turns the
            // key into text under this PakketID.
            string validationResult = Validate();
            if (!string.IsNullOrEmpty(validationResult))
            {
                MessageBox.Show(Taalmodule.GetInstance().Melding(this.PakketID, validationResult), string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1, 0);
            }
            else
            {
                // Reloads the dictionary before notifying, so listeners of AdministratiesChanged
                // see the new list.
                this.GetAdministraties();
                this.AdministratiesChanged();
            }
        }

        void formulier_Disposed(object sender, EventArgs e)
        {
            //Formulier releasen
            formulier = null;
        }

        public override string FinancieelPakket
        {
            get { return "Syntess Atrium Velvovel"; }
        }

        public override string PakketID
        {
            get { return "SyntessAtrium_Velvovel_fdb"; }
        }

        /// <summary>
        /// Queries contract hours and time registrations for the chosen administration and month
        /// range over one connection. It stores both lists in fields and writes each one to its own
        /// XML file for the customer relation.
        /// </summary>
        public override void VoorbereidenInlezen(int maandstart, int jaarstart, int maandtm, int jaartm)
        {

            #region Basisgegevens

                // Shared by both XML files: indented output, each attribute on its own line, UTF-8
                // encoding.
                var xmlSettings = new XmlWriterSettings();
                xmlSettings.NewLineOnAttributes = true;
                xmlSettings.Indent = true;
                xmlSettings.Encoding = Encoding.UTF8;

                // First throws InvalidOperationException if the selected Administratie is not a
                // value in the dictionary, for example before GetAdministraties has run.
                string administratiecode = administraties.First(a => a.Value.Equals(this.Administratie)).Key;

                FbConnection con = new FbConnection(ConnectionString);
                con.Open();

            #endregion

            #region Syntess Mutatiewerk specifiek

                // Sums the week-pattern durations per employee. It keeps only patterns of this
                // administration, employees with no exit date or an exit date after today, and
                // patterns whose description does not contain "inlener" in any letter case. The IN
                // subquery keeps only the highest at_medweek id per employee, so at most one
                // pattern counts for each employee.
                string queryText = "SELECT " +
                                                    "t4.gc_code, " +
                                                    "t4.gc_omschrijving, " +
                                                    "SUM(t1.tijdsduur) " +
                                                 "FROM " +
                                                    "at_weekpatr t1 " +
                                                 "JOIN " +
                                                    "at_arbpatr t2 ON t2.gc_id = t1.arbpatr_gc_id " +
                                                 "JOIN " +
                                                    "at_medweek t3 ON t3.arbpatr_gc_id = t1.arbpatr_gc_id " +
                                                 "JOIN " +
                                                    "at_medew t4 ON t4.gc_id = t3.medew_gc_id " +
                                                 "WHERE " +
                                                    "t2.adminis_gc_id = @administratie AND " +
                                                    "(t4.datum_uit_dienst IS NULL OR CURRENT_DATE < t4.datum_uit_dienst) AND " +
                                                    "NOT LOWER(t2.gc_omschrijving) LIKE '%inlener%' AND " +
                                                    "t3.gc_id IN " +
                                                    "(" +
                                                        "SELECT " + 
                                                            " MAX (x1.gc_id) FROM at_medweek x1 GROUP BY x1.medew_gc_id" +
                                                    ") " +
                                                 "GROUP BY " + 
                                                    "t4.gc_code, t4.gc_omschrijving";

                ContractUren = new List<Medewerker>();

                FbCommand cmd = new FbCommand(queryText, con);
                cmd.Parameters.AddWithValue("@administratie", administratiecode);
                // Columns are read by position: 0 code, 1 name, 2 summed duration.
                FbDataReader read = cmd.ExecuteReader();

                decimal uren;

                while (read.Read())
                {
                    // The sum is taken as text and converted by DataConverter.ConvertTextToAmount.
                    // The variable is reused for the second query.
                    uren = DataConverter.ConvertTextToAmount(read[2].ToString());
                    ContractUren.Add(new Medewerker() { Code = read[0].ToString(), Naam = read[1].ToString(), ContractUren = uren });
                }
                read.Close();

                // The file path comes from the table name and KlantRelatie. XmlWriter.Create
                // overwrites an existing file at that path.
                string fileLocation = DirectoryMgr.VolledigPadAdministratietabelKlantrelatie("MW_ContractUren", KlantRelatie);
                XmlSerializer serializer = new XmlSerializer(typeof(List<Medewerker>));
                XmlWriter writer = XmlWriter.Create(fileLocation, xmlSettings);
                // Disposing the writer in finally flushes and closes the file, even when
                // serialization throws.
                try
                {
                    serializer.Serialize(writer, ContractUren);
                }
                finally
                {
                    if (writer != null)
                        ((IDisposable)writer).Dispose();
                }

                // The range runs from the first day of the start month to the last day of the end
                // month. For example, an end month of 2 in a leap year gives day 29.
                DateTime datumvanaf = new DateTime(jaarstart, maandstart, 1);
                DateTime datumtm = new DateTime(jaartm, maandtm, DateTime.DaysInMonth(jaartm, maandtm));

                // Sums aantal per employee, task, cost type and day. The day is built as text
                // yyyy-MM-dd, with LPAD padding month 3 to "03". The same expression appears in
                // GROUP BY, so all rows of one day fall in one group. The administration filter
                // applies to the task, and both date bounds are inclusive.
                queryText = "SELECT " +
                                                    "t2.gc_code, " +
                                                    "t2.gc_omschrijving, " +
                                                    "t3.gc_code, " +
                                                    "t3.gc_omschrijving, " +
                                                    "t5.type_kostensoort, " +
                                                    "EXTRACT(YEAR FROM t1.datum)|| '-' || " +
                                                        "LPAD(EXTRACT(MONTH FROM t1.datum), 2, '0') || '-' || " +
                                                        "LPAD(EXTRACT(DAY FROM t1.datum), 2, '0'), " +
                                                    "SUM(t1.aantal) " +
                                                 "FROM " +
                                                    "at_urenbreg t1 " +
                                                 "JOIN " +
                                                    "at_medew t2 ON t2.gc_id = t1.medew_gc_id " +
                                                 "JOIN " +
                                                    "at_taak t3 ON t3.gc_id = t1.taak_gc_id " +
                                                 "JOIN " +
                                                    "at_urensrt t4 ON t4.gc_id = t3.urensrt_gc_id " +
                                                 "JOIN " +
                                                    "at_kostsrt t5 ON t5.gc_id = t4.kostsrt_gc_id " +
                                                 "WHERE " +
                                                    "t3.adminis_gc_id = @administratie AND " +
                                                    "t1.datum >= @datumvanaf AND " +
                                                    "t1.datum <= @datumtm " +
                                                 "GROUP BY " +
                                                    "t2.gc_code, " +
                                                    "t2.gc_omschrijving, " +
                                                    "t3.gc_code, " +
                                                    "t3.gc_omschrijving, " +
                                                    "t5.type_kostensoort, " +
                                                    "EXTRACT(year FROM t1.datum)|| '-' || " +
                                                        "LPAD(EXTRACT(month FROM t1.datum), 2, '0') || '-' || " +
                                                        "LPAD(EXTRACT(day FROM t1.datum), 2, '0') ";

                Tijdregistraties = new List<Tijdregistratie>();

                cmd = new FbCommand(queryText, con);
                cmd.Parameters.AddWithValue("@administratie", administratiecode);
                // Date strips any time part, so the bounds are whole days.
                cmd.Parameters.AddWithValue("@datumvanaf", datumvanaf.Date);
                cmd.Parameters.AddWithValue("@datumtm", datumtm.Date);
                read = cmd.ExecuteReader();

                DateTime datum;

                while (read.Read())
                {
                    datum = DateTime.Now;
                    // The format matches the padded string built in the query. InvariantCulture
                    // keeps parsing independent of the machine's settings.
                    DateTime.TryParseExact(read[5].ToString(), "yyyy-MM-dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out datum);
                    uren = DataConverter.ConvertTextToAmount(read[6].ToString());

                    Tijdregistraties.Add(
                        new Tijdregistratie()
                        {
                            Medewerkercode = read[0].ToString(),
                            Medewerkernaam = read[1].ToString(),
                            Taakcode = read[2].ToString(),
                            Taakomschrijving = read[3].ToString(),
                            Type = read[4].ToString(),
                            Datum = datum,
                            Aantal = uren
                        }
                    );
                }
                read.Close();

                fileLocation = DirectoryMgr.VolledigPadAdministratietabelKlantrelatie("MW_Tijdregistraties", KlantRelatie);
                serializer = new XmlSerializer(typeof(List<Tijdregistratie>));
                writer = XmlWriter.Create(fileLocation, xmlSettings);
                try
                {
                    serializer.Serialize(writer, Tijdregistraties);
                }
                finally
                {
                    if (writer != null)
                        ((IDisposable)writer).Dispose();
                }

            #endregion

            #region Afsluitende werkzaamheden in pakket zelf

                // Closes the connection shared by both queries once both files are written.
                con.Close();

            #endregion

        }

        /// <summary>
        /// Returns rows of GrootboekNr, Omschrijving, Debet and Credit, all as strings. First come
        /// the ledger balances from the start of the year through the given period. Then come hour
        /// rows from Tijdregistraties, with an indirect specification per task and a final counter
        /// row.
        /// </summary>
        public override DataTable Inlezen(int periode, int jaar)
        {

            #region Basis

                var table = new DataTable();

                table.Columns.AddRange(
                    new DataColumn[]
                    {
                        new DataColumn("GrootboekNr", typeof(string)),
                        new DataColumn("Omschrijving", typeof(string)),
                        new DataColumn("Debet", typeof(string)),
                        new DataColumn("Credit", typeof(string))
                    }
                );

                // Same lookup as in VoorbereidenInlezen, with the same InvalidOperationException
                // when no display name matches.
                string administratiecode = administraties.First(a => a.Value.Equals(this.Administratie)).Key;

                // Bounds are compared as text against the year code joined with the period code.
                // "jaar00" sorts below every two-digit period code of that year. Periode 3 gives
                // an upper bound of jaar+"03".
                string datumvanaf = jaar.ToString() + "00";
                string datumtm = jaar.ToString() + periode.ToString().PadLeft(2, '0');
                // For the last period of the customer relation, the upper bound becomes jaar+"99",
                // so every later period code of that year is included.
                if (KlantRelatie.AantalPeriodes.Key == periode) datumtm = jaar.ToString() + "99";

            #endregion

            #region Administratie-Postenplannen

                string queryText = "";
                // Dagboekrelaties decides which kind of id the dictionary holds (see
                // GetAdministraties). The filter here must follow the same setting: journals
                // through at_dagboek.dagbrel_gc_id, or sessions through adminis_gc_id.
                if (formulier.Dagboekrelaties)
                {
                    // Adds debit amounts and subtracts credit amounts, giving one net balance per
                    // ledger rubric.
                    queryText = "SELECT tab2.gc_code AS GrootboekNr, tab2.gc_omschrijving AS Omschrijving, " + 
                                                "SUM(IIF(tab1.debet_credit = 'D', tab1.bedrag, tab1.bedrag * -1)) AS Saldo " +
                                                "FROM at_journaal tab1 " +
                                                "JOIN at_rubriek tab2 ON tab2.gc_id = tab1.rubriek_gc_id " +
                                                "JOIN at_sessie tab4 ON tab4.gc_id = tab1.sessie_gc_id " +
                                                "JOIN at_periode tab5 ON tab5.gc_id = tab4.periode_gc_id " +
                                                "JOIN at_boekjaar tab6 ON tab6.gc_id = tab5.boekjaar_gc_id " +
                                                "JOIN at_dagboek tab7 ON tab7.gc_id = tab4.dagboek_gc_id " +
                                                "WHERE tab7.dagbrel_gc_id = @administratie " +
                                                "AND tab6.gc_code || tab5.code >= @datumvanaf " +
                                                "AND tab6.gc_code || tab5.code <= @datumtm " +
                                                "GROUP BY tab2.gc_code, tab2.gc_omschrijving " +
                                                "ORDER BY tab2.gc_code, tab2.gc_omschrijving";
                }
                else
                {
                    queryText = "SELECT tab2.gc_code AS GrootboekNr, tab2.gc_omschrijving AS Omschrijving, " + 
                                                    "SUM(IIF(tab1.debet_credit = 'D', tab1.bedrag, tab1.bedrag * -1)) AS Saldo " +
                                                "FROM at_journaal tab1 " +
                                                "JOIN at_rubriek tab2 ON tab2.gc_id = tab1.rubriek_gc_id " +
                                                "JOIN at_sessie tab4 ON tab4.gc_id = tab1.sessie_gc_id " +
                                                "JOIN at_periode tab5 ON tab5.gc_id = tab4.periode_gc_id " +
                                                "JOIN at_boekjaar tab6 ON tab6.gc_id = tab5.boekjaar_gc_id " +
                                                "WHERE tab4.adminis_gc_id = @administratie " +
                                                "AND tab6.gc_code || tab5.code >= @datumvanaf " +
                                                "AND tab6.gc_code || tab5.code <= @datumtm " +
                                                "GROUP BY tab2.gc_code, tab2.gc_omschrijving " +
                                                "ORDER BY tab2.gc_code, tab2.gc_omschrijving";
                }

                FbConnection con = new FbConnection(ConnectionString);
                con.Open();

                FbCommand cmd = new FbCommand(queryText, con);
                cmd.Parameters.AddWithValue("@administratie", administratiecode);
                cmd.Parameters.AddWithValue("@datumvanaf", datumvanaf);
                cmd.Parameters.AddWithValue("@datumtm", datumtm);
                FbDataReader read = cmd.ExecuteReader();
                while (read.Read())
                {
                    // Strips a leading non-digit and the separators from the rubric code before it
                    // becomes GrootboekNr.
                    var nummer = ControleerGrootboekNummer(read["GrootboekNr"].ToString());
                    var omschrijving = read["Omschrijving"].ToString();
                    var saldo = read["Saldo"].ToString();
                    int grootboeknr = 0;
                    int.TryParse(nummer, out grootboeknr);
                    decimal bedrag = new decimal(0);
                    // decimal.TryParse uses the current culture, just as ToString on the reader
                    // value did. On failure bedrag stays 0, and the row is skipped below.
                    decimal.TryParse(saldo, out bedrag);
                    // Math.Round uses banker's rounding. A balance of -12.345 becomes -12.34,
                    // which gives Debet 0 and Credit 12.34.
                    bedrag = Math.Round(bedrag, 2);
                    var debet = bedrag > 0 ? bedrag : 0;
                    var credit = bedrag > 0 ? 0 : Math.Abs(bedrag);
                    // Rows whose rounded balance is zero are left out.
                    if ((debet + credit) != new decimal(0))
                    {
                        //rij met debet en credit
                        table.Rows.Add(nummer, omschrijving, debet.ToString(), credit.ToString());
                    }
                }
                con.Close();

            #endregion

            #region Tijdregistraties

                // The hour window runs from January 1 to the end of month periode. This reads
                // periode as a calendar month, so a value outside 1 to 12 makes the DateTime
                // constructor throw ArgumentOutOfRangeException.
                DateTime datumvanaf2 = new DateTime(jaar, 1, 1);
                DateTime datumtm2 = new DateTime(jaar, periode, DateTime.DaysInMonth(jaar, periode));

                // Totals hours per employee and task for task codes "2040" and "2041" and codes
                // starting with "V", within the window. Each group becomes a debit row keyed by
                // employee code joined with task code.
                var directUren = Tijdregistraties
                    .Where(x => (x.Taakcode == "2040" || x.Taakcode == "2041" || x.Taakcode.StartsWith("V"))
                        && x.Datum >= datumvanaf2 && x.Datum <= datumtm2)
                    .GroupBy
                    (
                        x => new { x.Medewerkercode, x.Medewerkernaam, x.Taakcode, x.Taakomschrijving },
                        (key, group) => new
                        { 
                            Medewerkercode = key.Medewerkercode, 
                            Medewerkernaam = key.Medewerkernaam, 
                            Taakcode = key.Taakcode, 
                            Taakomschrijving = key.Taakomschrijving, 
                            Totaal = group.Sum(x => x.Aantal) 
                        }
                    )
                    .ToList();

                // Accumulates the per-type totals and the indirect specification totals for the
                // counter row. The per-employee rows above are not added to it.
                decimal totaalurenoverzicht = 0;

                foreach (var uren in directUren)
                {
                    table.Rows.Add(uren.Medewerkercode + uren.Taakcode, uren.Medewerkernaam + " - " + uren.Taakcode, uren.Totaal.ToString(), "0");
                }

                // Totals hours per Type within the window. Type "D" gets code 90000000, and any
                // other Type gets 90000001 with the indirect label.
                var totaaltijdregistraties = Tijdregistraties
                    .Where(x => x.Datum >= datumvanaf2 && x.Datum <= datumtm2)
                    .GroupBy
                    (
                        x => new { x.Type },
                        (key, group) => new
                        { 
                            Type = key.Type, 
                            Totaal = group.Sum(x => x.Aantal) 
                        }
                    )
                    .ToList();

                foreach (var tijd in totaaltijdregistraties)
                {
                    table.Rows.Add(tijd.Type == "D" ? "90000000" : "90000001", tijd.Type == "D" ? "Totaal directe uren" : "Totaal indirecte uren", tijd.Totaal.ToString(), "0");
                    totaalurenoverzicht += tijd.Totaal;
                }

                // Totals hours per task for Type "I" only, written as rows with code "9001"
                // followed by the task code.
                var indirectUren = Tijdregistraties
                    .Where(x => x.Datum >= datumvanaf2 && x.Datum <= datumtm2 && x.Type == "I")
                    .GroupBy
                    (
                        x => new { x.Taakcode, x.Taakomschrijving },
                        (key, group) => new
                        { 
                            Taakcode = key.Taakcode, 
                            Taakomschrijving = key.Taakomschrijving, 
                            Totaal = group.Sum(x => x.Aantal) 
                        }
                    )
                    .ToList();

                foreach (var uren in indirectUren)
                {
                    table.Rows.Add("9001" + uren.Taakcode, uren.Taakcode + " - " + uren.Taakomschrijving + " - Specificatie indirecte uren", uren.Totaal.ToString(), "0");
                    totaalurenoverzicht += uren.Totaal;
                }

                table.Rows.Add("99999999", "Tegenboeking tijdregistraties", "0", totaalurenoverzicht.ToString());

            #endregion

            return table;
        }

        /// <summary>
        /// Returns the key of the first failed check, or null when all pass. The order is database,
        /// user, password, then a trial connection. Any exception while opening gives
        /// "GeenSyntessVerbinding". It reads formulier directly, so the form must exist.
        /// </summary>
        public override string Validate()
        {

            string result = null;

            if (string.IsNullOrEmpty(result) && string.IsNullOrEmpty(formulier.Database))
            {
                result = "GeenSyntessDatabase";
            }

            if (string.IsNullOrEmpty(result) && string.IsNullOrEmpty(formulier.Gebruikersnaam))
            {
                result = "GeenSyntessGebruiker";
            }

            if (string.IsNullOrEmpty(result) && string.IsNullOrEmpty(formulier.Wachtwoord))
            {
                result = "GeenSyntessWachtwoord";
            }

            if (string.IsNullOrEmpty(result))
            {
                try
                {
                    // The using block disposes the connection even when Open throws.
                    using (FbConnection con = new FbConnection(ConnectionString)) { con.Open(); con.Close(); };
                }
                catch {
                    result = "GeenSyntessVerbinding";
                }
            }

            return result;

        }

        /// <summary>
        /// Clears the dictionary and refills it from the same kind of table that Inlezen filters
        /// on, as chosen by Dagboekrelaties. Any failure is rethrown as a DBException with the key
        /// "FoutSyntessInloggen". Because the dictionary is cleared first, a failed load leaves it
        /// empty or partly filled.
        /// </summary>
        private void GetAdministraties()
        {
            administraties.Clear();
            try
            {
                FbConnection con = new FbConnection(ConnectionString);
                con.Open();

                string queryText = "";

                if (formulier.Dagboekrelaties)
                {
                    queryText = "select gc_id, gc_omschrijving from at_dagbrel";
                }
                else
                {
                    queryText = "SELECT tab1.gc_id, tab2.gc_omschrijving FROM at_adminis tab1 JOIN at_relatie tab2 ON tab2.gc_id = tab1.relatie_gc_id";
                }

                FbCommand cmd = new FbCommand(queryText, con);
                FbDataReader read = cmd.ExecuteReader();
                while (read.Read())
                {
                    // Both values are trimmed, so the dictionary keys match the trimmed ids passed
                    // as @administratie.
                    var id = read[0].ToString().Trim();
                    var naam = read[1].ToString().Trim();
                    // Add throws on a duplicate id, and the catch below wraps that exception like
                    // any other.
                    administraties.Add(id, string.Format("{0} ({1})", naam, id));
                }

                con.Close();
            }
            catch (Exception ex)
            {
                throw new DBException(new Exception(ex.Message), "FoutSyntessInloggen");
            }
        }

        /// <summary>
        /// Expects a non-empty code, because clean[0] throws IndexOutOfRangeException on an empty
        /// string. For example, "A12-34" loses its first character to become "12-34", then its
        /// hyphen to become "1234".
        /// </summary>
        private string ControleerGrootboekNummer(string Grootboeknummer)
        {
            string clean = Grootboeknummer;
            if (!Char.IsDigit(clean[0]))
            {
                clean = clean.Substring(1);
            }
            // Separators are removed, and "P" is replaced by "15", only when a '-' or '.' is
            // present. "1P.5" becomes "1155", while "1P5" stays unchanged.
            if (clean.Contains('-') || clean.Contains('.'))
            {
                clean = clean.Replace("-", "");
                clean = clean.Replace(".", "");
                clean = clean.Replace("P", 15.ToString());
            }
            return clean;
        }

    }

}
