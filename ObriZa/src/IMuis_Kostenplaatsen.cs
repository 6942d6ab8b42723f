/*
 * Reads a trial balance per ledger account, cost centre and cost carrier from an IMuis SQL Server
 * database and returns it as a table of six text columns. The settings form supplies the
 * credentials and an optional currency. When those settings change, GetAdministraties reads the
 * companies the user may open from the MWSYS database into the administraties map, whose labels
 * feed the Administraties list. The selected Administratie label ends in a company number, and
 * GenerateDatabaseName turns that number into the company database name used by both
 * ConnectionString and the query in Inlezen.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using Pervasive.Data.SqlClient;
using System.Data.SqlClient;
using ValbeVel;
using ObriZa.Forms;
using Microsoft.Practices.EnterpriseLibrary.Logging;

namespace ObriZa
{
    public class IMuis_Kostenplaatsen : SQLServerPakketkoppelingKostenplaatsen
    {
        /// <summary>
        /// Created on first access of Formulier and reset to null when the form is disposed, so the
        /// next access builds a fresh form with fresh event hooks.
        /// </summary>
        private FrmIMuis formulier;
        /// <summary>
        /// Maps a company number (ADM.NR) to its "name - number" label. GetAdministraties clears it
        /// and refills it on each call; nothing else writes to it.
        /// </summary>
        private Dictionary<string, string > administraties = new Dictionary<string,string >(); 

        public override Form Formulier
        {
            get
            {
                // The event handlers are attached once for each form instance, at the moment it is
                // created.
                if (formulier == null)
                {
                    formulier = new FrmIMuis();
                    // Clearing the field on dispose stops a closed form from being handed out
                    // again.
                    formulier.Disposed += new EventHandler(formulier_Disposed);
                    formulier.OnSettingsChanged += new EventHandler(formulier_OnSettingsChanged);

                    //Settings
                    formulier.Gebruikersnaam = Username;
                    formulier.Wachtwoord = Password;
                }

                return formulier;
            }
        }

        /// <summary>
        /// The credentials are copied back before GetAdministraties runs because it connects with
        /// them. AdministratiesChanged comes last so listeners read the rebuilt list.
        /// </summary>
        void formulier_OnSettingsChanged(object sender, EventArgs e)
        {
            Username = formulier.Gebruikersnaam;
            Password = formulier.Wachtwoord;

            GetAdministraties();
            AdministratiesChanged();
        }

        void formulier_Disposed(object sender, EventArgs e)
        {
            formulier = null;
        }

        /// <summary>
        /// Builds the connection string for the selected company database and throws if no company
        /// is selected or no server is set. For example, "Demo - 12" gives the catalog MW000012. A
        /// SQL login is used only when both the user name and the password are filled in; otherwise
        /// Windows integrated security is used.
        /// </summary>
        private string ConnectionString
        {
            get
            {
                if (string.IsNullOrEmpty(Administratie))
                {
                    throw new Exception("Selecteer eerst een administratie");
                }
                if (string.IsNullOrEmpty(DBServer))
                {
                    throw new Exception("Er is geen Sql-server opgegeven");
                }

                var database = GenerateDatabaseName();

                var connectionStringBuilder = new SqlConnectionStringBuilder();
                connectionStringBuilder.DataSource = DBServer;
                connectionStringBuilder.InitialCatalog = database;

                connectionStringBuilder.PersistSecurityInfo = true;

                if (!string.IsNullOrEmpty(Username) && !string.IsNullOrEmpty(Password))
                {
                    connectionStringBuilder.UserID = Username;
                    connectionStringBuilder.Password = Password;
                }
                else
                {
                    //Integrated Security 
                    connectionStringBuilder.IntegratedSecurity = true;
                }

                // SQLTimeout serves as both the connect timeout here and the command timeout in
                // the queries.
                connectionStringBuilder.ConnectTimeout = SQLTimeout;

                return connectionStringBuilder.ConnectionString;
            }
        }

        private string DBServer
        {
            get
            {
                return SettingsDBKoppeling.IMuisSQLServer;
            }
        }

        /// <summary>
        /// True when the licence list contains DBIMUIS or DBALLES.
        /// </summary>
        public override bool Beschikbaar
        {
            get
            {
                return (from t in SettingsDBKoppeling.Licentie where ((t.Equals(SettingsDBKoppeling.LicentieType.DBIMUIS) || t.Equals(SettingsDBKoppeling.LicentieType.DBALLES))) select t).Any<SettingsDBKoppeling.LicentieType>();
            }
        }

        public override bool? RequieresLogin{ get { return true; } }
        

        public override List<string> Administraties
        {
            // Sorted alphabetically by label, not by company number.
            get { return (from a in administraties.Values orderby a select a).ToList(); }
        }

        public override string FinancieelPakket { get { return "IMuis"; } }
        public override string PakketID { get { return "IMuis_sql"; } }

        public override bool InclusiefKostendragers { get { return true; } }

        /// <summary>
        /// Returns one row per account, cost centre and cost carrier with the saldo split into
        /// Debet and Credit strings; any failure reaches the caller as a DBException.
        /// </summary>
        public override DataTable Inlezen(int periode, int jaar)
        {
            var saldibalans = new DataTable();
            saldibalans.Columns.AddRange(new DataColumn[]{
                new DataColumn("GrootboekNr", typeof(string)),
                new DataColumn("Omschrijving", typeof(string)),
                new DataColumn("Kostenplaatscode", typeof(string)),
                new DataColumn("Kostenplaatsomschrijving", typeof(string)),
                new DataColumn("Debet", typeof(string)),
                new DataColumn("Credit", typeof(string))});

            // Empty when the last "-" segment of the label is not a whole number; that case is
            // rejected right below.
            var database = GenerateDatabaseName();

            if (string.IsNullOrEmpty(database))
            {
                throw new Exception("Geen Administratie geselecteerd!");
            }

            var totPeriode = periode;
            // When periode equals the configured number of periods, the upper bound becomes 14 so
            // that later periods are included too. With 12 periods and periode 12, PN 0 to 14 is
            // summed.
            if (KlantRelatie.AantalPeriodes.Key == periode)
            {
                totPeriode = 14;
            }

            // This reads formulier.Valuta when the form exists; without a form no currency
            // filter is applied.
            var valuta = formulier != null ? formulier.Valuta : null;
            // A currency filter is added only when the form holds a currency; its value goes in as
            // the @valuta parameter.
            var valutaFilter = !string.IsNullOrEmpty(valuta) ? "AND GRB.VAL = @valuta " : "";

            // Sums GRB.SALDO divided by the rate VALXU.KOERS from period 0 up to totPeriode of the
            // year. Rows are grouped per account, cost centre and cost carrier. Reader columns 0
            // to 6 are account number, account description, cost centre, its description, cost
            // carrier, its description and saldo. The left joins keep rows that have no cost
            // centre or cost carrier description.
            var cmd = String.Format("use {0} SELECT GRB.NR, GRBXU.OMSCHR, GRB.KPL, KPLXU.OMSCHR, GRB.KDR, KDRXU.OMSCHR, SUM(GRB.SALDO / VALXU.KOERS) SALDO FROM GRBXP GRB WITH (NOLOCK) INNER JOIN GRBXU ON GRB.NR = GRBXU.NR INNER JOIN VALXU ON GRB.VAL = VALXU.ZKSL LEFT JOIN KPLXU ON KPLXU.NR = GRB.KPL LEFT JOIN KDRXU ON KDRXU.NR = GRB.KDR WHERE (GRB.JR = {1}) AND (GRB.PN BETWEEN 0 AND {2}) " + valutaFilter + "GROUP BY GRB.NR, GRBXU.OMSCHR, GRB.KPL, KPLXU.OMSCHR, GRB.KDR, KDRXU.OMSCHR ORDER BY GRB.NR, GRB.KPL, GRB.KDR", database, jaar, totPeriode);

            try
            {

                using (var connection = new SqlConnection(ConnectionString))
                {
                    connection.Open();

                    var command = new SqlCommand(cmd, connection);
                    command.CommandTimeout = SQLTimeout;
                    // The parameter is added only when the filter text contains the @valuta
                    // placeholder; otherwise the command has no parameters.
                    if (!string.IsNullOrEmpty(valuta))
                    {
                        command.Parameters.AddWithValue("@valuta", valuta);
                    }
                    var reader = command.ExecuteReader();
                    while (reader.Read()) //loop records
                    {
                        // Codes a to f stand for reader columns 0 to 5 in order. The customer's
                        // layout strings on KlantRelatie refer to these codes.
                        var opmaakgegevens = new List<Opmaakgegeven>();

                        opmaakgegevens.Add(new Opmaakgegeven
                        {
                            Code = "a",
                            Waarde = reader[0].ToString().Trim()
                        });

                        opmaakgegevens.Add(new Opmaakgegeven
                        {
                            Code = "b",
                            Waarde = reader[1].ToString().Trim()
                        });

                        opmaakgegevens.Add(new Opmaakgegeven
                        {
                            Code = "c",
                            Waarde = reader[2].ToString().Trim()
                        });

                        opmaakgegevens.Add(new Opmaakgegeven
                        {
                            Code = "d",
                            Waarde = reader[3].ToString().Trim()
                        });

                        opmaakgegevens.Add(new Opmaakgegeven
                        {
                            Code = "e",
                            Waarde = reader[4].ToString().Trim()
                        });

                        opmaakgegevens.Add(new Opmaakgegeven
                        {
                            Code = "f",
                            Waarde = reader[5].ToString().Trim()
                        });

                        // Each output column is built from its own layout string, so the codes
                        // that a layout uses decide what ends up in that column.
                        var rekeningNummer = DataUtilities.BepaalWaardeViaOpmaakExtra(KlantRelatie.OpmaakRekeningnummer, opmaakgegevens);
                        var rekening = DataUtilities.BepaalWaardeViaOpmaakExtra(KlantRelatie.OpmaakRekeningomschrijving, opmaakgegevens);
                        var kostenplaats = DataUtilities.BepaalWaardeViaOpmaakExtra(KlantRelatie.OpmaakKostenplaatscode, opmaakgegevens);
                        var omschrijving = DataUtilities.BepaalWaardeViaOpmaakExtra(KlantRelatie.OpmaakKostenplaatsomschrijving, opmaakgegevens);

                        string saldoString = reader[6].ToString().Trim();
                        decimal bedrag = 0;
                        decimal saldo = 0;
                        // The saldo is parsed with the current culture, and an unparsable value
                        // aborts the whole read.
                        if (!decimal.TryParse(saldoString , System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.CurrentCulture, out saldo)) 
                        {
                            throw new Exception(String.Format("ongeldige conversie van bedrag: {0}", saldoString));
                        }
                        bedrag = Math.Round(saldo, 2);

                        // A positive amount goes to Debet and zero or a negative amount goes to
                        // Credit as its absolute value. For example, -125.456 rounds to -125.46,
                        // which gives Debet "0" and Credit "125.46". Zero gives "0" in both
                        // columns.
                        var debet = bedrag > 0 ? bedrag.ToString() : "0";
                        var credit = bedrag > 0 ? "0" : Math.Abs(bedrag).ToString();
                        
                        saldibalans.Rows.Add(rekeningNummer, rekening , kostenplaats , omschrijving , debet , credit);
                    }
                    
                }
            }
            catch(Exception e)
            {
                // This also wraps the exceptions thrown by ConnectionString, such as the one for a
                // missing server.
                throw new DBException(e, "Inlezen IMuis dbkoppeling");
            }

            return saldibalans;
        }

        /// <summary>
        /// Returns an error code when no IMuis server is configured, otherwise null.
        /// </summary>
        public override string Validate()
        {
            string foutCode = null;

            //Test algemene settings
            if (string.IsNullOrEmpty(DBServer))
            {
                foutCode = "GeenIMuisServerOpgegeven";
            }

            return foutCode;
        }

        /// <summary>
        /// Takes the trimmed text after the last "-", checks that it is a whole number and
        /// left-pads it to six digits. For example, "Bakkerij - 42" gives "42", then "MW000042". A
        /// label without "-" is read as a number in full. A number longer than six digits is kept
        /// whole.
        /// </summary>
        private string GenerateDatabaseName()
        {
            var splitAdmin = Administratie.Split('-');
            var bedrijfsnummer = splitAdmin.Count() == 0 ? string.Empty : splitAdmin[splitAdmin.Count() - 1].Trim();

            long number = -1;
            if (!long.TryParse(bedrijfsnummer, out number))
            {
                return string.Empty;
            }

            bedrijfsnummer = bedrijfsnummer.PadLeft(6, '0');

            return string.Format("MW{0}", bedrijfsnummer);
        }

        private void GetAdministraties()
        {
            administraties.Clear();

            try
            {
                // Without a server the list stays empty.
                if (!string.IsNullOrEmpty(DBServer)) 
                {
                    var mwsysconnection = new SqlConnectionStringBuilder();

                    var connection = new SqlConnectionStringBuilder();
                    connection.DataSource = DBServer;
                    // The user table and the company tables are read from the MWSYS database.
                    connection.InitialCatalog = "MWSYS";

                    connection.PersistSecurityInfo = true;

                    mwsysconnection.DataSource = DBServer;
                    mwsysconnection.PersistSecurityInfo = true;

                    if (!string.IsNullOrEmpty(Username) && !string.IsNullOrEmpty(Password))
                    {
                        connection.UserID = Username;
                        connection.Password = Password;

                        mwsysconnection.UserID = Username;
                        mwsysconnection.Password = Password;
                    }
                    else
                    {
                        //Integrated Security 
                        Username = Environment.UserName;
                        connection.IntegratedSecurity = true;
                        mwsysconnection.IntegratedSecurity = true;
                    }

                    connection.ConnectTimeout = SQLTimeout;
                    mwsysconnection.ConnectTimeout = SQLTimeout;

                    using (var sqlConn = new SqlConnection(connection.ConnectionString))
                    {
                        try
                        {
                            sqlConn.Open();

                            // check voor mandaatgebruiker
                            var admvan = "";
                            // A non-empty ADMVAN for this user replaces the user name in the
                            // company query, so that user's company rights are used instead.
                            var cmd = @"SELECT ADMVAN FROM GEBRXU WHERE ZKSL = @gebruiker";
                            var command = new SqlCommand(cmd, sqlConn);
                            command.CommandTimeout = SQLTimeout;
                            command.Parameters.AddWithValue("@gebruiker", (object)Username ?? DBNull.Value);
                            var reader = command.ExecuteReader();
                            if (reader.Read())
                                admvan = reader[0].ToString().Trim();

                            // The reader is closed before the next command runs on the same
                            // connection, because a connection serves one open reader at a time.
                            reader.Close();
                            var gebr = Username;
                            if (!string.IsNullOrEmpty(admvan))
                                gebr = admvan;

                            // Keeps companies with a number above 0 and TOEGANKELIJK = 'J' that
                            // have a GBRADMXU row for gebr. The condition on GEBRADM.GEBR in the
                            // WHERE clause drops rows where the left join found no match, so it
                            // works as an inner join. Results are ordered by number.
                            cmd = "SELECT ADM.NM NM, ADM.NR NR FROM ADMXU ADM WITH (NOLOCK) LEFT OUTER JOIN GBRADMXU GEBRADM ON GEBRADM.ADM = ADM.NR AND GEBRADM.GEBR = @gebr WHERE (ADM.NR > 0 AND ADM.TOEGANKELIJK = 'J' AND GEBRADM.GEBR = @gebr) ORDER BY ADM.NR";
                            command = new SqlCommand(cmd, sqlConn);
                            command.CommandTimeout = SQLTimeout;
                            command.Parameters.AddWithValue("@gebr", (object)gebr ?? DBNull.Value);
                            reader = command.ExecuteReader();
                            while (reader.Read()) //loop records
                            {
                                // The label ends in the number, which is what lets
                                // GenerateDatabaseName read it back later.
                                var administratie = string.Format("{0} - {1}", reader[0].ToString().Trim(), reader[1].ToString().Trim());
                                administraties.Add(reader[1].ToString().Trim(), administratie);
                            }

                            reader.Close();
                        }
                        catch (Exception e)
                        {
                            // Errors here are only logged, and whatever companies were read before
                            // the failure stay in the map.
                            Logger.Write(e);
                        }
                    }
                }

            }
            catch (Exception e)
            {
                // Errors outside the inner block are shown as a warning over the form; reading
                // Formulier creates the form if it does not exist yet.
                MessageBox.Show(Formulier, e.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                Logger.Write(e);
            }

            // When nothing is selected, the first value of the map is chosen, not the
            // alphabetically first entry of Administraties.
            if(administraties.Count > 0 && string.IsNullOrEmpty(Administratie))
            {
                Administratie =  administraties.Values.First<string>();
            }
        }
    }
}
