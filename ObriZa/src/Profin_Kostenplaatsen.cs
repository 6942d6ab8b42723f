/*
 * Reads cost-centre balances from a Profin administration stored as Visual FoxPro databases and
 * returns them as a table of ledger account, cost centre, debit and credit strings. The settings
 * form supplies the folder that holds the data. The systeem database in that folder lists the
 * administrations, which GetAdministraties loads into a dictionary keyed by directory, with a
 * display text as value. The chosen display text is put into Administratie, and Inlezen takes the
 * directory back out of its parentheses to open that administration's profin.dbc. A settings
 * change on the form runs Validate first and only reloads the list when it passes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using ValbeVel;
using System.Data.Odbc;
using ObriZa.Forms;

namespace ObriZa
{
    public class Profin_Kostenplaatsen : PakketKoppelingBaseKostenplaatsen
    {
        /// <summary>
        /// Created lazily by Formulier and cleared on dispose; the connection strings,
        /// Administraties and Validate all read AdministratieMap from it, so Formulier must have
        /// been accessed before they are used.
        /// </summary>
        private ObriZa.Forms.FrmProfin formulier = null;
        /// <summary>
        /// Folder of the administration picked in Inlezen; ConnectionStringDatabase uses it.
        /// </summary>
        private string profinadmin = "";
        /// <summary>
        /// Maps the directory read from prf_admn to the text shown to the user, for example
        /// directory ADM1 with description Demo gives "Demo (ADM1)".
        /// </summary>
        private Dictionary<string, string> administraties = new Dictionary<string, string>();

        public override Form Formulier
        {
            get
            {
                if (formulier == null)
                {
                    // We maken een nieuw control aan
                    formulier = new ObriZa.Forms.FrmProfin();
                    // Bij het afsluiten moeten we het control laten weten dat het meegedeeld mag worden, zodat het eventueel opnieuw aangemaakt kan worden.
                    formulier.Disposed += new EventHandler(formulier_Disposed);
                    formulier.OnSettingsChanged += new EventHandler(formulier_OnSettingsChanged);
                }

                return formulier;
            }
        }

        /// <summary>
        /// An error code from Validate is turned into a message through Taalmodule for this
        /// PakketID; only a passing check reloads the list and calls AdministratiesChanged.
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

        private string ConnectionStringSysteem
        {
            get
            {
                // The list of administrations is read from systeem\systeem.dbc under the folder
                // chosen on the form.
                return "Driver={Microsoft Visual FoxPro Driver};SourceType=DBC;SourceDB=" + Path.Combine(Path.Combine(formulier.AdministratieMap, "systeem"), "systeem.dbc") + ";";
            }
        }

        private string ConnectionStringDatabase
        {
            get
            {
                // profinadmin is only set by Inlezen, so this string depends on Inlezen having
                // parsed Administratie first.
                return "Driver={Microsoft Visual FoxPro Driver};SourceType=DBC;SourceDB=" + Path.Combine(Path.Combine(formulier.AdministratieMap, profinadmin), "profin.dbc") + ";";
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
            get { return false; }
        }

        /// <summary>
        /// Loads the list on first use once a folder is set, and retries on every read while the
        /// dictionary stays empty; it returns the display texts sorted alphabetically, not the
        /// directory keys.
        /// </summary>
        public override List<string> Administraties
        {
            get
            {
                if (!string.IsNullOrEmpty(formulier.AdministratieMap)
                    && (administraties == null || administraties.Count == 0))
                {
                    this.GetAdministraties();
                }

                return this.administraties.Values.OrderBy(naam => naam).ToList();
            }
        }

        public override string FinancieelPakket
        {
            get { return "Profin"; }
        }

        public override string PakketID
        {
            get { return "Profin_db"; }
        }

        public override bool Beschikbaar
        {
            get { return SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.DBPROFIN || t == SettingsDBKoppeling.LicentieType.DBALLES); }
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

            // Administratie has the form "Description (dir)": splitting on both parentheses turns
            // "Demo (ADM1)" into ["Demo ", "ADM1", ""], so split[1] is the directory. Without
            // parentheses there is one element and profinadmin keeps its previous value.
            string[] split = this.Administratie.Split('(', ')');
            if (split.Count() > 1) profinadmin = Path.Combine(formulier.AdministratieMap, split[1]);

            // Credit lines are negated so the sum is the net balance per account and cost centre.
            // The period test makes the total cumulative: periode 3 adds periods 1 to 3 of jaar.
            // The left join keeps mutations whose cost centre has no fin_kstp row, with an empty
            // description.
            string cmdString = string.Format("SELECT t1.rekening, t2.om, t1.kp, t3.om, SUM(t1.bedrag * IIF(t1.dc = 'D', 1, -1)) FROM fin_muta t1 "
                                            + "JOIN fin_grbk t2 ON t2.grbkrek = t1.rekening "
                                            + "LEFT JOIN fin_kstp t3 ON t3.kode = t1.kp "
                                            + "WHERE YEAR(t1.datum) = {0} AND val(t1.periode) <= {1} " 
                                            + "GROUP BY t1.rekening, t2.om, t1.kp, t3.om "
                                            + "ORDER BY t1.rekening, t1.kp",
                                            jaar, periode);

            using (OdbcConnection cn = new OdbcConnection(this.ConnectionStringDatabase))
            {
                cn.Open();

                OdbcCommand cmd = new OdbcCommand(cmdString, cn);
                OdbcDataReader reader = cmd.ExecuteReader();

                while (reader.Read())
                {
                    string code = reader[0].ToString().Trim();
                    string omschr = reader[1].ToString().Trim();
                    string kostenplaats = reader[2].ToString().Trim();
                    string kostenplaatsNaam = reader[3].ToString().Trim();
                    decimal bedrag = 0;
                    string bedragTemp = reader[4].ToString().Trim();
                    // A sum that does not parse leaves bedrag at 0, so the row is dropped below.
                    decimal.TryParse(bedragTemp, out bedrag);
                    // Math.Round on a decimal rounds halves to even, so 12.345 becomes 12.34.
                    bedrag = Math.Round(bedrag, 2);

                    // A positive net goes to Debet and anything else to Credit as an absolute
                    // value: -50.5 gives Debet "0" and Credit "50.5".
                    string debet = bedrag > 0 ? bedrag.ToString() : "0";
                    string credit = bedrag > 0 ? "0" : Math.Abs(bedrag).ToString();

                    // Accounts that net to zero after rounding are left out of the table.
                    if (bedrag != 0)
                    {
                        closingbalance.Rows.Add(new string[] { code, omschr, kostenplaats, kostenplaatsNaam, debet, credit });
                    }
                }
            }

            return closingbalance;
        }

        /// <summary>
        /// Returns null when a folder is set and systeem.dbc can be opened and queried; otherwise
        /// it returns an error code that Taalmodule turns into a message.
        /// </summary>
        public override string Validate()
        {
            string foutcode = null;

            #region Validatie

            if (string.IsNullOrEmpty(foutcode) && string.IsNullOrEmpty(formulier.AdministratieMap))
            {
                foutcode = "GeenProfinServer";
            }

            if (string.IsNullOrEmpty(foutcode))
            {
                try
                {
                    // Any failure to open the database or query prf_admn is reported as
                    // GeenProfinVerbinding, whatever the cause.
                    using (OdbcConnection cn = new OdbcConnection(this.ConnectionStringSysteem))
                    {
                        cn.Open();

                        var cmdString = "SELECT COUNT(*) FROM prf_admn";
                        OdbcCommand cmd = new OdbcCommand(cmdString, cn);

                        OdbcDataReader reader = cmd.ExecuteReader();
                    }
                }
                catch
                {
                    foutcode = "GeenProfinVerbinding";
                }
            }
            #endregion

            return foutcode;
        }

        /// <summary>
        /// Rebuilds the dictionary from prf_admn. Exceptions, including the one Add throws on a
        /// duplicate directory, are logged, and the entries read so far stay in place.
        /// </summary>
        private void GetAdministraties()
        {
            administraties.Clear();

            try
            {
                using (OdbcConnection cn = new OdbcConnection(this.ConnectionStringSysteem))
                {
                    cn.Open();

                    var cmdString = "SELECT dir, om FROM prf_admn";
                    OdbcCommand cmd = new OdbcCommand(cmdString, cn);

                    OdbcDataReader reader = cmd.ExecuteReader();
                    while (reader.Read())
                    {
                        string administratie = reader[0].ToString().Trim();
                        string omschrijving = reader[1].ToString().Trim();

                        this.administraties.Add(administratie, string.Format("{0} ({1})", omschrijving, administratie));
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Write(ex);
            }
        }
    }
}
