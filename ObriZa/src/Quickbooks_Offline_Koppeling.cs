/*
 * Collects trial-balance figures from a local QuickBooks desktop company file over qbXML and hands
 * them out per fiscal year and period. The settings form supplies the folder whose .qbw files
 * become the selectable administrations, and the chosen name is mapped back to its file path to
 * open a session. VoorbereidenInlezen fetches every month in the requested range in one session
 * and fills QuickbooksData, which Inlezen then filters, so it must run first. Ledger numbers are
 * made up by giving each account description a sequential code, kept in an XML file per client
 * relation so codes stay the same between runs.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;

using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using System.Xml.Serialization;
using ObriZa.Quickbooks_Offline;

namespace ObriZa
{
    public class Quickbooks_Offline_Koppeling : PakketKoppelingBase
    {
        #region Fields

        private Forms.FrmQuickbooksOffline formulier;

        #endregion Fields

        #region Properties

        private string AdministratieID
        {
            get
            {
                // Reverse lookup on administraties: returns the full .qbw path whose display name
                // equals Administratie, or null when none matches.
                return administraties.Where(admin => admin.Value.Equals(Administratie)).Select(admin => admin.Key).FirstOrDefault();
            }
        }

        #endregion Properties

        #region Public Properties

        public override Form Formulier
        {
            get
            {
                if (formulier == null)
                {
                    // The form is created lazily and reused; the Disposed handler clears the field
                    // so the next access builds a fresh form.
                    formulier = new Forms.FrmQuickbooksOffline();
                    formulier.Disposed += formulier_Disposed;
                    formulier.OnSettingsChanged += formulier_OnSettingsChanged;
                }

                return formulier;
            }
        }

        void formulier_OnSettingsChanged(object sender, EventArgs e)
        {
            // Re-reads the .qbw files from the folder now set on the form, then tells listeners
            // that the list changed.
            GetAdministraties();
            AdministratiesChanged();
        }

        void formulier_Disposed(object sender, EventArgs e)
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

        public override List<string> Administraties
        {
            get
            {
                // Display names only, sorted; the file paths stay internal and are recovered
                // through AdministratieID.
                return administraties.OrderBy(admin => admin.Value).Select(admin => admin.Value).ToList();
            }
        }

        public override string FinancieelPakket
        {
            get
            {
                return "Quickbooks Offline";
            }
        }

        public override string PakketID
        {
            get
            {
                return "Quickbooks_Offline";
            }
        }

        #endregion Public Properties

        #region Public Methods

        public override bool Beschikbaar
        {
            get
            {
                // Available when the licence list contains either the QuickBooks Offline licence
                // or the all-packages licence.
                return SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.DBQUICKOFF || t == SettingsDBKoppeling.LicentieType.DBALLES);
            }
        }

        public override void VoorbereidenInlezen(Int32 maandstart, Int32 jaarstart, Int32 maandtm, Int32 jaartm)
        {
            string bestandsnaam = "QuickbooksOfflineCodes";
            // The same serializer reads the code list here and writes it back at the end, so the
            // stored format stays symmetric.
            XmlSerializer xml1 = new XmlSerializer(typeof(List<QuickbooksOfflineItem>));
            List<QuickbooksOfflineItem> qboi = new List<QuickbooksOfflineItem>();

            if (System.IO.File.Exists(ValbeVel.DirectoryMgr.VolledigPadAdministratietabelKlantrelatie(bestandsnaam, KlantRelatie)))
            {
                try
                {
                    using (StreamReader sr = new StreamReader(ValbeVel.DirectoryMgr.VolledigPadAdministratietabelKlantrelatie(bestandsnaam, KlantRelatie)))
                    {
                        // A missing or unreadable code file leaves qboi empty; numbering then
                        // restarts at 1 and the file is overwritten at the end.
                        qboi = (List<QuickbooksOfflineItem>) xml1.Deserialize(sr);
                    }
                }
                catch
                {

                }

            }

            QuickbooksData = new List<Quickbooks>();
            try
            {
                Interop.QBXMLRP2Lib.RequestProcessor2 oConn = new Interop.QBXMLRP2Lib.RequestProcessor2();
                // Opens a local desktop connection; the session below names the company file
                // through its full path.
                oConn.OpenConnection2("", "Lanlerix", Interop.QBXMLRP2Lib.QBXMLRPConnectionType.localQBD);
                string sessie = oConn.BeginSession(AdministratieID, Interop.QBXMLRP2Lib.QBFileMode.qbFileOpenDoNotCare);

                try
                {
                    for (int i = jaarstart; i <= jaartm; i++)
                    {
                        for (int j = 1; j <= KlantRelatie.AantalPeriodes.Key; j++)
                        {
                            // Walks calendar months from maandstart/jaarstart up to
                            // maandtm/jaartm, e.g. 11/2020 to 2/2021 with 12 periods gives
                            // 2020-11, 2020-12, 2021-01, 2021-02.
                            if (i == jaarstart && j < maandstart) continue;
                            if (i == jaartm && j > maandtm) break;
                            int jrMinus = i;

                            // The second field of vanDatum is a month number: the month after
                            // StartPeriode. For months up to StartPeriode, the fiscal year began
                            // in the previous calendar year. Example: StartPeriode 3, year 2020,
                            // month 2 gives 2019-04-01 to 2020-02-29.
                            int startMaand = KlantRelatie.StartPeriode + 1;
                            if (j <= KlantRelatie.StartPeriode)
                            {
                                jrMinus--;
                            }

                            var vanDatum = string.Format("{0}-{1:00}-{2:00}", jrMinus, startMaand, 1);
                            // Each request covers the fiscal year start through the last day of
                            // month j, so amounts are year-to-date balances.
                            var totDatum = string.Format("{0}-{1:00}-{2:00}", i, j, DateTime.DaysInMonth(i, j));

                            string qbxmlEncoding = @"<?xml version=""1.0"" encoding=""utf-8""?>";
                            string qbxmlVersion = @"<?qbxml version=""13.0""?>";
                            // A non-displayed TrialBalance summary report; the {0} and {1}
                            // placeholders are the only braces, so string.Format at the request
                            // fills just the two dates.
                            string collectie =
                                qbxmlEncoding +
                                 qbxmlVersion +
                                @"<QBXML><QBXMLMsgsRq onError=""stopOnError"">" +
                                @"<GeneralSummaryReportQueryRq>" +
                                @"<GeneralSummaryReportType>TrialBalance</GeneralSummaryReportType>" +
                                @"<DisplayReport>false</DisplayReport>" +
                                @"<ReportPeriod>" +
                                "<FromReportDate>{0}</FromReportDate>" +
                                "<ToReportDate>{1}</ToReportDate>" +
                                @"</ReportPeriod>" +
                                @"</GeneralSummaryReportQueryRq>" +
                                @"</QBXMLMsgsRq>" +
                                @"</QBXML>";

                            string request = string.Format(collectie, vanDatum, totDatum);
                            string response = oConn.ProcessRequest(sessie, request);

                            XmlSerializer xmlQuick = new XmlSerializer(typeof(QBXML));
                            using (TextReader reader = new StringReader(response))
                            {
                                // The response is mapped onto the QBXML classes; null rows are
                                // skipped in the loop below.
                                QBXML result = xmlQuick.Deserialize(reader) as QBXML;

                                foreach (QBXMLQBXMLMsgsRsGeneralSummaryReportQueryRsReportRetReportDataDataRow qd in result.QBXMLMsgsRs.GeneralSummaryReportQueryRs.ReportRet.ReportData.DataRow)
                                {
                                    if (qd == null) continue;
                                    string omschrijving = qd.ColData.Count() > 0 ? qd.ColData[0].value : "";
                                    // Column 1 carries the amount, and its colID decides the side:
                                    // 2 is debit, 3 is credit, and the other side becomes "0".
                                    string debet = qd.ColData.Count() > 1 && qd.ColData[1].colID == 2 ? qd.ColData[1].value : "0";
                                    string credit = qd.ColData.Count() > 1 && qd.ColData[1].colID == 3 ? qd.ColData[1].value : "0";

                                    // Grootboekrekening
                                    QuickbooksOfflineItem qboii = qboi.FirstOrDefault(x => x.Omschrijving == omschrijving);
                                    if (qboii == null)
                                    {
                                        // Codes are only ever appended, so the next code is the
                                        // list size plus one, e.g. five known descriptions give
                                        // code 6; matching is by exact description.
                                        qboii = new QuickbooksOfflineItem { Code = qboi.Count() + 1, Omschrijving = omschrijving };
                                        qboi.Add(qboii);
                                    }

                                    string grootboek = qboii.Code.ToString();

                                    // Codering
                                    int jr = i;

                                    // Converts the calendar month into a fiscal period. Example:
                                    // StartPeriode 3, 12 periods, month 2 of 2021 gives -1, so
                                    // period 11 of 2020; month 5 gives period 2 of 2021.
                                    int perio = j - KlantRelatie.StartPeriode;
                                    if (perio <= 0)
                                    {
                                        jr--;
                                        perio += KlantRelatie.AantalPeriodes.Key;
                                    }
                                    QuickbooksData.Add(new Quickbooks { Jaar = jr, Periode = perio, GrootboekNr = grootboek, Omschrijving = omschrijving, Debet = debet, Credit = credit });
                                }
                            }
                        }
                    }
                }
                catch(Exception ex)
                {
                    // A failure inside the month loop stops further months but keeps the rows
                    // already added, and the session is still ended below.
                    Logger.Write(ex);
                }

                oConn.EndSession(sessie);
                oConn.CloseConnection();
            }
            catch(Exception ex2)
            {
                // Connection or session failures are logged only; QuickbooksData stays empty and
                // the code list is still written.
                Logger.Write(ex2);
            }

            // The client's folder must exist before the StreamWriter can create the code file in
            // it.
            if (!System.IO.Directory.Exists(System.IO.Path.Combine(ValbeVel.DirectoryMgr.VolledigPadDirectoryMetAdministratiebestanden(), KlantRelatie.Handelsnaam)))
                System.IO.Directory.CreateDirectory(System.IO.Path.Combine(ValbeVel.DirectoryMgr.VolledigPadDirectoryMetAdministratiebestanden(), KlantRelatie.Handelsnaam));

            using (StreamWriter sw = new StreamWriter(ValbeVel.DirectoryMgr.VolledigPadAdministratietabelKlantrelatie(bestandsnaam, KlantRelatie)))
            {
                // Saves the list including codes handed out during this run, so later runs give
                // the same description the same number.
                xml1.Serialize(sw, qboi);
            }
        }

        /// <summary>
        /// Returns the rows gathered by VoorbereidenInlezen for one fiscal period; a period with no
        /// rows yields an empty table with the four string columns.
        /// </summary>
        public override DataTable Inlezen(int periode, int jaar)
        {
            DataTable dt;

            dt = new DataTable();
            dt.Columns.AddRange(new[] { 
                new DataColumn("GrootboekNr", typeof (String)),
                 new DataColumn("Omschrijving", typeof (String)),
                 new DataColumn("Debet", typeof (String)),
                 new DataColumn("Credit", typeof (String))
            });

            foreach (Quickbooks data in QuickbooksData.Where(x => x.Jaar == jaar && x.Periode == periode))
            {
                dt.Rows.Add(
                    data.GrootboekNr,
                    data.Omschrijving,
                    data.Debet,
                    data.Credit
                    );
            }

            return dt;
        }

        public override string Validate()
        {
            return null;
        }

        private void GetAdministraties()
        {
            administraties.Clear();

            // Key is the full .qbw path and value the file name without extension, read from the
            // folder set on the form.
            string[] betanden = System.IO.Directory.GetFiles(formulier.QuickbooksOfflineDataDirectory, "*.qbw");
            foreach (string bestand in betanden)
            {
                administraties.Add(bestand, System.IO.Path.GetFileNameWithoutExtension(bestand));
            }
        }
        #endregion Public Methods

        #region Private Fields

        /// <summary>
        /// Null until VoorbereidenInlezen runs; Inlezen depends on it being filled.
        /// </summary>
        private List<Quickbooks> QuickbooksData = null;

        #endregion Private Fields

        /// <summary>
        /// Maps the full .qbw path to its display name, rebuilt each time the settings change.
        /// </summary>
        private Dictionary<string, string> administraties = new Dictionary<string, string>();

        /// <summary>
        /// One trial-balance row tagged with its fiscal year and period; amounts stay the strings
        /// returned in the report.
        /// </summary>
        private class Quickbooks
        {
            #region Public Properties

            public int Jaar { get; set; }

            public int Periode { get; set; }

            public string GrootboekNr { get; set; }

            public string Omschrijving { get; set; }

            public string Debet { get; set; }

            public string Credit { get; set; }

            #endregion Public Properties
        }

        /// <summary>
        /// Persisted pairing of an account description with the numeric code used as ledger number.
        /// </summary>
        public class QuickbooksOfflineItem
        {
            #region Public Properties

            public int Code { get; set; }
            public String Omschrijving { get; set; }

            #endregion Public Properties
        }
    }
}
