/*
 * Connects the application to Unit4 Multivers through an ODBC data source and reads cumulative
 * ledger totals as trial-balance rows. The settings form supplies the user name and password. When
 * both are filled in, the list of administrations is read from the MVLMAIN database, keyed by
 * database name, and AdministratiesChanged is raised. The selected display text is mapped back to
 * its database name to open the connection Inlezen uses, and Inlezen sums per-account debit and
 * credit totals up to a period.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.Odbc;
using System.Windows.Forms;
using System.Data;

using Microsoft.Practices.EnterpriseLibrary.Logging;
using BelvaRix;
using ObriZa.Forms;

namespace ObriZa
{
    public class Unit4Multivers : PakketKoppelingBase
    {
        // Variables
        FrmUnit4Multivers formulier = null;

        /// <summary>
        /// Maps DBNAME (key) to the display text "[DBNAME] OMSCHRIJVING" (value).
        /// </summary>
        Dictionary<string, string> administraties = new Dictionary<string, string>();

        // Eigenschappen
        #region Eigenschappen

        private string ConnectionString
        {
            get
            {
                if (string.IsNullOrEmpty(Administratie))
                {
                    throw new Exception("Selecteer eerst een administratie");
                }

                OdbcConnectionStringBuilder ctb = new OdbcConnectionStringBuilder();
                ctb.Dsn = SettingsDBKoppeling.MultiversODBCDsn;
                ctb.Add("UID", Username);
                ctb.Add("PWD", Password);
                // AdministratieID returns null when the selected text is not in the list, for
                // example after a failed load.
                ctb.Add("DB", AdministratieID);
                return ctb.ConnectionString;
            }
        }

        private string AdministratieID
        {
            get
            {
                // Loads the list on first use, so a saved selection can be resolved before the
                // form has raised OnSettingsChanged; when loading fails the list stays empty, the
                // lookup returns null, and the next access tries again. Example: the value "[ADM1]
                // Demo" maps back to the key ADM1.
                if (administraties.Count == 0)
                {
                    GetAdministraties();
                }
                return administraties.Where(admin => admin.Value.Equals(Administratie)).Select(admin => admin.Key).FirstOrDefault();
            }
        }

        /// <summary>
        /// Als de licentie van een gebruiker dit financiele pakket toelaat
        /// </summary>
        public override bool Beschikbaar { get { return SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.DBU4MULTI || t == SettingsDBKoppeling.LicentieType.DBALLES); } }


        #endregion Eigenschappen

        // Formulier
        #region Formulier

        /// <summary>
        /// Haalt het formulier op zodat eventuele settings gewijzigd kunnen worden
        /// </summary>
        /// <returns>Kan null zijn als geen settings nodig zijn</returns>
        public override Form Formulier
        {
            get
            {
                // The form is created once and reused until disposed; it is seeded with the stored
                // credentials when created.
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

        // Eventhandlers
        void formulier_OnSettingsChanged(object sender, EventArgs e)
        {
            Username = formulier.Gebruikersnaam;
            Password = formulier.Wachtwoord;
            // Without both credentials no query is attempted and the list becomes empty;
            // AdministratiesChanged is raised in either case.
            if(string.IsNullOrEmpty(formulier.Gebruikersnaam) || string.IsNullOrEmpty(formulier.Wachtwoord))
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
            // Lets the getter create a new form on the next access instead of returning a disposed
            // one.
            formulier = null;
        }

        #endregion Formulier

        // Instellingen
        #region Instellingen

        /// <summary>
        /// true als de koppeling naar dit pakket inlog vereist
        /// </summary>
        public override bool? RequieresLogin { get { return true; } }

        /// <summary>
        /// Lijst van beschikbare administraties
        /// </summary>
        public override List<string> Administraties
        {
            // Values come in dictionary enumeration order, unsorted; a null or empty dictionary
            // both give a new empty list.
            get { return administraties == null || administraties.Count == 0 ? new List<string>() : administraties.Values.ToList(); }
        }

        /// <summary>
        /// Geef het administratiepakket
        /// </summary>
        public override string FinancieelPakket { get { return "Unit4 Multivers"; } }

        /// <summary>
        /// Geef de ID voor dit pakket, moet exact overeen komen met de ID in PAKKETID van de APPPAKKET tabel 
        /// </summary>
        public override string PakketID { get { return "Unit4 Multivers"; } }

        #endregion Instellingen

        // Importeren
        #region Importeren

        /// <summary>
        /// Inlezen van data
        /// </summary>
        /// <param name="periode">De te gebruiken periode</param>
        /// <param name="jaar">Het te gebruiken jaar</param>
        /// <returns>De ingelezen data</returns>
        public override DataTable Inlezen(int periode, int jaar)
        {
            // For the last period the bound is raised by one, so totals booked in the period after
            // it are also summed: with 12 periods, periode 12 becomes PERIODE <= 13.
            if (KlantRelatie.AantalPeriodes.Key == periode)
            {
                periode++;
            }

            DataTable dt = new DataTable();
            dt.Columns.AddRange(new DataColumn[] { new DataColumn("GrootboekNr", typeof(string)), new DataColumn("Omschrijving", typeof(string)), new DataColumn("Debet", typeof(string)), new DataColumn("Credit", typeof(string)) });

            // Totals are cumulative: every GRBPERIODETOTAAL row of the year up to and including
            // periode is summed per account and joined to GROOTBOEK on the same year and account.
            string sql_str = string.Format(
                "SELECT GRBPERIODETOTAAL.CDGRBREKENING " +
                        ", GROOTBOEK.OMSCHR " +
                        ", SUM(GRBPERIODETOTAAL.TOTDEBET) " +
                        ", SUM(GRBPERIODETOTAAL.TOTCREDIT) " +
                    "FROM\tSYSADM.GRBPERIODETOTAAL GRBPERIODETOTAAL " +
                        ", SYSADM.GROOTBOEK GROOTBOEK " +
                    "WHERE \tGROOTBOEK.BOEKJAAR = GRBPERIODETOTAAL.BOEKJAAR " +
                        "AND GROOTBOEK.CDGRBREKENING = GRBPERIODETOTAAL.CDGRBREKENING " +
                        "AND GRBPERIODETOTAAL.PERIODE<={0} " +
                        "AND GRBPERIODETOTAAL.BOEKJAAR={1} " +
                    "GROUP BY GRBPERIODETOTAAL.CDGRBREKENING , GROOTBOEK.OMSCHR " +
                    "ORDER BY GRBPERIODETOTAAL.CDGRBREKENING ", periode, jaar);

            using (OdbcConnection conn = new OdbcConnection(ConnectionString))
            {
                conn.Open();

                OdbcCommand command = new OdbcCommand(sql_str, conn);
                OdbcDataReader reader = command.ExecuteReader();
                while (reader.Read())
                {
                    // The sums arrive as driver-formatted numbers and are stored as trimmed text
                    // in the order of dt's columns.
                    dt.Rows.Add(reader[0].ToString().Trim(),
                        reader[1].ToString().Trim(),
                        reader[2].ToString().Trim(),
                        reader[3].ToString().Trim());
                }
            }

            return dt;
        }

        #endregion Importeren

        // Validatie
        #region Validatie

        /// <summary>
        /// Valideer instellingen voor databasetype
        /// </summary>
        /// <returns>null als de validatie goed is, foutmelding als dat niet goed is</returns>
        public override string Validate()
        {
            string validatie = null;
            // The open form is checked when present; otherwise the stored user name is checked.
            if (string.IsNullOrEmpty(formulier != null ? formulier.Gebruikersnaam : Username))
            {
                validatie = "AccountRequiered";
            }

            return validatie;
        }

        #endregion Validatie

        // Help functies
        #region Help functies

        private void GetAdministraties()
        {
            administraties.Clear();
            // The current cursor is saved and restored in finally, so the wait cursor is removed
            // even when the query fails.
            Cursor tmpCursor = Cursor.Current;
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                string sql = "SELECT ADMINISTRATIES.OMSCHRIJVING, ADMINISTRATIES.DBNAME FROM PUBLIC.ADMINISTRATIES ADMINISTRATIES";

                OdbcConnectionStringBuilder ctb = new OdbcConnectionStringBuilder();
                ctb.Dsn = SettingsDBKoppeling.MultiversODBCDsn;
                // UID and PWD are added only when filled in, unlike ConnectionString, which always
                // adds both.
                if (!string.IsNullOrEmpty(Username))
                {
                    ctb.Add("UID", Username);
                }
                if (!string.IsNullOrEmpty(Password))
                {
                    ctb.Add("PWD", Password);
                }
                // The list of administrations is read from the MVLMAIN database, not from an
                // administration database.
                ctb.Add("DB", "MVLMAIN");

                using (OdbcConnection conn = new OdbcConnection(ctb.ConnectionString))
                {
                    conn.Open();

                    OdbcCommand command = new OdbcCommand(sql, conn);
                    OdbcDataReader reader = command.ExecuteReader();

                    while (reader.Read())
                    {
                        administraties.Add(reader[1].ToString(), string.Format("[{0}] {1}", reader[1], reader[0]));
                    }
                }

            }
            catch (Exception ex)
            {
                Logger.Write(ex);
                // A duplicate DBNAME makes Add throw, and clearing here then empties the whole
                // list, so a failed load never leaves a partial list.
                administraties.Clear();
            }
            finally
            {
                Cursor.Current = tmpCursor;
            }
        }

        #endregion Help functies
    }
}
