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
    /// Connector that reads BouwOffice ledger balances per project and ledger account and returns
    /// them as debit and credit rows.
    /// </summary>
    public class PeltavoBouwOfficeProjecten : PakketKoppelingBaseKostenplaatsen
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
                    // The same settings form as the hours connector, so the same connection fields
                    // apply.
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
            get { return "BouwOffice per project"; }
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
            get { return "BouwOffice_project_db"; }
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

            // The key is the plain administration code; First throws when no label matches
            // Administratie.
            string sAdministratie = administraties.First(a => a.Value.Equals(Administratie)).Key;
            
            // Cumulative balance: all earlier years plus this year up to the period, e.g. 2024/3
            // takes every year before 2024 and periods 1 to 3 of 2024.
            string sQuery = string.Format("SELECT " +
                                        "t1.projectcode, " +
                                        "t3.omschrijving, " +
                                        "t1.grootboekcode, " +
                                        "t2.omschrijving, " +
                                        "Sum(t1.bedragdebet - t1.bedragcredit) AS saldo " +
                                        "FROM " +
                                            "zmutatie t1 " +
                                            "JOIN   zgrootboek t2 ON t2.administratiecode = t1.administratiecode AND t2.code = t1.grootboekcode " +
                                            "JOIN   zproject   t3 ON t3.administratiecode = t1.administratiecode AND t3.code = t1.projectcode " +
                                        "WHERE  " +
                                            "t1.administratiecode = ? " +
                                            "AND ( " +
                                                    "t1.boekjaar < {0} " +
                                                    "OR ( " +
                                                    "t1.boekjaar = {0} " +
                                                    "AND t1.boekingsperiode <= {1} " +
                                                    ")) " +
                                        "GROUP BY  " +
                                            "t1.projectcode, " +
                                            "t3.omschrijving, " +
                                            "t1.grootboekcode, " +
                                            "t2.omschrijving "                                                        +
                                        "HAVING saldo <> 0 " +
                                        "ORDER BY t1.projectcode, t1.grootboekcode", jaar, periode);

            using (OdbcConnection conn = new OdbcConnection(ConnectionString))
            {
                conn.Open();
                OdbcCommand cmd = new OdbcCommand(sQuery, conn);
                // This value fills the single '?' by position.
                cmd.Parameters.AddWithValue("@administratiecode", sAdministratie);
                OdbcDataReader rdr = cmd.ExecuteReader();

                while (rdr.Read())
                {                    
                    string sGrootboekcode = rdr[2].ToString().Trim().Replace("\0", "");
                    string sOmschrijving = rdr[3].ToString().Trim().Replace("\0", "");                    
                    string sKstplcode = rdr[0].ToString().Trim().Replace("\0", "");
                    string sKstpldesc = rdr[1].ToString().Trim().Replace("\0", "");

                    decimal decSaldo = 0;
                    string sSaldo = rdr[4].ToString().Trim().Replace("\0", "");
                    decimal.TryParse(sSaldo, out decSaldo);

                    // Amounts are taken as stored, rounded to cents, without the division by 100
                    // used for JD Edwards.
                    decSaldo = Math.Round(decSaldo, 2);

                    // Positive balances go to Debet and others to Credit as absolute values.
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
                // Only the first missing field is reported.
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
        /// Rebuilds the administration list keyed by code; a duplicate or a failure stops the load
        /// quietly, keeping the rows read so far.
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
            catch { }
        }

        public override List<string> Administraties
        {
            // Labels are sorted for display and mapped back to codes in Inlezen.
            get { return administraties.Values.OrderBy(naam => naam).ToList(); }
        }
        #endregion
    }

}
