/*
 * Reads the same debit and credit totals per ledger account and cost center as
 * Snelstart_Kostenplaatsen, but from the database that a SnelStart gateway login points to. When
 * the settings form reports a change, the credentials are copied and the gateway is logged into.
 * Its login settings become one SnelStartAdministratie, held as a dictionary key with its display
 * text as value, and the gateway is logged out again. ConnectionStringSQL builds the connection
 * from the first key, so Inlezen works only after such a login has filled the dictionary. The
 * query and the period-end calculation match the SQL Server path of Snelstart_Kostenplaatsen.
 */
using System;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Collections.Generic;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using ObriZa.Forms;
using ObriZa.SnelStart;
using BelvaRix;

namespace ObriZa
{
    public class Snelstart_Online_Kostenplaatsen : SQLServerPakketkoppelingKostenplaatsen
    {

        private FrmSnelstartOnline formulier;
        /// <summary>
        /// Gateway connection descriptions mapped to their display text; cleared before each fill
        /// and given at most one entry.
        /// </summary>
        private Dictionary<SnelStartAdministratie, string> administraties = new Dictionary<SnelStartAdministratie, string>();

        public override Form Formulier
        {
            get
            {
                // Built on first access and rebuilt after disposal, with credentials prefilled
                // from the stored Username and Password.
                if (formulier == null)
                {
                    formulier = new FrmSnelstartOnline();
                    formulier.Disposed += new EventHandler(formulier_Disposed);
                    formulier.OnSettingsChanged += new EventHandler(formulier_OnSettingsChanged); ;
                    formulier.Gebruikersnaam = Username;
                    formulier.Wachtwoord = Password;
                }
                return formulier;
            }
        }

        private void formulier_OnSettingsChanged(object sender, EventArgs e)
        {
            // The credentials are stored here, but the SQL connection later uses the database
            // credentials supplied by the gateway, not these.
            Username = formulier.Gebruikersnaam;
            Password = formulier.Wachtwoord;
            GetAdministraties();
            AdministratiesChanged();
        }

        private void formulier_Disposed(object sender, EventArgs e)
        {
            formulier = null;
        }

        private string ConnectionStringSQL
        {
            get
            {
                // Fails with a user message until a successful gateway login has added an entry.
                if (administraties == null || administraties.Count <= 0)
                {
                    throw new Exception("Selecteer eerst een administratie.");
                }
                // Only the first key is used, and GetAdministraties adds at most one.
                SnelStartAdministratie administratie = administraties.Keys.First();
                SqlConnectionStringBuilder connectionStringBulder = new SqlConnectionStringBuilder();
                connectionStringBulder.DataSource = administratie.Server;
                connectionStringBulder.InitialCatalog = administratie.Database;
                connectionStringBulder.PersistSecurityInfo = true;
                // Encryption is requested only for online databases; local and network servers
                // connect without it.
                if (administratie.DBType == DatabaseType.Online)
                {
                    connectionStringBulder.Encrypt = true;
                }
                // Uses Windows authentication or the gateway-supplied SQL user, as the login
                // settings say; this class's own Username and Password play no part here.
                if (administratie.UseWindowsCredentials)
                {
                    connectionStringBulder.IntegratedSecurity = true;
                }
                else
                {
                    connectionStringBulder.UserID = administratie.Username;
                    connectionStringBulder.Password = administratie.Password;
                }
                connectionStringBulder.ConnectTimeout = SQLTimeout;
                return connectionStringBulder.ConnectionString;
            }
        }

        public override bool Beschikbaar
        {
            get { return SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.DBSNELSTRT || t == SettingsDBKoppeling.LicentieType.DBALLES); }
        }

        public override bool? RequieresLogin
        {
            // A gateway login is always required, whatever the settings.
            get { return true; }
        }

        public override List<string> Administraties
        {
            get
            {
                // Each call returns a new list of display texts, so changes to that list do not
                // reach the dictionary.
                return administraties.Values.ToList();
            }
        }

        public override string FinancieelPakket
        {
            get { return "SnelStart Online"; }
        }

        public override string PakketID
        {
            get { return "snelstart_online"; }
        }

        public override DataTable Inlezen(int periode, int jaar)
        {
            // Always takes the SQL Server path; there is no Access variant here.
            return InlezenSQL(periode, jaar); ;
        }

        public override string Validate()
        {
            // Always reports no error.
            return null;
        }

        /// <summary>
        /// Runs from the form's settings event, so formulier is set. It reads the credentials and
        /// the LogOutOtherDevices choice straight from the form.
        /// </summary>
        private void GetAdministraties()
        {
            administraties.Clear();
            Cursor c = Cursor.Current;
            // Shows the wait cursor during the gateway round trip; the finally block below puts
            // the previous cursor back.
            Cursor.Current = Cursors.WaitCursor;

            var clsSnelStart = new Interop.SnelStartGateWayNew.clsGWaySnelStart();
            var result = clsSnelStart.Login(formulier.Gebruikersnaam, formulier.Wachtwoord, formulier.LogOutOtherDevices);
            if (result.Succeeded)
            {
                var loginSettings = clsSnelStart.prpGWayLoginSettingsGet;
                if (loginSettings != null)
                {
                    try
                    {
                        SnelStartAdministratie administratie = new SnelStartAdministratie();
                        administratie.Server = loginSettings.prpGWayDbSqlServerNameGet;
                        administratie.Database = loginSettings.prpGWayDbAdministratieNaamGet;
                        administratie.Username = loginSettings.prpGWayDbSqlUserNameGet;
                        administratie.Password = loginSettings.prpGWayDbSqlPasswordGet;
                        administratie.UseWindowsCredentials = loginSettings.prpGWayDbSqlConnectTypeWindowsGet;
                        // A positive online administration id marks an online database, shown
                        // under its online name. Otherwise the database name is the display name,
                        // and a server name containing (localdb) marks a local database while any
                        // other marks a network one.
                        if (loginSettings.OnlineAdministrationIdLongGet > 0)
                        {
                            administratie.AdministratieNaam = loginSettings.OnlineAdministrationNameGet;
                            administratie.DBType = DatabaseType.Online;
                        }
                        else
                        {
                            administratie.AdministratieNaam = loginSettings.prpGWayDbAdministratieNaamGet;
                            if (loginSettings.prpGWayDbSqlServerNameGet.Contains("(localdb)"))
                            {
                                administratie.DBType = DatabaseType.Lokaal;
                            }
                            else
                            {
                                administratie.DBType = DatabaseType.Netwerk;
                            }
                        }
                        // The key's ToString supplies the display text that Administraties
                        // returns.
                        administraties.Add(administratie, administratie.ToString());
                    }
                    catch (Exception ex)
                    {                        
                        // Errors while reading the login settings are logged, not shown, and leave
                        // the dictionary empty.
                        Logger.Write(ex);
                    }
                    finally
                    {
                        Cursor.Current = c;
                    }
                }
            }
            // Logs out whether or not the login succeeded; by this point the connection details
            // have already been copied into the dictionary.
            clsSnelStart.LogOut();
        }

        private DataTable InlezenSQL(int periode, int jaar)
        {
            DataTable retval = new DataTable();
            retval.Columns.AddRange(new DataColumn[] { new DataColumn("GrootboekNr", typeof(string)),
                                                       new DataColumn("Omschrijving", typeof(string)),
                                                       new DataColumn("Kostenplaatscode", typeof(string)),
                                                       new DataColumn("Kostenplaatsomschrijving", typeof(string)),
                                                       new DataColumn("Debet", typeof(string)),
                                                       new DataColumn("Credit", typeof(string))});
        

            string sqlBegindatumQuery = @"SELECT fldBoekDatumVanaf FROM tblInstelling";

            // Ledger accounts without journal lines in the range still appear, because their NULL
            // sums fall into ELSE 0. The net of debit minus credit lands on one side only.
            string sqlQuery = @"Select G.fldNummer AS GrootboekNr,
                                    G.fldOmschrijving AS Omschrijving,
                                    K.fldNummer AS Kostenplaatsnr, 
	                                K.fldOmschrijving as KostenplaattOmschrijving,
                                    CONVERT(varchar, CASE WHEN SUM(JPR.fldDebet) - SUM(JPR.fldCredit) > 0 THEN SUM(JPR.fldDebet) - SUM(JPR.fldCredit) ELSE 0 END) AS Debet,
                                    CONVERT(varchar, CASE WHEN SUM(JPR.fldCredit) - SUM(JPR.fldDebet) > 0 THEN SUM(JPR.fldCredit) - SUM(JPR.fldDebet) ELSE 0 END) AS Credit
                                FROM
                                    tblGrootboek G
                                    LEFT JOIN (
                                        SELECT
                                            JR.fldGrootboekID, JR.fldKostenplaatsID, JR.fldDebet, JR.fldCredit
                                        FROM
                                            tblJournaalpostRegel JR
                                            JOIN tblJournaalpost JP ON JR.fldJournaalpostID = JP.fldJournaalpostID
                                                AND JP.fldDatum BETWEEN Convert(Datetime, @Begindatum, 121) AND Convert(Datetime, @Einddatum, 121)
                                    ) JPR ON G.fldGrootboekID = JPR.fldGrootboekID
                                    LEFT JOIN tblKostenplaats K on JPR.fldKostenplaatsID = K.fldKostenplaatsID
                                WHERE
                                    G.fldNonactief = 0 
                                GROUP BY G.fldNummer, G.fldOmschrijving, K.fldNummer, K.fldOmschrijving
                                ORDER BY GrootboekNr, Kostenplaatsnr";

            DateTime? begin = null;

            // Connects using the gateway's description of the first administration.
            using (SqlConnection connection = new SqlConnection(ConnectionStringSQL))
            {
                connection.Open();

                var cmdBegindatum = new SqlCommand(sqlBegindatumQuery, connection) { CommandTimeout = SQLTimeout };
                // The last row read wins; with no row, begin stays null and the method throws.
                using (SqlDataReader boekDatVanaf = cmdBegindatum.ExecuteReader())
                {
                    while (boekDatVanaf.Read())
                    {
                        begin = Convert.ToDateTime(boekDatVanaf[0]);
                    }
                }

                if (begin == null)
                {
                    connection.Close();
                    throw new DBException(new Exception(string.Format("De begindatum van het boekjaar {0} kan niet worden bepaald", jaar)), "FoutBeginBoekjaar");
                }

                // Example: a stored start of 1 October with jaar 2023 gives begin 1 October 2023,
                // and monthly period 1 then ends 31 October 2023.
                begin = new DateTime(jaar, begin.Value.Month, begin.Value.Day);
                DateTime eind = BepaalEinddatum(periode, begin);


                SqlCommand cmd = new SqlCommand(sqlQuery, connection) { CommandTimeout = SQLTimeout };
                // Passed as yyyy-MM-dd strings to match the style 121 conversion in the query.
                cmd.Parameters.AddWithValue("@Begindatum", begin.Value.ToString("yyyy-MM-dd"));
                cmd.Parameters.AddWithValue("@Einddatum", eind.ToString("yyyy-MM-dd"));
                using (SqlDataReader dr = cmd.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        retval.Rows.Add(new object[] { dr[0].ToString(), dr[1].ToString(), dr[2].ToString(), dr[3].ToString(), dr[4].ToString(), dr[5].ToString() });
                    }
                }
                connection.Close();
                return retval;
            }

        }

        /// <summary>
        /// Same calculation as in Snelstart_Kostenplaatsen: the end of period periode from begin
        /// under the scheme of KlantRelatie.AantalPeriodes, capped at one day before begin plus 12
        /// months.
        /// </summary>
        private DateTime BepaalEinddatum(int periode, DateTime? begin)
        {
            DateTime eind, maxEinddatum;

            maxEinddatum = begin.Value.AddMonths(12).AddDays(-1);

            switch (KlantRelatie.AantalPeriodes.Key)
            {
                case (int)AantalPeriodes.Periodes13:
                    // 13 periodes of 4 weken  Boekjaar ongeveer 52 weken
                    eind = begin.Value.AddDays(28 * periode).AddDays(-1);
                    // Four-week example: a Thursday begin (day number 4) adds 8 - 4 = 4 days, and
                    // a Tuesday begin shifts by 1 - 2 = -1 day.
                    if (begin.Value.DayOfWeek == DayOfWeek.Sunday)
                        //Startdatum boekjaar is Zondag, kan dus geen begin van de Maandag worden
                        eind = eind.AddDays(+1);
                    else if (begin.Value.DayOfWeek < DayOfWeek.Thursday)
                        // Correctie. De begin_datum moet een Maandag worden
                        eind = eind.AddDays(1 - (int)begin.Value.DayOfWeek);
                    else
                        // Correctie. De begin_datum moet een Maandag worden. (ISO rekenmethode)
                        eind = eind.AddDays(8 - (int)begin.Value.DayOfWeek);
                    break;
                case (int)AantalPeriodes.Kwartalen:
                    // Example: quarters from 1 October with periode 1 end on 31 December.
                    eind = begin.Value.AddMonths(3 * periode).AddDays(-1);
                    break;
                case (int)AantalPeriodes.Weken:
                    // Boekjaar ongeveer 52 weken
                    eind = begin.Value.AddDays(7 * periode).AddDays(-1);
                    if (begin.Value.DayOfWeek == DayOfWeek.Sunday)
                        //Startdatum boekjaar is Zondag, kan dus geen begin van de Maandag worden
                        eind = eind.AddDays(-6);
                    else
                        // Correctie. De begin_datum moet een Maandag worden
                        eind = eind.AddDays(1 - (int)begin.Value.DayOfWeek);
                    break;
                default:
                    //Iedere periode 1 maand.
                    eind = begin.Value.AddMonths(periode).AddDays(-1);
                    break;
            }
            // The end is capped at maxEinddatum when periode equals the Key of AantalPeriodes or
            // when the end runs past that date.
            if (KlantRelatie.AantalPeriodes.Key == periode || eind > maxEinddatum)
            {
                eind = maxEinddatum;
            }
            return eind;
        }

    }
}
