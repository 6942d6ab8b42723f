using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using System.Data.Odbc;
using ObriZa;

namespace ObriZa
{
    /// <summary>
    /// Connector that reads BouwOffice hour totals per hour type and employee from SQL Anywhere and
    /// returns them in the same debit and credit layout.
    /// </summary>
    public class PeltavoBouwOfficeUren : PakketKoppelingBaseKostenplaatsen
    {
        private ObriZa.Forms.FrmBouwOffice formulier;
        private string administratie;
        private Dictionary<string, string> administraties = new Dictionary<string, string>();

        #region Form

        public override Form Formulier
        {
            get
            {
                // Als het formulier nog niet gecreerd is dan wel doen
                if (formulier == null)
                {
                    formulier = new ObriZa.Forms.FrmBouwOffice();
                    // De formulier verwijzingen instellen
                    formulier.Disposed += new EventHandler(formulier_Disposed);
                    formulier.OnSettingsChanged += new EventHandler(formulier_OnSettingsChanged);
                }

                // Het formulier teruggeven
                return formulier;
            }
        }

        /// <summary>
        /// Event om actie te ondernemen voor het opslaan van instellingen
        /// </summary>
        /// <param name="sender">De instantie die deze handeling vraagt</param>
        /// <param name="e">De event parameters</param>
        private void formulier_OnSettingsChanged(object sender, EventArgs e)
        {
            // De formulier waardes testen
            string error = Validate();
            if (!String.IsNullOrEmpty(error))
            {
                System.Windows.Forms.MessageBox.Show(ValbeVel.Taalmodule.GetInstance().Melding(PakketID, error), string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                GetAdministraties();
                AdministratiesChanged();
            }
        }

        /// <summary>
        /// Formulier wordt aangegeven als disposed waardoor de verwijzing verwijderd wordt
        /// </summary>
        /// <param name="sender">De instantie die dit afhandelde</param>
        /// <param name="e">De event parameters</param>
        private void formulier_Disposed(object sender, EventArgs e)
        {
            // Op null instellen zodat deze bij een eventuele nieuwe aanroep opnieuw aangemaakt kan worden
            formulier = null;
        }

        /// <summary>
        /// Reads straight from the form, so Formulier must have been created before any query or
        /// validation runs.
        /// </summary>
        private string ConnectionString
        {
            get
            {
                return
                    "Driver={SQL Anywhere 11};" +
                    "ENG=" + formulier.BouwOfficeEngine + ";" +
                    "UID=" + formulier.BouwOfficeGebruiker + ";" +
                    "PWD=" + formulier.BouwOfficeWachtwoord + ";" +
                    "DBN=" + formulier.BouwOfficeDatabase + ";" +
                    "DBF=" + formulier.BouwOfficeDatabaseBestand + ";" +
                    "LINKS=tcpip(HOST=" + formulier.BouwOfficeServer + ");";
            }
        }

        /// <summary>
        /// De administratie waarop de query betrekking moet hebben
        /// </summary>
        public override string Administratie
        {
            get { return administratie; }
            set { administratie = value; }
        }
        #endregion

        #region testen
        /// <summary>
        /// Geeft aan of dit koppeling beschikbaar is of niet
        /// </summary>
        public override bool Beschikbaar
        {
            get { return SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.KUINBOUWOF); }
        }
        #endregion


        #region BouwOffice

        /// <summary>
        /// Als de koppeling een login screen get geeft nodig heeft geeft dit dan aan
        /// Voor PravoPlan: true
        /// Voor Kompas: false
        /// Voor MidOffice: true
        /// </summary>
        public override bool? RequieresLogin
        {
            get { return true; }
        }

        /// <summary>
        /// De naam van het financiele pakket voor de titel van het login formulier                    
        /// </summary>
        public override string FinancieelPakket
        {
            get { return "BouwOffice urenregistratie"; }
        }

        /// <summary>
        /// De ID van het pakket gekoppeld
        /// Iedere mogelijk koppeling moet een unieke ID hebben
        /// Deze wordt gebruikt voor het bepalen van de koppeling en het opslaan van instellingen van iedere koppeling
        /// De suffix geeft het type databron aan welke gebruikt wordt voor deze koppeling
        /// *_fb = Firebird database
        /// *_xml = XML bestand voor de koppeling
        /// *_report = verslag bestand als leverancier van de koppeling
        /// </summary>
        public override string PakketID
        {
            get { return "BouwOffice_uren_db"; }
        }

        /// <summary>
        /// Methode om het inlezen van de gegevens uit te voeren en om te zetten naar een intern formaat
        /// </summary>
        /// <param name="periode">De gevraagde periode</param>
        /// <param name="jaar">De gevraagde jaar</param>
        /// <returns>Een datatable met de gegevens</returns>
        public override DataTable Inlezen(int periode, int jaar)
        {
            DataTable dtResult = new DataTable();
            dtResult.Columns.AddRange(new DataColumn[] { 
                new DataColumn("GrootboekNr", typeof(string)), 
                new DataColumn("Omschrijving", typeof(string)), 
                new DataColumn("Kostenplaatscode", typeof(string)),                
                new DataColumn("Kostenplaatsomschrijving", typeof(string)),                
                new DataColumn("Debet", typeof(string)), 
                new DataColumn("Credit", typeof(string))
            });

            // The dictionary key is the plain administration code; First throws when no label
            // matches Administratie.
            string sAdministratie = administraties.First(a => a.Value.Equals(Administratie)).Key;

            // jaar and periode are formatted into the text, and periode is compared with the week
            // number, so it counts weeks up to and including that week.
            string sQuery = string.Format("SELECT " +
                                        "t1.uursoortcode, " +
                                        "t2.omschrijving, " +
                                        "t3.personeelsnummer, " +
                                        "t4.naam, " +
                                        "Sum (t1.urentotaal) AS Aantal " +
                                        "FROM zweekurenregel   t1 " +
                                        "JOIN zuursoort t2 ON t2.code = t1.uursoortcode " +
                                        "JOIN zwerknemer t3 ON t3.werknemer_id = t1.werknemer_id " +
                                        "JOIN zrelatie t4 ON t4.relatie_id = t1.werknemer_id " +
                                        "WHERE " +
                                        "t1.administratiecode = ? " +
                                        "AND t1.boekjaar = {0}  " +
                                        "AND t1.week <= {1} " +
                                        "GROUP BY " +
                                        "t1.uursoortcode, " +
                                        "t2.omschrijving, " +
                                        "t3.personeelsnummer, " +
                                        "t4.naam " +
                                        "ORDER BY t1.uursoortcode, t3.personeelsnummer", jaar, periode);

            using (OdbcConnection conn = new OdbcConnection(ConnectionString))
            {
                conn.Open();
                OdbcCommand cmd = new OdbcCommand(sQuery, conn);
                // This value fills the single '?' by position.
                cmd.Parameters.AddWithValue("@administratiecode", sAdministratie);
                OdbcDataReader rdr = cmd.ExecuteReader();

                while (rdr.Read())
                {                    
                    // Embedded NUL characters are removed so that codes and names compare and show
                    // cleanly.
                    string sGrootboekcode = rdr[0].ToString().Trim().Replace("\0", "");
                    string sOmschrijving = rdr[1].ToString().Trim().Replace("\0", "");                    
                    string sKstplcode = rdr[2].ToString().Trim().Replace("\0", "");
                    string sKstpldesc = rdr[3].ToString().Trim().Replace("\0", "");

                    decimal decSaldo = 0;
                    string sSaldo = rdr[4].ToString().Trim().Replace("\0", "");
                    // Text that does not parse counts as 0 hours, so that row is dropped.
                    decimal.TryParse(sSaldo, out decSaldo);

                    // Hours are not divided by 100, unlike the JD Edwards amounts; they are only
                    // rounded to two decimals.
                    decSaldo = Math.Round(decSaldo, 2);

                    // Positive totals go to Debet and negative totals to Credit as absolute
                    // values, e.g. -3.5 gives Credit "3.5".
                    string sDebet = decSaldo > 0 ? decSaldo.ToString() : "0";
                    string sCredit = decSaldo > 0 ? "0" : Math.Abs(decSaldo).ToString();

                    if (decSaldo != 0)                    
                        dtResult.Rows.Add(sGrootboekcode, sOmschrijving, sKstplcode, sKstpldesc, sDebet, sCredit);
                }
            }

            return dtResult;
        }

        /// <summary>
        /// Methode om te kijken of alle instelling voor de koppeling ingesteld zijn
        /// Hierbij kan ook gekeken worden of het bestand wel beschikbaar is
        /// maar deze methode wordt ook bij AccountSync component voor validatie gebruikt en dan kan het bestand
        /// nog niet aanwezig zijn
        /// </summary>
        /// <returns>Voor ieder probleem een foutcode</returns>
        public override string Validate()
        {
            // Geen fout codes
            string errorCodes = null;

            // De standaard validatie

            if (string.IsNullOrEmpty(errorCodes) && string.IsNullOrEmpty(formulier.BouwOfficeEngine))
            {
                // The checks stop at the first missing field, so at most one code is returned.
                errorCodes = "GeenBouwOfficeEngine";
            }
            if (string.IsNullOrEmpty(errorCodes) && string.IsNullOrEmpty(formulier.BouwOfficeGebruiker))
            {
                errorCodes = "GeenBouwOfficeGebruiker";
            }
            if (string.IsNullOrEmpty(errorCodes) && string.IsNullOrEmpty(formulier.BouwOfficeWachtwoord))
            {
                errorCodes = "GeenBouwOfficeWachtwoord";
            }

            if (string.IsNullOrEmpty(errorCodes))
            {
                try
                {
                    // Opening and closing a connection is the connection test; any exception
                    // becomes one error code.
                    using (OdbcConnection conn = new OdbcConnection(ConnectionString))
                    {
                        conn.Open();
                        conn.Close();
                    }
                }
                catch (Exception)
                {
                    errorCodes = "GeenBouwOfficeVerbinding";
                }
            }

            // Geef de fout codes terug
            return errorCodes;
        }

        /// <summary>
        /// Rebuilds the administration list keyed by code with the label "description (code)"; a
        /// duplicate code or a failure stops the load quietly, keeping the rows read so far.
        /// </summary>
        private void GetAdministraties()
        {
            administraties.Clear();

            try
            {
                using (OdbcConnection conn = new OdbcConnection(ConnectionString))
                {
                    conn.Open();
                    OdbcCommand cmd = new OdbcCommand("select code, omschrijving from zadministratie", conn);
                    OdbcDataReader rdr = cmd.ExecuteReader();

                    while (rdr.Read())
                    {
                        string sCode = rdr[0].ToString().Trim();
                        string sOmschrijving = rdr[1].ToString().Trim();
                        administraties.Add(sCode, string.Format("{0} ({1})", sOmschrijving, sCode));
                    }
                }
            }
            catch {}
        }

        public override List<string> Administraties
        {
            get { return administraties.Values.OrderBy(naam => naam).ToList(); }
        }
        #endregion
    }

}
