/*
 * Reads general ledger balances split by cost centre from a web service and turns them into a
 * debit and credit table. When the settings form reports a changed environment code, the class
 * logs in and reloads the administration list, and the session key from that login is sent with
 * every later request. VoorbereidenInlezen must run before Inlezen: it loads the chart of
 * accounts, the cost centres and, for each year and cost centre, the booking lines into the shared
 * conversietabel. Inlezen then adds per-period ledger totals, sums everything up to the requested
 * period per ledger and cost centre, and returns one row per nonzero group. Each DoGet helper
 * builds a one-row request DataSet and returns the service's success flag, leaving the error text
 * in its ref string.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using BelvaRix;
using ObriZa.Forms;
using ValbeVel;
using Noogen.Validation;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using Service_References.web_service;


namespace ObriZa
{
	public class Muis_Kostenplaatsen : PakketKoppelingBaseKostenplaatsen
	{
        /// <summary>
        /// Created on first access of Formulier and set back to null when the form is disposed, so
        /// a closed form is rebuilt on the next access.
        /// </summary>
        FrmMuis formulier;
        string organisation;
        public string Organisation { get { return organisation; } set { organisation = value; } }
        /// <summary>
        /// Set only by a successful Login; passed with every service request and handed to each
        /// newly created form.
        /// </summary>
        string SessionKey;
        /// <summary>
        /// Copied from the form only in the settings-changed handler, so it stays null until that
        /// event first fires and Validate reports an error until then.
        /// </summary>
        string OmgevingsCode;
        public override Form Formulier
        {
            get
            {
                if (formulier == null)
                {
                    formulier = new FrmMuis();
                    // Clearing the field on disposal keeps the getter from handing out a disposed
                    // form.
                    formulier.Disposed += new EventHandler(formulier_Disposed);
                    formulier.OnSettingsChanged += new EventHandler(formulier_OnSettingsChanged);
                    // The form gets the current session key and administration only when it is
                    // created; a form that already exists gets a new key through Login.
                    formulier.SessionId = SessionKey;
                    formulier.SetOmgevingsCode(Administratie);
                }
                return formulier;
            }
        }

        void formulier_OnSettingsChanged(object sender, EventArgs e)
        {
            OmgevingsCode = formulier.OmgevingsCode;

            // An emptied environment code drops the loaded administrations without calling the
            // service.
            if (string.IsNullOrEmpty(OmgevingsCode))
            {
                administraties.Clear();
            }
            else
            {
                // If login fails, GetAdministraties is skipped and the list keeps its previous
                // contents.
                if (Login())
                {
                    GetAdministraties();
                }

                // Stores the first administration, or null when the list is empty.
                formulier.SaveOmgevingsCode(administraties.FirstOrDefault());
            }
            // Raised in both branches, so listeners refresh after every settings change.
            AdministratiesChanged();
        }

        void formulier_Disposed(object sender, EventArgs e)
        {
            formulier = null;
        }

        public override bool? RequieresLogin { get { return true; } }

        public override List<string> Administraties
        {
            // Returns the live list, so holders see it being cleared and refilled by later
            // settings changes.
            get { return administraties; }
        }

        public override string FinancieelPakket { get { return "iMUIS (Online)"; } }
        public override string PakketID { get { return "iMuisOnline"; } }
        public override bool RGS_Beschikbaar { get { return true; } }
        /// <summary>
        /// Available when any licence entry is DBMUIS or DBALLES.
        /// </summary>
        public override bool Beschikbaar { get { return (from t in SettingsDBKoppeling.Licentie where t == SettingsDBKoppeling.LicentieType.DBMUIS || t == SettingsDBKoppeling.LicentieType.DBALLES select t).Any(); } }

        /// <summary>
        /// Methode oproepen voordat het inlezen wordt gestart. Bouwt bijvoorbeeld de bekende artikelen op.
        /// </summary>
        public override void VoorbereidenInlezen(int maandstart, int jaarstart, int maandtm, int jaartm)
        {
            #region rekeningschema en kostenplaatsen inlezen

            // rekeningschema inlezen
            rekeningschema = new List<Rekening>();
            // Replacing all three lists discards an earlier preparation; Inlezen reads these lists
            // and would hit their null initial values if it were called first.
            kostenplaatsen = new List<Kostenplaats>();
            conversietabel = new List<Conversierecord>();

            string foutmelding = string.Empty;

            // This single client is reused for every query of the preparation; each other method
            // creates its own client with the same endpoint and proxy.
            ws1 ws;
            ws = new ws1();
            ws.Url = processXmlServiceUrl;
            if (ProxyData.Instance.UseProxy) ws.Proxy = ProxyData.Instance.Proxy;
            DataSet Rekeningschema = new DataSet();
            // On any failed query the method logs the raw service error, shows a localized message
            // and returns, leaving the lists filled only up to that point.
            if (!DoGetRekeningschema(ref ws, ref Rekeningschema, ref foutmelding))
            {
                Logger.Write(new Exception("ProcessXmlDocumentFailed" + '\n' + foutmelding));
                foutmelding = Taalmodule.GetInstance().Melding(nameof(FrmMuis), "ProcessXmlDocumentFailed");
                MessageBox.Show(foutmelding, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            // Columns follow the select order NR, OMSCHR, APBL, RGS, so dr[2] is the account type
            // that is later compared with L and B.
            foreach (DataRow dr in Rekeningschema.Tables["DATA"].Rows)
            {
                Rekening r = new Rekening();
                r.GrootboekNr = dr[0].ToString();
                r.Omschrijving = dr[1].ToString();
                r.Type = dr[2].ToString();
                r.RGS = dr[3].ToString();
                rekeningschema.Add(r);
            }

            // Kostenplaatsen inlezen
            DataSet Kostenplaatsen = new DataSet();
            if (!DoGetKostenplaatsen(ref ws, ref Kostenplaatsen, ref foutmelding))
            {
                Logger.Write(new Exception("ProcessXmlDocumentFailed" + '\n' + foutmelding));
                foutmelding = Taalmodule.GetInstance().Melding(nameof(FrmMuis), "ProcessXmlDocumentFailed");
                MessageBox.Show(foutmelding, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            // Columns follow the select order NR, OMSCHR.
            foreach (DataRow dr in Kostenplaatsen.Tables["DATA"].Rows)
            {
                Kostenplaats kostenplaats = new Kostenplaats();
                kostenplaats.Code = dr[0].ToString();
                kostenplaats.Omschrijving = dr[1].ToString();
                kostenplaatsen.Add(kostenplaats); 
            }

            #endregion

            // Both year bounds are inclusive, and every year queries every cost centre, so the
            // number of calls is years times cost centres; for example 2 years and 5 cost centres
            // give 10 queries.
            for (int jaar = jaarstart; jaar <= jaartm; jaar++)
            {

                foreach (Kostenplaats kostenplaats in kostenplaatsen)
                {
                    // Saldilijst per kostenplaats inlezen
                    DataSet Kostenplaatssaldi = new DataSet();
                    if (!DoGetKostenplaatsSaldi(ref ws, ref Kostenplaatssaldi, ref foutmelding, jaar, kostenplaats.Code))
                    {
                        Logger.Write(new Exception("ProcessXmlDocumentFailed" + '\n' + foutmelding));
                        foutmelding = Taalmodule.GetInstance().Melding(nameof(FrmMuis), "ProcessXmlDocumentFailed");
                        MessageBox.Show(foutmelding, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return;
                    }

                    // Columns follow the BOE select order: 1 period, 2 ledger, 3 counter account,
                    // 4 cost centre, 5 amount, 6 and 7 the debit and credit fields.
                    foreach (DataRow dr in Kostenplaatssaldi.Tables["DATA"].Rows)
                    {
                        // A side qualifies only when its account exists in the chart and has type
                        // L or B; an account that is not in the chart counts as not qualifying.
                        Rekening rekeningschema1 = rekeningschema.Where(x => x.GrootboekNr == dr[2].ToString()).FirstOrDefault();
                        bool rekeningschemaB = rekeningschema1 != null && (rekeningschema1.Type == "L" || rekeningschema1.Type == "B");

                        Rekening crekeningschema1 = rekeningschema.Where(x => x.GrootboekNr == dr[3].ToString()).FirstOrDefault();
                        bool crekeningschemaB = crekeningschema1 != null && (crekeningschema1.Type == "L" || crekeningschema1.Type == "B");

                        int periode = 0;
                        // Unparsable period or amount text leaves 0; a zero amount is then skipped
                        // by both branches below.
                        int.TryParse(dr[1].ToString(), out periode);

                        string grootboeknr = rekeningschema1 != null ? rekeningschema1.GrootboekNr : null;
                        // The ledger booked on is the row's own account when that account
                        // qualifies, otherwise the counter account, which can be null.
                        if (!rekeningschemaB) grootboeknr = crekeningschema1 != null ? crekeningschema1.GrootboekNr : null;

                        string kostenplaats1 = dr[4].ToString();
                        decimal bedrag1 = 0;
                        decimal.TryParse(dr[5].ToString(), out bedrag1);

                        string boek = dr[6].ToString().Trim() + dr[7].ToString().Trim();

                        // Runs when at least one side qualifies and puts the amount on the ledger
                        // chosen above.
                        if (crekeningschemaB || rekeningschemaB)
                        {
                            if (bedrag1 != 0)
                            {
                                // Voeg het debetbedrag toe aan de conversietabel, want het is een baten- of lastenrekening.
                                // Indien we het crediet bedrag hebben, dan draaien we het saldo in de conversietabel om.
                                Conversierecord conversierecord = conversietabel.Where(x => x.Jaar == jaar && x.Periode == periode && x.GrootboekNr == grootboeknr && x.Kostenplaatscode == kostenplaats1).FirstOrDefault();
                                // Records are keyed by year, period, ledger and cost centre, so
                                // repeated bookings with the same key accumulate in one record.
                                if (conversierecord == null)
                                {
                                    conversierecord = new Conversierecord();
                                    conversietabel.Add(conversierecord);
                                }

                                conversierecord.Jaar = jaar;
                                conversierecord.Periode = periode;
                                conversierecord.GrootboekNr = grootboeknr;
                                conversierecord.Kostenplaatscode = kostenplaats1;
                                // The sign is +1 when the own account qualifies and -1 when only
                                // the counter account does; for example 100 booked on a
                                // non-qualifying 8000 against type-L account 4000 adds -100 to
                                // 4000.
                                conversierecord.Saldo += bedrag1 * (decimal)(!rekeningschemaB ? -1 : 1);
                            }
                        }

                        // When both sides qualify, the counter account also gets the negated
                        // amount, on top of the first branch; for example 100 on 4000 (L) against
                        // 4100 (B) gives 4000 +100 and 4100 -100.
                        if ((rekeningschemaB && crekeningschemaB != false) && bedrag1 != 0)
                        {
                            // Voeg het creditbedrag toe aan de conversietabel, voor zowel de omgekeerde rekening als de directe rekening.
                            // De directe rekening kan zijn de baten- of lastenrekening. Het omgekeerde van de directe rekening is dan eveneens de baten- of lastenrekening.
                            Conversierecord conversierecord = conversietabel.Where(x => x.Jaar == jaar && x.Periode == periode && x.GrootboekNr == crekeningschema1.GrootboekNr && x.Kostenplaatscode == kostenplaats1).FirstOrDefault();
                            if (conversierecord == null)
                            {
                                conversierecord = new Conversierecord();
                                conversietabel.Add(conversierecord);
                            }

                            conversierecord.Jaar = jaar;
                            conversierecord.Periode = periode;
                            conversierecord.GrootboekNr = crekeningschema1.GrootboekNr;
                            conversierecord.Kostenplaatscode = kostenplaats1;
                            conversierecord.Saldo += bedrag1 * -1;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Verkrijgt geconverteerde resultaat. Tabel met door de iMUIS-transactie gecreeerde journaalposten voor de financiële administratie van Lanlerix.
        /// </summary>
        /// <param name="periode">De periode waarvan het saldo verkregen moet worden.</param>
        /// <param name="jaar">Het jaar waarvan het saldo verkregen moet worden.</param>
        /// <returns></returns>
        public override DataTable Inlezen(int periode, int jaar)
        {

            // Every column is a string, and amounts are written with decimal.ToString, which
            // follows the current culture.
            DataTable dt = new DataTable();
            dt.Columns.AddRange(new DataColumn[] { 
                new DataColumn("GrootboekNr", typeof(string)), 
                new DataColumn("Omschrijving", typeof(string)),
                new DataColumn("Kostenplaatscode", typeof(string)),
                new DataColumn("Kostenplaatsomschrijving", typeof(string)),
                new DataColumn("Debet", typeof(string)), 
                new DataColumn("Credit", typeof(string)),
                new DataColumn("RGSCode", typeof(string))
            });

            #region periode opbouw vanuit baten- en lastenrekeningen

            string foutmelding = string.Empty;

            // As with the other service calls, the proxy is set on this client when configured.
            ws1 ws;
            ws = new ws1();
            ws.Url = processXmlServiceUrl;
            if (ProxyData.Instance.UseProxy) ws.Proxy = ProxyData.Instance.Proxy;

            int qperiode = periode;
            // When the requested period equals the key of KlantRelatie.AantalPeriodes, both the
            // service query and the period cut-off below use 14; the stored cumulative records
            // keep the requested period.
            if (KlantRelatie.AantalPeriodes.Key == periode)
            {
                qperiode = 14;
            }

            #region conversietabel separateren

            
            // Eerst oude cumtotalen uit de conversietabel verwijderen.
            conversietabel.RemoveAll(x => x.cumtotaal);

            // Cumulative records from an earlier call have just been removed, so calls for other
            // periods do not count totals twice; on failure the table is returned with its columns
            // but no rows.
            DataSet DeSet = new DataSet();
            if (!DoGetPeriodeSaldi(ref ws, qperiode, jaar, ref DeSet, ref foutmelding))
            {
                Logger.Write(new Exception("ProcessXmlDocumentFailed" + '\n' + foutmelding));
                foutmelding = Taalmodule.GetInstance().Melding(nameof(FrmMuis), "ProcessXmlDocumentFailed");
                MessageBox.Show(foutmelding, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return dt;
            }

            // kolomnr ophalen uit ds
            int columnr = 0;
            int saldocol = 4;
            // Uses the last column whose name contains SALDO; if no column matches, column 4 is
            // used.
            foreach (DataColumn dc in DeSet.Tables["PERIODESALDI"].Columns)
            {
                if (dc.ColumnName.Contains("SALDO")) saldocol = columnr;
                columnr++;
            }

            // conversietabel vullen
            foreach (DataRow dr in DeSet.Tables["PERIODESALDI"].Rows)
            {
                int nivo = 0;
                int.TryParse(dr["NIVO"].ToString(), out nivo);
                string grootboeknr = dr["NR"].ToString();
                decimal bedrag = 0;
                decimal.TryParse(dr[saldocol].ToString(), out bedrag);

                // Only level-0 rows with a non-null balance become records; they get an empty cost
                // centre and the cumtotaal flag, so the next call removes them.
                if (nivo == 0 && dr[saldocol] != DBNull.Value)
                {
                    conversietabel.Add(new Conversierecord { Jaar = jaar, Periode = periode, GrootboekNr = grootboeknr, Kostenplaatscode = "", Saldo = bedrag, cumtotaal = true });
                }

            }

            #endregion

            // Saldilijst opstellen, alle grootboeknummers met kostenplaats verdelingen tot en met de huidige periode.
            var saldilijst = from x in conversietabel
                             where x.Jaar == jaar && x.Periode <= qperiode
                             group x by new { x.GrootboekNr, x.Kostenplaatscode } into g
                             orderby g.Key.GrootboekNr ascending, g.Key.Kostenplaatscode ascending
                             select new { g.Key.GrootboekNr, g.Key.Kostenplaatscode, Saldo = g.Sum(x => x.Saldo) };


            // The grouping adds the cost centre records from the preparation and the cumulative
            // totals together; the query is deferred, so this loop and the Sum inside it each
            // evaluate it again over conversietabel.
            foreach (var saldiregel in saldilijst)
            {
                // A ledger missing from the chart gets an empty description and an empty RGS code.
                var rekeningschema1 = rekeningschema.Where(x => x.GrootboekNr == saldiregel.GrootboekNr).FirstOrDefault();
                string omschrijving = rekeningschema1 != null ? rekeningschema1.Omschrijving : "";
                string rgs = rekeningschema1 != null ? rekeningschema1.RGS : "";

                string kostenplaatscode = saldiregel.Kostenplaatscode;
                Kostenplaats nkp = kostenplaatsen.Where(x => x.Code == saldiregel.Kostenplaatscode).FirstOrDefault();
                string kostenplaats = nkp != null ? nkp.Omschrijving : "";

                decimal saldo = saldiregel.Saldo;

                // Saldo zonder kostenplaats verminderen met de saldi die al op kostenplaatsen staan
                if (string.IsNullOrEmpty(kostenplaatscode))
                {
                    // The row without a cost centre keeps only the part not yet assigned; for
                    // example a total of 1000 on a ledger with 300 and 200 on two cost centres
                    // leaves 500.
                    var axc = saldilijst.Where(x => x.GrootboekNr == saldiregel.GrootboekNr && !string.IsNullOrEmpty(x.Kostenplaatscode)).Sum(x => x.Saldo);
                    saldo -= axc;
                }

                // A positive balance goes to debit and anything else goes to credit as an absolute
                // value; for example -250 gives debit "0" and credit "250", and 0 gives "0" for
                // both.
                string debet = saldo > 0 ? saldo.ToString() : "0";
                string credit = saldo > 0 ? "0" : Math.Abs(saldo).ToString();

                // The filter uses the grouped sum before subtraction, so a row without a cost
                // centre whose remainder is zero still appears, with debit and credit both "0".
                if (saldiregel.Saldo != 0)
                {
                    dt.Rows.Add(saldiregel.GrootboekNr, omschrijving, kostenplaatscode, kostenplaats, debet, credit, rgs);
                }
            }

            #endregion

                   


            return dt;
        }

        // STAMTABELRECORDOPVRAGING: REKENINGSCHEMA (ophalen van rekeningnrs, omschrijving en de type B of L (balansrekening of lostenrekening)
        private bool DoGetRekeningschema(ref ws1 ws, ref DataSet Rekeningschema, ref string foutmelding)
        {
            DataSet DatasetOpdracht;
            DataRow DataRow;

            string tablename;
            string selectfields;
            string wherefields;
            string whereoperators;
            string wherevalues;
            string orderby;
            int maxresult;
            int pagesize;
            int selectpage;

            // Table GRB with NR > -1 in NR order; the select fields are tab-separated, and their
            // order fixes the column indices read in VoorbereidenInlezen.
            tablename = "GRB";
            selectfields = "NR" + '\t' + "OMSCHR" + '\t' + "APBL" + '\t' + "RGS";
            wherefields = "NR";
            whereoperators = ">";
            wherevalues = "-1";
            orderby = "NR";
            maxresult = 0;
            pagesize = 0;
            selectpage = 1;

            // Maak dataset met opdracht
            DatasetOpdracht = new DataSet();

            // The request is one table with one row; columns are added through the new row's table
            // before values are set, and the row is attached at the end.
            DataRow = DatasetOpdracht.Tables.Add().NewRow();
            DataRow.Table.Columns.Add("TABLE", typeof(string));
            DataRow.Table.Columns.Add("SELECTFIELDS", typeof(string));
            DataRow.Table.Columns.Add("WHEREFIELDS", typeof(string));
            DataRow.Table.Columns.Add("WHEREOPERATORS", typeof(string));
            DataRow.Table.Columns.Add("WHEREVALUES", typeof(string));
            DataRow.Table.Columns.Add("ORDERBY", typeof(string));
            DataRow.Table.Columns.Add("MAXRESULT", typeof(int));
            DataRow.Table.Columns.Add("PAGESIZE", typeof(int));
            DataRow.Table.Columns.Add("SELECTPAGE", typeof(int));

            DataRow["TABLE"] = tablename;
            DataRow["SELECTFIELDS"] = selectfields;
            DataRow["WHEREFIELDS"] = wherefields;
            DataRow["WHEREOPERATORS"] = whereoperators;
            DataRow["WHEREVALUES"] = wherevalues;
            DataRow["ORDERBY"] = orderby;
            DataRow["MAXRESULT"] = maxresult;
            DataRow["PAGESIZE"] = pagesize;
            DataRow["SELECTPAGE"] = selectpage;
            DatasetOpdracht.Tables[0].Rows.Add(DataRow);


            // Stuur opdracht naar webservice
            if (!ws.GetStamtabelRecords(partnerKey, OmgevingsCode, SessionKey, DatasetOpdracht, ref Rekeningschema, ref foutmelding))
            {
                // The service's error text stays in foutmelding for the caller to log.
                return false;
            }

            return true;
        }

        // STAMTABELRECORDOPVRAGING: KOSTENPLAATSOVERZICHT (ophalen van kostenplaatsnrs en omschrijvingen)
        private bool DoGetKostenplaatsen(ref ws1 ws, ref DataSet Kostenplaatsen, ref string foutmelding)
        {
            DataSet DatasetOpdracht;
            DataRow DataRow;

            string tablename;
            string selectfields;
            string wherefields;
            string whereoperators;
            string wherevalues;
            string orderby;
            int maxresult;
            int pagesize;
            int selectpage;

            // Same request layout as the chart query, but for table KPL with only number and
            // description.
            tablename = "KPL";
            selectfields = "NR" + '\t' + "OMSCHR";
            wherefields = "NR";
            whereoperators = ">";
            wherevalues = "-1";
            orderby = "NR";
            maxresult = 0;
            pagesize = 0;
            selectpage = 1;

            // Maak dataset met opdracht
            DatasetOpdracht = new DataSet();

            DataRow = DatasetOpdracht.Tables.Add().NewRow();
            DataRow.Table.Columns.Add("TABLE", typeof(string));
            DataRow.Table.Columns.Add("SELECTFIELDS", typeof(string));
            DataRow.Table.Columns.Add("WHEREFIELDS", typeof(string));
            DataRow.Table.Columns.Add("WHEREOPERATORS", typeof(string));
            DataRow.Table.Columns.Add("WHEREVALUES", typeof(string));
            DataRow.Table.Columns.Add("ORDERBY", typeof(string));
            DataRow.Table.Columns.Add("MAXRESULT", typeof(int));
            DataRow.Table.Columns.Add("PAGESIZE", typeof(int));
            DataRow.Table.Columns.Add("SELECTPAGE", typeof(int));

            DataRow["TABLE"] = tablename;
            DataRow["SELECTFIELDS"] = selectfields;
            DataRow["WHEREFIELDS"] = wherefields;
            DataRow["WHEREOPERATORS"] = whereoperators;
            DataRow["WHEREVALUES"] = wherevalues;
            DataRow["ORDERBY"] = orderby;
            DataRow["MAXRESULT"] = maxresult;
            DataRow["PAGESIZE"] = pagesize;
            DataRow["SELECTPAGE"] = selectpage;
            DatasetOpdracht.Tables[0].Rows.Add(DataRow);


            // Stuur opdracht naar webservice
            if (!ws.GetStamtabelRecords(partnerKey, OmgevingsCode, SessionKey, DatasetOpdracht, ref Kostenplaatsen, ref foutmelding))
            {
                return false;
            }

            return true;
        }

        // ADMINISTRATIEINFORMATIE-OPVRAGING: PERIODESALDI ophalen (van rekeningnrs)
        private bool DoGetPeriodeSaldi(ref ws1 ws, int periode, int jaar, ref DataSet ds_records, ref string foutmelding)
        {
            DataSet DatasetOpdracht;
            DataRow DataRow;

            string tablename = "PERIODESALDI";
            // Start and end year are the same, so exactly one year is queried, with INTM sent as
            // TM and the period in PN.
            int jrvanaf = jaar;
            int jrtm = jaar;
            string intm = "TM";
            int pnvan = periode;

            // Maak dataset met opdracht
            DatasetOpdracht = new DataSet();

            {
                DataRow = DatasetOpdracht.Tables.Add().NewRow();
                DataRow.Table.Columns.Add("TABLE", typeof(string));
                // Columns are string-typed, so the integer year and period are stored as their
                // text.
                DataRow.Table.Columns.Add("JRVANAF", typeof(string));
                DataRow.Table.Columns.Add("JRTM", typeof(string));
                DataRow.Table.Columns.Add("INTM", typeof(string));
                DataRow.Table.Columns.Add("PN", typeof(string));
                DataRow.Table.Columns.Add("VALUTA", typeof(string));
                DataRow["TABLE"] = tablename;
                DataRow["JRVANAF"] = jrvanaf;
                DataRow["JRTM"] = jrtm;
                DataRow["INTM"] = intm;
                DataRow["PN"] = pnvan;
                // The currency is fixed to EUR for every balance request.
                DataRow["VALUTA"] = "EUR";
                DatasetOpdracht.Tables[0].Rows.Add(DataRow);
            }

            // Stuur opdracht naar webservice
            if (!ws.GetAdmInfo(partnerKey, OmgevingsCode, SessionKey, DatasetOpdracht, ref ds_records, ref foutmelding))
            {
                return false;
            }

            return true;
        }


        // STAMTABELRECORD-OPVRAGING: BOEKINGSREGELS PER KOSTENPLAATS
        private bool DoGetKostenplaatsSaldi(ref ws1 ws, ref DataSet Kostenplaatssaldi, ref string foutmelding, int jaar, string kpcode)
        {
            DataSet DatasetOpdracht;
            DataRow DataRow;

            string tablename;
            string selectfields;
            string wherefields;
            string whereoperators;
            string wherevalues;
            string orderby;
            int maxresult;
            int pagesize;
            int selectpage;

            // Booking lines are read from BOE; the order of these nine fields fixes the column
            // indices used in VoorbereidenInlezen.
            tablename = "BOE";
            selectfields = "JR" + '\t' + "PN" + '\t' + "GRB" + '\t' + "TEGREK" + '\t' + "KPL" + '\t' + "BEDR" + '\t' + "DEB" + '\t' + "CRE" + '\t' + "DC";
            // WHEREFIELDS, WHEREOPERATORS and WHEREVALUES are matched by tab position; for cost
            // centre K1 the values are the year text, a tab, then K1.
            wherefields = "JR" + '\t' + "KPL";
            whereoperators = "=" + '\t' + "=";
            wherevalues = jaar.ToString() + '\t' + kpcode;
            // Results come sorted by period.
            orderby = "PN";
            maxresult = 0;
            pagesize = 0;
            selectpage = 1;

            // Maak dataset met opdracht
            DatasetOpdracht = new DataSet();

            DataRow = DatasetOpdracht.Tables.Add().NewRow();
            DataRow.Table.Columns.Add("TABLE", typeof(string));
            DataRow.Table.Columns.Add("SELECTFIELDS", typeof(string));
            DataRow.Table.Columns.Add("WHEREFIELDS", typeof(string));
            DataRow.Table.Columns.Add("WHEREOPERATORS", typeof(string));
            DataRow.Table.Columns.Add("WHEREVALUES", typeof(string));
            DataRow.Table.Columns.Add("ORDERBY", typeof(string));
            DataRow.Table.Columns.Add("MAXRESULT", typeof(int));
            DataRow.Table.Columns.Add("PAGESIZE", typeof(int));
            DataRow.Table.Columns.Add("SELECTPAGE", typeof(int));

            DataRow["TABLE"] = tablename;
            DataRow["SELECTFIELDS"] = selectfields;
            DataRow["WHEREFIELDS"] = wherefields;
            DataRow["WHEREOPERATORS"] = whereoperators;
            DataRow["WHEREVALUES"] = wherevalues;
            DataRow["ORDERBY"] = orderby;
            DataRow["MAXRESULT"] = maxresult;
            DataRow["PAGESIZE"] = pagesize;
            DataRow["SELECTPAGE"] = selectpage;
            DatasetOpdracht.Tables[0].Rows.Add(DataRow);


            // Stuur opdracht naar webservice
            if (!ws.GetStamtabelRecords(partnerKey, OmgevingsCode, SessionKey, DatasetOpdracht, ref Kostenplaatssaldi, ref foutmelding))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Validatie ter controle van instellingen.
        /// Voorbeeld: indien er geen omgevingscode is ingevuld, wordt dat in deze methode opgevonden.
        /// De foutmelding wordt dan geretourneerd in de string.
        /// Als er geen validatiefouten gevonden worden, wordt er Null geretourneerd.
        /// </summary>
        /// <returns>Validatiefout of bij geen fouten Null</returns>
        public override string Validate()
        {
            string error = null;

            if (string.IsNullOrEmpty(OmgevingsCode))
            {
                // Returns this key string rather than display text; null means the settings are
                // valid.
                error = "OmgevingsCodeRequired";
            }

            return error;
        }

        private void GetAdministraties()
        {
            // Cleared first, so a failed call leaves an empty list.
            administraties.Clear();

            ws1 ws = new ws1();
            ws.Url = processXmlServiceUrl;
            if (ProxyData.Instance.UseProxy) ws.Proxy = ProxyData.Instance.Proxy;
            string foutmelding = "";
            DataSet ds = new DataSet();
            DataSet DeSet = new DataSet();
            DataTable dt = DeSet.Tables.Add();
            // The column defaults are overridden for this row by BASALG and NAAM.
            dt.Columns.Add("TABLE", typeof(string)).DefaultValue = "PERIODEDATUMS";
            dt.Columns.Add("SELECTFIELDS", typeof(string)).DefaultValue = DateTime.Now.Year;
            DataRow dr = dt.NewRow();
            dr["TABLE"] = "BASALG";
            dr["SELECTFIELDS"] = "NAAM";
            dt.Rows.Add(dr);

            if (!ws.GetAdmInfo(partnerKey, OmgevingsCode, SessionKey, DeSet, ref ds, ref foutmelding))
            {
                // Only the localized message is shown; the service's own error text is not logged
                // here.
                foutmelding = Taalmodule.GetInstance().Melding(formulier.NaamFormulier, "GetAdministratiesFailed");

                MessageBox.Show(foutmelding, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            else
            {
                // Each row of the BASALG result adds its NAAM as one administration.
                dt = ds.Tables["BASALG"];
                foreach (DataRow r in dt.Rows)
                {
                    string admininfo = r["NAAM"].ToString();
                    administraties.Add(admininfo);
                }
            }
        }

        /// <summary>
        /// Stuurt een inlogverzoek naar de API
        /// </summary>
        private bool Login()
        {
            ws1 ws = new ws1();
            ws.Url = processXmlServiceUrl;
            if (ProxyData.Instance.UseProxy) ws.Proxy = ProxyData.Instance.Proxy;

            string sessionkey = string.Empty;
            string foutmelding = string.Empty;

            // Reads the environment code straight from the form, so the form must exist; this
            // method is only called from the form's settings-changed handler.
            if (ws.Login(partnerKey, formulier.OmgevingsCode, ref sessionkey, ref foutmelding))
            {
                // The session key is stored both on the connection, where the requests read it,
                // and on the form.
                SessionKey = formulier.SessionId = sessionkey;
                return true;
            }
            else
            {
                // The raw service error goes to the log, and the user sees only the localized
                // message.
                Logger.Write(new Exception(foutmelding));
                string r = Taalmodule.GetInstance().Melding(formulier.NaamFormulier, "LoginFailed");
                MessageBox.Show(r, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
        }


        /// <summary>
        /// Rekeningschema van iMUIS
        /// </summary>

        private class Rekening
        {
            public string GrootboekNr { get; set; }
            public string Omschrijving { get; set; }
            /// <summary>
            /// Holds the APBL value, which the booking logic compares with L and B.
            /// </summary>
            public string Type { get; set; }
            public string RGS { get; set; }
        }

        /// <summary>
        /// Null until VoorbereidenInlezen runs; searched by ledger number in both reading steps.
        /// </summary>
        List<Rekening> rekeningschema = null;

        /// <summary>
        /// Kostenplaatsoverzicht iMUIS
        /// </summary>
        private class Kostenplaats
        {
            public string Code { get; set; }
            public string Omschrijving { get; set; }
        }

        /// <summary>
        /// Null until VoorbereidenInlezen runs; supplies the cost centre codes to query and the
        /// descriptions for the output.
        /// </summary>
        List<Kostenplaats> kostenplaatsen = null;

        /// <summary>
        /// Lijst met interne conversiegegevens
        /// </summary>
        private class Conversierecord
        {
            public int Jaar { get; set; }
            public int Periode { get; set; }
            public string GrootboekNr { get; set; }
            public string Kostenplaatscode { get; set; }

            public decimal Saldo { get; set; }
            /// <summary>
            /// Marks totals added by Inlezen, which removes them at its next start; records created
            /// by VoorbereidenInlezen keep false.
            /// </summary>
            public bool cumtotaal { get; set; }
        }

        /// <summary>
        /// Filled by VoorbereidenInlezen, then extended and trimmed by each Inlezen call.
        /// </summary>
        List<Conversierecord> conversietabel = null;

        /// <summary>
        /// Endpoint assigned to every client this class creates.
        /// </summary>
        string processXmlServiceUrl = "https://api.kingfinance.nl/v1/ws1.asmx";

        /// <summary>
        /// Sent as the first argument of every service call.
        /// </summary>
        string partnerKey = "PARTNER_KEY_PLACEHOLDER";

        /// <summary>
        /// Created empty, unlike the other lists, so Administraties never returns null.
        /// </summary>
        List<string> administraties = new List<string>();

    }
}
