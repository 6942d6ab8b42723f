/*
 * Couples the application to SnelStart: it logs in through the SnelStart gateway to learn where
 * the administration's SQL Server database lives, then reads a trial balance straight from that
 * database. Settings from the form are copied into the base Username and Password and trigger a
 * new login, which replaces the cached administration. Inlezen builds the connection string from
 * that cached entry, reads the start of the open fiscal year, moves it to the requested year and
 * sums journal lines from there up to the end date that BepaalEinddatum derives from the period
 * and the customer's period setup.
 */
using System;
using System.Windows.Forms;
using System.Linq;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using ObriZa.Forms;
using ObriZa.SnelStart;
using Interop.SnelStartGateWay;
#region Evrator Libraries
using BelvaRix;
using ValbeVel;
#endregion
using Microsoft.Practices.EnterpriseLibrary.Logging;
namespace ObriZa
{
    public class Snelstart_Online_Oud : SQLServerPakketkoppeling
    {
        /// <summary>
        /// Holds the administration returned by the last gateway login, keyed by its connection
        /// details, with its ToString text as display name; GetAdministraties adds at most one
        /// entry.
        /// </summary>
        Dictionary<SnelStartAdministratie, string> administraties = new Dictionary<SnelStartAdministratie, string>();
        FrmSnelstartOnline formulier;
        public override Form Formulier
        {
            get
            {
                // The form is created once, filled with the stored credentials, and rebuilt after
                // closing because the Disposed handler clears this field.
                if (formulier == null)
                {
                    formulier = new FrmSnelstartOnline();
                    formulier.Disposed += new System.EventHandler(formulier_Disposed);
                    formulier.OnSettingsChanged += new System.EventHandler(formulier_OnSettingsChanged);
                    formulier.Gebruikersnaam = Username;
                    formulier.Wachtwoord = Password;
                }
                return formulier;
            }
        }

        void formulier_OnSettingsChanged(object sender, System.EventArgs e)
        {
            // Credentials typed in the form are stored first; a new login then reloads the
            // administration before listeners are told of the change.
            Username = formulier.Gebruikersnaam;
            Password = formulier.Wachtwoord;
            GetAdministraties();
            AdministratiesChanged();
        }

        void formulier_Disposed(object sender, System.EventArgs e)
        {
            formulier = null;
        }

        private string ConnectionStringSQL
        {
            get
            {
                // Without a successful login there is nothing to connect to, so reading fails with
                // this message.
                if (administraties == null || administraties.Count <= 0)
                {
                    throw new Exception("Selecteer eerst een administratie.");
                }

                // Only the first entry is used, which is the single one GetAdministraties adds.
                SnelStartAdministratie administratie = administraties.Keys.First();
                SqlConnectionStringBuilder sqlbuilder = new SqlConnectionStringBuilder();
                sqlbuilder.DataSource = administratie.Server;
                sqlbuilder.InitialCatalog = administratie.Database;
                sqlbuilder.PersistSecurityInfo = true;

                // Online databases get an encrypted connection; local ones attach the .mdf file,
                // whose path is the folder and database name joined as they stand, so the folder
                // needs a trailing separator.
                if (administratie.DBType == DatabaseType.Online)
                {
                    sqlbuilder.Encrypt = true;
                }
                else if (administratie.DBType == DatabaseType.Lokaal)
                {
                    sqlbuilder.AttachDBFilename = string.Format("{0}{1}.mdf", administratie.MDFFileLocation, administratie.Database);
                }

                // Windows sign-in takes precedence; otherwise the SQL user and password from the
                // gateway settings are used.
                if (administratie.UseWindowsCredentials)
                {
                    sqlbuilder.IntegratedSecurity = true;
                }
                else
                {
                    sqlbuilder.UserID = administratie.Username;
                    sqlbuilder.Password = administratie.Password;
                }

                sqlbuilder.ConnectTimeout = SQLTimeout;
                return sqlbuilder.ConnectionString;
            }
        }

        public override bool Beschikbaar
        {
            get { return SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.DBSNLSTRTO || t == SettingsDBKoppeling.LicentieType.DBALLES); }
        }

        public override bool? RequieresLogin
        {
            get { return true; }
        }
        public override List<string> Administraties
        {
            // Returns the cached names without a new login; the list is refreshed only through the
            // form's settings change.
            get { return administraties.Values.ToList(); }
        }

        public override string FinancieelPakket
        {
            get { return "SnelStart Online (Oud)"; }
        }

        public override string PakketID
        {
            get { return "snelstart_online_oud"; }
        }

        public override System.Data.DataTable Inlezen(int periode, int jaar)
        {
            return InlezenSQL(periode, jaar);
        }

        public override string Validate()
        {
            // No check happens up front; connection problems only show when data is read.
            return null;
        }

        private void GetAdministraties()
        {
            administraties.Clear();
            // Login reads the credentials from the form itself, so the form must already exist,
            // which reaching this through its settings event ensures.
            Cursor defaultCursor = Cursor.Current;
            Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            clsGWaySnelStart SnelStart = new Interop.SnelStartGateWay.clsGWaySnelStart();
            LoginResult login = SnelStart.Login(formulier.Gebruikersnaam, formulier.Wachtwoord, formulier.LogOutOtherDevices);
            if (login.Succeeded)
            {
                clsGWayLoginSettings settings = SnelStart.prpGWayLoginSettingsGet;
                if (settings != null)
                {
                    try
                    {
                        SnelStartAdministratie administratie = new SnelStartAdministratie()
                        {
                            Server = settings.prpGWayDbSqlServerNameGet,
                            Database = settings.prpGWayDbAdministratieNaamGet,
                            Username = settings.prpGWayDbSqlUserNameGet,
                            Password = settings.prpGWayDbSqlPasswordGet,
                            UseWindowsCredentials = settings.prpGWayDbSqlConnectTypeWindowsGet,
                            MDFFileLocation = settings.prpGWayDbJetFolderGet,
                        };

                        // A positive online administration ID marks an online administration,
                        // named by its online name; otherwise the server name decides, where
                        // "(localdb)" means a local database attached from file and anything else
                        // a network server.
                        if (settings.OnlineAdministrationIdGet > 0)
                        {
                            administratie.AdministratieNaam = settings.OnlineAdministrationNameGet;
                            administratie.DBType = DatabaseType.Online;
                        }
                        else
                        {
                            administratie.AdministratieNaam = settings.prpGWayDbAdministratieNaamGet;

                            if (settings.prpGWayDbSqlServerNameGet.Contains("(localdb)"))
                            {
                                administratie.DBType = DatabaseType.Lokaal;
                            }
                            else
                            {
                                administratie.DBType = DatabaseType.Netwerk;
                            }
                        }
                        administraties.Add(administratie, administratie.ToString());
                    }
                    catch (Exception x)
                    {
                        // A failure while reading the settings goes to the Enterprise Library log
                        // and leaves the dictionary empty, so ConnectionStringSQL will then throw.
                        Logger.Write(x);
                    }
                    finally
                    {
                        Cursor.Current = defaultCursor;
                    }
                }
            }
            // The gateway session is closed once the settings are copied; the SQL connection
            // details are used without it.
            SnelStart.LogOut();
        }
        private DataTable InlezenSQL(Int32 periode, Int32 jaar)
        {
            DataTable resultaat = new DataTable();
            resultaat.Columns.AddRange(new DataColumn[]{new DataColumn("GrootboekNr", typeof(string)),
                                                        new DataColumn("Omschrijving", typeof(string)),
                                                        new DataColumn("Debet", typeof(string)),
                                                        new DataColumn("Credit", typeof(string))});

            // Begindatum van het openstaande boekjaal
            String SqlstringOpenBoekjaar = "SELECT fldBoekDatumVanaf FROM tblInstelling";
            // Sums debit and credit per ledger account over the date range and nets them onto one
            // side: debit 500 and credit 200 give Debet 300 and Credit 0; rows where both are zero
            // are dropped, and the casts return the amounts as text like the other columns.
            String sqlstring = "Select GrootboekNr, Omschrijving, CAST(Debet as varchar(255)) as Debet, CAST(Credit as varchar(255)) as Credit FROM (" +
                               " Select G.fldNummer AS GrootboekNr" +
                               " , G.fldOmschrijving AS Omschrijving" +
                               " , CASE WHEN SUM(JPR.fldDebet) - SUM(JPR.fldCredit) > 0 THEN SUM(JPR.fldDebet) - SUM(JPR.fldCredit) ELSE 0" +
                               "	END AS Debet" +
                               " , CASE WHEN SUM(JPR.fldCredit) - SUM(JPR.fldDebet) > 0 THEN SUM(JPR.fldCredit) - SUM(JPR.fldDebet) ELSE 0" +
                               " END AS Credit" +
                               " FROM ((tblJournaalpostRegel JPR" +
                               " INNER JOIN tblJournaalpost JP ON JP.fldJournaalpostID = JPR.fldJournaalpostID) " +
                               " INNER JOIN tblGrootboek G ON G.fldGrootboekID = JPR.fldGrootboekID)" +
                               " WHERE JP.fldDatum BETWEEN Convert(Datetime, @Begindatum, 121) AND Convert(Datetime, @Einddatum, 121)" +
                               " GROUP BY G.fldNummer, G.fldOmschrijving" +
                               " ) TBL WHERE Debet > 0 OR Credit > 0";
            DateTime? startYear = null;

            using (SqlConnection SqlConn = new SqlConnection(ConnectionStringSQL))
            {
                SqlConn.Open();
                using (SqlCommand SqlComm = new SqlCommand(SqlstringOpenBoekjaar, SqlConn) { CommandTimeout = SQLTimeout })
                using (SqlDataReader reader = SqlComm.ExecuteReader())
                {
                    // in principe is maar 1 rij
                    while (reader.Read())
                    {
                        // If several rows come back, the last one wins.
                        startYear = Convert.ToDateTime(reader[0]);
                    }
                }
                // Without a start date there is no range to read, so the connection is closed and
                // a DBException with key "FoutBeginBoekjaar" is thrown.
                if (!startYear.HasValue)
                {
                    SqlConn.Close();
                    throw new DBException(new Exception(string.Format("De begindatum van het boekjaar {0} kan niet worden bepaald", jaar)),
                                                        "FoutBeginBoekjaar");
                }
                // Keeps the stored month and day but takes the requested year: a start of 1 April
                // 2019 with jaar 2023 gives 1 April 2023; a stored 29 February with a year that is
                // not a leap year makes this constructor throw.
                startYear = new DateTime(jaar, startYear.Value.Month, startYear.Value.Day);

                DateTime endDate = BepaalEinddatum(periode, startYear);

                using (SqlCommand SqlComm = new SqlCommand(sqlstring, SqlConn) { CommandTimeout = SQLTimeout })
                {
                    // Dates go in as yyyy-MM-dd strings and are converted on the server with style
                    // 121; BETWEEN includes both the start and the end date.
                    SqlComm.Parameters.AddWithValue("@Begindatum", startYear.Value.ToString("yyyy-MM-dd"));
                    SqlComm.Parameters.AddWithValue("@Einddatum", endDate.ToString("yyyy-MM-dd"));
                    using (SqlDataReader reader = SqlComm.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            resultaat.Rows.Add(new string[] { reader[0].ToString(), reader[1].ToString(), reader[2].ToString(), reader[3].ToString() });
                        }
                    }
                }
                SqlConn.Close();
            }
            return resultaat;
        }

        private DateTime BepaalEinddatum(Int32 periode, DateTime? begin)
        {
            DateTime endyear;
            // The fiscal year ends one day before the same date twelve months later: a 1 April
            // 2023 start ends on 31 March 2024, the upper limit for every period end below.
            DateTime eindjaar = begin.Value.AddMonths(12);
            endyear = eindjaar.AddDays(-1);

            DateTime enddate;
            switch (KlantRelatie.AantalPeriodes.Key)
            {
                case (int)AantalPeriodes.Periodes13:
                    // Thirteen periods of four weeks: 28 days per period, then moved by weekday.
                    // For example, a Monday start with periode 1 gives begin + 28 − 1 + 0 = begin +
                    // 27 days, a Sunday.
                    eindjaar = begin.Value.AddDays(4 * 7 * periode);
                    enddate = eindjaar.AddDays(-1);
                    // Moves the end to a Sunday whatever weekday the year starts on: a Thursday
                    // start with periode 1 gives begin + 27, a Wednesday, plus 8 − 4 = 4 days.
                    if (begin.Value.DayOfWeek == DayOfWeek.Sunday)
                        enddate = enddate.AddDays(1);
                    else
                        if (begin.Value.DayOfWeek >= DayOfWeek.Thursday)
                            enddate = enddate.AddDays(8 - (int)begin.Value.DayOfWeek);
                        else
                            enddate = enddate.AddDays(1 - (int)begin.Value.DayOfWeek);
                    break;
                case (int)AantalPeriodes.Kwartalen:
                    // Quarters: periode 2 from 1 April gives 1 October minus one day, 30
                    // September.
                    eindjaar = begin.Value.AddMonths(3 * periode);
                    enddate = eindjaar.AddDays(-1);
                    break;
                case (int)AantalPeriodes.Weken:
                    eindjaar = begin.Value.AddDays(7 * periode);
                    enddate = eindjaar.AddDays(-1);
                    // After 7 × periode − 1 days the end moves back by the weekday number of the
                    // start (Monday 1 to Saturday 6), and by six days for a Sunday start.
                    if (begin.Value.DayOfWeek == DayOfWeek.Sunday)
                        enddate = enddate.AddDays(-6);
                    else
                        enddate = enddate.AddDays(DayOfWeek.Sunday - begin.Value.DayOfWeek);
                    break;
                default:
                    // Months: periode 3 from 1 April 2023 gives 1 July minus one day, 30 June
                    // 2023.
                    eindjaar = begin.Value.AddMonths(periode);
                    enddate = eindjaar.AddDays(-1);
                    break;
            }

            // The end becomes the fiscal year end when periode equals the same Key that chose the
            // case above, or when the computed date runs past the year end, so no range reaches
            // into the next year.
            if (KlantRelatie.AantalPeriodes.Key == periode || enddate > endyear)
                enddate = endyear;

            return enddate;
        }
    }
}
