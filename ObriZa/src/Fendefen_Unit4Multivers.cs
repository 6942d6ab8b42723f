/*
 * Connects to a Multivers financial database over ODBC and does three jobs: it lists the
 * administrations, exports cumulative project figures per period to an XML file, and reads
 * cumulative trial-balance totals into a DataTable. Formulier creates the settings form, and its
 * settings event stores the credentials, reloads administraties from the main database through
 * GetAdministraties, and calls AdministratiesChanged. The selected Administratie is mapped back to
 * its database name by AdministratieID, and ConnectionString uses that name. So
 * VoorbereidenInlezen and Inlezen can only run after credentials are set and an administration is
 * selected, because otherwise ConnectionString throws.
 */
using Microsoft.Practices.EnterpriseLibrary.Logging;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Odbc;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace ObriZa {
    public class Fendefen_Unit4Multivers : PakketKoppelingBase {
        #region class Project 
        /// <summary>
        /// One row of the project export, identified by project, ledger account, year and period;
        /// only the string amounts and the text fields reach the XML file.
        /// </summary>
        public class Project {
            /// <summary>
            /// Search key made of project code, year, two-digit period and account number with no
            /// separators, e.g. project "P1", year 2023, period 3, account "4000" gives
            /// "P12023034000".
            /// </summary>
            public string Zoeken {
                get;
                set;
            }

            public string Projectcode {
                get;
                set;
            }

            public string Projectomschrijving {
                get;
                set;
            }

            public string Projectstatus {
                get;
                set;
            }

            public string Rekeningnummer {
                get;
                set;
            }

            public string Rekeningomschrijving {
                get;
                set;
            }

            public int Jaar {
                get;
                set;
            }

            public int Periode {
                get;
                set;
            }

            /// <summary>
            /// The four string amounts are filled only on the cumulative rows written to the file,
            /// formatted with the nl-NL culture (decimal comma).
            /// </summary>
            public string Aantal {
                get;
                set;
            }

            public string Bedrag {
                get;
                set;
            }

            public string Budgetaantal {
                get;
                set;
            }

            public string Budgetbedrag {
                get;
                set;
            }

            /// <summary>
            /// The decimal working values are excluded from serialization, so the file carries
            /// amounts only through the nl-NL strings.
            /// </summary>
            [System.Xml.Serialization.XmlIgnore]
            public decimal Aantalgetal {
                get;
                set;
            }

            [System.Xml.Serialization.XmlIgnore]
            public decimal Bedraggetal {
                get;
                set;
            }

            [System.Xml.Serialization.XmlIgnore]
            public decimal Budgetaantalgetal {
                get;
                set;
            }

            [System.Xml.Serialization.XmlIgnore]
            public decimal Budgetbedraggetal {
                get;
                set;
            }
        }
        #endregion

        #region private variables
        /// <summary>
        /// Created lazily by Formulier and set back to null on Disposed, so the next read of
        /// Formulier builds a fresh form.
        /// </summary>
        private ObriZa.Forms.FrmUnit4Multivers formulier = null;
        /// <summary>
        /// Key is the database name (DBNAME) and value is the display text "[dbname] description";
        /// Administraties exposes the values, and AdministratieID maps a chosen value back to its
        /// key.
        /// </summary>
        private Dictionary<string, string> administraties = new Dictionary<string, string>();
        #endregion

        #region private properties
        /// <summary>
        /// Built on each read from the configured DSN, the stored credentials and the database name
        /// of the selected administration; it throws when no administration is selected.
        /// </summary>
        private string ConnectionString {
            get {
                if (string.IsNullOrEmpty(Administratie)) {
                    throw new Exception("Selecteer eerst een administratie");
                }

                OdbcConnectionStringBuilder connectionStringBuilder = new OdbcConnectionStringBuilder();
                connectionStringBuilder.Dsn = SettingsDBKoppeling.MultiversODBCDsn;
                connectionStringBuilder.Add("UID", Username);
                connectionStringBuilder.Add("PWD", Password);
                connectionStringBuilder.Add("DB", AdministratieID);     // used by odbc/db connection
                return connectionStringBuilder.ConnectionString;
            }
        }

        /// <summary>
        /// Because each display value embeds its unique database name, a selected value matches at
        /// most one entry; if nothing matches, FirstOrDefault yields null.
        /// </summary>
        private string AdministratieID {
            get {
                return administraties.Where(admin => admin.Value.Equals(Administratie)).Select(admin => admin.Key).FirstOrDefault();
            }
        }
        #endregion

        #region class overrides
        /// <summary>
        /// Available only when the licence list contains VREEKMULTI.
        /// </summary>
        public override bool Beschikbaar {
            get {
                return SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.VREEKMULTI);
            }
        }

        /// <summary>
        /// The handlers are attached once per form instance, and the stored credentials are copied
        /// into the new form so it opens pre-filled.
        /// </summary>
        public override Form Formulier {
            get {
                if (formulier == null) {
                    formulier = new Forms.FrmUnit4Multivers();
                    formulier.Disposed += new EventHandler(formulier_Disposed);
                    formulier.OnSettingsChanged += new EventHandler(formulier_OnSettingsChanged);
                    formulier.Gebruikersnaam = Username;
                    formulier.Wachtwoord = Password;
                }
                return formulier;
            }
        }

        /// <summary>
        /// Copies the form's credentials back. If either one is empty, the list is emptied without
        /// querying the database; otherwise it is reloaded. AdministratiesChanged is called in both
        /// cases.
        /// </summary>
        void formulier_OnSettingsChanged(object sender, EventArgs e) {
            Username = formulier.Gebruikersnaam;
            Password = formulier.Wachtwoord;

            if (string.IsNullOrEmpty(formulier.Gebruikersnaam) || string.IsNullOrEmpty(formulier.Wachtwoord)) {
                administraties = new Dictionary<string, string>();
            } else {
                GetAdministraties();
            }

            AdministratiesChanged();
        }

        void formulier_Disposed(object sender, EventArgs e) {
            formulier = null;
        }

        public override bool? RequieresLogin {
            get {
                return true;
            }
        }

        /// <summary>
        /// Returns a new list of display values, empty when none are loaded, so callers cannot
        /// modify the internal dictionary.
        /// </summary>
        public override List<string> Administraties {
            get {
                return administraties != null && administraties.Count > 0 ? administraties.Values.ToList() : new List<string>();
            }
        }

        #endregion

        #region virtual class properties
        public override string FinancieelPakket {
            get {
                return "Unit4 Multivers Fendefen";
            }
        }

        public override string PakketID {
            get {
                return "Unit4 Multivers Fendefen";
            }
        }
        #endregion

        #region virtual class methods
        /// <summary>
        /// Works in two stages: the query totals mutations per project, account, year and period
        /// for whole years only, and the month bounds are applied afterwards while building
        /// cumulative rows. The cumulative rows are then serialized to the client's MW_Projecten
        /// file.
        /// </summary>
        public override void VoorbereidenInlezen(int maandstart, int jaarstart, int maandtm, int jaartm) {
            List<Project> projecten = new List<Project>();
            string sqlGroup = string.Format("SELECT t1.cddossier, t2.omschr, t2.status, t1.cdgrbrekening, t3.omschr, t1.boekjaar, t1.periode, SUM(t1.aantal), SUM(t1.debet - t1.credit), MAX(aantalbudget), MAX(bedragbudget) FROM dossiermutaties t1 JOIN dossier t2 ON t2.cddossier = t1.cddossier JOIN grootboek t3 ON t3.boekjaar = t1.boekjaar AND t3.cdgrbrekening = t1.cdgrbrekening LEFT JOIN dossmuttotaal t4 ON t4.cddossier = t1.cddossier AND t4.cdgrbrekening = t1.cdgrbrekening WHERE t1.boekjaar >= {0} AND t1.boekjaar<= {1} GROUP BY t1.cddossier, t2.omschr, t2.status, t1.cdgrbrekening, t3.omschr, t1.boekjaar, t1.periode", jaarstart, jaartm);

            using (OdbcConnection connection = new OdbcConnection(ConnectionString)) {
                connection.Open();
                OdbcCommand commandGroup = new OdbcCommand(sqlGroup, connection);
                using (OdbcDataReader readerGroup = commandGroup.ExecuteReader()) {
                    while (readerGroup.Read()) {
                        string ProjectCode = readerGroup[0].ToString().Trim();
                        string Projectomschrijving = readerGroup[1].ToString().Trim();
                        string Projectstatus = readerGroup[2].ToString().Trim();
                        string Rekeningnummer = readerGroup[3].ToString().Trim();
                        string Rekeningomschrijving = readerGroup[4].ToString().Trim();
                        // int.Parse throws on a non-numeric year or period, which aborts the whole
                        // export.
                        int Jaar = int.Parse(readerGroup[5].ToString().Trim());
                        int Periode = int.Parse(readerGroup[6].ToString().Trim());
                        decimal Aantalgetal = BelvaRix.DataConverter.ConvertTextToAmount(readerGroup[7].ToString().Trim());
                        decimal Bedraggetal = BelvaRix.DataConverter.ConvertTextToAmount(readerGroup[8].ToString().Trim());
                        decimal Budgetaantalgetal = BelvaRix.DataConverter.ConvertTextToAmount(readerGroup[9].ToString().Trim());
                        decimal Budgetbedraggetal = BelvaRix.DataConverter.ConvertTextToAmount(readerGroup[10].ToString().Trim());

                        // check for zero to apply filter
                        if (Aantalgetal != 0 || Bedraggetal != 0 || Budgetaantalgetal != 0 || Budgetbedraggetal != 0) {
                            projecten.Add(new Project {
                                Zoeken = string.Format("{0}{1}{2}{3}", ProjectCode, Jaar, Periode.ToString("00"), Rekeningnummer),
                                Projectcode = ProjectCode,
                                Projectomschrijving = Projectomschrijving,
                                Projectstatus = Projectstatus,
                                Rekeningnummer = Rekeningnummer,
                                Rekeningomschrijving = Rekeningomschrijving,
                                Jaar = Jaar,
                                Periode = Periode,
                                Aantalgetal = Aantalgetal,
                                Bedraggetal = Bedraggetal,
                                Budgetaantalgetal = Budgetaantalgetal,
                                Budgetbedraggetal = Budgetbedraggetal
                            });
                        }
                    }
                }
            }
            // remove double projects from the list
            List<Project> subProjecten = new List<Project>();
            // Distinct on an anonymous type compares all five fields by value, so each distinct
            // combination of code, account and descriptions is processed once, ordered by project
            // code and then account.
            var selProjectenCode = projecten.Select(x => new { x.Projectcode, x.Projectomschrijving, x.Projectstatus, x.Rekeningnummer, x.Rekeningomschrijving }).Distinct().OrderBy(x => x.Projectcode).ThenBy(x => x.Rekeningnummer);

            foreach (var selproject in selProjectenCode) {
                // Steps period by period from (jaarstart, maandstart) through (jaartm, maandtm)
                // inclusive; the loop has no increment clause because the step at the end of the
                // body handles year rollover.
                for (int mwjaar = jaarstart, mwperiode = maandstart; mwjaar < jaartm || (mwjaar == jaartm && mwperiode <= maandtm); ) {
                    // Takes every row up to and including the current period, so figures are
                    // running totals from jaarstart. For example, 100 in period 1 and 50 in period
                    // 3 give 100, 100 and 150 for periods 1 to 3.
                    var selprojecten = projecten.Where(x => x.Projectcode == selproject.Projectcode && x.Rekeningnummer == selproject.Rekeningnummer && (x.Jaar < mwjaar || (x.Jaar == mwjaar && x.Periode <= mwperiode)));
                    // Where never returns null; the count check skips periods before the pair's
                    // first mutation.
                    if (selprojecten != null && selprojecten.Count() != 0) {
                        decimal Aantalgetal = selprojecten.Sum(x => x.Aantalgetal);
                        decimal Bedraggetal = selprojecten.Sum(x => x.Bedraggetal);
                        // Budgets use the maximum instead of a sum because the query already
                        // repeats the same per-group budget maximum on every period row, so
                        // summing would multiply it.
                        decimal Budgetaantalgetal = selprojecten.Max(x => x.Budgetaantalgetal);
                        decimal Budgetbedraggetal = selprojecten.Max(x => x.Budgetbedraggetal);

                        // check for zero to apply filter
                        if (Aantalgetal != 0 || Bedraggetal != 0 || Budgetaantalgetal != 0 || Budgetbedraggetal != 0) {
                            subProjecten.Add(new Project {
                                Zoeken = string.Format("{0}{1}{2}{3}", selproject.Projectcode, mwjaar, mwperiode.ToString("00"), selproject.Rekeningnummer),
                                Projectcode = selproject.Projectcode,
                                Projectomschrijving = selproject.Projectomschrijving,
                                Projectstatus = selproject.Projectstatus,
                                Rekeningnummer = selproject.Rekeningnummer,
                                Rekeningomschrijving = selproject.Rekeningomschrijving,
                                Jaar = mwjaar,
                                Periode = mwperiode,
                                Aantal = Aantalgetal.ToString(new System.Globalization.CultureInfo("nl-NL")),
                                Bedrag = Bedraggetal.ToString(new System.Globalization.CultureInfo("nl-NL")),
                                Budgetaantal = Budgetaantalgetal.ToString(new System.Globalization.CultureInfo("nl-NL")),
                                Budgetbedrag = Budgetbedraggetal.ToString(new System.Globalization.CultureInfo("nl-NL"))
                            });
                        }
                    }

                    // volgende periode
                    mwperiode++;
                    // The number of periods per year comes from the client relation; with 12,
                    // period 12 is followed by period 1 of the next year.
                    if (mwperiode > KlantRelatie.AantalPeriodes.Key) {
                        mwjaar++;
                        mwperiode = 1;
                    }
                }
            }

            // Makes sure a folder named after the client's trade name exists under the
            // administration files directory before the file is written.
            if (!Directory.Exists(Path.Combine(ValbeVel.DirectoryMgr.VolledigPadDirectoryMetAdministratiebestanden(), KlantRelatie.Handelsnaam))) {
                Directory.CreateDirectory(Path.Combine(ValbeVel.DirectoryMgr.VolledigPadDirectoryMetAdministratiebestanden(), KlantRelatie.Handelsnaam));
            }
            // opslaan in een temporary file
            System.Xml.Serialization.XmlSerializer mySerializer = new System.Xml.Serialization.XmlSerializer(typeof(List<Project>));
            // StreamWriter overwrites any existing file at this path, so each run replaces the
            // previous export.
            using (StreamWriter myWriter = new StreamWriter(ValbeVel.DirectoryMgr.VolledigPadAdministratietabelKlantrelatie("MW_Projecten", KlantRelatie))) {
                mySerializer.Serialize(myWriter, subProjecten);
            }
        }

        /// <summary>
        /// Returns, per ledger account, the debit and credit totals summed over all periods up to
        /// the given one within a single year, as trimmed strings without numeric conversion.
        /// </summary>
        public override DataTable Inlezen(int periode, int jaar) {
            // When the last period of the year is requested, the filter is raised by one, e.g. 12
            // becomes 13, so the query's "<=" also takes in the period numbered directly after it.
            if (KlantRelatie.AantalPeriodes.Key == periode) {
                periode++;
            }

            DataTable ResultTable = new DataTable();
            ResultTable.Columns.AddRange(new DataColumn[] {
                new DataColumn("GrootboekNr", typeof(string)),
                new DataColumn("Omschrijving", typeof(string)),
                new DataColumn("Debet", typeof(string)), 
                new DataColumn("Credit", typeof(string)) 
            });

            //for Unit4 Multivers 
            //part 1. Trial Balance, Saldi en mutatie verloop
            string sqlGroup = string.Format("SELECT GRBPERIODETOTAAL.CDGRBREKENING , GROOTBOEK.OMSCHR , SUM(GRBPERIODETOTAAL.TOTDEBET) , SUM(GRBPERIODETOTAAL.TOTCREDIT) FROM\tSYSADM.GRBPERIODETOTAAL GRBPERIODETOTAAL , SYSADM.GROOTBOEK GROOTBOEK WHERE \tGROOTBOEK.BOEKJAAR = GRBPERIODETOTAAL.BOEKJAAR AND GROOTBOEK.CDGRBREKENING = GRBPERIODETOTAAL.CDGRBREKENING AND GRBPERIODETOTAAL.PERIODE<={0} AND GRBPERIODETOTAAL.BOEKJAAR={1} GROUP BY GRBPERIODETOTAAL.CDGRBREKENING , GROOTBOEK.OMSCHR ORDER BY GRBPERIODETOTAAL.CDGRBREKENING ", periode, jaar);
            // Each call opens its own connection, using the selected administration from
            // ConnectionString.
            using (OdbcConnection connection = new OdbcConnection(ConnectionString)) {
                connection.Open();
                OdbcCommand commandGroup = new OdbcCommand(sqlGroup, connection);
                using (OdbcDataReader readerGroup = commandGroup.ExecuteReader()) {
                    while (readerGroup.Read()) {
                        ResultTable.Rows.Add(new object[] { 
                            readerGroup[0].ToString().Trim(), 
                            readerGroup[1].ToString().Trim(), 
                            readerGroup[2].ToString().Trim() , 
                            readerGroup[3].ToString().Trim() });
                    }
                }
            }
            return ResultTable;
        }
        #endregion

        #region private methods
        /// <summary>
        /// Reads the administration list from the MVLMAIN database; the user and password are added
        /// only when they are non-empty. It clears first, and on any failure it logs and clears
        /// again, so the list ends up either complete or empty, never partial. The wait cursor is
        /// restored in finally, even on failure.
        /// </summary>
        private void GetAdministraties() {
            administraties.Clear();

            Cursor myCursor = Cursor.Current;
            try {
                Cursor.Current = Cursors.WaitCursor;
                string sqlGroup = "SELECT ADMINISTRATIES.OMSCHRIJVING, ADMINISTRATIES.DBNAME FROM PUBLIC.ADMINISTRATIES ADMINISTRATIES";
                OdbcConnectionStringBuilder connectionStringBuilder = new OdbcConnectionStringBuilder();
                connectionStringBuilder.Dsn = SettingsDBKoppeling.MultiversODBCDsn;
                if (!string.IsNullOrEmpty(Username)) {
                    connectionStringBuilder.Add("UID", Username);
                }
                if (!string.IsNullOrEmpty(Password)) {
                    connectionStringBuilder.Add("PWD", Password);
                }
                connectionStringBuilder.Add("DB", "MVLMAIN");     // used by odbc/db connection

                // omschrijving gebruiken in plaats van naam (naam kan worden leeggemaakt in sommige gevallen)
                // dbname is het id tov een administratie
                using (OdbcConnection connection = new OdbcConnection(connectionStringBuilder.ConnectionString)) {
                    connection.Open();
                    OdbcCommand commandGroup = new OdbcCommand(sqlGroup, connection);
                    using (OdbcDataReader readerGroup = commandGroup.ExecuteReader()) {
                        while (readerGroup.Read()) {
                            // Dictionary.Add throws on a repeated DBNAME, which goes to the catch
                            // and leaves the list empty.
                            administraties.Add(readerGroup[1].ToString(), string.Format("[{0}] {1}", readerGroup[1], readerGroup[0]));
                        }
                    }
                }
            } catch (Exception ex) {
                Logger.Write(ex);
                administraties.Clear();
            } finally {
                Cursor.Current = myCursor;
            }
        }

        /// <summary>
        /// Returns the message key "AccountRequiered" when no username is known, and null when
        /// validation passes.
        /// </summary>
        public override string Validate() {
            string message = null;

            // Falls back to the stored username while formulier is null, which is before Formulier
            // has been read and again after the form is disposed.
            if (string.IsNullOrEmpty(formulier != null ? formulier.Gebruikersnaam : Username)) {
                message = "AccountRequiered";
            }

            return message;
        }
        #endregion
    }
}
