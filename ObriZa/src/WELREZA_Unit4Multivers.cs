/*
 * Links the host application to an accounting database reached through an ODBC data source. It
 * takes login details from a settings form, loads the list of administrations from a fixed main
 * database, and reads from whichever administration is selected. Administrations are kept in a
 * dictionary keyed by database name, and the selected display name is mapped back to that key
 * whenever a connection string is built. VoorbereidenInlezen runs four project queries in turn and
 * writes each result list to its own XML file for the customer. Inlezen returns per-account debit
 * and credit totals as a DataTable. Credentials must be set through the form, which fills the
 * administration list, before an administration can be chosen and ConnectionString can succeed.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Odbc;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using ValbeVel;
using ObriZa.Forms;
using BelvaRix;
using System.Xml.Serialization;
using System.Xml;

namespace ObriZa
{
    public class WELREZA_Unit4Multivers : PakketKoppelingBase
    {


        /// <summary>
        /// One row per booking year and project from the first export query; amounts are held as
        /// strings already formatted with the Dutch culture, so 1234.5 becomes "1234,50".
        /// </summary>
        public class Project
        {
            public int Jaar { get; set; }
            public string Code { get; set; }
            public string Omschrijving { get; set; }
            public string Status { get; set; }
            public string Debiteur { get; set; }
            public string Projectleider { get; set; }
            public string Aanvang { get; set; }
            public string Afgesloten { get; set; }
            public string Groep { get; set; }
            public string Medewerker { get; set; }
            public string FSCPEFC { get; set; }
            public string FSCPEFC_Mix { get; set; }
            /// <summary>
            /// Empty string when the source column is null; otherwise formatted like the other
            /// amounts.
            /// </summary>
            public string VerwachteMarge { get; set; }
            /// <summary>
            /// Query column 13 (sum over account 3960) fills OHW_Opbrengsten and column 14 (3961)
            /// fills WN_Opbrengsten; the negated sums for 3950 and 3951 fill OHW_Kosten and
            /// WN_Kosten.
            /// </summary>
            public string OHW_Opbrengsten { get; set; }
            public string WN_Opbrengsten { get; set; }
            public string OHW_Kosten { get; set; }
            public string WN_Kosten { get; set; }
        }

        /// <summary>
        /// One purchase mutation on account 3950 or 3951 that has both a creditor and a matching
        /// creditor invoice, from the second export query.
        /// </summary>
        public class Projectinkoop
        {
            public string Medewerker { get; set; }
            public string Boekstuknummer { get; set; }
            public string Boekingsdatum { get; set; }
            public string Crediteur { get; set; }
            public string Projectcode { get; set; }
            public string Artikelcode { get; set; }
            public string Grootboekrekening { get; set; }
            public string Omschrijving { get; set; }
            public string FactnrCrediteur { get; set; }
            public string BedragExclBTW { get; set; }
        }

        /// <summary>
        /// One row per year, period and project; each flag is set when at least one mutation on
        /// that account exists for the combination.
        /// </summary>
        public class Projectboeking
        {
            public string Jaar { get; set; }
            public string Periode { get; set; }
            public string Code { get; set; }
            public string Omchrijving { get; set; }
            public string Status { get; set; }
            public bool Grootboekrekening3950 { get; set; }
            public bool Grootboekrekening3951 { get; set; }
            public bool Grootboekrekening3960 { get; set; }
            public bool Grootboekrekening3961 { get; set; }
        }

        /// <summary>
        /// One invoice-order line that belongs to a project, from the fourth export query.
        /// </summary>
        public class Projectfactuur
        {
            public string Code { get; set; }
            public string Opdrachtnummer { get; set; }
            public string Opdrachtregel { get; set; }
            public string Omschrijving { get; set; }
            public string Factuurnummer { get; set; }
            public string BedragExcl { get; set; }
            public string BedragIncl { get; set; }
        }

        /// <summary>
        /// Created lazily by Formulier and reset to null when the form is disposed, so a closed
        /// form is never reused.
        /// </summary>
        private FrmUnit4Multivers formulier;

        /// <summary>
        /// Throws when no administration is selected; the DB key comes from AdministratieID, so the
        /// display name must match a dictionary value for the right database to be used.
        /// </summary>
        private string ConnectionString
        {
            get
            {
                if (string.IsNullOrEmpty(Administratie))
                {
                    throw new Exception("Selecteer eerst een administratie");
                }
                var builder = new OdbcConnectionStringBuilder();
                builder.Dsn = SettingsDBKoppeling.MultiversODBCDsn;
                builder.Add("UID", Username);
                builder.Add("PWD", Password);
                builder.Add("DB", AdministratieID);
                return builder.ConnectionString;
            }
        }

        /// <summary>
        /// Reverse lookup from display name to database name. With the entry "ADM1" -&gt; "[ADM1]
        /// Test", a selected "[ADM1] Test" yields "ADM1"; an unknown name yields null.
        /// </summary>
        private string AdministratieID
        {
            get
            {
                return administraties.Where(admin => admin.Value.Equals(Administratie)).Select(admin => admin.Key).FirstOrDefault();
            }
        }

        /// <summary>
        /// Only true when the licence list contains the matching licence type.
        /// </summary>
        public override bool Beschikbaar
        {
            get { return SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.BPZUNMULTI); }
        }

        /// <summary>
        /// Key is the database name and value is the display text "[db] description"; it is rebuilt
        /// or emptied each time the form reports changed settings.
        /// </summary>
        private Dictionary<string, string> administraties = new Dictionary<string, string>();

        /// <summary>
        /// Builds the form on first access, hooks its events, and copies the current credentials
        /// into it only at creation.
        /// </summary>
        public override System.Windows.Forms.Form Formulier
        {
            get
            {
                if (formulier == null)
                {
                    formulier = new FrmUnit4Multivers();
                    formulier.Disposed += formulier_Disposed;
                    formulier.OnSettingsChanged += formulier_OnSettingsChanged;
                    formulier.Gebruikersnaam = Username;
                    formulier.Wachtwoord = Password;
                }
                return formulier;
            }
        }

        /// <summary>
        /// Copies the credentials back from the form. If either is empty the list is emptied
        /// without contacting the database; otherwise it is reloaded. In both cases the base class
        /// is told that the administrations changed.
        /// </summary>
        private void formulier_OnSettingsChanged(object sender, EventArgs e)
        {
            Username = formulier.Gebruikersnaam;
            Password = formulier.Wachtwoord;
            if (string.IsNullOrEmpty(formulier.Gebruikersnaam) || string.IsNullOrEmpty(formulier.Wachtwoord))
            {
                administraties = new Dictionary<string, string>();
            }
            else
            {
                GetAdministraties();
            }
            AdministratiesChanged();
        }

        /// <summary>
        /// Clearing the field makes the next Formulier access create and wire a fresh form.
        /// </summary>
        void formulier_Disposed(object sender, EventArgs e)
        {
            formulier = null;
        }

        public override bool? RequieresLogin
        {
            get { return true; }
        }

        /// <summary>
        /// Returns a new list of display names, never null, so callers may modify it freely.
        /// </summary>
        public override List<string> Administraties
        {
            get
            {
                if (administraties != null && administraties.Count > 0)
                {
                    return administraties.Values.ToList();
                }
                else
                    return new List<string>();
            }
        }

        public override string FinancieelPakket
        {
            get { return "Unit4 Multivers WELREZA"; }
        }

        public override string PakketID
        {
            get { return "Unit4 Multivers"; }
        }

        /// <summary>
        /// Exports four project tables to XML for the customer. The year window is derived from
        /// jaartm only, and each step opens its own connection.
        /// </summary>
        public override void VoorbereidenInlezen(int maandstart, int jaarstart, int maandtm, int jaartm)
        {
            var frmProgress = new ValbeVel.FrmProgress();
            frmProgress.Initialiseer(formulier, "Voortgang", false, false, false);
            // Four steps give progress values of 0.25, 0.5, 0.75 and 1.0 as each export starts.
            double step = 0.0, totalSteps = 4, progress = 0.0;
            string query = "", gridFriendlyQuery = "", xmlFile = "";
            XmlSerializer projectenSerializer = null;

            try
            {
                // Shared writer settings for all four XML files: indented, attributes on new
                // lines, UTF-16 encoding.
                var xInstellingen = new XmlWriterSettings();
                xInstellingen.NewLineOnAttributes = true;
                xInstellingen.Indent = true;
                xInstellingen.Encoding = Encoding.Unicode;

                step++;
                progress = step / totalSteps;
                frmProgress.ToonProgressie(progress, "", "Projecten");
                
                // Groups mutations from journal PRO per year and project. Debit minus credit is
                // summed for 3960 and 3961, and negated for 3950 and 3951. Audit rows 'N' and 'A'
                // supply the start and closed dates. With jaartm 2023 the window is 2018 to 2023,
                // six years. @IF, @EXACT and @DATETOCHAR are the database's own function syntax.
                query = string.Format("SELECT t1.boekjaar, t1.cdproject, t2.omschr, t2.status, t2.cddebiteur, t2.werknemernaam, t3.datum AS Aanvang, t4.datum AS Afgesloten, t2.cdgroep, t2.vvfactureringdoor, t2.vvfscpefc, t2.vvfscpefcmix, t2.wnmatperc, "
                                    + "SUM(@IF(@EXACT(t1.cdgrbrekening, '3960'), t1.debet - t1.credit, 0)), SUM(@IF(@EXACT(t1.cdgrbrekening, '3961'), t1.debet - t1.credit, 0)), "
                                    + "SUM(@IF(@EXACT(t1.cdgrbrekening, '3950'), t1.debet - t1.credit, 0)) * -1, SUM(@IF(@EXACT(t1.cdgrbrekening, '3951'), t1.debet - t1.credit, 0)) * -1 "
                                    + "FROM grootboekmutaties t1 "
                                    + "JOIN project t2 ON t2.cdproject = t1.cdproject "
                                    + "LEFT JOIN proj_audit t3 ON t3.cdproject = t1.cdproject AND t3.audit = 'N' "
                                    + "LEFT JOIN proj_audit t4 ON t4.cdproject = t1.cdproject AND t4.audit = 'A' "
                                    + "WHERE t1.boekjaar >= {0} AND t1.boekjaar <= {1} AND cddagboek = 'PRO' "
                                    + "GROUP BY t1.boekjaar, t1.cdproject, t2.omschr, t2.status, t2.cddebiteur, t2.werknemernaam, t3.datum, t4.datum, t2.cdgroep, t2.vvfactureringdoor, t2.vvfscpefc, t2.vvfscpefcmix, t2.wnmatperc "
                                    + "ORDER BY t1.boekjaar, t1.cdproject", 
                                    jaartm - 5, 
                                    jaartm);
               
                var tabel = new List<Project>();

                gridFriendlyQuery = "";
                using (var connection = new OdbcConnection(ConnectionString))
                {
                    connection.Open();
                    OdbcCommand dbcmd = new OdbcCommand(query, connection);
                    var reader = dbcmd.ExecuteReader();
                    while (reader.Read())
                    {
                        // The current project code is kept so that an error message shows which
                        // row was being read.
                        gridFriendlyQuery = reader[1].ToString();

                        // The year must be numeric or int.Parse throws and ends the export. Only
                        // column 12 is checked for null; the other amount columns are parsed
                        // directly.
                        var gegevens = new Project
                        {
                            Jaar = int.Parse(reader[0].ToString()), 
                            Code = reader[1].ToString(), 
                            Omschrijving = reader[2].ToString(), 
                            Status = reader[3].ToString(), 
                            Debiteur = reader[4].ToString(), 
                            Projectleider = reader[5].ToString(), 
                            Aanvang = ConverteerDatum(reader[6].ToString()), 
                            Afgesloten = ConverteerDatum(reader[7].ToString()), 
                            Groep = reader[8].ToString(), 
                            Medewerker = reader[9].ToString(), 
                            FSCPEFC = reader[10].ToString(), 
                            FSCPEFC_Mix = reader[11].ToString(), 
                            VerwachteMarge = reader.IsDBNull(12) ? "" : decimal.Parse(reader[12].ToString()).ToString("0.00", new CultureInfo("nl-NL")), 
                            OHW_Opbrengsten = decimal.Parse(reader[13].ToString()).ToString("0.00", new CultureInfo("nl-NL")), 
                            WN_Opbrengsten = decimal.Parse(reader[14].ToString()).ToString("0.00", new CultureInfo("nl-NL")), 
                            OHW_Kosten = decimal.Parse(reader[15].ToString()).ToString("0.00", new CultureInfo("nl-NL")), 
                            WN_Kosten = decimal.Parse(reader[16].ToString()).ToString("0.00", new CultureInfo("nl-NL"))
                        };

                        tabel.Add(gegevens);
                    }
                }

                // Creates the customer data directory before any XML file is written.
                string url = DirectoryMgr.VolledigPadLanlerixKlantdata(KlantRelatie.Handelsnaam);
                if (!Directory.Exists(url)) Directory.CreateDirectory(url);
                xmlFile = DirectoryMgr.VolledigPadAdministratietabelKlantrelatie("Projecten", KlantRelatie);
                // The serializer variable is reassigned for each list type, because an
                // XmlSerializer is bound to a single type.
                projectenSerializer = new XmlSerializer(typeof(List<Project>));
                using (var xmlWriter = XmlWriter.Create(xmlFile, xInstellingen))
                {
                    projectenSerializer.Serialize(xmlWriter, tabel);
                }

                step++;
                progress = step / totalSteps;
                frmProgress.ToonProgressie(progress, "", "Projectinkopen");
                
                // Two-year window (jaartm-1 to jaartm), restricted to accounts 3950 and 3951.
                // Inner joins drop any mutation that lacks a project mutation with the same
                // sequence number or a creditor invoice with the same document number, and rows
                // with no creditor or no employee are excluded.
                query = string.Format("SELECT t2.vvfactureringdoor, t1.document, @DATETOCHAR(t1.boekingsdatum, 'yyyy-mm-dd'), t3.naam, t1.cdproject, t4.cdartikel, t1.cdgrbrekening, t1.toelichting, t5.betkenmerk, t1.debet - t1.credit "
                                    + "FROM grootboekmutaties t1 "
                                    + "JOIN project t2 ON t2.cdproject = t1.cdproject "
                                    + "JOIN crediteur t3 ON t3.cdcrediteur = t1.cdcrediteur "
                                    + "JOIN proj_mutatie t4 ON t4.cdproject = t1.cdproject AND t4.grbmutvolgnummer = t1.volgnummer "
                                    + "JOIN credfactuur t5 ON t5.cdcrediteur = t1.cdcrediteur AND t5.factnummer = t1.document "
                                    + "WHERE t1.boekjaar >= {0} AND t1.boekjaar <= {1} AND (t1.cdgrbrekening = '3950' OR t1.cdgrbrekening = '3951') AND NOT t1.cdcrediteur IS NULL AND NOT t2.vvfactureringdoor IS NULL "
                                    + "ORDER BY t2.vvfactureringdoor, t1.cdproject, t1.cdcrediteur, t1.boekingsdatum",
                                    jaartm - 1, 
                                    jaartm);

                var tabel2 = new List<Projectinkoop>();

                // The error context is reset per step so that a failure does not report a code
                // from the previous table.
                gridFriendlyQuery = "";
                using (var connection = new OdbcConnection(ConnectionString))
                {
                    connection.Open();
                    OdbcCommand dbcmd = new OdbcCommand(query, connection);
                    var reader = dbcmd.ExecuteReader();
                    while (reader.Read())
                    {
                        gridFriendlyQuery = reader[4].ToString();

                        var gegevens = new Projectinkoop
                        {
                            Medewerker = reader[0].ToString(),
                            Boekstuknummer = reader[1].ToString(),
                            Boekingsdatum = reader[2].ToString(),
                            Crediteur = reader[3].ToString(),
                            Projectcode = reader[4].ToString(),
                            Artikelcode = reader[5].ToString(),
                            Grootboekrekening = reader[6].ToString(),
                            Omschrijving = reader[7].ToString(),
                            FactnrCrediteur = reader[8].ToString(),
                            BedragExclBTW = decimal.Parse(reader[9].ToString()).ToString("0.00", new CultureInfo("nl-NL"))
                        };

                        tabel2.Add(gegevens);
                    }

                    xmlFile = DirectoryMgr.VolledigPadAdministratietabelKlantrelatie("Projectinkopen", KlantRelatie);
                    projectenSerializer = new XmlSerializer(typeof(List<Projectinkoop>));
                    using (var xmlWriter = XmlWriter.Create(xmlFile, xInstellingen))
                    {
                        projectenSerializer.Serialize(xmlWriter, tabel2);
                    }
                }
                
                step++;
                progress = step / totalSteps;
                frmProgress.ToonProgressie(progress, "", "Projectboekingen");
                
                // Returns the distinct year, period, project and account combinations for the four
                // project accounts within the same two-year window. One project can appear up to
                // four times per period, once per account.
                query = string.Format("SELECT t1.boekjaar, t1.periode, t1.cdproject, t2.omschr, t2.status, t1.cdgrbrekening "
                                    + "FROM grootboekmutaties t1 "
                                    + "JOIN project t2 ON t2.cdproject = t1.cdproject "
                                    + "WHERE  t1.boekjaar >= {0}  AND t1.boekjaar <= {1}  AND (t1.cdgrbrekening = '3950' OR t1.cdgrbrekening = '3951' OR t1.cdgrbrekening = '3960' OR t1.cdgrbrekening = '3961') "
                                    + "GROUP BY  t1.boekjaar, t1.periode, t1.cdproject, t2.omschr, t2.status, t1.cdgrbrekening "
                                    + "ORDER BY  t1.boekjaar, t1.periode, t1.cdproject, t1.cdgrbrekening", 
                                    jaartm - 1, 
                                    jaartm);

                var tabel3 = new List<Projectboeking>();

                gridFriendlyQuery = "";
                using (var connection = new OdbcConnection(ConnectionString))
                {
                    connection.Open();
                    OdbcCommand dbcmd = new OdbcCommand(query, connection);
                    var reader = dbcmd.ExecuteReader();
                    while (reader.Read())
                    {
                        // The key fields for this row; a row's description and status are taken
                        // only when its key is first seen.
                        var temp = new { jaar = reader[0].ToString(), periode = reader[1].ToString(), code = reader[2].ToString() };
                        gridFriendlyQuery = reader[2].ToString();

                        // Merges rows that share year, period and code. For example, (2023, 3, P1,
                        // 3950) and (2023, 3, P1, 3960) become one entry with both flags true. The
                        // search is linear over the list built so far.
                        var rij = tabel3.FirstOrDefault(x => x.Jaar == temp.jaar && x.Periode == temp.periode && x.Code == temp.code);
                        if (rij == null)
                        {
                            rij = new Projectboeking
                            {
                                Jaar = temp.jaar,
                                Periode = temp.periode,
                                Code = temp.code,
                                Omchrijving = reader[3].ToString(),
                                Status = reader[4].ToString()
                            };

                            tabel3.Add(rij);
                        }

                        // The account code is compared as an exact string, so only these four
                        // values set a flag; any other value leaves all flags false.
                        if (reader[5].ToString() == "3950") rij.Grootboekrekening3950 = true;
                        if (reader[5].ToString() == "3951") rij.Grootboekrekening3951 = true;
                        if (reader[5].ToString() == "3960") rij.Grootboekrekening3960 = true;
                        if (reader[5].ToString() == "3961") rij.Grootboekrekening3961 = true;
                    }

                    xmlFile = DirectoryMgr.VolledigPadAdministratietabelKlantrelatie("Projectboekingen", KlantRelatie);
                    projectenSerializer = new XmlSerializer(typeof(List<Projectboeking>));
                    using (var xmlWriter = XmlWriter.Create(xmlFile, xInstellingen))
                    {
                        projectenSerializer.Serialize(xmlWriter, tabel3);
                    }
                }
                
                step++;
                progress = step / totalSteps;
                frmProgress.ToonProgressie(progress, "", "Projectfacturen");
                
                // No year filter: every invoice-order line whose order has a project is exported,
                // ordered by project, order and line.
                query = "SELECT t2.cdproject, t1.factuuropdracht, t1.factuurregel, t1.omschr, t2.factuurnummer, t1.factbedragincl, t1.factbedragexcl "
                      + "FROM factopdrachtregel t1 JOIN factureeropdracht t2 ON t2.factuuropdracht = t1.factuuropdracht "
                      + "WHERE NOT t2.cdproject IS NULL ORDER BY t2.cdproject, t1.factuuropdracht, t1.factuurregel";

                var tabel4 = new List<Projectfactuur>();

                gridFriendlyQuery = "";
                using (var connection = new OdbcConnection(ConnectionString))
                {
                    connection.Open();
                    OdbcCommand dbcmd = new OdbcCommand(query, connection);
                    var reader = dbcmd.ExecuteReader();
                    while (reader.Read())
                    {
                        gridFriendlyQuery = reader[0].ToString();

                        var rij = new Projectfactuur
                        {
                            Code = reader[0].ToString(),
                            Opdrachtnummer = reader[1].ToString(),
                            Opdrachtregel = reader[2].ToString(),
                            Omschrijving = reader[3].ToString(),
                            Factuurnummer = reader[4].ToString(),
                            BedragExcl = decimal.Parse(reader[6].ToString()).ToString("0.00", new CultureInfo("nl-NL")),
                            BedragIncl = decimal.Parse(reader[5].ToString()).ToString("0.00", new CultureInfo("nl-NL"))
                        };

                        tabel4.Add(rij);
                    }

                    xmlFile = DirectoryMgr.VolledigPadAdministratietabelKlantrelatie("Projectfacturen", KlantRelatie);
                    projectenSerializer = new XmlSerializer(typeof(List<Projectfactuur>));
                    using (var xmlWriter = XmlWriter.Create(xmlFile, xInstellingen))
                    {
                        projectenSerializer.Serialize(xmlWriter, tabel4);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Write(ex);
                MessageBox.Show(gridFriendlyQuery + " / " + ex.Message);
            }

            // Runs after both success and failure, because the catch does not rethrow.
            frmProgress.Afsluiten();
            frmProgress.Close();
        }
        
        /// <summary>
        /// Expects day-month-year separated by dashes. The year is taken from the first four
        /// characters of the third part, so a trailing time is ignored: "05-03-2021 00:00:00"
        /// becomes "2021-03-05". An empty string (a null database value) splits into one part and
        /// returns "". An invalid date also returns "".
        /// </summary>
        private string ConverteerDatum(string datumstring)
        {
            var onderdelen = datumstring.Split('-');
            if (onderdelen.Count() != 3) return "";
            try
            {
                var datum = new DateTime(int.Parse(onderdelen[2].Substring(0, 4)), int.Parse(onderdelen[1]), int.Parse(onderdelen[0]));
                return datum.ToString("yyyy-MM-dd");
            }
            catch
            {
                return "";
            }
        }
              
        /// <summary>
        /// Returns cumulative debit and credit totals per ledger account for one year, from period
        /// 1 up to the given period. All values are kept as trimmed strings.
        /// </summary>
        public override DataTable Inlezen(int periode, int jaar)
        {
            // When the requested period equals the configured period count, it is raised by one.
            // With a count of 12 and periode 12, the filter becomes PERIODE<=13, so a thirteenth
            // period is included.
            if (KlantRelatie.AantalPeriodes.Key == periode)
            {
                periode++;
            }
            var result = new DataTable();
            result.Columns.AddRange(new DataColumn[]{
                new DataColumn("GrootboekNr", typeof(string)),
                new DataColumn("Omschrijving", typeof(string)),
                new DataColumn("Debet", typeof(string)),
                new DataColumn("Credit", typeof(string))
            });


            // Sums the stored period totals over every period up to the limit. The ledger table is
            // joined on both year and account so that the description belongs to the same booking
            // year.
            var query = string.Format(
            "SELECT GRBPERIODETOTAAL.CDGRBREKENING " +
            ", GROOTBOEK.OMSCHR " +
            ", SUM(GRBPERIODETOTAAL.TOTDEBET) " +
            ", SUM(GRBPERIODETOTAAL.TOTCREDIT) " +
            "FROM\t" +
            "SYSADM.GRBPERIODETOTAAL GRBPERIODETOTAAL " +
            ", SYSADM.GROOTBOEK GROOTBOEK " +
            "WHERE \t" +
            "GROOTBOEK.BOEKJAAR = GRBPERIODETOTAAL.BOEKJAAR " +
            "AND GROOTBOEK.CDGRBREKENING = GRBPERIODETOTAAL.CDGRBREKENING " +
            "AND GRBPERIODETOTAAL.PERIODE<={0} " +
            "AND GRBPERIODETOTAAL.BOEKJAAR={1} GROUP BY GRBPERIODETOTAAL.CDGRBREKENING , GROOTBOEK.OMSCHR " +
            "ORDER BY GRBPERIODETOTAAL.CDGRBREKENING ", periode, jaar);

            using (OdbcConnection connection = new OdbcConnection(ConnectionString))
            {
                connection.Open();
                OdbcCommand dbcmd = new OdbcCommand(query, connection);
                var reader = dbcmd.ExecuteReader();
                while (reader.Read())
                {
                    result.Rows.Add(new object[]{
                        reader[0].ToString().Trim(), 
                        reader[1].ToString().Trim(), 
                        reader[2].ToString().Trim(), 
                        reader[3].ToString().Trim()
               });
                }
            }
            return result;
        }

        /// <summary>
        /// Returns the key "AccountRequiered" when no username has been entered, and null when
        /// validation passes.
        /// </summary>
        public override string Validate()
        {
            string result = null;
            if (String.IsNullOrEmpty(formulier.Gebruikersnaam))
            {
                result = "AccountRequiered";
            }
            return result;
        }

        /// <summary>
        /// Reloads the administration list from the fixed main database. UID and PWD are added only
        /// when they are non-empty. On any error, including a duplicate database name rejected by
        /// Add, the failure is logged and the list is left empty. The previous cursor is restored
        /// in finally.
        /// </summary>
        private void GetAdministraties()
        {
            administraties.Clear();
            var cursor = Cursor.Current;
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                const string Sqlcmd = "SELECT ADMINISTRATIES.OMSCHRIJVING, ADMINISTRATIES.DBNAME FROM PUBLIC.ADMINISTRATIES ADMINISTRATIES";
                var builder = new OdbcConnectionStringBuilder();
                builder.Dsn = SettingsDBKoppeling.MultiversODBCDsn;
                if (!string.IsNullOrEmpty(Username))
                {
                    builder.Add("UID", Username);
                }
                if (!string.IsNullOrEmpty(Password))
                {
                    builder.Add("PWD", Password);
                }
                builder.Add("DB", "MVLMAIN");
                using (OdbcConnection connection = new OdbcConnection(builder.ConnectionString))
                {
                    connection.Open();
                    OdbcCommand dbcmd = new OdbcCommand(Sqlcmd, connection);
                    var reader = dbcmd.ExecuteReader();
                    while (reader.Read())
                    {
                        // Keyed by database name, with the value shown to the user. DBNAME "ADM1"
                        // with description "Test" gives the display text "[ADM1] Test".
                        administraties.Add(reader[1].ToString(), string.Format("[{0}] {1}", reader[1], reader[0]));
                    }
                }
            }
            catch (Exception ec)
            {
                Logger.Write(ec);
                administraties.Clear();
            }
            finally
            {
                Cursor.Current = cursor;
            }
        }
    }
}
