/*
 * Reads sales from a Unit4 Multivers database over an ODBC DSN and presents it as cost-centre
 * rows. The debtor takes the place of the ledger account, and the article group takes the place of
 * the cost centre. Credentials entered on the settings form are copied into Username and Password,
 * which are then used to list the administrations in the MVLMAIN database. The chosen
 * administration's DBNAME goes into the connection string used by Inlezen. Inlezen totals net
 * turnover per debtor and article group from January 1 to the end of the given month and returns
 * the rows sorted by article group and then debtor.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Odbc;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using ValbeVel;
using ObriZa.Forms;

namespace ObriZa
{
    public class Unit4MultiversElreRel_Kostenplaatsen : PakketKoppelingBaseKostenplaatsen
    {
        /// <summary>
        /// Created on first access to Formulier and cleared when the form is disposed.
        /// </summary>
        private FrmUnit4Multivers formulier;
        /// <summary>
        /// Key is the DBNAME of an administration; value is the display text "[DBNAME]
        /// OMSCHRIJVING".
        /// </summary>
        private Dictionary<string, string> administraties = new Dictionary<string, string>();

        private string ConnectionString
        {
            get
            {
                // Throws when no administration is selected, before any connection is attempted.
                if (string.IsNullOrEmpty(this.Administratie))
                {
                    throw new Exception("Selecteer eerst een administratie");
                }

                OdbcConnectionStringBuilder sbOdbc = new OdbcConnectionStringBuilder();
                sbOdbc.Dsn = SettingsDBKoppeling.MultiversODBCDsn;
                sbOdbc.Add("UID", this.Username);
                sbOdbc.Add("PWD", this.Password);
                // AdministratieID is null when the selected text matches no loaded administration.
                sbOdbc.Add("DB", this.AdministratieID);
                return sbOdbc.ConnectionString;
            }
        }

        private string AdministratieID
        {
            get
            {
                // Reverse lookup from display text to DBNAME; the first match wins.
                return this.administraties
                    .Where(admin => admin.Value.Equals(this.Administratie))
                    .Select(admin => admin.Key)
                    .FirstOrDefault();
            }
        }

        public override Form Formulier
        {
            get
            {
                if (this.formulier == null)
                {
                    this.formulier = new FrmUnit4Multivers();
                    this.formulier.Disposed += new EventHandler(formulier_Disposed);
                    this.formulier.OnSettingsChanged += new EventHandler(formulier_OnSettingsChanged);
                    // A new form starts with the stored credentials, so reopening it shows what
                    // was entered last time.
                    this.formulier.Gebruikersnaam = this.Username;
                    this.formulier.Wachtwoord = this.Password;
                }

                return this.formulier;
            }
        }

        void formulier_OnSettingsChanged(object sender, EventArgs e)
        {
            this.Username = this.formulier.Gebruikersnaam;
            this.Password = this.formulier.Wachtwoord;

            // With either field empty, no lookup is attempted and the list is emptied.
            // AdministratiesChanged is raised in both branches, so listeners always see the
            // current state.
            if (string.IsNullOrEmpty(this.formulier.Gebruikersnaam) || string.IsNullOrEmpty(this.formulier.Wachtwoord))
            {
                this.administraties = new Dictionary<string, string>();
            }
            else
            {
                this.GetAdministraties();
            }

            this.AdministratiesChanged();
        }

        void formulier_Disposed(object sender, EventArgs e)
        {
            this.formulier = null;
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
                // Values are returned in dictionary order, unsorted. An empty or null dictionary
                // yields an empty list.
                if (this.administraties != null && this.administraties.Count > 0)
                {
                    return this.administraties.Values.ToList();
                }
                return new List<string>();
            }
        }

        public override string FinancieelPakket
        {
            get { return "Unit4 Multivers ElreRel"; }
        }

        public override string PakketID
        {
            get { return "Unit4 Multivers ElreRel"; }
        }

        public override bool Beschikbaar
        {
            get
            {
                // Available only when the license list contains this license type.
                return SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.ULTRACOSM);
            }
        }


        /// <summary>
        /// Inlezen omzet per debiteur en artikelgroep van Unit4Multivers ElreRel
        /// </summary>
        /// <returns>Omzet per debiteur en artikelgroep</returns>
        public override DataTable Inlezen(int periode, int jaar)
        {
            DataTable dtGegevens = new DataTable();

            // toevoegen kolommen
            dtGegevens.Columns.AddRange(new[] { 
                new DataColumn("GrootboekNr", typeof(string)),
                new DataColumn("Omschrijving", typeof(string)),
                new DataColumn("Kostenplaatscode", typeof(string)),
                new DataColumn("Kostenplaatsomschrijving", typeof(string)),
                new DataColumn("Debet", typeof(string)),
                new DataColumn("Credit", typeof(string))
            });

            // query opbouwen
            string sQuery = string.Format("SELECT DEBITEUR.CDDEBITEUR, DEBITEUR.NAAM, DEBITEUR.WOONPLAATS, ARTIKELGROEP.CDARTGROEP, ARTIKELGROEP.OMSCHR, SUM(FACTOPDRACHTREGEL.NETTOOMZET) " +
                "FROM SYSADM.ARTIKEL ARTIKEL, " +
                "     SYSADM.ARTIKELGROEP ARTIKELGROEP, " +
                "     SYSADM.DEBITEUR DEBITEUR, " +
                "     SYSADM.FACTOPDRACHTREGEL FACTOPDRACHTREGEL, " +
		        "     SYSADM.FACTUREEROPDRACHT FACTUREEROPDRACHT " +
                "WHERE ARTIKEL.CDARTGROEP = ARTIKELGROEP.CDARTGROEP AND " +
                "   DEBITEUR.CDDEBITEUR = FACTUREEROPDRACHT.CDDEBITEUR AND " +
                "   FACTOPDRACHTREGEL.FACTUUROPDRACHT = FACTUREEROPDRACHT.FACTUUROPDRACHT AND " +
                "   FACTOPDRACHTREGEL.CDARTIKEL = ARTIKEL.CDARTIKEL AND " +
                "	((FACTUREEROPDRACHT.FACTUURDATUM>={{d '{0}-01-01'}})) AND " +
                "   ((FACTUREEROPDRACHT.FACTUURDATUM<={{d '{0}-{1:00}-{2}'}})) " +
                "GROUP BY DEBITEUR.CDDEBITEUR, DEBITEUR.NAAM, DEBITEUR.WOONPLAATS, ARTIKELGROEP.CDARTGROEP, ARTIKELGROEP.OMSCHR " +
		        "ORDER BY DEBITEUR.CDDEBITEUR, ARTIKELGROEP.CDARTGROEP",
                jaar, periode, DateTime.DaysInMonth(jaar, periode));

            // query als komdmando uitvoeren
            using (OdbcConnection oConnection = new OdbcConnection(ConnectionString))
            {
                oConnection.Open();

                OdbcCommand oCommand = new OdbcCommand(sQuery, oConnection);
                OdbcDataReader odrProefBalans = oCommand.ExecuteReader();

                while (odrProefBalans.Read())
                {
                    string sGrootboekCode = odrProefBalans[0].ToString().Trim();
                    // Column 5 is the SUM of net turnover. Convert.ToDecimal throws on a DBNull
                    // sum.
                    decimal bBedrag = Convert.ToDecimal(odrProefBalans[5]);

                    // Filter inserts the debtor code and article group quoted, so they are compared
                    // as text; only a row of the same debtor and article group is updated.
                    string sFilter = string.Format("GrootboekNr = '{0}' AND Kostenplaatscode = '{1}'", sGrootboekCode.Replace("'", "''"), odrProefBalans[3].ToString().Trim().Replace("'", "''"));
                    DataRow[] drKostenplaatsen = dtGegevens.Select(sFilter);
                    
                    // bestaande rekening bijwerken
                    if (drKostenplaatsen.Count() > 0)
                    {
                        DataRow dr = drKostenplaatsen[0];

                        try
                        {
                            dr.BeginEdit();
                            // Debet and Credit are read back as text and reparsed. A parse failure
                            // cancels the edit and leaves the row unchanged.
                            decimal bDebet = decimal.Parse(dr["Debet"].ToString());
                            decimal bCredit = decimal.Parse(dr["Credit"].ToString());

                            // The amount is added to the existing row of the same debtor and
                            // article group.
                            if (bBedrag > 0)
                            {
                                bDebet += bBedrag;
                            }
                            else
                            {
                                // bBedrag is negative or zero here, so subtracting it adds its
                                // absolute value to Credit: a credit of 5 plus an amount of -3
                                // gives 8.
                                bCredit -= bBedrag;
                            }
                            dr["Debet"] = bDebet;
                            dr["Credit"] = bCredit;
                            dr.EndEdit();
                        }
                        catch (Exception)
                        {
                            dr.CancelEdit();
                        }
                    }
                    else
                    {
                        // rekening toevoegen
                        dtGegevens.Rows.Add(new object[] { 
                            // [0] Grootboeknummer
                            odrProefBalans[0].ToString().Trim(), 
                            // [1] Omschrijving
                            odrProefBalans[1].ToString().Trim() + " / " + odrProefBalans[2].ToString().Trim(),
                            // [2] Kostenplaatscode
                            odrProefBalans[3].ToString().Trim(),
                            // [3] Kostenplaatsomschrijving
                            odrProefBalans[4].ToString().Trim(),
                            // [4] Debet
                            bBedrag > 0 ? bBedrag.ToString().Trim() : "0", 
                            // [5] Credit
                            bBedrag < 0 ? (bBedrag * -1).ToString().Trim() : "0" });
                    }
                }
            }

            // Sorting through the default view and ToTable returns a new table ordered by article
            // group code, then debtor code, compared as strings.
            DataView dvSorted = dtGegevens.DefaultView;
            dvSorted.Sort = "Kostenplaatscode, GrootboekNr";
            return dvSorted.ToTable();
        }

        public override string Validate()
        {
            string sMelding = null;

            // Uses the form's current user name while the form exists and falls back to the stored
            // Username otherwise. Only the user name is checked.
            if (string.IsNullOrEmpty(this.formulier != null ? this.formulier.Gebruikersnaam : this.Username))
            {
                sMelding = "AccountRequiered";
            }

            return sMelding;
        }

        private void GetAdministraties()
        {
            // Cleared up front so that a failed load leaves no stale administrations.
            administraties.Clear();
            Cursor oldCursor = Cursor.Current;

            try
            {
                Cursor.Current = Cursors.WaitCursor;
                string sQuery = "SELECT ADMINISTRATIES.OMSCHRIJVING, ADMINISTRATIES.DBNAME FROM PUBLIC.ADMINISTRATIES ADMINISTRATIES";

                OdbcConnectionStringBuilder sbOdbc = new OdbcConnectionStringBuilder();
                sbOdbc.Dsn = SettingsDBKoppeling.MultiversODBCDsn;

                // UID and PWD are added only when set, leaving any login the DSN itself provides
                // in effect.
                if (!string.IsNullOrEmpty(this.Username))
                {
                    sbOdbc.Add("UID", this.Username);
                }

                if (!string.IsNullOrEmpty(this.Password))
                {
                    sbOdbc.Add("PWD", this.Password);
                }

                // The administration list comes from MVLMAIN, not from an administration database.
                sbOdbc.Add("DB", "MVLMAIN");

                using (OdbcConnection oConnection = new OdbcConnection(sbOdbc.ConnectionString))
                {
                    oConnection.Open();

                    OdbcCommand oCommand = new OdbcCommand(sQuery, oConnection);
                    OdbcDataReader odr = oCommand.ExecuteReader();
                    while (odr.Read())
                    {
                        // Add throws on a duplicate DBNAME. The catch logs the exception and
                        // clears the whole list.
                        administraties.Add(odr[1].ToString(), string.Format("[{0}] {1}", odr[1], odr[0]));
                    }
                }
            }

            catch (Exception ex)
            {
                Logger.Write(ex);
                administraties.Clear();
            }
            finally
            {
                // The cursor saved before the wait cursor was set is restored whether the load
                // succeeded or failed.
                Cursor.Current = oldCursor;
            }
        }
    }
}
