/*
 * Reads ledger balances per account and cost centre from an ODBC source and returns them as a
 * DataTable with separate debit and credit columns for one selected administration, as a
 * PakketKoppelingBaseKostenplaatsen implementation. The settings form supplies the DSN, user name
 * and password. When the form reports changed settings, Validate tests the connection and
 * GetAdministraties refills the administraties dictionary from proddta.f0010. Inlezen then finds
 * the chosen Administratie display name in that dictionary, takes the company code from its key,
 * and runs two queries: one for a cut-off account value and one for summed balances per account
 * and cost centre. The form must exist before Validate, GetAdministraties or Inlezen run, because
 * ConnectionString reads its fields.
 */
using System.Collections.Generic;
using ValbeVel;
using System.Linq;
using System;
using ObriZa.Forms;
using System.Windows.Forms;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using System.Data;
using System.Data.Odbc;

namespace ObriZa
{
    public class WBravora_JDEdwards_Kostenplaatsen : PakketKoppelingBaseKostenplaatsen
    {
        /// <summary>
        /// Created lazily by Formulier and set back to null when the form is disposed;
        /// ConnectionString and Validate read its fields directly.
        /// </summary>
        private FrmJDEdwards formulier;
        private string administratie;
        /// <summary>
        /// Maps keys of the form "DSN/companycode" to display names "name (DSN/companycode)";
        /// Inlezen searches by display name, so Administratie must match one exactly.
        /// </summary>
        private Dictionary<string, string> administraties = new Dictionary<string, string>();

        public override Form Formulier
        {
            get
            {
                if (formulier == null)
                {
                    formulier = new FrmJDEdwards();
                    formulier.Disposed += new EventHandler(formulier_Disposed);
                    formulier.OnSettingsChanged += new EventHandler(formulier_OnSettingsChanged);

                    if (!string.IsNullOrEmpty(Administratie))
                    {
                        // Administratie has the shape built by GetAdministraties, e.g. "Head
                        // office (PRODDSN/00100)": the last '(' and the last '/' enclose
                        // "PRODDSN", which is put back into the new form.
                        int startPos = Administratie.LastIndexOf('(');
                        int endPos = Administratie.LastIndexOf('/');
                        if (startPos != 0 && endPos > startPos)
                            formulier.JDEdwardsDSN = Administratie.Substring(startPos + 1, endPos - startPos - 1);
                    }
                }

                return formulier;
            }
        }

        void formulier_OnSettingsChanged(object sender, EventArgs e)
        {
            string validatie = Validate();
            if (!string.IsNullOrEmpty(validatie))
            {
                // Validate returns a message key, which Taalmodule turns into display text for
                // this PakketID.
                MessageBox.Show(Taalmodule.GetInstance().Melding(PakketID, validatie), string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }
            else
            {
                // The list is refilled before AdministratiesChanged is called, so whatever it
                // triggers sees the new entries.
                GetAdministraties();
                AdministratiesChanged();
            }
        }

        void formulier_Disposed(object sender, EventArgs e)
        {
            // Dropping the reference makes the next read of Formulier build a fresh form.
            formulier = null;
        }

        /// <summary>
        /// Built from the form's current values on every use, so a changed DSN or password applies
        /// to the next connection.
        /// </summary>
        string ConnectionString { get { return "DSN=" + formulier.JDEdwardsDSN + ";UID=" + formulier.JDEdwardsGebruikersnaam + ";PWD=" + formulier.JDEdwardsWachtwoord + ";"; } }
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
        public override bool? RequieresLogin { get { return true; } }
        /// <summary>
        /// Only display names are exposed, sorted alphabetically; the keys stay internal.
        /// </summary>
        public override List<string> Administraties { get { return administraties.Values.OrderBy(naam => naam).ToList(); } }
        public override string FinancieelPakket { get { return "JD Edwards W. Bravora"; } }
        public override string PakketID { get { return "WBravora_JDEdwards_db"; } }

        public override bool Beschikbaar { get { return SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.WHEEMSJDED); } }

        public override DataTable Inlezen(int periode, int jaar)
        {
            DataTable tblResult = new DataTable();
            tblResult.Columns.AddRange(new DataColumn[]{new DataColumn("GrootboekNr", typeof(string)),
                                                        new DataColumn("Omschrijving", typeof(string)),
                                                        new DataColumn("Kostenplaatscode", typeof(string)),
                                                        new DataColumn("Kostenplaatsomschrijving", typeof(string)),
                                                        new DataColumn("Debet", typeof(string)),
                                                        new DataColumn("Credit", typeof(string)) });         

            // First throws InvalidOperationException when no display name equals Administratie,
            // for example after GetAdministraties has run against another DSN.
            var administratie = administraties.First(a => a.Value.Equals(Administratie));
            string[] subadmin = administratie.Key.Split('/');
            string subadministratie = "";
            // A key such as "PRODDSN/00100" splits into exactly two parts and yields "00100"; any
            // other split leaves the company code empty.
            if (subadmin.Count() == 2)
                subadministratie = subadmin[1];

            // For jaar 2024, cent is 20 and fiscaalJaar is 24; these are substituted for gbctry
            // and gbfy in the second query.
            int cent = int.Parse(jaar.ToString().Substring(0, 2));
            int fiscaalJaar = jaar % 100;

            /// Begin lezen
            string tsAfgesloten = "SELECT kgobj " +
                                  "FROM proddta.f0012 " +
                                  "WHERE kgitem = 'GLG5' AND (kgco = '00000' OR kgco = ?) " +
                                  "ORDER BY CASE WHEN kgco = '00000' THEN 1 ELSE 0 END";

            string afgesloten = "";
            using (OdbcConnection myODBCConnection = new OdbcConnection(ConnectionString))
            {
                myODBCConnection.Open();
                OdbcCommand myODBCCommand = new OdbcCommand(tsAfgesloten, myODBCConnection);
                myODBCCommand.CommandTimeout = SettingsDBKoppeling.ODBCCommandTimeout;
                // ODBC binds '?' placeholders by position, so the parameter name has no effect and
                // this value fills the single kgco placeholder.
                myODBCCommand.Parameters.AddWithValue("@kgco", subadministratie);
                OdbcDataReader myODBCDataReader = myODBCCommand.ExecuteReader();
                // Only the first row is used, which is the company-specific row when present and
                // otherwise the '00000' row.
                if (myODBCDataReader.Read())
                    afgesloten = myODBCDataReader[0].ToString().Trim();
            }

            tsAfgesloten = "SELECT t2.gmobj, t2.gmdl01, t1.gbmcu, t4.mcdc, SUM(t1.gbapyc), SUM(";
            // For periode 3 this appends " + t1.gban01 + t1.gban02 + t1.gban03", summing the
            // period columns 01 up to periode.
            for (int i = 1; i <= periode; i++)
            {
                tsAfgesloten += " + t1.gban" + i.ToString("00");
            }
            tsAfgesloten += ") " +
                            "FROM proddta.f0902 t1 " +
                            "JOIN proddta.f0901 t2 ON t2.gmaid = t1.gbaid " +
                            "JOIN proddta.f0025 t3 ON t3.lhlt = t1.gblt " +
                            "LEFT JOIN proddta.f0006 t4 ON t4.mcmcu = t1.gbmcu " +
                            "WHERE t1.gbco = ? AND t1.gbctry = {1} AND t1.gbfy = {2} AND t3.lhglga = '1' " + 
                            "GROUP BY t2.gmobj, t2.gmdl01, t1.gbmcu, t4.mcdc " +
                            "ORDER BY t2.gmobj, t1.gbmcu ";
            // Only {1} and {2} occur in the text; the company code enters through the '?'
            // parameter added below.
            tsAfgesloten = string.Format(tsAfgesloten, subadministratie, cent, fiscaalJaar);

            using (OdbcConnection myODBCConnection = new OdbcConnection(ConnectionString))
            {
                myODBCConnection.Open();
                OdbcCommand myODBCCommand = new OdbcCommand(tsAfgesloten, myODBCConnection);
                myODBCCommand.CommandTimeout = SettingsDBKoppeling.ODBCCommandTimeout;
                myODBCCommand.Parameters.AddWithValue("@gbco", subadministratie);
                OdbcDataReader myODBCDataReader = myODBCCommand.ExecuteReader();
                while (myODBCDataReader.Read())
                {
                    string grootboek = myODBCDataReader[0].ToString().Trim();
                    string omschrijving = myODBCDataReader[1].ToString().Trim();
                    string kostenplaatscode = myODBCDataReader[2].ToString().Trim();
                    string kostenplaatsomschrijving = myODBCDataReader[3].ToString().Trim();

                    // Codes a to d make the trimmed column values available to the customer's
                    // layout patterns.
                    var opmaakgegevens = new List<Opmaakgegeven>();
                    opmaakgegevens.Add(new Opmaakgegeven() { Code = "a", Waarde = grootboek });
                    opmaakgegevens.Add(new Opmaakgegeven() { Code = "b", Waarde = omschrijving });
                    opmaakgegevens.Add(new Opmaakgegeven() { Code = "c", Waarde = kostenplaatscode });
                    opmaakgegevens.Add(new Opmaakgegeven() { Code = "d", Waarde = kostenplaatsomschrijving });

                    // Each output field is produced by passing one KlantRelatie layout and the
                    // same four coded values to BepaalWaardeViaOpmaakExtra.
                    string rekeningnummer = DataUtilities.BepaalWaardeViaOpmaakExtra(KlantRelatie.OpmaakRekeningnummer, opmaakgegevens);
                    string rekeningomschrijving = DataUtilities.BepaalWaardeViaOpmaakExtra(KlantRelatie.OpmaakRekeningomschrijving, opmaakgegevens);
                    string kostenplaats = DataUtilities.BepaalWaardeViaOpmaakExtra(KlantRelatie.OpmaakKostenplaatscode, opmaakgegevens);
                    string kostenplaatsoms = DataUtilities.BepaalWaardeViaOpmaakExtra(KlantRelatie.OpmaakKostenplaatsomschrijving, opmaakgegevens);

                    decimal saldo = 0;
                    string beginsaldostr = myODBCDataReader[4].ToString().Trim();
                    // TryParse leaves 0 when the text does not parse in the current culture, so an
                    // unreadable amount counts as zero.
                    decimal.TryParse(beginsaldostr, out saldo);
                    // Stored amounts are divided by 100 and rounded, so 123456 becomes 1234.56.
                    saldo = Math.Round(saldo / 100, 2);

                    decimal bedrag = 0;
                    string saldostr = myODBCDataReader[5].ToString().Trim();
                    decimal.TryParse(saldostr, out bedrag);
                    bedrag = Math.Round(bedrag / 100, 2);

                    decimal resultaat = bedrag;

                    // The opening balance is added only for accounts that sort before afgesloten
                    // under culture-sensitive string.Compare. With afgesloten "4000", account
                    // "1200" gets it and "8000" does not. An empty afgesloten leaves it out for
                    // every non-empty account.
                    if (string.Compare(grootboek, afgesloten) < 0)
                        resultaat += saldo;

                    // Positive results go to debit; all other results go to credit as an absolute
                    // value, so -250.00 gives debet "0" and kredit "250.00".
                    string debet = resultaat > 0 ? resultaat.ToString() : "0";
                    string kredit = resultaat > 0 ? "0" : Math.Abs(resultaat).ToString();

                    // Accounts that net to exactly zero produce no row.
                    if (resultaat != 0)
                    {
                        tblResult.Rows.Add(rekeningnummer, rekeningomschrijving, kostenplaats, kostenplaatsoms, debet, kredit);
                    }
                }
            }

            /// Geef het resultaat terug
            return tblResult;
        }

        /// <summary>
        /// Returns null when the settings work, otherwise the message key for the first failed
        /// check; the DSN check runs first, so no connection is attempted without a DSN.
        /// </summary>
        public override string Validate()
        {
            string validatie = null;
            if (string.IsNullOrEmpty(validatie) && 
                string.IsNullOrEmpty(formulier.JDEdwardsDSN))
            {
                validatie = "GeenJDEdwardsServer";
            }

            if (string.IsNullOrEmpty(validatie))
            {
                try
                {
                    // Opening the connection is the whole test, and any exception from building or
                    // opening it maps to the same key.
                    using (OdbcConnection myODBCConnection = new OdbcConnection(ConnectionString))
                    {
                        myODBCConnection.Open();
                        myODBCConnection.Close();
                    }
                }
                catch (Exception)
                {
                    validatie = "GeenJDEdwardsVerbinding";
                }
            }
            return validatie;
        }

        void GetAdministraties()
        {
            // Clearing first keeps entries from a previous DSN out of the new list.
            administraties.Clear();

            try
            {
                using (OdbcConnection myODBCConnection = new OdbcConnection(ConnectionString))
                {
                    myODBCConnection.Open();

                    /// Get administration values
                    string sqlPackageVersions = "SELECT ccco, ccname FROM proddta.f0010";
                    OdbcCommand myODBCCommand = new OdbcCommand(sqlPackageVersions, myODBCConnection);
                    myODBCCommand.CommandTimeout = SettingsDBKoppeling.ODBCCommandTimeout;
                    OdbcDataReader myODBCDataReader = myODBCCommand.ExecuteReader();

                    while (myODBCDataReader.Read())
                    {
                        string key = myODBCDataReader[0].ToString().Trim();
                        string value = myODBCDataReader[1].ToString().Trim();

                        string id = string.Format("{0}/{1}", formulier.JDEdwardsDSN, key);
                        // Dictionary.Add throws on a repeated key. That exception, and any
                        // connection or query error, ends in the empty catch and leaves only the
                        // entries read so far, possibly none.
                        administraties.Add(id, string.Format("{0} ({1})", value, id));
                    }
                }
            }
            catch
            { }
        }
    }
}
