/*
 * Reads cost-centre balances from an SAP B1 database on HANA over ODBC and returns them as a
 * DataTable of account, cost centre, debit and credit columns. The form holds the DSN, user and
 * password, and ConnectionString rebuilds the connection string from it on each access. When
 * settings change, Validate checks the DSN and a test login, then GetAdministraties fills the
 * schema dictionary that Administraties shows and Inlezen reads. Inlezen maps the selected display
 * name back to its schema key, so it needs a filled dictionary that holds the current
 * Administratie.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Data.Odbc;
using System.Data;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using ValbeVel;
using ObriZa.Forms;
using BelvaRix;

namespace ObriZa
{
    public class SapB1Hana_Kostenplaatsen : PakketKoppelingBaseKostenplaatsen
    {
        /// <summary>
        /// Cached form instance; formulier_Disposed clears it so the Formulier getter builds a
        /// fresh one on the next access.
        /// </summary>
        private FrmSapB1Hana formulier = null;

        /// <summary>
        /// Formulier laten zien en door kunnen gaan met verdere configuratie
        /// </summary>
        public override Form Formulier
        {
            get
            {
                // The form is created lazily, and its two handlers are attached once per instance,
                // at the moment it is created.
                if (formulier == null)
                {
                    // formulier wegschrijven
                    formulier = new FrmSapB1Hana();
                    formulier.Disposed += formulier_Disposed;
                    formulier.OnSettingsChanged += formulier_OnSettingsChanged;

                    // A stored Administratie is copied into the DSN field only when non-empty;
                    // otherwise the field stays as the new form sets it.
                    if (!String.IsNullOrEmpty(Administratie))
                    {
                        // links naar gegevens in text schrijven
                        formulier.SapB1HanaDSN= Administratie;
                    }
                }

                return formulier;
            }
        }

        /// <summary>
        /// OnSettingsChanged, maak verbinding met database
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">EventArgs</param>
        void formulier_OnSettingsChanged(object sender, EventArgs e)
        {
            // Validate returns null or a message key; a non-empty key is translated through
            // Taalmodule under PakketID before it is shown.
            String resultaat = Validate();

            if (!string.IsNullOrEmpty(resultaat))
            {
                System.Windows.Forms.MessageBox.Show(ValbeVel.Taalmodule.GetInstance().Melding(PakketID, resultaat), "", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }
            else
            {
                // The dictionary is refilled before AdministratiesChanged is raised, so anything
                // reading Administraties in response sees the new list.
                GetAdministraties();
                AdministratiesChanged();
            }
        }

        /// <summary>
        /// Wanneer het formulier gesloten wordt
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">EventArgs</param>
        void formulier_Disposed(object sender, EventArgs e)
        {
            formulier = null;
        }

        /// <summary>
        /// ConnectionString voor de database van SAP B1 []
        /// </summary>
        private String ConnectionString
        {
            get
            {
                // The credentials come from the form, which is created again if it has been closed.
                FrmSapB1Hana form = (FrmSapB1Hana)Formulier;
                // Built as DSN, UID and PWD pairs separated by semicolons and read afresh on each
                // access, so edited form values take effect at the next connection.
                return "DSN=" + form.SapB1HanaDSN + ";UID=" + form.Gebruiker + ";PWD=" + form.Wachtwoord + ";";
            }
        }


        /// <summary>
        /// administratie
        /// </summary>
        private String administratie;

        /// <summary>
        /// Administratie
        /// </summary>
        public override String Administratie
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
        /// Valt gebruik dit pakket pakket onder het Online-pakket met licentie per bedrijf/administratie/omgeving
        /// </summary>
        public override Boolean? RequieresLogin
        {
            get { return true; }
        }

        /// <summary>
        /// Even met SAP communiceren
        /// </summary>
        public override List<string> Administraties
        {
            get
            {
                // Returns display names of the form "Company (schema)", sorted alphabetically; the
                // list is empty until GetAdministraties has filled the dictionary.
                return administraties.Values.OrderBy(naam => naam).ToList();
            }
        }

        /// <summary>
        /// Naam financieel pakket
        /// </summary>
        public override String FinancieelPakket
        {
            get { return "Sap B1 (Hana)"; }
        }

        /// <summary>
        /// ID financieel pakket
        /// </summary>
        public override String PakketID
        {
            get { return "SapB1Hana_db"; }
        }

        /// <summary>
        /// Kan dit pakket gebruikt worden ivm de licentie
        /// </summary>
        public override Boolean Beschikbaar
        {
            get
            {
                // The package is available when the licence list contains either of these two
                // licence types.
                return SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.DBSAPB1HAN || t == SettingsDBKoppeling.LicentieType.DBALLES);
            }
        }

        /// <summary>
        /// Inlezen/importeren van alle gegevens laten plaats vinden aan de hand van bepaalde perioden en jaren
        /// </summary>
        /// <param name="periode">Int32</param>
        /// <param name="jaar">Int32</param>
        public override DataTable Inlezen(Int32 periode, Int32 jaar)
        {
            // Every column is a string, including the amounts, which are written as formatted
            // decimals.
            DataTable dataTable = new DataTable();
            dataTable.Columns.AddRange(new DataColumn[] {
                                          new DataColumn("GrootboekNr", typeof(String)),
                                          new DataColumn("Omschrijving", typeof(String)),
                                          new DataColumn("Kostenplaatscode", typeof(String)),
                                          new DataColumn("Kostenplaatsomschrijving", typeof(String)),
                                          new DataColumn("Debet", typeof(String)),
                                          new DataColumn("Credit", typeof(String))});

            //haal administratie op van huidige geslecteerde administratie via dictionary, geef de key terug
            String administratie = administraties.First(a => a.Value.Equals(Administratie)).Key;

            // indien de laatste periode gevraagd wordt dan is het periode 16
            Int32 periodeToUse = KlantRelatie.AantalPeriodes.Key == periode ? 16 : periode;


            // Period codes are compared as text of the form year-two-digit-period; for example
            // jaar 2023 and periode 3 give 2023-01 to 2023-03, while asking for the last period
            // gives 2023-16, so every code up to 16 in that year is included.
            String startDate = jaar + @"-01";
            String endDate = jaar + @"-" + periodeToUse.ToString().PadLeft(2, '0');

            // Accounts whose ActType is 'N' are summed over all periods up to endDate, while all
            // other accounts count only from startDate to endDate and only for TransType above 0;
            // the schema key from the dictionary is inserted directly as the table prefix.
            String query = String.Format("SELECT t1.\"Account\",  t2.\"AcctName\", t1.\"ProfitCode\", t4.\"PrcName\", SUM(t1.\"Debit\" - t1.\"Credit\")"
                + " FROM {0}.jdt1 t1"
                + " JOIN {0}.oact t2 ON t2.\"AcctCode\" = t1.\"Account\""
                + " JOIN {0}.ofpr t3 ON t3.\"AbsEntry\" = t1.\"FinncPriod\""
                + " LEFT JOIN {0}.oprc t4 ON t4.\"PrcCode\" = t1.\"ProfitCode\""
                + " WHERE (t2.\"ActType\" = 'N' AND t3.\"Code\" <= '{2}') OR (t2.\"ActType\" <> 'N' AND t3.\"Code\" >= '{1}' AND t3.\"Code\" <= '{2}' AND t1.\"TransType\" > 0)"
                + " GROUP BY t1.\"Account\", t2.\"AcctName\", t1.\"ProfitCode\", t4.\"PrcName\""
                + " ORDER BY t1.\"Account\", t1.\"ProfitCode\"", administratie, startDate, endDate);

            // A new connection is opened for each call, so the credentials currently on the form
            // are used.
            using (OdbcConnection connection = new OdbcConnection(ConnectionString))
            {
                connection.Open();
                OdbcCommand command = new OdbcCommand(query, connection);
                OdbcDataReader reader = command.ExecuteReader();


                // Each row is one group of account and cost centre; because of the LEFT JOIN a
                // missing cost centre name arrives as DBNull, whose ToString gives an empty
                // string.
                while (reader.Read())
                {
                    // rekeningnr, omschrijving, kostenplaats, kostenplaatsnaam
                    String rekeningnr = reader[0].ToString().Trim();
                    String omschrijving = reader[1].ToString().Trim();

                    // Kostenplaats code en omschrijving
                    String kostenplaatscode = reader[2].ToString().Trim();
                    String kostenplaatsnaam = reader[3].ToString().Trim();

                    // Each output field is produced from the client's format setting for that
                    // field, fed with the four raw values, while the two remaining arguments are
                    // passed empty.
                    String rekeningnummer = DataUtilities.BepaalWaardeViaOpmaak(KlantRelatie.OpmaakRekeningnummer, rekeningnr, omschrijving, kostenplaatscode, kostenplaatsnaam, String.Empty, String.Empty);
                    String grootboekrekeningnaam = DataUtilities.BepaalWaardeViaOpmaak(KlantRelatie.OpmaakRekeningomschrijving, rekeningnr, omschrijving, kostenplaatscode, kostenplaatsnaam, String.Empty, String.Empty);
                    String kostenplaatscode2 = DataUtilities.BepaalWaardeViaOpmaak(KlantRelatie.OpmaakKostenplaatscode, rekeningnr, omschrijving, kostenplaatscode, kostenplaatsnaam, String.Empty, String.Empty);
                    String kostenplaatsnaam2 =DataUtilities.BepaalWaardeViaOpmaak(KlantRelatie.OpmaakKostenplaatsomschrijving, rekeningnr, omschrijving, kostenplaatscode, kostenplaatsnaam, String.Empty, String.Empty);

                    // The summed balance is parsed as text; if parsing fails TryParse leaves 0,
                    // and the row is then skipped below.
                    decimal bedrag = 0;
                    String saldo = reader[4].ToString().Trim();
                    decimal.TryParse(saldo, out bedrag);
                    bedrag = Math.Round(bedrag, 2);

                    // A positive balance goes to Debet and anything else to Credit as an absolute
                    // value; for example -125.456 rounds to -125.46, giving Debet "0" and Credit
                    // "125.46".
                    String debet = bedrag > 0 ? bedrag.ToString() : "0";
                    String credit = bedrag <= 0 ? Math.Abs(bedrag).ToString() : "0";

                    // Groups whose rounded balance is exactly zero are left out of the result.
                    if (bedrag != 0)
                    {
                        dataTable.Rows.Add(
                       rekeningnummer,
                       grootboekrekeningnaam,
                       kostenplaatscode2,
                       kostenplaatsnaam2,
                       debet,
                       credit);
                    }
                }
            }

            return dataTable;
        }

        /// <summary>
        /// Validatie van database en inloggegevens
        /// </summary>
        public override String Validate()
        {
            // Each check runs only while no earlier check has set a result, so the first failing
            // key is the one returned.
            String resultaat = null;

            if (string.IsNullOrEmpty(resultaat) && string.IsNullOrEmpty(formulier.SapB1HanaDSN)) // Geen SAP serveradres of omschrijving ingegeven
            {
                resultaat = "GeenSapB1HanaServer";
            }

            // The test login is attempted only when both user and password are filled in;
            // otherwise null is returned without connecting.
            if (string.IsNullOrEmpty(resultaat) && !string.IsNullOrEmpty(formulier.Gebruiker) && !string.IsNullOrEmpty(formulier.Wachtwoord))
            {
                // check de database en inloggegevens
                try
                {
                    using (OdbcConnection connection = new OdbcConnection(ConnectionString))
                    {
                        connection.Open();

                        // This query serves only to prove that the login works; its reader is
                        // never read.
                        OdbcCommand command = new OdbcCommand("SELECT schema_name FROM sys.schemas", connection);

                        OdbcDataReader reader = command.ExecuteReader();
                    }
                }
                catch
                {
                    // Any exception from opening or querying maps to this single message key.
                    resultaat = "GeenSapB1HanaVerbinding";
                }
            }
            return resultaat;
        }

        /// <summary>
        /// Maps schema name to display name "Company (schema)"; Inlezen performs the reverse lookup
        /// by value.
        /// </summary>
        private Dictionary<String, String> administraties = new Dictionary<String, String>();

        private void GetAdministraties()
        {
            // Cleared first so that schemas from an earlier DSN disappear; if the outer connection
            // fails, the dictionary stays empty.
            administraties.Clear();

            try
            {
                using (OdbcConnection connection = new OdbcConnection(ConnectionString))
                {
                    connection.Open();

                    OdbcCommand command = new OdbcCommand("SELECT schema_name FROM sys.schemas", connection);

                    OdbcDataReader reader = command.ExecuteReader();

                    // laat eerst zien welke databases beschikbaar zijn
                    while (reader.Read())
                    {
                        // Every schema is probed, and only those whose oadm query succeeds and
                        // returns a row become entries.
                        String schema = reader.GetString(0).Trim();

                                    //alleen maar databases toevoegen met een naam
                        String query = String.Format("SELECT \"CompnyName\" FROM {0}.oadm", schema);

                        // Schemas without an oadm table, or without access to it, throw here and
                        // are skipped silently.
                        try
                        {
                            using (OdbcCommand commando = new OdbcCommand(query, connection))
                            {
                                OdbcDataReader lezer = commando.ExecuteReader();

                                // Only the first row's CompnyName is used, and it is combined with
                                // the schema name so equal company names stay distinguishable.
                                if (lezer.Read()) administraties.Add(schema, String.Format("{0} ({1})", lezer[0].ToString(), schema));
                            }
                        }
                        catch
                        {
                            // doe even niets
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // A connection failure is only logged; no message is shown, and Administraties
                // then returns an empty list.
                Logger.Write(ex);
            }
        }

        public SapB1Hana_Kostenplaatsen() : base() { }
    }
}
