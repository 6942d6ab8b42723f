/*
 * Reads cost-centre closing balances from a Ross database over an ODBC DSN and returns them in the
 * same six-column table as the other packages. The form supplies the DSN, user name and password.
 * GetAdministraties opens a connection that it keeps in the con field, reads the companies from
 * COMPANY_CONTROLS, and stores them keyed as "DSN/company code" with a display text as value.
 * Inlezen maps the chosen display text back to that key, takes the company code after the slash
 * and queries that company's balances on the stored connection.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Odbc;
using System.Linq;
using System.Windows.Forms;
using ValbeVel;
using ObriZa.Forms;

namespace ObriZa
{
    public class Ross_Kostenplaatsen : PakketKoppelingBaseKostenplaatsen
    {
        /// <summary>
        /// Created lazily by Formulier; ConnectionString, Validate and GetAdministraties read the
        /// DSN and credentials from it, so it must exist before they run.
        /// </summary>
        private ObriZa.Forms.FrmRoss formulier = null;
        /// <summary>
        /// Opened by GetAdministraties and left open for Inlezen to use; each reload replaces it
        /// with a new connection.
        /// </summary>
        private OdbcConnection con = null;
        /// <summary>
        /// Key is "DSN/company code" and value is "Company name (DSN/company code)".
        /// </summary>
        private Dictionary<string, string> administraties = new Dictionary<string, string>();

        public override Form Formulier
        {
            get
            {
                if (formulier == null)
                {
                    // We maken een nieuw control aan
                    formulier = new ObriZa.Forms.FrmRoss();
                    // Bij het afsluiten moeten we het control laten weten dat het meegedeeld mag worden, zodat het eventueel opnieuw aangemaakt kan worden.
                    formulier.Disposed += new EventHandler(formulier_Disposed);
                    formulier.OnSettingsChanged += new EventHandler(formulier_OnSettingsChanged);

                    // When an administration was already chosen, a new form gets its DSN back: for
                    // "Name (MYDSN/01)" the text between the last '(' and the last '/' is MYDSN.
                    // The dsnEnd > dsnStart test skips text with no slash after the parenthesis.
                    if (!string.IsNullOrEmpty(this.Administratie))
                    {
                        int dsnStart = Administratie.LastIndexOf('(');
                        int dsnEnd = Administratie.LastIndexOf('/');

                        if (dsnStart != 0 && dsnEnd > dsnStart)
                            formulier.RossDSN = Administratie.Substring(dsnStart + 1, dsnEnd - dsnStart - 1);
                    }
                }

                return formulier;
            }
        }

        /// <summary>
        /// Validate must pass before the list is reloaded, because GetAdministraties hides its own
        /// connection errors.
        /// </summary>
        void formulier_OnSettingsChanged(object sender, EventArgs e)
        {
            string foutcode = Validate();
            if (!string.IsNullOrEmpty(foutcode))
            {
                MessageBox.Show(Taalmodule.GetInstance().Melding(this.PakketID, foutcode), string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, 0);
            }
            else
            {
                this.GetAdministraties();
                this.AdministratiesChanged();
            }
        }

        private void formulier_Disposed(object sender, EventArgs e)
        {
            // Het control wordt niet langer bijgehouden en moet bij een volgende opvraging opnieuw aangemaakt worden
            formulier = null;
        }

        private string ConnectionString
        {
            get
            {
                // User name and password from the form are placed in the ODBC connection string
                // exactly as entered.
                return "DSN=" + formulier.RossDSN 
                    + ";UID=" + formulier.RossGebruikersnaam 
                    + ";PWD=" + formulier.RossWachtwoord + ";"; ;
            }
        }

        private string administratie;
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

        public override bool? RequieresLogin
        {
            get { return true; }
        }

        /// <summary>
        /// Returns the sorted display texts. The list is only filled by GetAdministraties, through
        /// a settings change or through Inlezen, so it is empty before either has run.
        /// </summary>
        public override List<string> Administraties
        {
            get
            {
                return this.administraties.Values.OrderBy(naam => naam).ToList();
            }
        }

        public override string FinancieelPakket
        {
            get { return "Ross"; }
        }

        public override string PakketID
        {
            get { return "Ross_db"; }
        }

        public override bool Beschikbaar
        {
            get { return SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.DBJDE || t == SettingsDBKoppeling.LicentieType.DBALLES); }
        }

        public override DataTable Inlezen(int periode, int jaar)
        {
            DataTable closingbalance = new DataTable();

            #region Columns toevoegen

            closingbalance.Columns.AddRange(new DataColumn[]
            {
                new DataColumn("GrootboekNr", typeof(string)),
                new DataColumn("Omschrijving", typeof(string)),
                new DataColumn("Kostenplaatscode", typeof(string)),
                new DataColumn("Kostenplaatsomschrijving", typeof(string)),
                new DataColumn("Debet", typeof(string)),
                new DataColumn("Credit", typeof(string))
            });

            #endregion

            // Fills the list and opens the connection when the settings form was not confirmed
            // in this session.
            if (con == null)
            {
                this.GetAdministraties();
            }

            // Haal hier de records op van de ROSS database
            string Administratie = administraties.First(a => a.Value.Equals(this.Administratie)).Key;
            // First throws when no display text equals Administratie. A key such as "MYDSN/01"
            // splits into two parts, and rossAdmin becomes "01"; a DSN that contains '/' gives
            // more parts, and rossAdmin stays empty.
            string[] split = Administratie.Split('/');
            string rossAdmin = "";
            if (split.Count() == 2) rossAdmin = split[1];

            // The period chooses the column: periode 3 formats as "03" and selects
            // GL_CLOSE_BALANCE_03. Only jaar is formatted into the text; the company code goes in
            // through the ? placeholder. Cost-centre names come from GL_ENTITIES of type 'CC' and
            // are left joined, so a missing name stays empty.
            string cmdString = string.Format("select T1.GL_ELEMENT_04, T2.ACCOUNT_DESCRIPTION, T1.GL_ELEMENT_03, T3.SUBCLASS_DESCRIPTION, sum(T1.GL_CLOSE_BALANCE_"
                                                + periode.ToString("00") + ") from GL_ACCOUNT_BALANCES T1 "
                                                + "join GL_ACCOUNTS T2 on T2.ACCOUNT_NUMBER = T1.ACCOUNT_NUMBER "
                                                + "left join GL_ENTITIES T3 on T3.ENTITY_TYPE = 'CC' and T3.SUBCLASS_CODE = T1.GL_ELEMENT_03 "
                                                + "where T1.GL_ELEMENT_01 = ? and T1.CURRENT_YEAR = {0} and T1.ACCOUNT_IDENT ='BASE' "
                                                + "group by T1.GL_ELEMENT_04, T2.ACCOUNT_DESCRIPTION, T1.GL_ELEMENT_03, T3.SUBCLASS_DESCRIPTION "
                                                + "order by T1.GL_ELEMENT_04, T1.GL_ELEMENT_03",
                                                jaar);

            OdbcCommand cmd = new OdbcCommand(cmdString, this.con);
            // ODBC binds parameters by position, so this value fills the single ? and its name
            // plays no part in matching.
            cmd.Parameters.AddWithValue("@admin", rossAdmin);
            OdbcDataReader reader = cmd.ExecuteReader();
            
            while (reader.Read())
            {
                string code = reader[0].ToString().Trim();
                string omschr = reader[1].ToString().Trim();
                string kostenplaats = reader[2].ToString().Trim();
                string kostenplaatsNaam = reader[3].ToString().Trim();
                decimal bedrag = 0;
                string bedragTemp = reader[4].ToString().Trim();
                // A sum that does not parse leaves bedrag at 0, so the row is skipped below.
                decimal.TryParse(bedragTemp, out bedrag);
                // Halves round to even, so 12.345 becomes 12.34.
                bedrag = Math.Round(bedrag, 2);

                // A positive net goes to Debet and anything else to Credit as an absolute value:
                // -50.5 gives Debet "0" and Credit "50.5".
                string debet = bedrag > 0 ? bedrag.ToString() : "0";
                string credit = bedrag > 0 ? "0" : Math.Abs(bedrag).ToString();

                // Accounts whose rounded balance is zero are not added.
                if (bedrag != 0)
                {
                    closingbalance.Rows.Add(new string[] { code, omschr, kostenplaats, kostenplaatsNaam, debet, credit });
                }
            }
            
            return closingbalance;
        }

        /// <summary>
        /// Returns null when a DSN is set and a connection with the form's credentials opens and
        /// closes; otherwise it returns GeenRossServer or GeenRossVerbinding for Taalmodule.
        /// </summary>
        public override string Validate()
        {
            string foutcode = null;

            #region Validatie

            if (string.IsNullOrEmpty(foutcode) && string.IsNullOrEmpty(formulier.RossDSN))
            {
                foutcode = "GeenRossServer";
            }

            if (string.IsNullOrEmpty(foutcode))
            {
                try
                {
                    // Any failure while opening, such as a wrong password or an unknown DSN,
                    // becomes GeenRossVerbinding.
                    using (OdbcConnection cn = new OdbcConnection(this.ConnectionString))
                    {
                        cn.Open();
                        cn.Close();
                    }
                }
                catch (Exception)
                {
                    foutcode = "GeenRossVerbinding";
                }
            }
            #endregion

            return foutcode;
        }

        /// <summary>
        /// Clears the dictionary, opens a new connection into con and reads every company. Any
        /// exception, including the one Add throws on a duplicate key, is swallowed, and the
        /// entries read so far stay in place.
        /// </summary>
        private void GetAdministraties()
        {
            administraties.Clear();

            try
            {
                con = new OdbcConnection(this.ConnectionString);
                con.Open();

                var cmdString = "select COMPANY_CODE, COMPANY_NAME from COMPANY_CONTROLS";
                OdbcCommand cmd = new OdbcCommand(cmdString, con);

                OdbcDataReader reader = cmd.ExecuteReader();
                while (reader.Read())
                {
                    string administratie = reader[0].ToString().Trim();
                    string omschrijving = reader[1].ToString().Trim();
                    // The key joins the DSN and the company code, so Formulier and Inlezen can
                    // recover both from the display text.
                    string administratiekey = string.Format("{0}/{1}", formulier.RossDSN, administratie);

                    this.administraties.Add(administratiekey, string.Format("{0} ({1})", omschrijving, administratiekey));
                }
            }
            catch
            {
            }
        }
    }
}
