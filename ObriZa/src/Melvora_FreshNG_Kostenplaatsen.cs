/*
 * Reads cost-centre balances over ODBC for one administration and year and returns them as a
 * six-column table: ledger number, description, cost-centre code, cost-centre description, debit
 * and credit. The settings form supplies the DSN, user name and password. When the form reports
 * changed settings, Validate opens a test connection, and if that works GetAdministraties finds
 * the schema that holds the ADMIN table and fills the code-to-label dictionary. Administratie
 * stores the chosen label, and AdministratieID maps it back to its code for the query in Inlezen.
 * Schema is set only in GetAdministraties, so Inlezen depends on that having run first.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

using Microsoft.Practices.EnterpriseLibrary.Logging;
using System.Data.Odbc;

using static ObriZa.SettingsDBKoppeling;
using ValbeVel;
using ObriZa.Forms;
using BelvaRix;

namespace ObriZa
{
    public class Melvora_FreshNG_Kostenplaatsen : PakketKoppelingBaseKostenplaatsen
    {
        /// <summary>
        /// Maps each administration code to the label "code (description)". Administraties exposes
        /// the labels and AdministratieID looks up the code from a label, so each label must belong
        /// to exactly one code.
        /// </summary>
        private Dictionary<String, String> administraties = new Dictionary<string, string>();
        /// <summary>
        /// Created on first access to Formulier and set back to null when the form is disposed.
        /// </summary>
        private FrmFreshNG_Melvora formulier;
        private string administratie;
        /// <summary>
        /// Set by GetAdministraties and pasted into the SQL text of Inlezen as the table qualifier.
        /// </summary>
        private string Schema;

        /// <summary>
        /// Holds one query row after its period columns have been summed into Saldo. The
        /// cost-centre codes are integers, so a code of 0 marks a level that has no cost centre.
        /// </summary>
        private class Conversierecord
        {
            public String Gbrreknr { get; set; }
            public String Omschrijving { get; set; }
            public Int32 Kp1code { get; set; }
            public String Kp1omschrijving { get; set; }
            public Int32 Kp2code { get; set; }
            public String Kp2omschrijving { get; set; }
            public Int32 Kp3code { get; set; }
            public String Kp3omschrijving { get; set; }
            public decimal Saldo { get; set; }
        }

        /// <summary>
        /// Geeft het formulier voor deze koppeling terug.
        /// </summary>
        public override Form Formulier
        {
            // Builds the form and hooks its events only once per form instance. After the form is
            // disposed, the next access creates a new form with new handlers.
            get
            {
                if (formulier == null)
                {
                    formulier = new FrmFreshNG_Melvora();
                    formulier.Disposed += new EventHandler(formulier_Disposed);
                    formulier.OnSettingsChanged += new EventHandler(formulier_OnSettingsChanged);
                }
                return formulier;
            }
        }

        /// <summary>
        /// Validate returns a message key, which Taalmodule translates for display. The
        /// administrations are reloaded, and the change reported through AdministratiesChanged,
        /// only when validation passes.
        /// </summary>
        private void formulier_OnSettingsChanged(object sender, EventArgs e)
        {
            String resultaat = Validate();
            if (!String.IsNullOrEmpty(resultaat))
            {
                MessageBox.Show(Taalmodule.GetInstance().Melding(PakketID, resultaat), String.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                GetAdministraties();
                AdministratiesChanged();
            }
        }

        /// <summary>
        /// Clearing the field lets Formulier build a new form instead of returning the disposed
        /// one.
        /// </summary>
        private void formulier_Disposed(Object sender, EventArgs e)
        {
            formulier = null;
        }

        /// <summary>
        /// Geeft de ConnectionString terug.
        /// </summary>
        private String ConnectionString
        {
            get
            {
                // Rebuilt on every read, so each new connection uses the form's current values.
                // Reading it requires that Formulier has already created the form.
                return "DSN=" + formulier.DSN + ";UID=" + formulier.Gebruikersnaam + ";PWD=" + formulier.Wachtwoord + ";";
            }
        }

        public override string Administratie
        {
            get
            {
                return administratie;
            }
            set
            {
                administratie = value;
            }
        }


        /// <summary>
        /// Geeft aan of het pakket beschikbaar is.
        /// </summary>
        public override Boolean Beschikbaar
        {
            get
            {
                // True only when the licence list contains this package's licence type.
                return Licentie.Any<LicentieType>(t => t == LicentieType.MELVORAFN);
            }
        }

        /// <summary>
        /// Geeft aan of de gebruiker in dit pakket moet inloggen met een gebruikersnaam en wachtwoord.
        /// </summary>
        public override Boolean? RequieresLogin
        {
            get { return null; }
        }

        /// <summary>
        /// Geeft de omschrijvingen van de administraties van dit pakket gesorteerd terug.
        /// </summary>
        public override List<String> Administraties
        {
            // The labels are sorted as strings, not as numbers, so "10 (…)" comes before "2 (…)".
            get { return administraties.Values.OrderBy(x => x).ToList(); }
        }

        private string AdministratieID
        {

            get
            {
                // Returns null when no label equals Administratie. Inlezen then binds DBNull as
                // the administration code.
                return administraties.Where(admin => admin.Value.Equals(Administratie)).Select(admin => admin.Key).FirstOrDefault();
            }
        }


        #region Overrides Koppeling

        /// <summary>
        /// Geeft de naam van het pakket voor de conversie terug.
        /// </summary>
        public override String FinancieelPakket
        {
            get { return "FreshNG Melvora"; }
        }

        /// <summary>
        /// Geeft de GUID van het pakket terug.
        /// </summary>
        public override String PakketID
        {
            get { return "Melvora_FreshNG_db"; }
        }

        public override bool InclusiefKostendragers
        {
            get { return true; }
        }

        /// <summary>
        /// Datatable returnen met alle benodigde velden en datatypes
        /// </summary>
        /// <param name="periode"></param>
        /// <param name="jaar"></param>
        /// <returns></returns>
        public override DataTable Inlezen(Int32 periode, Int32 jaar)
        {
            // gegevens in datatable mikken
            DataTable dt = new DataTable();
            // Every column is typed as string, including the amounts, which are formatted text.
            dt.Columns.AddRange(new DataColumn[] {  new DataColumn("GrootboekNr", typeof(String)),  
                                                    new DataColumn("Omschrijving", typeof(String)),
                                                    new DataColumn("Kostenplaatscode", typeof(String)),
                                                    new DataColumn("Kostenplaatsomschrijving", typeof(String)),
                                                    new DataColumn("Debet", typeof(String)), 
                                                    new DataColumn("Credit", typeof(String))});

            // The schema is inserted with String.Format, while the administration code and year
            // are bound to the two ? markers. Column 8 holds the opening amount and columns 9–21
            // hold periods 1–13. LEFT JOINs keep rows whose cost-centre codes have no matching
            // description, and only EUR rows are selected.
            String query = String.Format("SELECT t1.gbrreknr, t3.gbroms, t1.kp1code, t4.kploms, t1.kp2code, t5.kploms, t1.kp3code, t6.kploms, t1.jtmbsld, t1.jtmmp01, t1.jtmmp02, " +
                                                "t1.jtmmp03, t1.jtmmp04, t1.jtmmp05, t1.jtmmp06, t1.jtmmp07, t1.jtmmp08, t1.jtmmp09, t1.jtmmp10, t1.jtmmp11, t1.jtmmp12, t1.jtmmp13 " +
                                         "FROM {0}.jnltmut t1 " +
                                         "JOIN {0}.boekj t2 ON t2.admcode = t1.admcode AND t2.bkjcode = t1.bkjcode " +
                                         "JOIN {0}.gbrek t3 ON t3.admcode = t1.admcode AND t3.gbrreknr = t1.gbrreknr " +
                                         "LEFT JOIN {0}.kostplts t4 ON t4.admcode = t1.admcode AND t4.kplcode = t1.kp1code " +
                                         "LEFT JOIN {0}.kostplts t5 ON t5.admcode = t1.admcode AND t5.kplcode = t1.kp2code " +
                                         "LEFT JOIN {0}.kostplts t6 ON t6.admcode = t1.admcode AND t6.kplcode = t1.kp3code " +
                                         "WHERE t1.admcode = ? AND t2.bkjacode = ? AND t1.valcode = 'EUR'", this.Schema);

            // Drill down kostenplaatsen niet meenemen, dus een rijen met een saldo van 0 allemaal bij elkaar optellen.
            List<Conversierecord> lstMelvoraFN = new List<Conversierecord>();
            // All rows are read and buffered before any output is built, because the
            // no-cost-centre correction below needs the complete list.
            using (OdbcConnection odbc = new OdbcConnection(ConnectionString))
            {
                odbc.Open();
                OdbcCommand command = new OdbcCommand(query, odbc);
                // ODBC parameters are positional, so their names are ignored and the order of
                // adding must match the order of the ? markers: administration first, then year.
                command.Parameters.AddWithValue("@admcode", (object)AdministratieID ?? DBNull.Value);
                command.Parameters.AddWithValue("@bkjacode", jaar.ToString());
                OdbcDataReader reader = command.ExecuteReader();
                while (reader.Read())
                {
                    // Starts from column 8 and adds periods 1 up to periode. For periode 3 it sums
                    // columns 8, 9, 10 and 11. periode must lie between 0 and 13 to stay within
                    // columns 8–21.
                    decimal saldo = TypeHelper.TekstNaarBedrag(reader[8].ToString().Trim());
                    for (int i = 1; i <= periode; i++)
                    {
                        saldo += TypeHelper.TekstNaarBedrag(reader[8+i].ToString().Trim());
                    }

                    // Each cost-centre code is parsed with int.Parse, so its text must be numeric.
                    lstMelvoraFN.Add(new Conversierecord() { 
                        Gbrreknr = reader[0].ToString().Trim(), 
                        Omschrijving = reader[1].ToString().Trim(), 
                        Kp1code = int.Parse(reader[2].ToString().Trim()), 
                        Kp1omschrijving = reader[3].ToString().Trim(), 
                        Kp2code = int.Parse(reader[4].ToString().Trim()), 
                        Kp2omschrijving = reader[5].ToString().Trim(), 
                        Kp3code = int.Parse(reader[6].ToString().Trim()),
                        Kp3omschrijving = reader[7].ToString().Trim(), 
                        Saldo = saldo });
                }
            } 

            // loop alle regels door
            foreach (var conversierecord in lstMelvoraFN)
            {

                // opmaakgegevens vullen voor deze record
                List<Opmaakgegeven> opmaakgegevens = new List<Opmaakgegeven>();
                // The letters a to h are the keys under which DataUtilities resolves the
                // customer's layout patterns. They map to the ledger, its description and the
                // three cost-centre code/description pairs.
                opmaakgegevens.Add(new Opmaakgegeven()
                {
                    Code = "a",
                    Waarde = conversierecord.Gbrreknr
                });
                opmaakgegevens.Add(new Opmaakgegeven()
                {
                    Code = "b",
                    Waarde = conversierecord.Omschrijving
                });
                opmaakgegevens.Add(new Opmaakgegeven()
                {
                    Code = "c",
                    Waarde = conversierecord.Kp1code.ToString()
                });
                opmaakgegevens.Add(new Opmaakgegeven()
                {
                    Code = "d",
                    Waarde = conversierecord.Kp1omschrijving
                });
                opmaakgegevens.Add(new Opmaakgegeven()
                {
                    Code = "e",
                    Waarde = conversierecord.Kp2code.ToString()
                });
                opmaakgegevens.Add(new Opmaakgegeven()
                {
                    Code = "f",
                    Waarde = conversierecord.Kp2omschrijving
                });
                opmaakgegevens.Add(new Opmaakgegeven()
                {
                    Code = "g",
                    Waarde = conversierecord.Kp3code.ToString()
                });
                opmaakgegevens.Add(new Opmaakgegeven()
                {
                    Code = "h",
                    Waarde = conversierecord.Kp3omschrijving
                });

                // nu bedragen, rekeningnr, omschrijving
                String rekeningNr = DataUtilities.BepaalWaardeViaOpmaakExtra(KlantRelatie.OpmaakRekeningnummer, opmaakgegevens);
                String rekeningOmschrijving = DataUtilities.BepaalWaardeViaOpmaakExtra(KlantRelatie.OpmaakRekeningomschrijving, opmaakgegevens);
                String kpCode = DataUtilities.BepaalWaardeViaOpmaakExtra(KlantRelatie.OpmaakKostenplaatscode, opmaakgegevens);
                String kpOmschrijving = DataUtilities.BepaalWaardeViaOpmaakExtra(KlantRelatie.OpmaakKostenplaatsomschrijving, opmaakgegevens);
                decimal saldo = conversierecord.Saldo;

                // A row with no cost centre at any level keeps only what its cost-centre rows do
                // not already account for. For example, ledger rows of 1000 without a cost centre
                // and 300 and 200 with one give 1000 − 500 = 500. The sum uses unrounded balances.
                if ((conversierecord.Kp1code == 0) && (conversierecord.Kp2code == 0) && (conversierecord.Kp3code == 0))
                {
                    // Drill down niet meenemen: het saldo van rijen met een grootboek en kolom gelijk allemaal opeisen
                    saldo = saldo - lstMelvoraFN.Where(x => x.Gbrreknr == conversierecord.Gbrreknr && (x.Kp1code != 0 || x.Kp2code != 0 || x.Kp3code != 0)).Sum(x => x.Saldo);
                }

                // Rounding happens after the subtraction, so differences in cents are not rounded
                // twice.
                saldo = Math.Round(saldo, 2);

                // de saldi erin zetten
                String debet = saldo > 0 ? saldo.ToString() : "0";
                String credit = saldo > 0 ? "0" : Math.Abs(saldo).ToString();

                // toevoegen aan dt
                dt.Rows.Add(new Object[] { rekeningNr, rekeningOmschrijving, kpCode, kpOmschrijving, debet, credit });
            }
            // Geef de datatable terug.
            return dt;

        }

        // Controleert de gegevens in het formulier en geeft null terug als deze 
        // goed zijn; anders wordt een melding teruggegeven.
        public override String Validate()
        {
            // The checks run in order, and each one is skipped once resultaat holds a key, so only
            // the first failure is returned.
            String resultaat = null;

            if (String.IsNullOrEmpty(resultaat) && String.IsNullOrEmpty(formulier.DSN))
            {
                resultaat = "GeenODBC";
            }

            if (String.IsNullOrEmpty(resultaat))
            {
                try
                {
                    // The connection is opened and closed only to prove that the DSN and login
                    // work. Any exception is logged and reported as the key "GeenODBCVerbinding".
                    using (OdbcConnection connection = new OdbcConnection(ConnectionString))
                    {
                        connection.Open();
                        connection.Close();
                    }
                }
                catch (Exception e)
                {
                    Logger.Write(e);
                    resultaat = "GeenODBCVerbinding";
                }
            }

            // null means every check passed.
            return resultaat;
        }
        #endregion

        #region Private Methods
        // Haalt de administraties uit het Melvora FreshNG bestand.
        private void GetAdministraties()
        {
            // Clear de collectie
            administraties.Clear();

            // Open een verbinding met het bestand.
            try
            {

                // The dictionary was cleared before this block, and exceptions are only logged. A
                // failure therefore leaves the entries read so far, and the settings handler still
                // goes on to call AdministratiesChanged.
                using (OdbcConnection odbc = new OdbcConnection(ConnectionString))
                {
                    odbc.Open();
                    // Finds which schema holds the ADMIN table. If no row comes back, Schema keeps
                    // its earlier value.
                    var sql = "SELECT table_schema FROM information_schema.tables WHERE table_name = 'ADMIN'";
                    var command = new OdbcCommand(sql, odbc);
                    var reader = command.ExecuteReader();
                    if (reader.Read())
                        Schema = reader[0].ToString().Trim();
                    reader.Close();

                    // The schema name is pasted into the SQL text because a schema cannot be bound
                    // as a parameter.
                    sql = string.Format("SELECT admcode, admoms FROM {0}.admin", Schema);

                    command = new OdbcCommand(sql, odbc);
                    reader = command.ExecuteReader();

                    while (reader.Read())
                    {
                        // kolom namen
                        String admcode = reader[0].ToString().Trim();
                        String admoms = reader[1].ToString().Trim();

                        // Dictionary.Add throws on a duplicate admcode. The catch below logs it
                        // and stops reading at that row.
                        administraties.Add(admcode, String.Format("{0} ({1})", admcode, admoms));
                    }
                }
            }
            catch (Exception e)
            {
                Logger.Write(e);
            }
        }
        #endregion
    }
}
