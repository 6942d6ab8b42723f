/*
 * Reads general-ledger balances from an Inventive database over ODBC and returns them as rows of
 * account number, description, debit and credit. The settings form is created on first access to
 * Formulier and supplies the DSN, user name and password. When the user confirms settings,
 * Validate test-opens a connection; if that succeeds, GetAdministraties fills the administration
 * list and AdministratiesChanged is raised. Inlezen later looks up the chosen Administratie in
 * that list to find the administration code. ConnectionString, Validate, Inlezen and
 * GetAdministraties all read fields of the form, so the form must already exist when they are
 * called.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Odbc;
using System.Linq;
using System.Windows.Forms;

using Microsoft.Practices.EnterpriseLibrary.Logging;

using ValbeVel;
using TorroNia;
using MelveVik;

using ObriZa.Forms;

namespace ObriZa {
    public class Inventive : PakketKoppelingBase {
        /// <summary>
        /// Cleared again when the form is disposed, so the next read of Formulier builds a new
        /// form.
        /// </summary>
        private FrmInventive formulier = null;
        /// <summary>
        /// Maps a key of the form "DSN/code" to the display text "name (DSN/code)" that the user
        /// picks from.
        /// </summary>
        private Dictionary<string, string> administraties = new Dictionary<string, string>();
        private string administratie;

        /// <summary>
        /// Builds the form only once per lifetime of the form; later reads return the same instance
        /// until it is disposed.
        /// </summary>
        public override Form Formulier {
            get {
                //Returnen we een nieuw formulier zolang we geen formulier hebben
                if (formulier == null) {
                    formulier = new FrmInventive();
                    formulier.Disposed += new EventHandler(formulier_Disposed);
                    formulier.OnSettingsChanged += new EventHandler(formulier_OnSettingsChanged);

                    //Verbindingsnaam doorvoeren naar formulier.
                    if (!String.IsNullOrEmpty(Administratie)) {
                        // Recovers the DSN from the stored display text. For "Shop (SALES/01)",
                        // start is 5 and end is 11, so Substring(6, 5) gives "SALES".
                        int start = Administratie.LastIndexOf('(');
                        int end = Administratie.LastIndexOf('/');

                        if (start != 0 && end > start)
                            formulier.InventiveDSN = Administratie.Substring(start + 1, end - start - 1);
                    }
                }

                return formulier;
            }
        }

        /// <summary>
        /// Raised by the form when settings are confirmed; the administration list is refreshed
        /// only when validation returns no error key.
        /// </summary>
        private void formulier_OnSettingsChanged(object sender, EventArgs e) {
            string foutMelding = Validate();

            if (!string.IsNullOrEmpty(foutMelding)) {
                // The error key from Validate is turned into a message text through Taalmodule,
                // using PakketID.
                MessageBox.Show(Taalmodule.GetInstance().Melding(PakketID, foutMelding), string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error);
            } else {
                GetAdministraties();
                AdministratiesChanged();
            }
        }

        private void formulier_Disposed(object sender, EventArgs e) {
            formulier = null;
        }

        /// <summary>
        /// De connectionstring voor Inventive
        /// </summary>
        private string ConnectionString {
            // Gives a string such as "DSN=X;UID=u;PWD=p;" built from the form's current field
            // values.
            get { return "DSN=" + formulier.InventiveDSN + ";UID=" + formulier.Gebruiker + ";PWD=" + formulier.Wachtwoord + ";"; }
        }

        /// <summary>
        /// Te kiezen administratiepad (DSN + /AdministratieCode) voor geselecteerde datasource.
        /// </summary>
        public override string Administratie {
            get { return administratie; }
            set { administratie = value; }
        }

        /// <summary>
        /// Is deze class en database ingeschakeld?
        /// </summary>
        public override bool Beschikbaar {
            // True when the licence list contains either the Inventive type or the all-packages
            // type.
            get { return SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.DBINVENT || t == SettingsDBKoppeling.LicentieType.DBALLES); }
        }

        /// <summary>
        /// Is deze database beveiligd, en moet dus ingelogt worden?
        /// Null voor onduidelijk
        /// In die gevallen mag de mappingsformulier selecteren of de
        /// "login nodig" checkmark getoond worden.
        /// </summary>
        public override bool? RequieresLogin {
            get { return true; }
        }

        /// <summary>
        /// De administraties die Inventive terugstuurd.
        /// </summary>
        public override List<string> Administraties {
            // Returns the display texts sorted alphabetically. Administratie is expected to hold
            // one of these exact strings.
            get { return administraties.Values.OrderBy(naam => naam).ToList(); }
        }

        /// <summary>
        /// Financieel pakket waarop deze DLL geldt.
        /// </summary>
        public override string FinancieelPakket {
            get { return "Inventive"; }
        }

        public override string PakketID {
            get { return "Inventive_db"; }
        }

        /// <summary>
        /// Doe de daadwerkelijke data-import op basis van bron. Methode aan te roepen
        /// bij d.m.v. de export-procedure.
        /// </summary>
        /// <param name="periode">De periode waarvoor exporteren moet worden.</param>
        /// <param name="jaar">Het jaar waarin geexporteerd moet worden.</param>
        /// <returns></returns>
        public override DataTable Inlezen(int periode, int jaar) {
            DataTable dt = new DataTable();
            dt.Columns.AddRange(new DataColumn[]{
                new DataColumn("GrootboekNr", typeof(string)),
                new DataColumn("Omschrijving", typeof(string)),
                new DataColumn("Debet", typeof(string)),
                new DataColumn("Credit", typeof(string))
            });

            // First throws InvalidOperationException when no entry has a value equal to
            // Administratie, for example when GetAdministraties has not filled the list.
            String administratieNaam = administraties.First(a => a.Value.Equals(Administratie)).Key;

            // The key "DSN/code" must split into exactly two parts. If either part contains
            // another '/', the code stays empty and the queries match no administration.
            String[] keys = administratieNaam.Split('/');
            string administratieCode = "";
            if (keys.Count() == 2)
                administratieCode = keys[1];

            // When the requested period equals KlantRelatie.AantalPeriodes.Key, the upper bound
            // becomes 13. For example, with a key of 12 and periode 12 the query takes periods up
            // to 13, while periode 5 takes periods up to 5.
            int aantalPeriodes = periode;
            if (KlantRelatie.AantalPeriodes.Key == periode) {
                aantalPeriodes = 13;
            }

            //Query om het aantal SQL commands te beperken
            string queryGrootboekregels = "SELECT t1.grootboekrekening,  t2.omschrijving, SUM(t1.debet - t1.credit) FROM grootboekregel t1, grootboekrekening t2 WHERE t1.administratie = ? AND t1.boekjaar = ? AND t1.periode <= ? AND t2.administratie = t1.administratie AND t2.code = t1.grootboekrekening GROUP BY t1.grootboekrekening, t2.omschrijving ORDER BY t1.grootboekrekening ";

            string queryJournaalregels = "SELECT t1.grootboekrekening,  t2.omschrijving, SUM(t1.debet - t1.credit) FROM journaalregel t1, grootboekrekening t2 WHERE t1.administratie = ? AND t1.boekjaar = ? AND t1.periode <= ? AND t2.administratie = t1.administratie AND t2.code = t1.grootboekrekening GROUP BY t1.grootboekrekening, t2.omschrijving ORDER BY t1.grootboekrekening ";

            using (OdbcConnection cn = new OdbcConnection(ConnectionString)) {
                cn.Open();

                // Sums debit minus credit per ledger account for the administration, for the year,
                // for all periods up to the bound. The result is cumulative, not for the single
                // period.
                OdbcCommand command = new OdbcCommand(queryGrootboekregels, cn);
                // ODBC binds ? markers by position, so these parameters must be added in the order
                // administratie, boekjaar, periode; their names are ignored.
                command.Parameters.AddWithValue("@administratie", administratieCode);
                command.Parameters.AddWithValue("@boekjaar", jaar);
                command.Parameters.AddWithValue("@periode", aantalPeriodes);

                OdbcDataReader reader = command.ExecuteReader();

                while (reader.Read()) {
                    //Declareren van variabelen
                    String grootboeknr, omschrijving, saldoStr, debet, credit;
                    decimal saldo = 0;

                    grootboeknr = reader[0].ToString().Trim();
                    omschrijving = reader[1].ToString().Trim();
                    saldo = 0;
                    saldoStr = reader[2].ToString().Trim();

                    // If the text cannot be parsed, TryParse leaves saldo at 0 and the row is
                    // skipped below. Parsing uses the current culture.
                    decimal.TryParse(saldoStr, out saldo);
                    saldo = Math.Round(saldo, 2);

                    // A positive balance goes to debit and any other balance to credit as an
                    // absolute value. For example, 80 gives debit "80" and credit "0", and -80
                    // gives debit "0" and credit "80".
                    debet = saldo > 0 ? saldo.ToString() : "0";
                    credit = saldo > 0 ? "0" : Math.Abs(saldo).ToString();

                    //Verzamelen van gegevens "if (saldo != 0)"
                    if (saldo != 0) {
                        // Accounts whose rounded balance is exactly zero are left out.
                        dt.Rows.Add(new object[]{
                            grootboeknr,
                            omschrijving,
                            debet,
                            credit
                        });
                    }
                }

                // The first reader is closed before the second command runs on the same
                // connection.
                reader.Close();

                // 2014-02-28 05:30 Als je de journaalregels wel inleest, komt er een fout omdat je dan bestaande grootboeken
                //  wederom tevoorschijn haalt (als je journaalregels hebt). 
                #region Journaalregels 
                if (formulier.JournaalregelsInlezen) {
                    // Journal rows are appended after the ledger rows without merging, so an
                    // account found by both queries produces two rows.
                    OdbcCommand command2 = new OdbcCommand(queryJournaalregels, cn);
                    command2.Parameters.AddWithValue("@administratie", administratieCode);
                    command2.Parameters.AddWithValue("@boekjaar", jaar);
                    command2.Parameters.AddWithValue("@periode", aantalPeriodes);
                    OdbcDataReader reader2 = command2.ExecuteReader();

                    while (reader2.Read()) {
                        //Declareren van variabelen
                        String grootboeknr, omschrijving, saldoStr, debet, credit;
                        decimal saldo = 0;

                        grootboeknr = reader2[0].ToString().Trim();
                        omschrijving = reader2[1].ToString().Trim();
                        saldo = 0;
                        saldoStr = reader2[2].ToString().Trim();

                        decimal.TryParse(saldoStr, out saldo);
                        saldo = Math.Round(saldo, 2);

                        debet = saldo > 0 ? saldo.ToString() : "0";
                        credit = saldo > 0 ? "0" : Math.Abs(saldo).ToString();

                        //Verzamelen van gegevens "if (saldo != 0)"
                        if (saldo != 0) {
                            dt.Rows.Add(new object[]{
                        grootboeknr,
                        omschrijving,
                        debet,
                        credit
                    });
                        }
                    }
                }
                #endregion
            }

            return dt;
        }

        /// <summary>
        /// Returns null when the settings work, or an error-message key otherwise.
        /// </summary>
        public override String Validate() {
            String sMelding = null;

            // An empty DSN stops the check before any connection is attempted.
            if (string.IsNullOrEmpty(sMelding) && string.IsNullOrEmpty(formulier.InventiveDSN)) {
                sMelding = "GeenInventiveServer";
            }

            if (string.IsNullOrEmpty(sMelding)) {
                try {
                    // Opening and closing a connection only proves that the DSN and credentials
                    // are accepted. Any exception is logged and reported as the connection key.
                    using (OdbcConnection cn = new OdbcConnection(ConnectionString)) {
                        cn.Open();
                        cn.Close();
                    }
                } catch (Exception ex) {
                    sMelding = "GeenInventiveVerbinding";
                    Logger.Write(ex);
                }
            }

            return sMelding;
        }

        /// <summary>
        /// Verzamelen van databases en toekennen aan lijst "administraties".
        /// Van hieruit kun je de gewenste database selecteren en voegt deze
        /// toe aan de Administraties-Lijst.
        /// </summary>
        private void GetAdministraties() {
            // The list is cleared first, so a failed query leaves it empty rather than holding
            // stale entries.
            administraties.Clear();

            try {
                using (OdbcConnection cn = new OdbcConnection(ConnectionString)) {
                    cn.Open();

                    OdbcCommand command = new OdbcCommand("SELECT code, omschrijving FROM administratie", cn);
                    OdbcDataReader reader = command.ExecuteReader();

                    while (reader.Read()) {
                        string code = reader[0].ToString().Trim();
                        string naam = reader[1].ToString().Trim();
                        // A code "01" under DSN "SALES" gets the key "SALES/01" and the display
                        // text "name (SALES/01)".
                        string naamID = string.Format("{0}/{1}", formulier.InventiveDSN, code);

                        // Dictionary.Add throws on a duplicate key. The catch below logs that
                        // exception, and the list then keeps the rows added before it.
                        administraties.Add(naamID, string.Format("{0} ({1})", naam, naamID));
                    }
                }
            } catch (Exception ex) {
                // Errors are only logged, so a caller sees an empty or partial list instead of an
                // exception.
                Logger.Write(ex);
            }
        }
    }
}
