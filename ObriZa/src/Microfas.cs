/*
 * Reads cumulative ledger balances from a Microfas database over ODBC and returns them as debit
 * and credit rows per account. The connection string is built from the DSN, user name and password
 * held on the settings form. Creating the form pre-fills its DSN from the stored Administratie
 * text. A settings change is validated by opening a test connection, after which the single
 * administration entry is reloaded and the base class is notified. Inlezen opens its own
 * connection on each call and needs no preparation step.
 */
using static ObriZa.SettingsDBKoppeling;
using ValbeVel;
using BelvaRix;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace ObriZa
{
    public class Microfas : PakketKoppelingBase
    {
        private Forms.FrmMicrofas formulier;
        /// <summary>
        /// On first creation, the DSN is taken from the stored Administratie text between the last
        /// '(' and the last '/'; for example, "Name (FinDsn/01)" gives "FinDsn". Without both
        /// characters in that order, the form keeps its own value.
        /// </summary>
        public override Form Formulier
        {
            get
            {
                if (formulier == null)
                {
                    formulier = new Forms.FrmMicrofas();
                    formulier.Disposed += new EventHandler(formulier_Disposed);
                    formulier.OnSettingsChanged += new EventHandler(formulier_OnSettingsChanged);

                    if (!string.IsNullOrEmpty(Administratie))
                    {
                        int linksh = Administratie.LastIndexOf('(');
                        int rechtssh = Administratie.LastIndexOf('/');
                        if (linksh != 0 && rechtssh > linksh)
                            formulier.MicrofasDSN = Administratie.Substring(linksh + 1, rechtssh - linksh - 1);
                    }
                }
                return formulier;
            }
        }
        /// <summary>
        /// Shows the translated message for the first validation error and stops; otherwise it
        /// reloads the administration and raises AdministratiesChanged.
        /// </summary>
        void formulier_OnSettingsChanged(object sender, EventArgs e)
        {
            string errkey = Validate();
            if (!string.IsNullOrEmpty(errkey))
            {
                MessageBox.Show(ValbeVel.Taalmodule.GetInstance().Melding(this.PakketID, errkey), string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, 0);
                return;
            }

            GetAdministraties();

            AdministratiesChanged();
        }
        void formulier_Disposed(object sender, EventArgs e)
        {
            formulier = null;
        }

        Dictionary<string, string> administraties = new Dictionary<string, string>();

        private string administratie;

        /// <summary>
        /// Goes through Formulier, so reading it creates the form if needed. For example, DSN "Fin"
        /// with no user gives "DSN=Fin;", and a user name adds UID and PWD parts.
        /// </summary>
        string ConnectionString
        {
            get
            {
                Forms.FrmMicrofas form = (Forms.FrmMicrofas)Formulier;
                if (string.IsNullOrEmpty(form.Gebruikersnaam))
                {
                    return "DSN=" + form.MicrofasDSN + ";";
                }
                else
                {
                    return "DSN=" + form.MicrofasDSN + ";UID=" + form.Gebruikersnaam + ";PWD=" + form.Wachtwoord + ";";
                }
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

        public override bool? RequieresLogin
        {
            get
            {
                return true;
            }
        }

        public override List<string> Administraties
        {
            get
            {
                return administraties.Values.OrderBy(naam => naam).ToList();
            }
        }

        public override string FinancieelPakket
        {
            get { return "Microfas"; }
        }


        public override string PakketID
        {
            get { return "Microfas_db"; }
        }

        public override bool Beschikbaar
        {
            get
            {
                return SettingsDBKoppeling.Licentie.Any(t => t == LicentieType.DBMICROFAS || t == LicentieType.DBALLES);
            }
        }

        /// <summary>
        /// The query sums bookings per account code and name up to the given period. Accounts of
        /// type kode 1 take all bookings up to that point, while type kode 2 takes only bookings
        /// from period 01 of the same year. Periods are compared as year-month text; for example,
        /// jaar J with periode 3 gives the bounds 'J-01' and 'J-03', with {1:00} padding the month
        /// to two digits.
        /// </summary>
        public override DataTable Inlezen(int periode, int jaar)
        {
            DataTable tabel = new DataTable();
            tabel.Columns.AddRange(new DataColumn[] { 
            new DataColumn("GrootboekNr",typeof(string)),
            new DataColumn("Omschrijving",typeof(string)),
            new DataColumn("Debet",typeof(string)),
            new DataColumn("Credit",typeof(string)),
            });

            string sql = string.Format("SELECT t2.kode, t2.naam, SUM(t1.bedrag) " +
                                      "FROM fin_boeking t1 " +
                                      "JOIN fin_grbrek t2 ON t2.id = t1.id_fin_grbrek " +
                                      "JOIN gen_fin_grbrek_type t3 ON t3.id = t2.id_gen_fin_grbrek_type " +
                                      "JOIN alg_periode t4 ON t4.ID = t1.id_alg_periode " +
                                      "WHERE (t3.kode = 1 OR (t3.kode = 2 AND t4.boek_periode >= '{0}-01')) AND t4.boek_periode <= '{0}-{1:00}' " +
                                      "GROUP BY t2.kode, t2.naam", jaar, periode);
            using (System.Data.Odbc.OdbcConnection conn = new System.Data.Odbc.OdbcConnection(ConnectionString))
            {
                conn.Open();
                System.Data.Odbc.OdbcCommand cmd = new System.Data.Odbc.OdbcCommand(sql, conn);
                System.Data.Odbc.OdbcDataReader dr = cmd.ExecuteReader();

                while (dr.Read())
                {
                    string grootboeknummer = dr[0].ToString().Trim();
                    string grootboekomschrijving = dr[1].ToString().Trim();
                    decimal saldi = 0;
                    // The sum is read as text and parsed with the current culture; text that does
                    // not parse leaves 0, so that account gets no row.
                    string saldis = dr[2].ToString().Trim();
                    decimal.TryParse(saldis, out saldi);
                    // Rounding to two decimals happens before the sign test, so a sum such as
                    // 0.004 counts as zero and produces no row.
                    saldi = Math.Round(saldi, 2);
                    // Positive amounts go to Debet and others to Credit as their absolute value;
                    // for example, -12.50 gives Credit "12.50".
                    string Debet = saldi > 0 ? saldi.ToString() : "0";
                    string Credit = saldi > 0 ? "0" : Math.Abs(saldi).ToString();
                    if (saldi != 0)
                    {
                        tabel.Rows.Add(grootboeknummer, grootboekomschrijving, Debet, Credit);
                    }
                }
            }

            return tabel;
        }

        /// <summary>
        /// Returns the first failing check as an error key, or null when both checks pass. A
        /// missing DSN gives GeenMicrofasServer; otherwise, any exception while opening the test
        /// connection gives GeenMicrofasVerbinding.
        /// </summary>
        public override string Validate()
        {
            string errkey = null;
            if (string.IsNullOrEmpty(errkey))
            {
                if (string.IsNullOrEmpty(formulier.MicrofasDSN))
                {
                    errkey = "GeenMicrofasServer";
                }
            }

            if (string.IsNullOrEmpty(errkey))
            {
                try
                {
                    using (System.Data.Odbc.OdbcConnection conn = new System.Data.Odbc.OdbcConnection(ConnectionString))
                    {
                        conn.Open();
                        conn.Close();
                    }
                }
                catch (Exception)
                {
                    errkey = "GeenMicrofasVerbinding";
                }
            }

            return errkey;
        }

        /// <summary>
        /// Produces at most one entry, always under key "01". It holds the name on the last row
        /// read from alg_bedrijf, or an empty name when that table has no rows. The dictionary is
        /// cleared first so the fixed key cannot collide; any exception before the Add is swallowed
        /// and leaves the dictionary empty.
        /// </summary>
        private void GetAdministraties()
        {
            administraties.Clear();

            try
            {
                using (System.Data.Odbc.OdbcConnection conn = new System.Data.Odbc.OdbcConnection(ConnectionString))
                {
                    conn.Open();
                    System.Data.Odbc.OdbcCommand cmd = new System.Data.Odbc.OdbcCommand("SELECT naam FROM alg_bedrijf", conn);
                    System.Data.Odbc.OdbcDataReader dr = cmd.ExecuteReader();

                    string naam = "";

                    while (dr.Read())
                    {
                        naam = dr[0].ToString().Trim();
                    
                    }
                    administraties.Add("01", naam);
                }
            }
            catch
            {
                ;
            }
        }
    }
}
