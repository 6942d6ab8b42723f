using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using System.Runtime.InteropServices;
using ValbeVel;
using BelvaRix;
using Pervasive.Data.SqlClient;

namespace ObriZa
{
    /// <summary>
    /// Connector for a Pervasive database: lists the databases on the configured server as
    /// administrations and reads period balances from them.
    /// </summary>
    public class RDS_Magic : PakketKoppelingBase
    {

        #region PROPERTIES

        /// <summary>
        /// Created lazily by Formulier and cleared again when the form is disposed, so the
        /// connector never holds a disposed form.
        /// </summary>
        private ObriZa.Forms.FrmMagic_RDS formulier;
        
        /// <summary>
        /// Of de pakketkoppling her inloggevens nodig heeft om mee te kunnen werken en een loginformulier en verbindt off dient te worden aangemaakt.
        /// </summary>
        public override bool? RequieresLogin { get { return true; } }

        /// <summary>
        /// Het scherm dat gebruikt wordt om de pakketkoppeling mee te kunnen instellen in de administratiefunctie.
        /// </summary>
        public override Form Formulier
        {
            get
            {
                // The form is rebuilt on the next access after the user closes it, and the event
                // handlers are attached only once per instance.
                if (formulier == null)
                {
                    formulier = new ObriZa.Forms.FrmMagic_RDS();
                    formulier.Disposed += formulier_Disposed;
                    formulier.OnSettingsChanged += formulier_OnSettingsChanged;
                }

                return formulier;
            }
        }

        void formulier_OnSettingsChanged(object sender, EventArgs e)
        {
            // The administration list must be rebuilt before AdministratiesChanged is raised, or
            // listeners would read the old list.
            GetAdministraties();
            AdministratiesChanged();
        }

        void formulier_Disposed(object sender, EventArgs e)
        {
            formulier = null;
        }
        
        private string administratie;

        private string ConnectionString
        {
            get
            {
                // Reads the form through Formulier, so it is created again if it was never opened
                // or has been disposed in the meantime.
                if (string.IsNullOrEmpty(Administratie)) throw (new Exception("Selecteer eerst een administratie"));
                var frm = (ObriZa.Forms.FrmMagic_RDS)Formulier;
                if (string.IsNullOrEmpty(frm.PervasiveServer)) throw (new Exception("Er is geen Pervasive-server opgegeven"));

                // The database name is the dictionary key whose display value matches the selected
                // administration; First throws when no value matches.
                var builder = new PsqlConnectionStringBuilder
                {
                    Host = frm.PervasiveServer,
                    DatabaseName = administraties.Where(a => a.Value.Equals(Administratie)).First().Key
                };

                return builder.ConnectionString;
            }
        }

        private Dictionary<string, string> administraties = new Dictionary<string, string>();
        
        /// <summary>
        /// Een lijst met namen van beschikbare administraties van het exportpakket
        /// </summary>
        public override List<string> Administraties
        {
            get
            {
                // Returns the display values, not the database names, sorted alphabetically; for
                // example "Acme (ACME01)".
                return administraties.OrderBy(admin => admin.Value).Select(admin => admin.Value).ToList();
            }
        }
        /// <summary>
        /// De naam van de actieve of de door de gebruiker geselecteerde administratie
        /// </summary>
        public override string Administratie { get { return administratie; } set { administratie = value; } }

        /// <summary>
        /// De naam van het pakket waarvan de koppling gemaakt wordt.
        /// </summary>
        public override string FinancieelPakket { get { return "Magic RDS"; } }

        /// <summary>
        /// De PakketID van de huidige pakketkoppeling.
        /// </summary>
        public override string PakketID { get { return "RDS_Magic_db"; } }

        /// <summary>
        /// Of de pakketkoppeling in de huidige situatie mogelijk gebruikt kan worden.
        /// </summary>
        public override bool Beschikbaar { get { return SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.RDSMAGIC); } }

        #endregion PROPERTIES

        #region FUNCTIONS

        /// <summary>
        /// Inlezen mutaties in DataTable
        /// </summary>
        /// <param name="Periode">De periode waarvan wordt ingelezen</param>
        /// <param name="Jaar">Het boekjaar</param>
        /// <returns></returns>
        public override DataTable Inlezen(int periode, int jaar)
        {
            var dt = new DataTable();
            dt.Columns.AddRange(new DataColumn[] { new DataColumn("GrootboekNr", typeof(string)), new DataColumn("Omschrijving", typeof(string)), new DataColumn("Debet", typeof(string)), new DataColumn("Credit", typeof(string)) });

            // Sums debit minus credit for all periods up to and including the requested one, so
            // the result is a cumulative year-to-date balance per account and not the movement of
            // a single period.
            var query = string.Format("SELECT t1.gs_rekeningnummer, t2.rs_omschrijving, SUM(t1.gs_mutatiedebet - t1.gs_mutatiecredit) FROM saldiperrekening t1 JOIN rekeningschema t2 ON t2.rs_rekeningnummer = t1.gs_rekeningnummer WHERE YEAR(gs_boekjaar) = {0} AND gs_boekperiode <= {1} GROUP BY t1.gs_rekeningnummer, t2.rs_omschrijving ORDER BY t1.gs_rekeningnummer ", jaar, periode);
            try
            {
                // Any failure here, including a missing administration or server, is logged and
                // passed on to the caller.
                using (var con = new PsqlConnection(ConnectionString))
                {
                    con.Open();
                    PsqlCommand com = new PsqlCommand(query, con);

                    PsqlDataReader reader = com.ExecuteReader();

                    while (reader.Read())
                    {
                        string nummer = reader[0].ToString().Trim();
                        string omschrijving = reader[1].ToString().Trim();

                        var bedrag = new decimal();
                        string bedragS = reader[2].ToString().Trim();

                        // If parsing fails, bedrag stays 0 and the row is dropped below. Parsing
                        // uses the current culture.
                        decimal.TryParse(bedragS, out bedrag);
                        bedrag = Math.Round(bedrag, 2);

                        // A positive balance goes to debit and a negative one to credit as an
                        // absolute value. For example, -12.345 rounds to -12.34 (banker's
                        // rounding) and gives debit "0" and credit "12.34".
                        string dubet = bedrag > 0 ? bedrag.ToString() : "0";
                        string credit = bedrag > 0 ? "0" : Math.Abs(bedrag).ToString();

                        // Accounts whose rounded balance is zero are left out of the import.
                        if (bedrag != 0) dt.Rows.Add(nummer, omschrijving, dubet, credit);
                    }
                }
            }
            catch (Exception ex)
            {
                Microsoft.Practices.EnterpriseLibrary.Logging.Logger.Write(ex);
                throw;
            }

            return dt;
        }

        /// <summary>
        /// Wordt aangeroepen vóór het importeren van de mutaties. 
        /// Hier kan gecontroleerd worden of er alle gegevens aanwezig zijn om te kunnen kunnen.
        /// </summary>
        /// <returns>Een foutmelding indien er problemen zijn</returns>
        public override string Validate()
        {
            return null;
        }

        /// <summary>
        /// Ophalen van administraties uit database van externe pakket en aanmaken in -interne- SettingsDB
        /// </summary>
        private void GetAdministraties()
        {
            // The list is cleared first, so after a failed connect it stays empty instead of
            // holding a mix of stale and new entries.
            administraties.Clear();
            var server = formulier.PervasiveServer;
            try
            {
                // Creates the Pervasive management session through COM, so the component must be
                // registered on the machine.
                var pdata = new DTOLib2.DtoSession();
                var answer = pdata.Connect(server, null, null);
                if (answer != DTOLib2.dtoResult.Dto_Success)
                {
                    throw (new DBException(new Exception(answer.ToString()), "Ophalen_Administraties_Pervasive"));
                }

                int dbCount = pdata.Databases.Count;
                // The Databases collection is 1-based, so the loop runs from 1 up to and including
                // Count.
                for (int i = 1; i <= dbCount; i++)
                {
                    var db = pdata.Databases[i];
                    string DbName = db.Name.Trim();

                    PsqlConnection sqlconn = new PsqlConnection(String.Format("Server Name={0}; Database Name={1}", server, DbName));

                    // An Open failure here is not caught inside the loop, so it ends the whole
                    // enumeration and goes to the outer handler.
                    sqlconn.Open();

                    string companyName = "";
                    try 
                    {
                        PsqlCommand sqlcmd = new PsqlCommand("SELECT fa_id, fa_naam FROM administraties ", sqlconn);

                        PsqlDataReader sqlreader = sqlcmd.ExecuteReader();
                        while (sqlreader.Read())
                        {
                            // Strips '&', '-' and '_' from fa_id before comparing it
                            // case-insensitively with the database name; for example "AB-01"
                            // matches database "ab01".
                            string aanmaakcode = string.Join("", sqlreader[0].ToString().Split('&', '-', '_')).Trim();
                            if (DbName.ToLower() == aanmaakcode.ToLower())
                            {
                                companyName = (sqlreader[1].ToString()).Trim();
                                break;
                            }
                        } 
                    }
                    catch {} 

                    // Databases without a matching administraties row, or where the query failed,
                    // are skipped. A duplicate DbName would throw on Add.
                    if (!string.IsNullOrEmpty(companyName)) administraties.Add(DbName, string.Format("{0} ({1})", companyName, DbName));


                    sqlconn.Close();
                }

                pdata.Disconnect();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1, (MessageBoxOptions)0);
                Microsoft.Practices.EnterpriseLibrary.Logging.Logger.Write(ex);
            }
        }

        #endregion FUNCTIONS
    }
}
