/*
 * Reads ledger balances from a SnelStart SQL Server database whose connection details are obtained
 * by logging in to the SnelStart gateway. The settings form is created on first access and
 * prefilled with the stored user name and password. When settings are confirmed, the credentials
 * are stored back, GetAdministraties logs in and builds a single administration from the gateway
 * settings, and AdministratiesChanged is raised. Inlezen hands off to InlezenSQL, which builds a
 * connection string from that administration and reads the fiscal-year start date. BepaalEinddatum
 * then gives the end of the requested period, and the journal lines between the two dates are
 * summed per account.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using Microsoft.Practices.EnterpriseLibrary.Logging;

using ValbeVel;
using BelvaRix;
using TorroNia;
using Interop.SnelStartGateWayNew;
using System.Data.SqlClient;

using ObriZa.SnelStart;

namespace ObriZa {
    public class Snelstart_Online : SQLServerPakketkoppeling {
        private Forms.FrmSnelstartOnline formulier = null;
        /// <summary>
        /// Keys hold the connection details; each value is the key's ToString text shown to the
        /// user.
        /// </summary>
        private Dictionary<SnelStartAdministratie, string> administraties = new Dictionary<SnelStartAdministratie, string>();

        /// <summary>
        /// The form is created once and reused until it is disposed.
        /// </summary>
        public override Form Formulier {
            get {
                //Returnen we een nieuw formulier zolang we geen formulier hebben
                if (formulier == null) {
                    formulier = new Forms.FrmSnelstartOnline();
                            formulier.Disposed += new EventHandler(formulier_Disposed);
                            formulier.OnSettingsChanged += new EventHandler(formulier_OnSettingsChanged);

                            //Koppel de opgeslaagde gebruikersnaam en wachtwoord aan het formulier
                            formulier.Gebruikersnaam = Username;
                            // Prefills the form so the user does not have to retype previously
                            // stored credentials.
                            formulier.Wachtwoord = Password;
                        }
                        return formulier;
            }
        }

        /// <summary>
        /// The credentials are stored before GetAdministraties runs; GetAdministraties itself reads
        /// them straight from the form.
        /// </summary>
        private void formulier_OnSettingsChanged(object sender, EventArgs e) {
            Username = formulier.Gebruikersnaam;
            Password = formulier.Wachtwoord;
            GetAdministraties();
            AdministratiesChanged();
        }

        private void formulier_Disposed(object sender, EventArgs e) {
            formulier = null;
        }

        /// <summary>
        /// Connectiestring met standaard invulling
        /// </summary>
        private string ConnectionStringSQL {
            // Throws when no administration is known, so GetAdministraties must have succeeded
            // before any data is read.
            get {
                if (administraties == null || administraties.Count <= 0) {
                    throw new Exception("Selecteer eerst een administratie.");
                }

                // gebruik standaard instellingen voor connectionstring
                SnelStartAdministratie administratie = administraties.Keys.First();

                // Builds the connection from the first administration; GetAdministraties adds at
                // most one.
                SqlConnectionStringBuilder connstring = new SqlConnectionStringBuilder();
                connstring.DataSource = administratie.Server;
                connstring.InitialCatalog = administratie.Database;
                connstring.PersistSecurityInfo = true;

                // Online databases get encryption. Local ones attach the file at MDFFileLocation
                // plus Database plus ".mdf"; for example, "C:\Data\" and "Adm" give
                // "C:\Data\Adm.mdf". No separator is inserted. Network databases get neither
                // setting.
                if (administratie.DBType == DatabaseType.Online) {
                    connstring.Encrypt = true;
                } else if (administratie.DBType == DatabaseType.Lokaal) {
                    connstring.AttachDBFilename = string.Format("{0}{1}.mdf",
                        administratie.MDFFileLocation,
                        administratie.Database);
                }

                // Uses Windows authentication or SQL credentials from the gateway, never both.
                if (administratie.UseWindowsCredentials) {
                    connstring.IntegratedSecurity = true;
                } else {
                    connstring.UserID = administratie.Username;
                    connstring.Password = administratie.Password;
                }

                // SQLTimeout limits both the connect time here and, below, each command's run
                // time.
                connstring.ConnectTimeout = SQLTimeout;

                // volledige connectionstring met standaard waarden + gebruiksinstellingen
                return connstring.ConnectionString;
            }
        }
        
        /// <summary>
        /// Is deze class en database ingeschakeld?
        /// </summary>
        public override bool Beschikbaar {
            get { return SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.DBSNELSTRT || t == SettingsDBKoppeling.LicentieType.DBALLES); }
        }

        /// <summary>
        /// Is de database beveiligd, en moet er dus ingelogt worden?
        /// Null voor onduidelijk
        /// In die gevallen mag de mappingsformulier selecteren of de
        /// "login nodig" checkmark getoond worden.
        /// </summary>
        public override bool? RequieresLogin {
            get { return true; }
        }

        /// <summary>
        /// De administraties die de SnelStart-Gateway terugstuurd.
        /// </summary>
        public override List<string> Administraties {
            // Returned in insertion order without sorting.
            get { return administraties.Values.ToList(); }
        }

        /// <summary>
        /// Financieel Pakket waarop deze DLL gilt.
        /// </summary>
        public override string FinancieelPakket {
            get { return "SnelStart Online"; }
        }

        /// <summary>
        /// Resourcekey van databasenaam.
        /// </summary>
        public override string PakketID {
            get { return "snelstart_online"; }
        }

        /// <summary>
        /// Doe de daadwerkelijke data-import op basis van bron. Methode aan te roepen
        /// bij d.m.v. de export-procedure.
        /// </summary>
        /// <param name="periode">De periode waarvoor exporteren moet worden.</param>
        /// <param name="jaar">Het jaar waarin geexporteerd moet worden.</param>
        /// <returns></returns>
        public override DataTable Inlezen(int periode, int jaar) {
            // All reading goes through the SQL path below.
            return InlezenSQL(periode, jaar);
        }

        public override String Validate() {
            // Always reports no error; problems only surface during login or while reading.
            return null;
        }

        /// <summary>
        /// Verzamelen van databases en toekennen aan lijst "administraties".
        /// Van hieruit kun je de gewenste database selecteren en voegt deze
        /// toe aan de Administraties-Lijst.
        /// </summary>
        private void GetAdministraties() {
            administraties.Clear();
            // Shows a wait cursor while the gateway login runs; the old cursor is put back in the
            // finally block.
            Cursor oldCursor = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;
            clsGWaySnelStart gateWay = new clsGWaySnelStart();

            // The third argument asks the gateway to sign out other devices that use the same
            // account.
            LoginResult resultaat = gateWay.Login(formulier.Gebruikersnaam, //de gebruikersnaam
                                                  formulier.Wachtwoord,     //het wachtwoord
                                                  formulier.LogOutOtherDevices); //andere apparaten uitloggen.

            if (resultaat.Succeeded) {
                clsGWayLoginSettings gatewaySettings = gateWay.prpGWayLoginSettingsGet;
                if (gatewaySettings != null) {
                    try {
                        SnelStartAdministratie administratie = new SnelStartAdministratie {
                            Server = gatewaySettings.prpGWayDbSqlServerNameGet,
                            Database = gatewaySettings.prpGWayDbAdministratieNaamGet,
                            Username = gatewaySettings.prpGWayDbSqlUserNameGet,
                            Password = gatewaySettings.prpGWayDbSqlPasswordGet,
                            UseWindowsCredentials = gatewaySettings.prpGWayDbSqlConnectTypeWindowsGet,
                            MDFFileLocation = gatewaySettings.prpGWayDbJetFolderGet
                        };

                        // A positive online administration id marks an online database and takes
                        // its online name. Otherwise the database name is used, and a server name
                        // containing "(localdb)" marks a local database rather than a network one.
                        if (gatewaySettings.OnlineAdministrationIdLongGet > 0) {
                            administratie.AdministratieNaam = gatewaySettings.OnlineAdministrationNameGet;
                            administratie.DBType = DatabaseType.Online;
                        } else {
                            administratie.AdministratieNaam = gatewaySettings.prpGWayDbAdministratieNaamGet;

                            if (gatewaySettings.prpGWayDbSqlServerNameGet.Contains("(localdb)")) {
                                administratie.DBType = DatabaseType.Lokaal;
                            } else {
                                administratie.DBType = DatabaseType.Netwerk;
                            }
                        }

                        // Only this one administration is added per call, after the list has been
                        // cleared.
                        administraties.Add(administratie, administratie.ToString());
                    } catch (Exception ex) {
                        // Problems reading the gateway settings are logged, and the list stays
                        // empty.
                        Logger.Write(ex);
                    } finally {
                        Cursor.Current = oldCursor;
                    }
                }
            }
            // Logs out of the gateway after the attempt, whether or not the login succeeded.
            gateWay.LogOut();
        }

        /// <summary>
        /// Inlezen met behulp van connectionStringSQL-methode.
        /// </summary>
        /// <param name="periode"></param>
        /// <param name="jaar"></param>
        private DataTable InlezenSQL(int periode, int jaar) {
            DataTable dt = new DataTable();
            dt.Columns.AddRange(new DataColumn[] {
                new DataColumn("GrootboekNr", typeof(string)),
                new DataColumn("Omschrijving", typeof(string)),
                new DataColumn("Debet", typeof(string)),
                new DataColumn("Credit", typeof(string))
            });

            //Datum van begin boekjaar binnenhalen
            string query = "SELECT fldBoekDatumVanaf FROM tblInstelling";
            // Stays null when tblInstelling returns no row; that case is handled after the read.
            DateTime? begindatumBoekjaar = null;

            // The inner query nets debit against credit per account and puts the positive
            // difference in one column. For example, debit 500 and credit 200 give Debet 300 and
            // Credit 0. The outer WHERE drops accounts that net to zero, and the CASTs return both
            // amounts as text.
            string strQuery = "Select GrootboekNr, Omschrijving, CAST(Debet as varchar(255)) as Debet, CAST(Credit as varchar(255)) as Credit FROM "
                                   + "( Select G.fldNummer AS GrootboekNr, G.fldOmschrijving AS Omschrijving, "
                                   + "CASE WHEN SUM(JPR.fldDebet) - SUM(JPR.fldCredit) > 0 THEN SUM(JPR.fldDebet) - SUM(JPR.fldCredit) "
                                   + "ELSE 0	END AS Debet, CASE WHEN SUM(JPR.fldCredit) - SUM(JPR.fldDebet) > 0 THEN SUM(JPR.fldCredit) - SUM(JPR.fldDebet) "
                                   + "ELSE 0 "
                                   + "END AS Credit "
                                   + "FROM ((tblJournaalpostRegel JPR INNER JOIN tblJournaalpost JP "
                                   + "ON JP.fldJournaalpostID = JPR.fldJournaalpostID) INNER JOIN tblGrootboek G "
                                   + "ON G.fldGrootboekID = JPR.fldGrootboekID) "
                                   + "WHERE JP.fldDatum BETWEEN Convert(Datetime, @Begindatum, 121) AND Convert(Datetime, @Einddatum, 121) "
                                   + "GROUP BY G.fldNummer, G.fldOmschrijving ) TBL "
                                   + "WHERE Debet > 0 OR Credit > 0";
            // The connection string throws before opening if no administration has been loaded.
            using (SqlConnection connection = new SqlConnection(ConnectionStringSQL)) {
                connection.Open(); ;

                //Datum van het begin van het boekjaar binnenhalen
                SqlCommand command = new SqlCommand(query, connection);
                command.CommandTimeout = SQLTimeout;
                using (SqlDataReader reader = command.ExecuteReader()) {
                    // If tblInstelling holds several rows, the last one read wins.
                    while (reader.Read()) {
                        begindatumBoekjaar = Convert.ToDateTime(reader[0]);
                    }
                }

                if (!begindatumBoekjaar.HasValue) {
                    connection.Close();
                    // Without a start date no period range can be computed, so reading stops with
                    // the "FoutBeginBoekjaar" error key.
                    throw new DBException(new Exception(string.Format("De begindatum van het boekjaar {0} kan niet worden bepaald", jaar)), "FoutBeginBoekjaar");
                }

                // Keeps the stored month and day but uses the requested year. A stored 2020-04-01
                // with jaar 2023 gives 2023-04-01. A stored 29 February with a non-leap jaar makes
                // the DateTime constructor throw.
                begindatumBoekjaar = new DateTime(jaar, begindatumBoekjaar.Value.Month, begindatumBoekjaar.Value.Day);
                DateTime einddatum = BepaalEinddatum(periode, begindatumBoekjaar);

                SqlCommand commandSQL = new SqlCommand(strQuery, connection);
                commandSQL.CommandTimeout = SQLTimeout;
                // Both dates are sent as yyyy-MM-dd text and converted in SQL with style 121.
                // BETWEEN includes both ends.
                commandSQL.Parameters.AddWithValue("@Begindatum", begindatumBoekjaar.Value.ToString("yyyy-MM-dd"));
                commandSQL.Parameters.AddWithValue("@Einddatum", einddatum.ToString("yyyy-MM-dd"));


                using (SqlDataReader readerSQL = commandSQL.ExecuteReader()) {
                    while (readerSQL.Read()) {
                        // 0 = Rekeningnummer
                        // 1 = Omschrijving
                        // 2 = Debet | Credit
                        dt.Rows.Add(new object[] {
                    readerSQL[0].ToString(), //Grootboeknummer
                    readerSQL[1].ToString(), //Omschrijving
                    readerSQL[2].ToString(), //Debet
                    readerSQL[3].ToString()  //Credit
                        });
                    }
                }
                connection.Close();
            }
            return dt;
        }

        /// <summary>
        /// Returns the last day of the given period, counted from the fiscal-year start in begin,
        /// which must have a value.
        /// </summary>
        private DateTime BepaalEinddatum(int periode, DateTime? begin) {
            DateTime einddatumTmp;

            // The last day of the fiscal year; for example, a start of 2023-01-01 gives
            // 2023-12-31.
            DateTime maxEinddatum = begin.Value.AddMonths(12).AddDays(-1);

            switch (KlantRelatie.AantalPeriodes.Key) {
                case (int)AantalPeriodes.Periodes13:

                    // Each period is 28 days, and the end is then moved by weekday. For a Monday
                    // start of 2024-01-01 and periode 2: 56 - 1 days gives 2024-02-25, and the
                    // weekday shift is 0. A Sunday start moves the end one day later; a Friday or
                    // Saturday start moves it 3 or 2 days later.
                    einddatumTmp = begin.Value.AddDays(28 * periode).AddDays(-1);

                    //Voeg het aantal maandag/dinsdag/woensdag/vrijdag dagen toe op basis van dag van de week voor begindatum boekjaar
                    if (begin.Value.DayOfWeek == DayOfWeek.Sunday) {
                        einddatumTmp = einddatumTmp.AddDays(1);
                    } else {
                        if (begin.Value.DayOfWeek >= DayOfWeek.Friday) {
                            einddatumTmp = einddatumTmp.AddDays(8 - (int)begin.Value.DayOfWeek);
                        } else {
                            einddatumTmp = einddatumTmp.AddDays(1 - (int)begin.Value.DayOfWeek);
                        }
                    }
                    break;
                case (int)AantalPeriodes.Kwartalen:
                    // Each quarter is three months; a start of 2023-04-01 with periode 2 ends on
                    // 2023-09-30.
                    einddatumTmp = begin.Value.AddMonths(3 * periode).AddDays(-1);
                    break;
                case (int)AantalPeriodes.Weken:
                    // A start on Wednesday 2025-01-01 with periode 1 gives 2025-01-07. The shift 1
                    // - 3 then moves it back to Sunday 2025-01-05; a Sunday start moves the end
                    // back six days.
                    einddatumTmp = begin.Value.AddDays(7 * periode).AddDays(-1);

                    if (begin.Value.DayOfWeek == DayOfWeek.Sunday) {
                        einddatumTmp = einddatumTmp.AddDays(-6);
                    } else {
                        einddatumTmp = einddatumTmp.AddDays(1 - (int)begin.Value.DayOfWeek);
                    }

                    break;
                default:
                    // Any other period count is treated as months; periode 3 from 2023-01-01 ends
                    // on 2023-03-31.
                    einddatumTmp = begin.Value.AddMonths(periode).AddDays(-1);
                    break;
            }

            // The last period always ends on the last day of the fiscal year, and no computed end
            // may pass that day.
            if (periode == KlantRelatie.AantalPeriodes.Key || einddatumTmp > maxEinddatum) {
                einddatumTmp = maxEinddatum;
            }

            return einddatumTmp;
        }
    }
}
