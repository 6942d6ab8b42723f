/*
 * Reads ledger, cost-center and project totals from an accounting database over the configured
 * ODBC DSN and exposes them through the PakketKoppelingBaseKostenplaatsen overrides. Credentials
 * are entered on a settings form; when they change, the list of administrations is reloaded from
 * the main database. That list maps database names to display texts, and the selected display text
 * is mapped back to its database name to build the connection string. VoorbereidenInlezen turns
 * project mutations into cumulative per-period totals and writes them as XML to a per-client file.
 * Inlezen returns ledger totals with the cost-center amounts split out. An administration must be
 * selected before either reads data, or the connection string throws.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Odbc;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;
using ValbeVel;
using ObriZa.Forms;
using BelvaRix;
using DataConverter = BelvaRix.DataConverter;
using OdbcConnectionStringBuilder = System.Data.Odbc.OdbcConnectionStringBuilder;
using SettingsDBKoppeling = ObriZa.SettingsDBKoppeling;
using Logger = Microsoft.Practices.EnterpriseLibrary.Logging.Logger;
using TorroNia;

namespace ObriZa
{
    public class Fendefen_Unit4Multivers_Kostenplaatsen : PakketKoppelingBaseKostenplaatsen
    {
        #region Unit4Multivers

        /// <summary>
        /// Created lazily by Formulier and reset to null when the form is disposed, so the next
        /// access builds a new form.
        /// </summary>
        private FrmUnit4Multivers formulier;

        /// <summary>
        /// One project, ledger account and period row. The decimal properties carry the raw figures
        /// during calculation. The string properties carry the nl-NL formatted cumulative figures
        /// that are written to XML.
        /// </summary>
        public class Project
        {
            #region Properties

            /// <summary>
            /// Lookup key made of project code, year, two-digit period and account number. For
            /// example, "P1", 2023, period 3 and account "4000" give "P12023034000".
            /// </summary>
            public string Zoeken { get; set; }

            public string Projectcode { get; set; }

            public string Projectomschrijving { get; set; }

            public string Projectstatus { get; set; }

            public string Rekeningnummer { get; set; }

            public string Rekeningomschrijving { get; set; }

            public int Jaar { get; set; }

            public int Periode { get; set; }

            public string Aantal { get; set; }

            public string Bedrag { get; set; }

            public string Budgetaantal { get; set; }

            public string Budgetbedrag { get; set; }

            /// <summary>
            /// Kept out of the XML, so only the string amount forms are serialized.
            /// </summary>
            [XmlIgnore]
            public decimal Aantalgetal { get; set; }

            [XmlIgnore]
            public decimal Bedraggetal { get; set; }

            [XmlIgnore]
            public decimal Budgetaantalgetal { get; set; }

            [XmlIgnore]
            public decimal Budgetbedraggetal { get; set; }

            #endregion Properties
        }

        /// <summary>
        /// Builds the ODBC connection string for the selected administration. It throws when
        /// Administratie is null or empty.
        /// </summary>
        private string ConnectionString
        {
            get
            {
                if (string.IsNullOrEmpty(Administratie) == true)
                {
                    throw new Exception("Selecteer eerst een administratie");
                }

                OdbcConnectionStringBuilder con = new OdbcConnectionStringBuilder();

                con.Dsn = SettingsDBKoppeling.MultiversODBCDsn;
                con.Add("UID", Username);
                con.Add("PWD", Password);
                // DB receives the database name (the dictionary key), not the display text that
                // Administratie holds.
                con.Add("DB", AdministratieID);

                return con.ConnectionString;
            }
        }

        private string AdministratieID
        {
            get
            {
                // Reverse lookup from display text to key. It returns null when no value matches,
                // for example when the dictionary was emptied after a selection was made.
                return (from admin in administraties where admin.Value.Equals(Administratie) select admin.Key).FirstOrDefault();
            }
        }

        public override bool Beschikbaar
        {
            get
            {
                // The link is offered only when the licence list contains CYSATRO.
                return SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.CYSATRO);
            }
        }

        public override Form Formulier
        {
            get
            {
                // Credentials are copied into the form only when it is created. Later changes flow
                // back through OnSettingsChanged.
                if (formulier == null)
                {
                    formulier = new FrmUnit4Multivers();
                    formulier.Disposed += new EventHandler(formulier_Disposed);
                    formulier.OnSettingsChanged += new EventHandler(formulier_OnSettingsChanged);
                    formulier.Gebruikersnaam = Username;
                    formulier.Wachtwoord = Password;
                }

                return formulier;
            }
        }

        #region Event Handlers

        /// <summary>
        /// Copies the form's credentials into the link. It reloads administrations only when both
        /// user name and password are non-empty; otherwise it leaves an empty list. It then always
        /// signals AdministratiesChanged so the base can refresh.
        /// </summary>
        void formulier_OnSettingsChanged(object sender, EventArgs e)
        {
            Username = formulier.Gebruikersnaam;
            Password = formulier.Wachtwoord;

            if (string.IsNullOrEmpty(formulier.Gebruikersnaam) == true || string.IsNullOrEmpty(formulier.Wachtwoord) == true)
            {
                administraties = new Dictionary<string, string>();
            }
            else
            {
                GetAdministraties();
            }

            AdministratiesChanged();
        }

        void formulier_Disposed(object sender, EventArgs e)
        {
            formulier = null;
        }

        #endregion Event Handlers

        #endregion Unit4Multivers

        #region PakketKoppelingInterface

        public override bool? RequieresLogin
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Key is the database name and value is the display text "[dbname] description", as filled
        /// by GetAdministraties.
        /// </summary>
        private Dictionary<string, string> administraties = new Dictionary<string, string>();

        public override List<string> Administraties
        {
            get
            {
                if (administraties != null && administraties.Count > 0)
                {
                    // Returns a new list of the display texts, so callers cannot change the
                    // dictionary through it.
                    return administraties.Values.ToList();
                }
                else
                    return new List<string>();
            }
        }

        public override string FinancieelPakket
        {
            get
            {
                return "Unit4 Multivers Fendefen";
            }
        }

        public override string PakketID
        {
            get
            {
                return "Unit4 Multivers Fendefen";
            }
        }

        /// <summary>
        /// Builds cumulative per-period project totals for the range maandstart/jaarstart through
        /// maandtm/jaartm and serializes them to the client's MW_Projecten file.
        /// </summary>
        public override void VoorbereidenInlezen(int maandstart, int jaarstart, int maandtm, int jaartm)
        {
            List<Project> alleProjecten = new List<Project>();

            #region Alle projectdata collecteren

            // Filters only on years; months are narrowed in the loop below. Budget figures come
            // from a left join, so projects without a total row still appear.
            string sql = string.Format(
                "SELECT t1.cddossier, t2.omschr, t2.status, t1.cdgrbrekening, t3.omschr, t1.boekjaar, t1.periode, "
                                        + "SUM(t1.aantal), SUM(t1.debet - t1.credit), MAX(aantalbudget), MAX(bedragbudget) "
                                        + "FROM dossiermutaties t1 "
                                        + "JOIN dossier t2 ON t2.cddossier = t1.cddossier "
                                        + "JOIN grootboek t3 ON t3.boekjaar = t1.boekjaar AND t3.cdgrbrekening = t1.cdgrbrekening "
                                        + "LEFT JOIN dossmuttotaal t4 ON t4.cddossier = t1.cddossier AND t4.cdgrbrekening = t1.cdgrbrekening "
                                        + "WHERE t1.boekjaar >= {0} AND t1.boekjaar<= {1} "
                                        + "GROUP BY t1.cddossier, t2.omschr, t2.status, t1.cdgrbrekening, t3.omschr, t1.boekjaar, t1.periode",
                jaarstart, jaartm);
            using (OdbcConnection connection = new OdbcConnection(ConnectionString))
            {
                connection.Open();

                OdbcCommand command = new OdbcCommand(sql, connection);
                OdbcDataReader reader = command.ExecuteReader();

                while (reader.Read())
                {
                    string projectcode = reader[0].ToString().Trim();
                    string projectomschrijving = reader[1].ToString().Trim();
                    string projectstatus = reader[2].ToString().Trim();
                    string rekeningnummer = reader[3].ToString().Trim();
                    string rekeningomschrijving = reader[4].ToString().Trim();
                    // Year and period must be numeric text, or int.Parse throws and no file is
                    // written.
                    int jaar = int.Parse(reader[5].ToString().Trim());
                    int periode = int.Parse(reader[6].ToString().Trim());
                    decimal aantalgetalactueel = DataConverter.ConvertTextToAmount(reader[7].ToString().Trim());
                    decimal bedraggetalactueel = DataConverter.ConvertTextToAmount(reader[8].ToString().Trim());
                    decimal aantalgetalbudget = DataConverter.ConvertTextToAmount(reader[9].ToString().Trim());
                    decimal bedraggetalbudget = DataConverter.ConvertTextToAmount(reader[10].ToString().Trim());

                    // Rows where all four figures are zero carry nothing to accumulate and are
                    // dropped.
                    if (aantalgetalactueel != 0 || aantalgetalbudget != 0 || bedraggetalactueel != 0 || bedraggetalbudget != 0)
                    {
                        alleProjecten.Add(new Project
                        {
                            Zoeken = string.Format("{0}{1}{2}{3}", projectcode, jaar, periode.ToString("00"), rekeningnummer),
                            Projectcode = projectcode,
                            Projectomschrijving = projectomschrijving,
                            Projectstatus = projectstatus,

                            Rekeningnummer = rekeningnummer,
                            Rekeningomschrijving = rekeningomschrijving,

                            Jaar = jaar,
                            Periode = periode,

                            Aantalgetal = aantalgetalactueel,
                            Bedraggetal = bedraggetalactueel,

                            Budgetaantalgetal = aantalgetalbudget,
                            Budgetbedraggetal = bedraggetalbudget
                        });
                    }
                }
            }
            #endregion

            #region Overzicht voor alle sets

            List<Project> projecten = new List<Project>();

            // Each distinct project and account combination, descriptions included, is processed
            // once, ordered by project code and then account number.
            var projectenrekeningen = (alleProjecten.Select(x => new
            {
                x.Projectcode,
                x.Projectomschrijving,
                x.Projectstatus,
                x.Rekeningnummer,
                x.Rekeningomschrijving
            })).Distinct().OrderBy(x => x.Projectcode).ThenBy(x => x.Rekeningnummer);

            foreach (var selproject in projectenrekeningen)
            {
                // Walks every period from the start to the end inclusive. With 12 periods per
                // year, 2023/11 through 2024/2 visits 2023/11, 2023/12, 2024/1 and 2024/2.
                int mwjaar = jaarstart;
                int mwperiode = maandstart;
                while (mwjaar < jaartm || (mwjaar == jaartm && mwperiode <= maandtm))
                {
                    // Takes every collected row up to and including the current period. The
                    // results are cumulative from the first period of jaarstart, since earlier
                    // years were excluded by the query.
                    var projectset = alleProjecten.Where(x => x.Projectcode == selproject.Projectcode
                                                                && x.Rekeningnummer == selproject.Rekeningnummer
                                                                && (x.Jaar < mwjaar || (x.Jaar == mwjaar && x.Periode <= mwperiode)));
                    if (projectset != null)
                    {
                        if (projectset.Count() > 0)
                        {
                            // Actual quantities and amounts are summed over the periods. Budgets
                            // use Max because every row of a project and account carries the same
                            // joined budget total.
                            var som_aantalgetal = projectset.Sum(x => x.Aantalgetal);
                            var som_bedraggetal = projectset.Sum(x => x.Bedraggetal);
                            var som_budgetaantalgetal = projectset.Max(x => x.Budgetaantalgetal);
                            var som_budgetbedraggetal = projectset.Max(x => x.Budgetbedraggetal);

                            // A period is emitted only when some cumulative figure is non-zero.
                            if (som_aantalgetal != 0 || som_bedraggetal != 0 || som_budgetaantalgetal != 0 || som_budgetbedraggetal != 0)
                            {
                                projecten.Add(new Project
                                    {
                                        Zoeken = string.Format("{0}{1}{2}{3}", selproject.Projectcode, mwjaar, mwperiode.ToString("00"), selproject.Rekeningnummer),
                                        Projectcode = selproject.Projectcode,
                                        Projectomschrijving = selproject.Projectomschrijving,
                                        Projectstatus = selproject.Projectstatus,
                                        Rekeningnummer = selproject.Rekeningnummer,
                                        Rekeningomschrijving = selproject.Rekeningomschrijving,
                                        Jaar = mwjaar,
                                        Periode = mwperiode,
                                        Aantal = som_aantalgetal.ToString(new CultureInfo("nl-NL")),
                                        Bedrag = som_bedraggetal.ToString(new CultureInfo("nl-NL")),
                                        Budgetaantal = som_budgetaantalgetal.ToString(new CultureInfo("nl-NL")),
                                        Budgetbedrag = som_budgetbedraggetal.ToString(new CultureInfo("nl-NL"))
                                    });
                            }
                        }
                    }

                    mwperiode++;
                    // Rolls over to period 1 of the next year after the client's configured number
                    // of periods.
                    if (mwperiode > KlantRelatie.AantalPeriodes.Key)
                    {
                        mwjaar++;
                        mwperiode = 1;
                    }
                }
            }

            #endregion

            #region Naar XML doorsessen

            // The client's directory must exist before the StreamWriter below can create the file.
            if (!Directory.Exists(Path.Combine(DirectoryMgr.VolledigPadDirectoryMetAdministratiebestanden(), KlantRelatie.Handelsnaam)))
                Directory.CreateDirectory(Path.Combine(DirectoryMgr.VolledigPadDirectoryMetAdministratiebestanden(), KlantRelatie.Handelsnaam));

            XmlSerializer serializer = new XmlSerializer(typeof(List<Project>));
            // Any existing file at this path is overwritten with the new list.
            using (StreamWriter writer = new StreamWriter(DirectoryMgr.VolledigPadAdministratietabelKlantrelatie("MW_Projecten", KlantRelatie)))
            {
                serializer.Serialize(writer, projecten);
            }

            #endregion
        }

        /// <summary>
        /// Returns a table of ledger totals up to periode within jaar, followed by one row per
        /// ledger account and cost center. Cost-center amounts are deducted from the matching
        /// ledger row, so that row keeps only the unallocated part.
        /// </summary>
        public override DataTable Inlezen(int periode, int jaar)
        {
            // When periode is the last period of the year, it is raised by one, so the PERIODE <=
            // filters below also take in the period numbered one past the last.
            if (KlantRelatie.AantalPeriodes.Key == periode)
            {
                periode += 1;
            }

            DataTable result = new DataTable();

            #region Tabelvelden aanmaken

            // All six columns are strings, so amounts are stored as text and parsed again when
            // adjusted.
            result.Columns.AddRange(new[] { new DataColumn("GrootboekNr", typeof(string)), new DataColumn("Omschrijving", typeof(string)), new DataColumn("Kostenplaatscode", typeof(string)), new DataColumn("Kostenplaatsomschrijving", typeof(string)), new DataColumn("Debet", typeof(string)), new DataColumn("Credit", typeof(string)) });

            #endregion
            #region Data binnenhalen

            // Cumulative debit and credit per ledger account from period 1 through periode.
            string gbm = string.Format("SELECT GRBPERIODETOTAAL.CDGRBREKENING , GROOTBOEK.OMSCHR , SUM(GRBPERIODETOTAAL.TOTDEBET) , SUM(GRBPERIODETOTAAL.TOTCREDIT) FROM	SYSADM.GRBPERIODETOTAAL GRBPERIODETOTAAL , SYSADM.GROOTBOEK GROOTBOEK WHERE 	GROOTBOEK.BOEKJAAR = GRBPERIODETOTAAL.BOEKJAAR AND GROOTBOEK.CDGRBREKENING = GRBPERIODETOTAAL.CDGRBREKENING AND GRBPERIODETOTAAL.PERIODE<={0} AND GRBPERIODETOTAAL.BOEKJAAR={1} GROUP BY GRBPERIODETOTAAL.CDGRBREKENING , GROOTBOEK.OMSCHR ORDER BY GRBPERIODETOTAAL.CDGRBREKENING ", periode, jaar);
            // Cumulative actual amount per ledger account and cost center over the same periods.
            string kpI = string.Format("SELECT KPLPERIODETOTAAL.CDGRBREKENING , GROOTBOEK.OMSCHR , KPLPERIODETOTAAL.CDKOSTENPLAATS , KOSTENPLAATS.OMSCHR ," +
"SUM(KPLPERIODETOTAAL.BEDRAGWERKELIJK) FROM   SYSADM.KPLPERIODETOTAAL KPLPERIODETOTAAL JOIN" +
"	  SYSADM.KOSTENPLAATS KOSTENPLAATS ON KPLPERIODETOTAAL.CDKOSTENPLAATS = KOSTENPLAATS.CDKOSTENPLAATS JOIN" +
"	  SYSADM.GROOTBOEK GROOTBOEK ON KPLPERIODETOTAAL.BOEKJAAR = GROOTBOEK.BOEKJAAR AND KPLPERIODETOTAAL.CDGRBREKENING = GROOTBOEK.CDGRBREKENING WHERE " +
" KPLPERIODETOTAAL.PERIODE <= {0} " +
" AND KPLPERIODETOTAAL.BOEKJAAR = {1} GROUP BY KPLPERIODETOTAAL.CDGRBREKENING, GROOTBOEK.OMSCHR, KPLPERIODETOTAAL.CDKOSTENPLAATS, KOSTENPLAATS.OMSCHR", periode, jaar);

            using (var connection = new OdbcConnection(ConnectionString))
            {
                connection.Open();

                var commandGb = new OdbcCommand(gbm, connection);
                var readerGb = commandGb.ExecuteReader();

                while (readerGb.Read())
                {
                    // Ledger rows get an empty cost-center code and description. This is how the
                    // Select below tells them apart from cost-center rows.
                    result.Rows.Add(readerGb[0].ToString().Trim(),
                                     readerGb[1].ToString().Trim(),
                                     string.Empty,
                                     string.Empty,
                                     readerGb[2].ToString().Trim(),
                                     readerGb[3].ToString().Trim());
                }

                var commandKp = new OdbcCommand(kpI, connection);
                var readerKp = commandKp.ExecuteReader();

                while (readerKp.Read())
                {
                    string grootboekrekening = readerKp[0].ToString().Trim();
                    decimal amount = Convert.ToDecimal(readerKp[4]);

                    // Doubled quotes keep account numbers that contain a quote valid in the
                    // DataTable filter expression.
                    string selectByGbm = string.Format("GrootboekNr = '{0}' AND Kostenplaatscode = ''", grootboekrekening.Replace("'", "''"));

                    DataRow[] rows = result.Select(selectByGbm);

                    // Only the first matching ledger row is adjusted. When no ledger row exists
                    // for the account, only the cost-center row is added.
                    if (rows.Count() > 0)
                    {
                        DataRow row = rows[0];

                        try
                        {
                            row.BeginEdit();

                            decimal deb = (row["Debet"].ToString()).TekstNaarBedrag();
                            decimal cred = (row["Credit"].ToString()).TekstNaarBedrag();

                            // A positive amount reduces Debet and a negative one reduces Credit.
                            // For example, Debet 1000 with amount 300 becomes 700, and Credit 500
                            // with amount -200 becomes 300.
                            if (amount > 0)
                                deb -= amount;
                            else
                                cred += amount;

                            row["Debet"] = deb;
                            row["Credit"] = cred;

                            row.EndEdit();
                        }
                        catch (Exception)
                        {
                            // If parsing or writing fails, the edit is rolled back and the ledger
                            // row keeps its previous values. The cost-center row is still added
                            // below.
                            row.CancelEdit();
                        }
                    }

                    string grbnr = readerKp[0].ToString().Trim();
                    string grbomschr = readerKp[1].ToString().Trim();
                    string kpcode = readerKp[2].ToString().Trim();
                    string kpomschr = readerKp[3].ToString().Trim();
                    string rekcat1 = string.Empty;
                    string rekcat2 = string.Empty;

                    #region Opmaak grootboekrekening
                    // Each output field is built from the client's format template for that field,
                    // filled from the same six inputs. The two category inputs are always empty
                    // here.
                    var grbrek = DataUtilities.BepaalWaardeViaOpmaak(KlantRelatie.OpmaakRekeningnummer, grbnr, grbomschr, kpcode, kpomschr, rekcat1, rekcat2);

                    #endregion
                    #region Opmaak grootboekrekeningomschrijving
                    var grbrekoms = DataUtilities.BepaalWaardeViaOpmaak(KlantRelatie.OpmaakRekeningomschrijving, grbnr, grbomschr, kpcode, kpomschr, rekcat1, rekcat2);

                    #endregion
                    #region Opmaak kostenplaatscode
                    var kpcod = DataUtilities.BepaalWaardeViaOpmaak(KlantRelatie.OpmaakKostenplaatscode, grbnr, grbomschr, kpcode, kpomschr, rekcat1, rekcat2);

                    #endregion
                    #region Opmaak kostenplaatsomschrijving
                    var kposmschr = DataUtilities.BepaalWaardeViaOpmaak(KlantRelatie.OpmaakKostenplaatsomschrijving, grbnr, grbomschr, kpcode, kpomschr, rekcat1, rekcat2);

                    #endregion

                    // Positive amounts go to Debet and negative amounts go to Credit as a positive
                    // number; the other column gets "0". A zero amount gives "0" in both.
                    result.Rows.Add(grbrek,
                                     grbrekoms,
                                     kpcod,
                                     kposmschr,
                                     amount > 0 ? amount.ToString().Trim() : "0",
                                     amount < 0 ? (amount * -1M).ToString().Trim() : "0");


                }
            }

            #endregion

            #region Bepalen sortering

            var view = result.DefaultView;
            // Ledger rows, with their empty cost-center code, sort ahead of cost-center rows;
            // within each code, rows are ordered by account.
            view.Sort = "Kostenplaatscode, GrootboekNr";

            #endregion

            // ToTable copies the rows into a new table in the view's sorted order.
            return view.ToTable();
        }

        public override string Validate()
        {
            // Null means the settings are valid; the returned text is the key of the message to
            // show.
            string result = null;

            // This reads the form field when the form exists, and the stored user name otherwise.
            if (string.IsNullOrEmpty(formulier != null ? formulier.Gebruikersnaam : Username))
            {
                result = "AccountRequiered";
            }

            return result;
        }

        #region Misc

        /// <summary>
        /// Fills administraties from the main database. Credentials are added to the connection
        /// only when present. On any failure the error is logged and the list is left empty.
        /// </summary>
        private void GetAdministraties()
        {
            administraties.Clear();

            // The cursor is saved so the finally block can restore it whether the query succeeds
            // or fails.
            Cursor old = Cursor.Current;

            try
            {
                Cursor.Current = Cursors.WaitCursor;

                string sql = "SELECT ADMINISTRATIES.OMSCHRIJVING, ADMINISTRATIES.DBNAME FROM PUBLIC.ADMINISTRATIES ADMINISTRATIES";

                OdbcConnectionStringBuilder conStr = new OdbcConnectionStringBuilder();

                conStr.Dsn = SettingsDBKoppeling.MultiversODBCDsn;

                if (string.IsNullOrEmpty(Username) == false)
                {
                    conStr.Add("UID", Username);
                }

                if (string.IsNullOrEmpty(Password) == false)
                {
                    conStr.Add("PWD", Password);
                }

                // The list of administrations lives in the MVLMAIN database, not in an
                // administration's own database.
                conStr.Add("DB", "MVLMAIN");

                using (OdbcConnection connection = new OdbcConnection(conStr.ConnectionString))
                {
                    connection.Open();

                    OdbcCommand command = new OdbcCommand(sql, connection);
                    OdbcDataReader reader = command.ExecuteReader();

                    while (reader.Read())
                    {
                        // Keyed by database name; a duplicate name makes Add throw, which ends in
                        // the catch block with an empty list.
                        administraties.Add(reader[1].ToString(), string.Format("[{0}] {1}", reader[1], reader[0]));
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Write(ex);
                administraties.Clear();
            }
            finally
            {
                Cursor.Current = old;
            }
        }

        #endregion Misc

        #endregion PakketKoppelingInterface
    }
}
