using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Odbc;
using System.Linq;
using System.Windows.Forms;

using ValbeVel;
using MelveVik;
using TorroNia;

namespace ObriZa {
    /// <summary>
    /// Reads ledger balances from Ross over ODBC, using a DSN and login entered on the settings
    /// form.
    /// </summary>
    public class Ross : PakketKoppelingBase {
        private Forms.FrmRoss formulier = null;
        private Dictionary<string, string> administraties = new Dictionary<string, string>();
        private OdbcConnection con = null;
        private string administratie;

        public override Form Formulier {
            get {
                //Returnen we een nieuw formulier zolang we geen formulier hebben
                if (formulier == null) {
                    formulier = new Forms.FrmRoss();
                    formulier.Disposed += new EventHandler(formulier_Disposed);
                    formulier.OnSettingsChanged += new EventHandler(formulier_OnSettingsChanged);

                    if (!String.IsNullOrEmpty(Administratie)) {
                        // Administratie has the form "name (DSN/code)", so the text between the
                        // last '(' and the last '/' is the DSN. For example, "Shop (DSN1/01)"
                        // gives "DSN1".
                        int start = Administratie.LastIndexOf('(');
                        int end = Administratie.LastIndexOf('/');

                        if (start != 0 && end > start)
                            formulier.RossDSN = Administratie.Substring(start + 1, end - start - 1);
                    }
                }

                return formulier;
            }
        }

        private void formulier_OnSettingsChanged(object sender, EventArgs e) {
            // The administration list is rebuilt only when the DSN is filled in and a test
            // connection opens. Otherwise a translated error is shown.
            string foutMelding = Validate();

            if (!string.IsNullOrEmpty(foutMelding)) {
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
        /// De connectionstring voor Ross
        /// </summary>
        private string ConnectionString {
            get { return "DSN=" + formulier.RossDSN + ";UID=" + formulier.RossGebruikersnaam + ";PWD=" + formulier.RossWachtwoord + ";"; }
        }


        /// <summary>
        /// Te kiezen administratiepad (DSN + /AdministratieCode) voor geselecteerde datasource.
        /// </summary>
        public override string Administratie {
            get { return administratie; }
            set { administratie = value;  }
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
        /// De administraties die Ross terugstuurd.
        /// </summary>
        public override List<string> Administraties {
            get { return administraties.Values.OrderBy(naam => naam).ToList(); }
        }

        /// <summary>
        /// Financieel pakket waarop deze DLL geldt.
        /// </summary>
        public override string FinancieelPakket {
            get { return "Ross"; }
        }

        public override string PakketID {
            get { return "Ross_db"; }
        }

        /// <summary>
        /// Is deze class en database ingeschakeld?
        /// </summary>
        public override bool Beschikbaar {
            get { return SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.DBROSS || t == SettingsDBKoppeling.LicentieType.DBALLES); }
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

            // Fills the list and opens the connection when the settings form was not confirmed
            // in this session.
            if (con == null) {
                GetAdministraties();
            }

            // First throws if no entry's display text equals Administratie, for example when
            // GetAdministraties has not filled the list.
            String administratieNaam = administraties.First(a => a.Value.Equals(Administratie)).Key;

            // The key is "DSN/code". If it does not split into exactly two parts, the code stays
            // an empty string.
            String[] keys = administratieNaam.Split('/');
            string administratieCode = "";
            if (keys.Count() == 2)
                administratieCode = keys[1];

            //Query om het aantal SQL commands te beperken
            string query = "select T1.GL_ELEMENT_04, T2.ACCOUNT_DESCRIPTION, sum(T1.GL_CLOSE_BALANCE_" + periode.ToString("00") + ") from GL_ACCOUNT_BALANCES T1 join GL_ACCOUNTS T2 on T2.ACCOUNT_NUMBER = T1.ACCOUNT_NUMBER where T1.GL_ELEMENT_01 = ? and T1.CURRENT_YEAR = ? and T1.ACCOUNT_IDENT ='BASE' group by T1.GL_ELEMENT_04, T2.ACCOUNT_DESCRIPTION order by T1.GL_ELEMENT_04";

            // This uses the connection opened in GetAdministraties, so that method must have run
            // first.
            OdbcCommand command = new OdbcCommand(query, con);
            // ODBC binds the '?' markers by position, so these parameters must be added in the
            // same order as in the query. Their names are not used.
            command.Parameters.AddWithValue("@administratie", administratieCode);
            command.Parameters.AddWithValue("@jaar", jaar);

            OdbcDataReader reader = command.ExecuteReader();

            while (reader.Read()) {
                //Declareren van variabelen
                String grootboeknr, omschrijving, saldoStr, debet, credit;
                decimal saldo = 0;

                grootboeknr = reader[0].ToString().Trim();
                omschrijving = reader[1].ToString().Trim();
                saldo = 0;
                saldoStr = reader[2].ToString().Trim();

                // Text that does not parse leaves saldo at 0, so that row is skipped.
                decimal.TryParse(saldoStr, out saldo);
                // Math.Round on a decimal rounds to even by default, e.g. -12.345 becomes -12.34,
                // which goes in Credit as 12.34.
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

            return dt;
        }

        public override String Validate() {
            String sMelding = null;

            // Checks the DSN before trying to connect, so an empty DSN reports GeenRossServer and
            // not a failed connection.
            if (string.IsNullOrEmpty(sMelding) && string.IsNullOrEmpty(formulier.RossDSN)) {
                sMelding = "GeenRossServer";
            }

            if (string.IsNullOrEmpty(sMelding)) {
                try {
                    using (OdbcConnection cn = new OdbcConnection(ConnectionString)) {
                        cn.Open();
                        cn.Close();
                    }
                } catch (Exception) {
                    sMelding = "GeenRossVerbinding";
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
            // Clears the list first, so on any error the list stays empty or holds only the rows
            // read before the error.
            administraties.Clear();

            try {
                con = new OdbcConnection(ConnectionString);
                con.Open();

                OdbcCommand command = new OdbcCommand("select COMPANY_CODE, COMPANY_NAME from COMPANY_CONTROLS", con);
                OdbcDataReader reader = command.ExecuteReader();

                while (reader.Read()) {
                    string code = reader[0].ToString().Trim();
                    string naam = reader[1].ToString().Trim();
                    string naamID = string.Format("{0}/{1}", formulier.RossDSN, code);

                    // The key "DSN/code" is what Inlezen splits. The display text "name
                    // (DSN/code)" is what the Formulier getter parses again.
                    administraties.Add(naamID, string.Format("{0} ({1})", naam, naamID));
                }
            } catch { }
        }
    }
}
