/*
 * Reads one period's ledger amounts from a SQL Server database, consolidates them over an
 * organisation tree and returns them as debit and credit rows. It also drives the settings form
 * that picks which database, consolidation and organisation to read. GetAdministraties lists the
 * server's databases and their consolidation structures into lists bound to three cascading combo
 * boxes. Picking an organisation stores one key "database/consolidation/organisation", and its
 * display text, with that key between "(|" and "|)", becomes Administratie. ConnectionString and
 * Inlezen read the selection back: Inlezen builds OrganisatieSaldo nodes from consolidation rows
 * and their journal lines, and TotaalOrganisatie folds a subtree into one amount per account and
 * verloop code.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using ValbeVel;
using ObriZa.Forms;

namespace ObriZa
{
    /// <summary>
    /// Administratie and the administraties dictionary are filled through the form. Inlezen
    /// rebuilds its own lists on every call, so nothing from one read carries over to the next.
    /// </summary>
    public class Exsion_Kostenplaatsen : SQLServerPakketkoppelingKostenplaatsen
    {
        #region Private data members

        /// <summary>
        /// Holds every consolidation node, whatever its depth, so that any node can be found by key
        /// without walking the tree. Reset at the start of Inlezen.
        /// </summary>
        private List<OrganisatieSaldo> plattelijstorganisatiesaldi = null;
        /// <summary>
        /// Distinct accounts seen during Inlezen, keyed by RekeningItem.Nummer; the descriptions of
        /// the first row for a number are kept.
        /// </summary>
        private List<RekeningItem> Rekeningen = null;
        /// <summary>
        /// Distinct verloop codes seen during Inlezen, including an empty code from rows without
        /// journal lines.
        /// </summary>
        private List<VerloopItem> Verlopen = null;
        /// <summary>
        /// Data source of the database combo box; each entry carries its consolidations and their
        /// organisations.
        /// </summary>
        public List<ExsionDatabase> exsiondatabases;
        /// <summary>
        /// Maps "database/consolidation/organisation" to its display text. Only the organisation
        /// combo handler adds to it, after clearing it, so it holds at most one entry.
        /// </summary>
        private Dictionary<string, string> administraties = new Dictionary<string, string>();
        private FrmExsion formulier;
        /// <summary>
        /// Display text of the chosen selection, with the key between "(|" and "|)";
        /// ConnectionString and GetAdministraties parse it back out.
        /// </summary>
        private string administratie;

        #endregion

        #region Interne klassen

        /// <summary>
        /// One node of the consolidation tree: its own balances in Rekeningsaldi, its children in
        /// Organisatiesaldi, and the share with which it counts towards its parent.
        /// </summary>
        private class OrganisatieSaldo
        {
            #region Data members

            private string orgnr;
            /// <summary>
            /// Kept on a 0 to 100 scale: TotaalOrganisatie divides it by 100 before multiplying.
            /// </summary>
            private decimal percentage;
            private ConsType constype;
            /// <summary>
            /// Child nodes. The same objects are also held in the flat list in the outer class.
            /// </summary>
            private List<OrganisatieSaldo> organisatiesaldi;
            /// <summary>
            /// Balances booked on this node itself, one entry per combined account number.
            /// </summary>
            private List<RekeningSaldo> rekeningsaldi;

            #endregion

            #region Properties

            public string Orgnr
            {
                get { return orgnr; }
                set { orgnr = value; }
            }
            public decimal Percentage
            {
                get { return percentage; }
                set { percentage = value; }
            }
            public ConsType ConsType
            {
                get { return constype; }
                set { constype = value; }
            }
            public List<OrganisatieSaldo> Organisatiesaldi
            {
                get { return organisatiesaldi; }
                set { organisatiesaldi = value; }
            }
            public List<RekeningSaldo> Rekeningsaldi
            {
                get { return rekeningsaldi; }
                set { rekeningsaldi = value; }
            }

            #endregion

            #region Constructor

            public OrganisatieSaldo()
            {
                Organisatiesaldi = new List<OrganisatieSaldo>();
                Rekeningsaldi = new List<RekeningSaldo>();
            }

            #endregion
        }
        /// <summary>
        /// Balances of one account on one node, split by verloop code.
        /// </summary>
        private class RekeningSaldo
        {
            #region Data members

            private string reknr;
            private List<VerloopSaldo> verloopsaldi;

            #endregion

            #region Properties

            public string Reknr
            {
                get { return reknr; }
                set { reknr = value; }
            }
            public List<VerloopSaldo> Verloopsaldi
            {
                get { return verloopsaldi; }
                set { verloopsaldi = value; }
            }

            #endregion

            #region Constructor

            public RekeningSaldo()
            {
                Verloopsaldi = new List<VerloopSaldo>();
            }

            #endregion
        }
        /// <summary>
        /// Sum of all journal amounts for one node, account and verloop code.
        /// </summary>
        private class VerloopSaldo
        {
            #region Data members

            private string verlcode;
            private decimal bedrag;

            #endregion

            #region Properties

            public string Verlcode
            {
                get { return verlcode; }
                set { verlcode = value; }
            }
            public decimal Bedrag
            {
                get { return bedrag; }
                set { bedrag = value; }
            }

            #endregion
        }
        /// <summary>
        /// The values 1 and 2 match the type column read in Inlezen. Integral makes a node count at
        /// 100% whatever its stored percentage.
        /// </summary>
        private enum ConsType
        {
            Integral = 1,
            Proportional = 2
        }
        /// <summary>
        /// Nummer and Omschrijving hold the account combined with the counter organisation. Reknr,
        /// Rekoms, Orgnr and Orgoms keep the separate values for the output format. Saldibalans is
        /// "J" or "N" and decides whether the account is written out.
        /// </summary>
        private class RekeningItem
        {
            #region Data members

            private string nummer;
            private string omschrijving;
            private string reknr;
            private string rekoms;
            private string orgnr;
            private string orgoms;
            private string saldibalans;

            #endregion

            #region Properties

            public string Nummer
            {
                get { return nummer; }
                set { nummer = value; }
            }
            public string Omschrijving
            {
                get { return omschrijving; }
                set { omschrijving = value; }
            }
            public string Reknr
            {
                get { return reknr; }
                set { reknr = value; }
            }
            public string Rekoms
            {
                get { return rekoms; }
                set { rekoms = value; }
            }
            public string Orgnr
            {
                get { return orgnr; }
                set { orgnr = value; }
            }
            public string Orgoms
            {
                get { return orgoms; }
                set { orgoms = value; }
            }
            public string Saldibalans
            {
                get { return saldibalans; }
                set { saldibalans = value; }
            }

            #endregion
        }
        /// <summary>
        /// One verloop code with the description of the first row that carried it.
        /// </summary>
        private class VerloopItem
        {
            #region Data members

            private string code;
            private string omschrijving;

            #endregion

            #region Properties

            public string Code
            {
                get { return code; }
                set { code = value; }
            }

            public string Omschrijving
            {
                get { return omschrijving; }
                set { omschrijving = value; }
            }

            #endregion
        }

        #endregion

        #region Interface implementatie: PakketKoppelingKostenplaatsen


        /// <summary>
        /// Created on first use and wired once. After the form is disposed, the next access builds
        /// and wires a fresh one, because formulier_Disposed resets the field.
        /// </summary>
        public override Form Formulier
        {
            get
            {
                if (formulier == null)
                {
                    formulier = new FrmExsion();
                    formulier.Disposed += new EventHandler(formulier_Disposed);

                    // Pressing save in the form copies the credentials back and reloads the
                    // selection lists, through formulier_OnSettingsChanged.
                    formulier.OnSettingsChanged += new EventHandler(formulier_OnSettingsChanged);
                    formulier.Gebruikersnaam = Username;
                    formulier.Wachtwoord = Password;

                    // The three handlers cascade: a database fills the consolidation box, a
                    // consolidation fills the organisation box, and an organisation sets the
                    // administratie.
                    formulier.cmbExsionDatabase.SelectedIndexChanged += new EventHandler(cmbExsionDatabase_SelectedIndexChanged);
                    formulier.cmbExsionConsolidatie.SelectedIndexChanged += new EventHandler(cmbExsionConsolidatie_SelectedIndexChanged);
                    formulier.cmbExsionOrganisatie.SelectedIndexChanged += new EventHandler(cmbExsionOrganisatie_SelectedIndexChanged);
                }

                return formulier;
            }
        }

        /// <summary>
        /// Credentials must be copied back before GetAdministraties runs, because it builds its
        /// connection strings from Username and Password.
        /// </summary>
        private void formulier_OnSettingsChanged(object sender, EventArgs e)
        {
            Username = formulier.Gebruikersnaam;
            Password = formulier.Wachtwoord;
            GetAdministraties();
            AdministratiesChanged();
        }

        /// <summary>
        /// Dropping the reference makes Formulier create a new form next time, instead of returning
        /// a disposed one.
        /// </summary>
        private void formulier_Disposed(object sender, EventArgs e)
        {
            formulier = null;
        }

        /// <summary>
        /// Connects to the database named first in the selected key. Throws when no administratie
        /// or server is set, or when the display text lacks the "(|" marker.
        /// </summary>
        private string ConnectionString
        {
            get
            {
                if (string.IsNullOrEmpty(Administratie))
                {
                    throw new Exception("Selecteer eerst een administratie");
                }
                if (string.IsNullOrEmpty(DBServer))
                {
                    throw new Exception("Er is geen Sql-server opgegeven");
                }
                SqlConnectionStringBuilder sqlc = new SqlConnectionStringBuilder();

                sqlc.DataSource = DBServer;

                if (!Administratie.Contains("(|")) throw new Exception("Er is geen Sql-server opgegeven");
                // Administratie carries the selection as "name
                // (|database/consolidation/organisation|)". The text after the last "(|" and
                // before the next "|)" is split on '/', so fewer than three parts makes
                // administratiedetails[1] or administratiedetails[2] throw IndexOutOfRange.
                string administratie = Administratie.Split(new string[] { "(|" }, StringSplitOptions.None).Last().Split(new string[] { "|)" }, StringSplitOptions.None).First();
                string[] administratiedetails = administratie.Split('/');
                string database = administratiedetails[0];
                string consolidatie = administratiedetails[1];
                string organisatie = administratiedetails[2];

                sqlc.InitialCatalog = database;
                sqlc.PersistSecurityInfo = true;

                // SQL authentication is used only when both a user name and a password are filled
                // in; otherwise the Windows identity is used.
                if (!string.IsNullOrEmpty(Username) && !string.IsNullOrEmpty(Password))
                {
                    sqlc.UserID = Username;
                    sqlc.Password = Password;
                }
                else
                {
                    sqlc.IntegratedSecurity = true;
                }
                sqlc.ConnectTimeout = SQLTimeout;
          
                return sqlc.ConnectionString;
            }
        }
        private string DBServer
        {
            get
            {
                return SettingsDBKoppeling.ExsionSQLServer;
            }
        }

        public override bool? RequieresLogin
        {
            get
            {
                return null;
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
        /// Returns the display texts sorted by name, not the keys.
        /// </summary>
        public override List<string> Administraties
        {
            get
            {
                return administraties.Values.OrderBy(naam => naam).ToList();
            }
        }

        public override string FinancieelPakket
        {
            get
            {
                return "Exsion (ExQL)";
            }
        }

        public override string PakketID
        {
            get
            {
                return "Exsion_sql";
            }
        }

        public override bool Beschikbaar
        {
            get
            {
                // True when the licence list contains DBEXSION or DBALLES.
                return SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.DBEXSION || t == SettingsDBKoppeling.LicentieType.DBALLES);
            }
        }

        /// <summary>
        /// Returns one row per booked account, verloop code and amount that is not zero, rolled up
        /// to the selected organisation. Any exception is logged and passed on to the caller.
        /// </summary>
        public override DataTable Inlezen(int periode, int jaar)
        {
            DataTable tabel = new DataTable();
            tabel.Columns.AddRange(new DataColumn[] { new DataColumn("GrootboekNr", typeof(string)), new DataColumn("Omschrijving", typeof(string)), new DataColumn("Kostenplaatscode", typeof(string)), new DataColumn("Kostenplaatsomschrijving", typeof(string)), new DataColumn("Debet", typeof(string)), new DataColumn("Credit", typeof(string)) });
            Rekeningen = new List<RekeningItem>();
            Verlopen = new List<VerloopItem>();
            plattelijstorganisatiesaldi = new List<OrganisatieSaldo>();
            // Indexed by level: each slot holds the key of the node last read at that level, so a
            // deeper row can find its parent. Slot 0 is not written.
            string[] pathorg = new string[100];
            // Two-digit year followed by two-digit period: jaar 2023 and periode 4 give "2304",
            // which is matched against jnlm.pernr.
            string speriode = (jaar % 100).ToString("00") + periode.ToString("00");
            try
            {
            // Throws when no administraties entry has Administratie as its display text. The
            // exception is logged and rethrown by the catch below.
            string administratiefulldetails = administraties.First(a => a.Value.Equals(this.Administratie)).Key;
            // Part 1 of the key is the consolidation number used in the query. Part 2 is the
            // organisation key, which may have the built "child_parent" form.
            string selorganisatie = administratiefulldetails.Split('/').ToArray()[1];
            string selsuborganisatie = administratiefulldetails.Split('/').ToArray()[2];
            // LEFT JOIN yields each orsr row once per journal line of its organisation in the
            // period, or once with NULL journal columns when there are none. Column 10 is 'J' when
            // rekalt is empty, NULL or has no rekb row, since a comparison with NULL is not true.
            // Rows arrive in orsvlg order.
            string query = "SELECT orsr.orsvlg, orsr.orsins, orsr.orgnr, orsr.orseig, jnlm.reknr, rekb.rekoms, jnlm.di1nr, di1b.di1oms, jnlm.jnlbdg, orsr.orstpe, (CASE WHEN rekb.rekalt <> '' THEN 'N' ELSE 'J' END), jnlm.orgnr_cor, orgb.orgoms FROM orsr LEFT JOIN jnlm ON jnlm.orgnr = orsr.orgnr AND jnlm.pernr = @pernr LEFT JOIN rekb ON rekb.reknr = jnlm.reknr LEFT JOIN di1b ON di1b.di1nr = jnlm.di1nr LEFT JOIN orgb ON orgb.orgnr = jnlm.orgnr_cor WHERE orsnr = @orsnr ORDER BY orsr.orsvlg";
            OrganisatieSaldo organisatiesaldo = null;
                using (SqlConnection connec = new SqlConnection(ConnectionString))
                {
                    connec.Open();
                    using (var cmd = new SqlCommand(query, connec) { CommandTimeout = SQLTimeout })
                    {
                        cmd.Parameters.AddWithValue("@orsnr", selorganisatie);
                        cmd.Parameters.AddWithValue("@pernr", speriode);
                        SqlDataReader readec = cmd.ExecuteReader();
                        while (readec.Read())
                        {
                            // Level of the row; 1 marks a top node.
                            int editlevel = readec.IsDBNull(0) ? 0 : readec.GetInt32(0);
                            // Level at which the node is inserted; its parent is the node last
                            // read one level up.
                            int editlevelref = readec.IsDBNull(1) ? 0 : readec.GetInt32(1);
                            string orgnr = readec[2].ToString().Trim();
                            double percentage = readec.IsDBNull(3) ? 0 : readec.GetDouble(3);
                            string reknr = readec[4].ToString().Trim();
                            string rekoms = readec[5].ToString().Trim();
                            string verlcode = readec[6].ToString().Trim();
                            string verloms = readec[7].ToString().Trim();
                            double bedrag = readec.IsDBNull(8) ? 0 : readec.GetDouble(8);
                            // Only 2 selects Proportional; 1, any other value and NULL (read as 0)
                            // give Integral.
                            int conssys = readec.IsDBNull(9) ? 0 : readec.GetInt32(9);
                            string saldibalans = readec[10].ToString().Trim();
                            string boekorgnr = readec[11].ToString().Trim();
                            string boekorgoms = readec[12].ToString().Trim();

                            string reknrtemp = reknr;
                            string rekomstemp = rekoms;
                            string boekorgnrtemp = boekorgnr;
                            string boekorgomstemp = boekorgoms;

                            // With a counter organisation, the account key becomes account plus
                            // counter organisation number, so the same account against different
                            // counter organisations is summed separately. Example: account "4000"
                            // with counter "12" gives key "400012".
                            if (!String.IsNullOrEmpty(boekorgnr))
                            {
                                reknr += boekorgnr;
                                rekoms = boekorgnr + " " + boekorgoms;
                            }
                            decimal percent = Convert.ToDecimal(percentage);
                            decimal bed = Convert.ToDecimal(bedrag);

                            ConsType actueletype = ConsType.Integral;
                            if (conssys == 2) actueletype = ConsType.Proportional;

                            // A row at level 1 starts a root node, or reuses it for further
                            // journal rows. Its own journal amounts are stored like any other node.
                            OrganisatieSaldo suborganisatiesaldo = null;
                            if (editlevel == 1)
                            {
                                organisatiesaldo = plattelijstorganisatiesaldi.FirstOrDefault(x => x.Orgnr == orgnr);
                                if (organisatiesaldo == null)
                                {
                                    organisatiesaldo = new OrganisatieSaldo() { Orgnr = orgnr, Percentage = percent, ConsType = actueletype };
                                    plattelijstorganisatiesaldi.Add(organisatiesaldo);
                                }
                                pathorg[1] = orgnr;
                                suborganisatiesaldo = organisatiesaldo;
                            }
                            else
                            {
                                // Trace: root "A" sets pathorg[1]. A row with orgnr "B" and orsins
                                // 2 has parent pathorg[1] = "A", gets key "B_A" and sets
                                // pathorg[2]. A later "C" with orsins 3 becomes "C_B_A".
                                string parent = pathorg[editlevelref - 1];
                                organisatiesaldo = plattelijstorganisatiesaldi.FirstOrDefault(x => x.Orgnr == parent);
                                // A row whose parent is not in the flat list is dropped with its
                                // amounts, and pathorg is left unchanged.
                                if (organisatiesaldo == null) continue;
                                orgnr = orgnr + "_" + parent;
                                // Lookup before creation is needed because the join repeats the
                                // same orsr row for every journal line.
                                suborganisatiesaldo = organisatiesaldo.Organisatiesaldi.FirstOrDefault(x => x.Orgnr == orgnr);
                                if (suborganisatiesaldo == null)
                                {
                                    suborganisatiesaldo = new OrganisatieSaldo() { Orgnr = orgnr, Percentage = percent, ConsType = actueletype };
                                    organisatiesaldo.Organisatiesaldi.Add(suborganisatiesaldo);
                                    // Added to the flat list as well, so that deeper rows and the
                                    // selection lookup after the loop can find it by key.
                                    plattelijstorganisatiesaldi.Add(suborganisatiesaldo);
                                }

                                pathorg[editlevelref] = orgnr;
                            }
                                // Every row registers its account and verloop code, even when the
                                // amount is zero or the journal columns are empty.
                                RekeningItem rekeningitem = Rekeningen.FirstOrDefault(x => x.Nummer == reknr);
                                if (rekeningitem == null)
                                {
                                    Rekeningen.Add(new RekeningItem() { Nummer = reknr, Omschrijving = rekoms, Reknr = reknrtemp, Rekoms = rekomstemp, Orgnr = boekorgnrtemp, Orgoms = boekorgomstemp, Saldibalans = saldibalans });
                                }

                                VerloopItem verloopitem = Verlopen.FirstOrDefault(x => x.Code == verlcode);
                                if (verloopitem == null)
                                {
                                    Verlopen.Add(new VerloopItem() { Code = verlcode, Omschrijving = verloms });
                                }
                                // Amounts land on the node of this row itself, never on its
                                // parent. TotaalOrganisatie rolls them up later.
                                RekeningSaldo rekeningsaldo = suborganisatiesaldo.Rekeningsaldi.FirstOrDefault(x => x.Reknr == reknr);
                                if (rekeningsaldo == null)
                                {
                                    rekeningsaldo = new RekeningSaldo();
                                    suborganisatiesaldo.Rekeningsaldi.Add(rekeningsaldo);
                                }
                                rekeningsaldo.Reknr = reknr;
                                VerloopSaldo verloopsaldo = rekeningsaldo.Verloopsaldi.FirstOrDefault(x => x.Verlcode == verlcode);
                                if (verloopsaldo == null)
                                {
                                    verloopsaldo = new VerloopSaldo();
                                    rekeningsaldo.Verloopsaldi.Add(verloopsaldo);
                                }
                                verloopsaldo.Verlcode = verlcode;
                                // Repeated rows for the same node, account and verloop code add up
                                // here.
                                verloopsaldo.Bedrag += bed;
                        }
                    }
                    // Only the subtree rooted at the selected organisation is totalled. When the
                    // key does not match any node, an empty table with its columns is returned.
                    organisatiesaldo = plattelijstorganisatiesaldi.FirstOrDefault(x => x.Orgnr == selsuborganisatie);
                    if (organisatiesaldo == null) return tabel;

                    // Writes every "J" account with a non-empty number against every verloop code
                    // seen. Combinations that total zero are dropped below.
                    foreach (RekeningItem rekeningitem in Rekeningen.Where(x => !string.IsNullOrEmpty(x.Nummer) && x.Saldibalans == "J"))
                    {
                        RekeningItem hoofdrekeningitem = rekeningitem;
                        foreach (VerloopItem verloopitem in Verlopen)
                        {
                            VerloopItem hoofdverloopitem = verloopitem;
                            List<Opmaakgegeven> opmaakgegevens = new List<Opmaakgegeven>();
                            // Codes a to d are the values the customer's format templates can use.
                            // a is the account number followed by only the digits of the verloop
                            // code; for example "4000" with "V12" gives "400012".
                            opmaakgegevens.Add(new Opmaakgegeven() { Code = "a", Waarde = hoofdrekeningitem.Reknr + FilterNietCijfers(hoofdverloopitem.Code) });
                            opmaakgegevens.Add(new Opmaakgegeven() { Code = "b", Waarde = hoofdverloopitem.Code + " " + hoofdrekeningitem.Rekoms });
                            opmaakgegevens.Add(new Opmaakgegeven() { Code = "c", Waarde = hoofdrekeningitem.Orgnr });
                            opmaakgegevens.Add(new Opmaakgegeven() { Code = "d", Waarde = hoofdrekeningitem.Orgoms });

                            var reknr = DataUtilities.BepaalWaardeViaOpmaakExtra(KlantRelatie.OpmaakRekeningnummer, opmaakgegevens);
                            var omschrijving = DataUtilities.BepaalWaardeViaOpmaakExtra(KlantRelatie.OpmaakRekeningomschrijving, opmaakgegevens);
                            var kostenplaatscode = DataUtilities.BepaalWaardeViaOpmaakExtra(KlantRelatie.OpmaakKostenplaatscode, opmaakgegevens);
                            var kostenplaatsomschrijving = DataUtilities.BepaalWaardeViaOpmaakExtra(KlantRelatie.OpmaakKostenplaatsomschrijving, opmaakgegevens);

                            // Uses the combined account number, the same key under which the
                            // balances were stored.
                            decimal bedrag = TotaalOrganisatie(organisatiesaldo, hoofdrekeningitem.Nummer, hoofdverloopitem.Code);
                            // Positive totals go to Debet and negative ones to Credit as their
                            // absolute value, with "0" on the other side. For example, -125.50
                            // gives "0" and "125.50". Amounts are written with the current
                            // culture's decimal format.
                            if (bedrag != 0) tabel.Rows.Add(reknr, omschrijving, kostenplaatscode, kostenplaatsomschrijving, bedrag > 0 ? bedrag.ToString() : "0", bedrag > 0 ? "0" : Math.Abs(bedrag).ToString());
                        }
                    }
                }
            }
            catch (Exception dbex)
            {
                // Logs and rethrows with the original stack, so callers still see the failure.
                Logger.Write(dbex);
                throw;
            }
            return tabel;
        }

        /// <summary>
        /// Keeps every character that Char.IsNumber accepts, in order. For example, "V12a" gives
        /// "12", and a code without digits gives "".
        /// </summary>
        string FilterNietCijfers(string code)
        {
            string returnstring = "";
            foreach (char chr in code)
            {
                if (Char.IsNumber(chr)) returnstring += chr;
            }
            return returnstring;
        }

        /// <summary>
        /// Totals one account and verloop code over a node and its descendants. Example: R holds
        /// 10, leaf A is Proportional at 60 with 200, B is Integral with 20 and a Proportional 50
        /// child C holding 40. A adds 120, B adds 20 + 20 = 40 at 100%, and R adds 10, for 170 in
        /// all.
        /// </summary>
        decimal TotaalOrganisatie(OrganisatieSaldo organisatiesaldo, string rekeningnummer, string verloopcode)
        {
            decimal returnwaarde = 0;
            RekeningSaldo rs = null;
            VerloopSaldo vs = null;

            foreach (OrganisatieSaldo suborganisatiesaldo in organisatiesaldo.Organisatiesaldi)
            {
                decimal percentage = suborganisatiesaldo.Percentage;
                // Integral overrides the stored percentage with 100, for a leaf and for a branch
                // with children of its own alike.
                if (suborganisatiesaldo.ConsType == ConsType.Integral) percentage = 100;

                // The recursive call also adds the child's own balance, so a branch is counted
                // once, scaled as a whole.
                if (suborganisatiesaldo.Organisatiesaldi.Count != 0)
                {
                    // The subtree total is scaled by the child's percentage. It is worked out
                    // before any of that child's own balances are counted.
                    returnwaarde += TotaalOrganisatie(suborganisatiesaldo, rekeningnummer, verloopcode) * (percentage / 100);
                }
                else
                {
                    // A leaf without the account or verloop code adds nothing; the loop moves on
                    // to the next child.
                    rs = suborganisatiesaldo.Rekeningsaldi.FirstOrDefault(x => x.Reknr == rekeningnummer);
                    if (rs == null) continue;
                    vs = rs.Verloopsaldi.FirstOrDefault(x => x.Verlcode == verloopcode);
                    if (vs == null) continue;
                    returnwaarde += vs.Bedrag * (percentage / 100);
                }
            }
            // The node's own balance is added unscaled. Its percentage is applied by the caller
            // when this node is a child, and the selected top node counts in full.
            rs = organisatiesaldo.Rekeningsaldi.FirstOrDefault(x => x.Reknr == rekeningnummer);
            if (rs == null) return returnwaarde;
            vs = rs.Verloopsaldi.FirstOrDefault(x => x.Verlcode == verloopcode);
            if (vs == null) return returnwaarde;
            returnwaarde += vs.Bedrag;
            return returnwaarde;
        }

        #endregion

        #region Overige Externe Interface Implementatie

        /// <summary>
        /// Returns null when a server is set, otherwise the string "GeenExsionServerOpgegeven".
        /// </summary>
        public override string Validate()
        {
            string resultdescription = null;

            if (string.IsNullOrEmpty(DBServer))
            {
                resultdescription = "GeenExsionServerOpgegeven";
            }
            return resultdescription;
        }

        #endregion

        #region Formulier

        /// <summary>
        /// Rebuilds the database list and restores the combo selection from Administratie. Any
        /// error is logged rather than thrown. It relies on formulier, which it is only called from
        /// here, through the form's settings event.
        /// </summary>
        private void GetAdministraties()
        {
            administraties.Clear();
            ExsionDatabase exsiondatabase = null;
            ExsionConsolidatie exsionconsolidatie = null;
            ExsionOrganisatie exsionorganisatie = null;
            exsiondatabases = new List<ExsionDatabase>();
            string[] pathorg = new string[100];

            try
            {
                if (!string.IsNullOrEmpty(DBServer))
                {
                    SqlConnectionStringBuilder sqlc = new SqlConnectionStringBuilder();
                    // The first builder reads the database list from master. The second gets its
                    // InitialCatalog reset for each database in turn.
                    SqlConnectionStringBuilder sqlc2 = new SqlConnectionStringBuilder();
                    sqlc.DataSource = DBServer;
                    sqlc.InitialCatalog = "master";
                    sqlc.PersistSecurityInfo = true;

                    sqlc2.DataSource = DBServer;
                    sqlc2.PersistSecurityInfo = true;

                    if (!string.IsNullOrEmpty(Username) && !string.IsNullOrEmpty(Password))
                    {
                        sqlc.UserID = Username;
                        sqlc.Password = Password;

                        sqlc2.UserID = Username;
                        sqlc2.Password = Password;
                    }
                    else
                    {
                        sqlc.IntegratedSecurity = true;
                        sqlc2.IntegratedSecurity = true;
                    }
                    sqlc.ConnectTimeout = SQLTimeout;
                    sqlc2.ConnectTimeout = SQLTimeout;

                    using (SqlConnection msqlc = new SqlConnection(sqlc.ConnectionString))
                    {
                    msqlc.Open();

                    // sp_databases returns one row per database on the server, with the name in
                    // column 0.
                    SqlCommand mSqlReadExsionDatabases = new SqlCommand("sp_databases", msqlc) { CommandTimeout = SQLTimeout };
                    mSqlReadExsionDatabases.CommandType = CommandType.StoredProcedure;

                    SqlDataReader mr = mSqlReadExsionDatabases.ExecuteReader();
                    int counts = 0;
                    string foundexsion = "gevonden databases: ";
                    while (mr.Read())
                    {
                        counts++;
                        string database = mr[0].ToString();
                        foundexsion += (database + ", ");
                        // The four system databases are skipped by a case-insensitive comparison;
                        // every other database is added.
                        if (!database.Equals("master", StringComparison.InvariantCultureIgnoreCase) && !database.Equals("model", StringComparison.InvariantCultureIgnoreCase) && !database.Equals("msdb", StringComparison.InvariantCultureIgnoreCase) && !database.Equals("tempdb", StringComparison.InvariantCultureIgnoreCase))
                        {
                            exsiondatabase = new ExsionDatabase();
                            exsiondatabase.Database = database;
                            // The database is added before its structure is read, so one whose
                            // query fails still shows up with whatever consolidations were read
                            // before the failure.
                            exsiondatabases.Add(exsiondatabase);
                            // Errors in one database are logged in the catch below, and the loop
                            // goes on with the next database.
                            try
                            {
                                // Ordered by consolidation number, then sequence, so all rows of
                                // one consolidation are adjacent and parents come before their
                                // children.
                                string queryec = "SELECT orsr.orsnr, orsb.orsoms, orsr.orsvlg, orsr.orsins, orsr.orgnr, orgb.orgoms FROM orsr JOIN orsb ON orsb.orsnr = orsr.orsnr JOIN orgb ON orgb.orgnr = orsr.orgnr ORDER BY orsr.orsnr, orsr.orsvlg";
                                sqlc2.InitialCatalog = database;
                                using (SqlConnection ec = new SqlConnection(sqlc2.ConnectionString))
                                {
                                if (ec.State == ConnectionState.Closed)
                                {
                                    ec.Open();
                                }
                                SqlCommand cmd = new SqlCommand(queryec, ec) { CommandTimeout = SQLTimeout };

                                string orsnrtemp = "";
                                SqlDataReader mre = cmd.ExecuteReader();
                                while (mre.Read())
                                {
                                    string orsnr = mre[0].ToString().Trim();
                                    string orsoms = mre[1].ToString().Trim();
                                    int orsvlg = mre.IsDBNull(2) ? 0 : mre.GetInt32(2);
                                    int insvlg = mre.IsDBNull(3) ? 0 : mre.GetInt32(3);
                                    string orgnr = mre[4].ToString().Trim();
                                    string orgoms = mre[5].ToString().Trim();
                                    // A new consolidation starts whenever the number changes from
                                    // the previous row, which relies on the ORDER BY above.
                                    if (orsnr != orsnrtemp)
                                    {
                                        exsionconsolidatie = new ExsionConsolidatie();
                                        exsionconsolidatie.Nummer = orsnr;
                                        exsionconsolidatie.Omschrijving = orsoms;
                                        exsiondatabase.Consolidaties.Add(exsionconsolidatie);
                                        orsnrtemp = orsnr;
                                    }
                                    exsionorganisatie = new ExsionOrganisatie();
                                    if (orsvlg == 1)
                                    {
                                        pathorg[1] = orgnr;
                                        exsionorganisatie.Nummer = orgnr;
                                        exsionorganisatie.Omschrijving = orgoms;
                                        exsionconsolidatie.Organisaties.Add(exsionorganisatie);
                                    }
                                    else
                                    {
                                        // Built the same way as in Inlezen, so an organisation
                                        // picked here matches a node key there.
                                        orgnr = orgnr + "_" + pathorg[insvlg - 1];
                                        exsionorganisatie.Nummer = orgnr;
                                        exsionorganisatie.Omschrijving = orgoms;
                                        exsionconsolidatie.Organisaties.Add(exsionorganisatie);
                                        pathorg[insvlg] = orgnr;
                                    }
                                }
                                }
                            }
                            catch(Exception exs) { Logger.Write(exs); }
                        }
                    }
                    // Binding the database list lets the SelectedIndexChanged handlers fill the
                    // consolidation and organisation boxes in turn.
                    formulier.cmbExsionDatabase.DataSource = exsiondatabases.OrderBy(x => x.Database).ToList();
                    formulier.cmbExsionDatabase.ValueMember = "Database";
                    formulier.cmbExsionDatabase.DisplayMember = "Database";
                    // Without a stored "(|...|)" selection the boxes keep their default items.
                    if (!Administratie.Contains("(|")) return;
                    string administratie = Administratie.Split(new string[] { "(|" }, StringSplitOptions.None).Last().Split(new string[] { "|)" }, StringSplitOptions.None).First();
                    string[] administratiedetails = administratie.Split('/');
                    string databasesel = administratiedetails[0];
                    string consolidatiesel = administratiedetails[1];
                    string organisatiesel = administratiedetails[2];
                    // Set in this order, because each box's list depends on the item selected in
                    // the box before it.
                    formulier.cmbExsionDatabase.SelectedValue = databasesel;
                    formulier.cmbExsionConsolidatie.SelectedValue = consolidatiesel;
                    formulier.cmbExsionOrganisatie.SelectedValue = organisatiesel;
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Write(ex);
            }
            // When nothing was chosen yet but the handlers produced an entry, that entry becomes
            // the administratie.
            if (administraties.Count > 0 && string.IsNullOrEmpty(Administratie))
            {
                Administratie = administraties.Values.First();
            }
        }

        /// <summary>
        /// Sorts the consolidations by description for display, while the selected value is the
        /// consolidation number.
        /// </summary>
        private void cmbExsionDatabase_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox cmb = sender as ComboBox;
            if (cmb == null) return;
            ExsionDatabase exsiondatabase = cmb.SelectedItem as ExsionDatabase;
            if (exsiondatabase == null) return;
            formulier.cmbExsionConsolidatie.DataSource = exsiondatabase.Consolidaties.OrderBy(x => x.Omschrijving).ToList();
            formulier.cmbExsionConsolidatie.ValueMember = "Nummer";
            formulier.cmbExsionConsolidatie.DisplayMember = "Omschrijving";
        }

        /// <summary>
        /// Sorts the organisations by description, while the selected value is the built
        /// organisation key.
        /// </summary>
        private void cmbExsionConsolidatie_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox cmb = sender as ComboBox;
            if (cmb == null) return;
            ExsionConsolidatie exsionconsolidatie = cmb.SelectedItem as ExsionConsolidatie;
            if (exsionconsolidatie == null) return;
            formulier.cmbExsionOrganisatie.DataSource = exsionconsolidatie.Organisaties.OrderBy(x => x.Omschrijving).ToList();
            formulier.cmbExsionOrganisatie.ValueMember = "Nummer";
            formulier.cmbExsionOrganisatie.DisplayMember = "Omschrijving";
        }

        private void cmbExsionOrganisatie_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox cmb = sender as ComboBox;
            if (cmb == null) return;
            ExsionOrganisatie exsionorganisatie = cmb.SelectedItem as ExsionOrganisatie;
            if (exsionorganisatie == null) return;

            // The clear runs before the checks below, so an incomplete selection leaves no
            // administratie at all.
            administraties.Clear();

            ExsionDatabase exsiondatabase = formulier.cmbExsionDatabase.SelectedItem as ExsionDatabase;
            ExsionConsolidatie exsionconsolidatie = formulier.cmbExsionConsolidatie.SelectedItem as ExsionConsolidatie;

            if (exsiondatabase == null || exsionconsolidatie == null || exsionorganisatie == null) return;
            // For example, database "FIN01", consolidation "10" and organisation "B_A" give
            // "FIN01/10/B_A". Inlezen later splits this key on '/'.
            string sleutel = exsiondatabase.Database + "/" + exsionconsolidatie.Nummer + "/" + exsionorganisatie.Nummer;
            string omschrijving = string.Format("{0} ({1})", exsionorganisatie.Omschrijving, sleutel);

            // The display text carries the key between "(|" and "|)", which ConnectionString and
            // GetAdministraties rely on to recover it.
            administraties.Add(sleutel, string.Format("{0} (|{1}|)", exsionorganisatie.Omschrijving, sleutel));
            AdministratiesChanged();
        }

        #endregion


    }
}
