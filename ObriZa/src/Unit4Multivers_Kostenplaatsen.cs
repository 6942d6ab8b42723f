/*
 * Reads trial-balance data over ODBC from one chosen administration of the financial package, as
 * an implementation of PakketKoppelingBaseKostenplaatsen. The settings form feeds username and
 * password in; when its settings change, the list of administrations is reloaded from the MVLMAIN
 * database and the base is notified. The selected Administratie display text is mapped back to its
 * database name to build the connection for Inlezen, which combines per-ledger totals with
 * per-cost-centre amounts into one sorted table. The administraties dictionary is state shared by
 * the form handler, the connection string and the loader.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Odbc;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using ObriZa.Forms;
using ValbeVel;
using BelvaRix;

namespace ObriZa
{
    public class Unit4Multivers_Kostenplaatsen : PakketKoppelingBaseKostenplaatsen
    {
        /// <summary>
        /// Available only when the licence list holds DBU4MULTI or DBALLES.
        /// </summary>
        public override bool Beschikbaar
        {
            get
            {
                return SettingsDBKoppeling.Licentie.Any(t => (t == SettingsDBKoppeling.LicentieType.DBU4MULTI) || (t == SettingsDBKoppeling.LicentieType.DBALLES));
            }
        }

        private ObriZa.Forms.FrmUnit4Multivers formulier = null;
        /// <summary>
        /// Creates the form on first access and reuses it until it is disposed; the current
        /// Username and Password are copied into it only at creation, and edits come back through
        /// OnSettingsChanged.
        /// </summary>
        public override Form Formulier
        {
            get
            {
                if (formulier == null)
                {
                    formulier = new FrmUnit4Multivers();
                    // Dropping the reference on dispose makes the next access build a fresh form
                    // instead of returning a disposed one.
                    formulier.Disposed += new EventHandler(formulier_Disposed);
                    formulier.OnSettingsChanged += new EventHandler(formulier_OnSettingsChanged);

                    formulier.Gebruikersnaam = Username;
                    formulier.Wachtwoord = Password;
                }

                return formulier;
            }
        }

        /// <summary>
        /// Copies the form's credentials back, then either empties the administrations when either
        /// field is blank or reloads them from the database; AdministratiesChanged runs in both
        /// cases so the base sees the new list.
        /// </summary>
        private void formulier_OnSettingsChanged(object sender, EventArgs e)
        {
            Username = formulier.Gebruikersnaam;
            Password = formulier.Wachtwoord;

            if (string.IsNullOrEmpty(formulier.Gebruikersnaam) || string.IsNullOrEmpty(formulier.Wachtwoord))
            {
                administraties = new Dictionary<string, string>();
            }
            else
            {
                GetAdministraties();
            }
            AdministratiesChanged();
        }

        private void formulier_Disposed(object sender, EventArgs e)
        {
            formulier = null;
        }

        public override bool? RequieresLogin
        {
            get 
            {
                return true; 
            }
        }

        /// <summary>
        /// Maps database name (key) to the display text "[DBNAME] description" (value);
        /// Administraties exposes the values and AdministratieID maps a value back to its key.
        /// </summary>
        Dictionary<string, string> administraties = new Dictionary<string, string>();

        public override List<string> Administraties
        {
            get
            {
                if ((administraties != null) && (administraties.Count > 0))
                {
                    return administraties.Values.ToList();
                }
                else
                {
                    return new List<string>();
                }
            }
        }

        /// <summary>
        /// Connects to the configured DSN with the stored credentials and the selected
        /// administration's database name as DB; throws when no administration is selected.
        /// </summary>
        private string ConnectionString
        {
            get
            {
                if (string.IsNullOrEmpty(Administratie))
                    throw new Exception("Selecteer eerst een administratie");

                var odbcConnectionStringBuilder = new System.Data.Odbc.OdbcConnectionStringBuilder
                {
                    Dsn = SettingsDBKoppeling.MultiversODBCDsn
                };
                odbcConnectionStringBuilder.Add("UID", Username);
                odbcConnectionStringBuilder.Add("PWD", Password);
                odbcConnectionStringBuilder.Add("DB", AdministratieID);
                return odbcConnectionStringBuilder.ConnectionString;
            }
        }

        /// <summary>
        /// Loads the list if it is empty, then finds the key whose display text equals
        /// Administratie exactly; returns null when nothing matches or loading failed.
        /// </summary>
        private string AdministratieID
        {
            get
            {
                if (administraties.Count == 0)
                {
                    GetAdministraties();
                }
                return administraties.Where(admin => admin.Value.Equals(Administratie)).Select(admin => admin.Key).FirstOrDefault();
            }
        }

        public override string FinancieelPakket
        {
            get { return "Unit4 Multivers"; }
        }

        #region Properties

        public override string PakketID
        {
            get{ return "Unit4 Multivers"; }
        }

        #endregion

        #region Methodes

        /// <summary>
        /// Returns one row per ledger account with cumulative debit and credit up to the period,
        /// minus the amounts booked on cost centres, plus one row per ledger account and cost
        /// centre carrying those amounts, sorted by cost centre then ledger.
        /// </summary>
        public override System.Data.DataTable Inlezen(int periode, int jaar)
        {
            // When periode equals KlantRelatie.AantalPeriodes.Key it is raised by one: with Key
            // 12, periode 12 becomes 13 and both queries take PERIODE <= 13.
            periode = (KlantRelatie.AantalPeriodes.Key == periode) ? periode + 1 : periode;

            DataTable dt = new DataTable();
            dt.Columns.AddRange(new DataColumn[] {
				new DataColumn("GrootboekNr", typeof(string)),
				new DataColumn("Omschrijving", typeof(string)),			
				new DataColumn("Kostenplaatscode", typeof(string)), 
				new DataColumn("Kostenplaatsomschrijving", typeof(string)),
				new DataColumn("Debet", typeof(string)), 
				new DataColumn("Credit", typeof(string))});

            // Both queries sum all periods up to and including periode of year jaar; both values
            // are integers formatted into the SQL text.
            string sqlGroot = string.Format("SELECT GRBPERIODETOTAAL.CDGRBREKENING , GROOTBOEK.OMSCHR , SUM(GRBPERIODETOTAAL.TOTDEBET) , SUM(GRBPERIODETOTAAL.TOTCREDIT) FROM\tSYSADM.GRBPERIODETOTAAL GRBPERIODETOTAAL , SYSADM.GROOTBOEK GROOTBOEK WHERE \tGROOTBOEK.BOEKJAAR = GRBPERIODETOTAAL.BOEKJAAR AND GROOTBOEK.CDGRBREKENING = GRBPERIODETOTAAL.CDGRBREKENING AND GRBPERIODETOTAAL.PERIODE<={0} AND GRBPERIODETOTAAL.BOEKJAAR={1} GROUP BY GRBPERIODETOTAAL.CDGRBREKENING , GROOTBOEK.OMSCHR ORDER BY GRBPERIODETOTAAL.CDGRBREKENING ", periode, jaar);
            string sqlKpl = string.Format("SELECT KPLPERIODETOTAAL.CDGRBREKENING , GROOTBOEK.OMSCHR , KPLPERIODETOTAAL.CDKOSTENPLAATS , KOSTENPLAATS.OMSCHR ,SUM(KPLPERIODETOTAAL.BEDRAGWERKELIJK) FROM   SYSADM.KPLPERIODETOTAAL KPLPERIODETOTAAL JOIN\t  SYSADM.KOSTENPLAATS KOSTENPLAATS ON KPLPERIODETOTAAL.CDKOSTENPLAATS = KOSTENPLAATS.CDKOSTENPLAATS JOIN\t  SYSADM.GROOTBOEK GROOTBOEK ON KPLPERIODETOTAAL.BOEKJAAR = GROOTBOEK.BOEKJAAR AND KPLPERIODETOTAAL.CDGRBREKENING = GROOTBOEK.CDGRBREKENING WHERE  KPLPERIODETOTAAL.PERIODE <= {0}  AND KPLPERIODETOTAAL.BOEKJAAR = {1} GROUP BY KPLPERIODETOTAAL.CDGRBREKENING, GROOTBOEK.OMSCHR, KPLPERIODETOTAAL.CDKOSTENPLAATS, KOSTENPLAATS.OMSCHR", periode, jaar);

            using (System.Data.Odbc.OdbcConnection cn = new System.Data.Odbc.OdbcConnection(this.ConnectionString))
            {
                cn.Open();

                System.Data.Odbc.OdbcCommand cmd = new System.Data.Odbc.OdbcCommand(sqlGroot, cn);
                System.Data.Odbc.OdbcDataReader rdr = cmd.ExecuteReader();

                while (rdr.Read())
                {
                    // Ledger rows get empty cost centre columns, which the Select below relies on
                    // to find them again.
                    dt.Rows.Add(new object[] { rdr[0].ToString().Trim(), rdr[1].ToString().Trim(), string.Empty, string.Empty, rdr[2].ToString().Trim(), rdr[3].ToString().Trim() });
                }
                rdr.Close();

                // Lees nu de kost_data in
                OdbcCommand cmd2 = new OdbcCommand(sqlKpl, cn);
                OdbcDataReader rdr2 = cmd2.ExecuteReader();
                while (rdr2.Read())
                {
                    string gbboek = rdr2[0].ToString().Trim();
                    decimal bed = Convert.ToDecimal(rdr2[4]);
                    // Matches the ledger row of this account; only the first match is adjusted,
                    // and an account with cost centre amounts but no ledger row just gets the cost
                    // centre row.
                    string sValues = string.Format("GrootboekNr = '{0}' AND Kostenplaatscode = ''", gbboek);
                    DataRow[] dr = dt.Select(sValues);
                    if (dr.Count() > 0)
                    {
                        DataRow drnew = dr[0];
                        try
                        {
                            drnew.BeginEdit();
                            decimal dbdt = TypeHelper.TekstNaarBedrag(drnew["Debet"].ToString());
                            decimal dbcr = TypeHelper.TekstNaarBedrag(drnew["Credit"].ToString());

                            // Moves the cost centre amount out of the ledger row: debit 1000 with
                            // bed 300 becomes 700, credit 500 with bed -200 becomes 300, and the
                            // row added below carries the 300 debit or 200 credit, so each side's
                            // total per account stays the same.
                            if (bed > 0) dbdt = dbdt - bed; else dbcr = dbcr + bed;

                            // The decimals go into string columns and are stored as their text
                            // form, which a later match on the same account parses again.
                            drnew["Debet"] = dbdt;
                            drnew["Credit"] = dbcr;
                            drnew.EndEdit();
                        }
                        catch (Exception)
                        {
                            // If the stored amounts cannot be parsed, the ledger row is left as it
                            // was, but the cost centre row is still added below.
                            drnew.CancelEdit();
                        }
                    }

                    string grbrek = rdr2[0].ToString().Trim();
                    string grbrekomsc = rdr2[1].ToString().Trim();
                    string katcode = rdr2[2].ToString().Trim();
                    string katcodeomsc = rdr2[3].ToString().Trim();
                    // There is no second cost centre level here, so its code and description are
                    // passed empty.
                    string katcode2 = string.Empty;
                    string katcode2omsc = string.Empty;

                    // Each of the four display columns is built by BepaalWaardeViaOpmaak from the
                    // matching KlantRelatie.Opmaak setting and the same six raw values.
                    string gbrekVul = DataUtilities.BepaalWaardeViaOpmaak(KlantRelatie.OpmaakRekeningnummer, grbrek, grbrekomsc, katcode, katcodeomsc, katcode2, katcode2omsc);
                    string gbrekomscVul = DataUtilities.BepaalWaardeViaOpmaak(KlantRelatie.OpmaakRekeningomschrijving, grbrek, grbrekomsc, katcode, katcodeomsc, katcode2, katcode2omsc);
                    string katcodeVul = DataUtilities.BepaalWaardeViaOpmaak(KlantRelatie.OpmaakKostenplaatscode, grbrek, grbrekomsc, katcode, katcodeomsc, katcode2, katcode2omsc);
                    string katcodeomscVul = DataUtilities.BepaalWaardeViaOpmaak(KlantRelatie.OpmaakKostenplaatsomschrijving, grbrek, grbrekomsc, katcode, katcodeomsc, katcode2, katcode2omsc);

                    // A positive amount goes to Debet and a negative one to Credit as its absolute
                    // value; the other column gets "0", and a zero amount gives "0" in both.
                    dt.Rows.Add(new object[] { gbrekVul, gbrekomscVul, katcodeVul, katcodeomscVul, bed > 0 ? bed.ToString().Trim() : "0", bed < 0 ? (bed * -1).ToString().Trim() : "0" });
                }//while
            }

            var dv = dt.DefaultView;//zodat we kunnen sorteren
            // Ledger rows have an empty Kostenplaatscode and so sort ahead of the cost centre
            // rows; ToTable returns a copy in this order.
            dv.Sort = "Kostenplaatscode, GrootboekNr";//gewoon volgens deze kolommen
            return dv.ToTable();
        }

        /// <summary>
        /// Returns the message key "AccountRequiered" when no username is set, else null; while a
        /// form exists its field is checked instead of the stored Username, and the password is not
        /// checked.
        /// </summary>
        public override string Validate()
        {
            string sMelding = (string)null;
            if (string.IsNullOrEmpty(formulier != null ? formulier.Gebruikersnaam : Username))
            {
                sMelding = "AccountRequiered";
            }
            return sMelding;
        }

        private void GetAdministraties()
        {
            // Cleared first, so a failed load leaves the list empty.
            administraties.Clear();

            Cursor savedCursor = Cursor.Current;
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                // The administrations are read from the MVLMAIN database on the same DSN, not from
                // an administration database.
                var sqlCommand = "SELECT ADMINISTRATIES.OMSCHRIJVING, ADMINISTRATIES.DBNAME FROM PUBLIC.ADMINISTRATIES ADMINISTRATIES";

                var builder = new OdbcConnectionStringBuilder();
                builder.Dsn = SettingsDBKoppeling.MultiversODBCDsn;

                if (!string.IsNullOrEmpty(Username))
                {
                    builder.Add("UID", Username);
                }
                if (!string.IsNullOrEmpty(Password))
                {
                    builder.Add("PWD", Password);
                }

                builder.Add("DB", "MVLMAIN");

                using (OdbcConnection conn = new OdbcConnection(builder.ConnectionString))
                {
                    conn.Open();

                    var cmd = new OdbcCommand(sqlCommand, conn);
                    var rdr = cmd.ExecuteReader();

                    while (rdr.Read())
                    {
                        // Key is DBNAME and value "[DBNAME] OMSCHRIJVING", e.g. "[ABC] Demo" for
                        // DBNAME ABC and description Demo; a repeated DBNAME makes Add throw.
                        administraties.Add(rdr[1].ToString(), string.Format("[{0}] {1}", rdr[1], rdr[0]));
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure, including connection errors and duplicate names, is logged and
                // leaves an empty list instead of propagating.
                Logger.Write(ex);
                administraties.Clear();
            }
            finally
            {
                // Restores the cursor saved before the wait cursor, also after a failure.
                Cursor.Current = savedCursor;
            }
        }

        #endregion
    }
}
