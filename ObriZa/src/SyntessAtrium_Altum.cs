/*
 * Connects to an accounting database over ODBC with a DSN and credentials taken from a settings
 * form, lists its administrations, reads general-ledger balances for a period, and builds project
 * cost reports that are written as XML files. When the form's settings change, a connection test
 * runs, and only if it succeeds is the administration dictionary reloaded and listeners told. Both
 * VoorbereidenInlezen and Inlezen map the selected Administratie display text back to its id
 * through that dictionary, so GetAdministraties must have filled it first. VoorbereidenInlezen
 * runs three queries, folds the results per project and per order line, writes snapshot files, and
 * merges the period into history files keyed by year and month. Inlezen returns one DataTable row
 * per ledger code, with debit and credit taken from the sign of the summed balance.
 */
using Microsoft.Practices.EnterpriseLibrary.Logging;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Odbc;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using ValbeVel;
using ObriZa.Forms;
using BelvaRix;

namespace ObriZa
{
    /// <summary>
    /// Package link whose connection, administration list and both import paths all depend on the
    /// settings form held in formulier.
    /// </summary>
    public class SyntessAtrium_Altum : PakketKoppelingBase
    {
        /// <summary>
        /// Builds a string of the form DSN=...;UID=...;PWD=...; from the form's current values. It
        /// is rebuilt on every read, so a changed setting applies to the next connection that is
        /// opened.
        /// </summary>
        private string ConnectionString
        {
            get 
            {
                return "DSN=" + formulier.SyntessAtrium_Altum_DSN + ";UID=" + formulier.Gebruiker + ";PWD=" + formulier.Wachtwoord + ";";
            }
        }
        /// <summary>
        /// Settings form. It is null until Formulier is first read, and set back to null when the
        /// form is disposed.
        /// </summary>
        private FrmSyntessAtrium_Altum formulier;

        /// <summary>
        /// True when any entry in the license list equals ALTUMSYNTA.
        /// </summary>
        public override Boolean Beschikbaar
        {
            get
            {
                return SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.ALTUMSYNTA);
            }
        }

        /// <summary>
        /// This link always reports that it needs a login.
        /// </summary>
        public override bool? RequieresLogin
        {
            get { return true; }
        }

        /// <summary>
        /// Returns the display names in alphabetical order as a new list, so callers cannot change
        /// the dictionary through it.
        /// </summary>
        public override List<string> Administraties
        {
            get
            {
                return administraties.Values.OrderBy(naam => naam).ToList();
            }
        }
        /// <summary>
        /// Maps each administration id to its display text "name (id)". GetAdministraties fills it,
        /// and the import methods search it by value to get the id back.
        /// </summary>
        private Dictionary<string, string> administraties = new Dictionary<string, string>();

        public override Form Formulier
        {
            get 
            {
                // The form is created on first use and its settings supply the DSN and credentials
                // that ConnectionString reads, so ConnectionString needs this form to exist.
                if (formulier == null)
                { 
                    formulier = new FrmSyntessAtrium_Altum();
                    // The Disposed handler clears the field, so the next read of Formulier builds
                    // a fresh form.
                    formulier.Disposed += new EventHandler(formulier_Disposed);
                    // A settings change triggers the connection test and the reload in
                    // formulier_settingsChanged.
                    formulier.OnSettingsChanged += new EventHandler(formulier_settingsChanged);
                }
                return formulier;
            }
        }

        /// <summary>
        /// Tests the connection with the new settings before touching the administration list.
        /// </summary>
        void formulier_settingsChanged(object sender, EventArgs e)
        {
            string validate = Validate();
            if (!String.IsNullOrEmpty(validate))
            {
                // A failed connection test leaves the previous administration list unchanged; the
                // list is only reloaded after a successful connection.
                MessageBox.Show(Taalmodule.GetInstance().Melding(PakketID, validate), String.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }
            else
            {
                // GetAdministraties runs before AdministratiesChanged so listeners read the new
                // list. A DBException from it is not caught here.
                GetAdministraties();
                AdministratiesChanged();
            } 
        }

        void formulier_Disposed(object sender, EventArgs e)
        {
            // Clearing the field makes Formulier create a fresh form with new handlers after the
            // old one is closed.
            formulier = null;
        }

        public override string FinancieelPakket
        {
            get { return "Syntess Atrium Altum"; }
        }

        /// <summary>
        /// Used as the package key in the message lookup after a failed connection test.
        /// </summary>
        public override string PakketID
        {
            get { return "SyntessAtrium_Altum_fdb"; }
        }

        /// <summary>
        /// Runs before executing `Inlezen`. Can be used to retrieve additional information.
        /// </summary>
        public override void VoorbereidenInlezen(Int32 maandstart, Int32 jaarstart, Int32 maandtm, Int32 jaartm)
        {
            // Only jaartm and maandtm are used, to stamp the rows merged into the history files.
            // No query filters on a date, so every row of the administration is read no matter
            // which period is requested.
            try
            {
                // First throws InvalidOperationException if the selected administration is not in
                // the list; the exception is caught below and shown to the user.
                String AdministratieID = administraties.First(a => a.Value.Equals(Administratie)).Key;

                // The projects collected here are serialized as they are, and they also drive the
                // per-project aggregation further down.
                List<Project> projecten = new List<Project>();
                // Returns the distinct code and description pairs of works in the administration
                // that have at least one at_calcreg row joined through at_calc.
                String sqlProjecten =
                    "SELECT t3.gc_code, t3.gc_omschrijving " + 
                    "FROM at_calcreg t1 " + 
                    "JOIN at_calc t2 ON t2.document_gc_id = t1.document_gc_id " + 
                    "JOIN at_werk t3 ON t3.gc_id = t2.werk_gc_id " + 
                    "WHERE t3.adminis_gc_id = ? " + 
                    "GROUP BY t3.gc_code, t3.gc_omschrijving " +
                    "ORDER BY t3.gc_code, t3.gc_omschrijving";

                // One connection serves all three queries. Each reader is closed before the next
                // command runs on that connection.
                OdbcConnection con = new OdbcConnection(ConnectionString);
                con.Open();
                OdbcCommand cmdProjecten = new OdbcCommand(sqlProjecten, con);
                // ODBC binds '?' placeholders by position, so the parameter name has no effect and
                // only the order of AddWithValue calls matters.
                cmdProjecten.Parameters.AddWithValue("@adminis", AdministratieID);
                OdbcDataReader readerProjecten = cmdProjecten.ExecuteReader();
                Project projectRij;
                while (readerProjecten.Read())
                {
                    projectRij = new Project()
                    {
                        Code = readerProjecten[0].ToString(),
                        Naam = stripNonValidXMLCharacters(readerProjecten[1].ToString())
                    };
                    projecten.Add(projectRij);
                }

                readerProjecten.Close();

                // The first UNION part gives signed journal totals per project and heading usage
                // (debit positive, credit negative) with a constant 'M' type. The second part
                // gives hours and cost price per task, tagged 'K'/'A'. UNION also removes rows
                // that are exact duplicates.
                String sqlNacalculatiebedrag =
                        "SELECT t3.gc_code, t3.gc_omschrijving, t2.toepassing, 'M', '', '', 0, SUM(CASE WHEN t1.debet_credit = 'D' THEN t1.bedrag ELSE t1.bedrag * -1 END) " +
                        "FROM at_journaal t1 " +
                        "JOIN at_rubriek t2 ON t2.gc_id = t1.rubriek_gc_id " +
                        "JOIN at_werk t3 ON t3.gc_id = t1.werk_gc_id " +
                        "JOIN at_document t4 ON t4.gc_id = t1.document_gc_id " +
                        "WHERE t3.adminis_gc_id = ? " +
                        "GROUP BY t3.gc_code, t3.gc_omschrijving, t2.toepassing " +

                        "UNION " +
                        "SELECT t3.gc_code, t3.gc_omschrijving, 'K', 'A', t5.gc_code, t6.gc_omschrijving, SUM(t1.aantal), SUM(t1.gc_verrekenprijs) " +
                        "FROM at_urenbreg t1 " +
                        "JOIN at_kostsrt t2 ON t2.gc_id = t1.kostsrt_gc_id " +
                        "JOIN at_werk t3 ON t3.gc_id = t1.werk_gc_id " +
                        "JOIN at_document t4 ON t4.gc_id = t1.document_gc_id " +
                        "LEFT JOIN at_taak t5 ON t5.gc_id = t1.taak_gc_id " +
                        "LEFT JOIN at_urensrt t6 ON t6.gc_id = t5.urensrt_gc_id " +
                        "WHERE t3.adminis_gc_id = ? " +
                        "GROUP BY t3.gc_code, t3.gc_omschrijving, t5.gc_code, t6.gc_omschrijving";

                // The UNION holds two '?' placeholders, one for each part, so the same id is added
                // twice in order.
                OdbcCommand cmdNacalculatiebedrag = new OdbcCommand(sqlNacalculatiebedrag, con);
                cmdNacalculatiebedrag.Parameters.AddWithValue("@adminis1", AdministratieID);
                cmdNacalculatiebedrag.Parameters.AddWithValue("@adminis2", AdministratieID);
                OdbcDataReader readerNacalculatiebedrag = cmdNacalculatiebedrag.ExecuteReader();
                List<Nacalculatiebedrag> nacalculatiebedragen = new List<Nacalculatiebedrag>();
                while (readerNacalculatiebedrag.Read())
                {
                    String projectcode = readerNacalculatiebedrag[0].ToString();
                    // Cost rows with no project code are skipped and never reach any total.
                    if (String.IsNullOrEmpty(projectcode))
                        continue;

                    // Extra-work codes such as "1234-2" are reduced to their main project "1234",
                    // so cost rows from extra work count toward the main project's totals below.
                    if (projectcode.Contains("-"))
                    {
                        projectcode = projectcode.Split(new Char[] { '-' }).First();
                    }

                    Nacalculatiebedrag nacalculatiebedrag = new Nacalculatiebedrag()
                    {
                        Projectcode = projectcode.Replace("\0", " "),
                        Soort = readerNacalculatiebedrag[2].ToString().Replace("\0", " "),
                        Type = readerNacalculatiebedrag[3].ToString().Replace("\0", " "),
                        Taakcode = readerNacalculatiebedrag[4].ToString().Replace("\0", " "),
                        Kostensoort = readerNacalculatiebedrag[5].ToString().Replace("\0", " "),
                        Aantal = Decimal.Parse(String.IsNullOrEmpty(readerNacalculatiebedrag[6].ToString()) ? "0.00" : readerNacalculatiebedrag[6].ToString()),
                        Bedrag = Decimal.Parse(String.IsNullOrEmpty(readerNacalculatiebedrag[7].ToString()) ? "0.00" : readerNacalculatiebedrag[7].ToString())
                    };

                    nacalculatiebedragen.Add(nacalculatiebedrag);
                }

                readerNacalculatiebedrag.Close();

                // Returns one row per order-line supplier record, left-joined to goods-receipt
                // rows and their packing document. A line with several receipts comes back several
                // times, and a line with none comes back once with empty receipt columns. Bedrag
                // is the receipt quantity times gc_bedrag, and Bedrag_Toif becomes Factuurbedrag,
                // with NULL turned into 0.
                String sqlBestellingen =
                        "SELECT t4.project, t5.gc_code AS Code, t2.gc_regel_nr, t2.gc_omschrijving AS Omschrijving, t7.gc_code, t7.gc_omschrijving, t2.aantal, t2.netto_prijs, t9.gc_code AS Code, t8.aantal, (t8.aantal * t8.gc_bedrag) AS Bedrag, COALESCE(t8.bedrag_toif, 0) AS Bedrag_Toif " +
                        "FROM AT_bstlsreg t1 " +
                        "JOIN at_bstlreg t2 ON t2.gc_id = t1.bstlreg_gc_id " +
                        "JOIN at_relatie t3 on T3.GC_ID = t1.lev_relatie_gc_id " +
                        "JOIN at_bestel t4 ON t4.document_gc_id = t2.document_gc_id " +
                        "JOIN at_document t5 on t5.gc_id = t2.document_gc_id " +
                        "JOIN at_relatie t7 ON t7.gc_id = t4.relatie_gc_id " +
                        "LEFT JOIN at_inkbreg t8 ON t8.bstlsreg_gc_id = t1.gc_id " +
                        "LEFT JOIN at_document t9 ON t9.gc_id = t8.pakbon_gc_id " +
                        "WHERE t5.adminis_gc_id = ?";

                OdbcCommand cmdBestellingen = new OdbcCommand(sqlBestellingen, con);
                cmdBestellingen.Parameters.AddWithValue("@adminis", AdministratieID);
                OdbcDataReader readerBestellingen = cmdBestellingen.ExecuteReader();
                List<Bestelling> bestellingen = new List<Bestelling>();
                while (readerBestellingen.Read())
                {
                    // Order project codes keep any "-" suffix, unlike the cost rows, so extra-work
                    // orders stay separate from their main project in the obligations.
                    bestellingen.Add(new Bestelling()
                    {
                        Projectcode = readerBestellingen[0].ToString(),
                        Bestelboncode = readerBestellingen[1].ToString(),
                        Bestelbonregel = readerBestellingen[2].ToString(),
                        Bestelbonomschrijving = readerBestellingen[3].ToString(),
                        Leveranciercode = readerBestellingen[4].ToString(),
                        Leveranciernaam = readerBestellingen[5].ToString(),
                        Bestelbonaantal = Decimal.Parse(String.IsNullOrEmpty(readerBestellingen[6].ToString()) ? "0.00" : readerBestellingen[6].ToString()),
                        Bestelbonprijs = Decimal.Parse(String.IsNullOrEmpty(readerBestellingen[7].ToString()) ? "0.00" : readerBestellingen[7].ToString()),
                        Pakboncode = readerBestellingen[8].ToString(),
                        Pakbonaantal = Decimal.Parse(String.IsNullOrEmpty(readerBestellingen[9].ToString()) ? "0.00" : readerBestellingen[9].ToString()),
                        Pakbonbedrag = Decimal.Parse(String.IsNullOrEmpty(readerBestellingen[10].ToString()) ? "0.00" : readerBestellingen[10].ToString()),
                        Factuurbedrag = Decimal.Parse(String.IsNullOrEmpty(readerBestellingen[11].ToString()) ? "0.00" : readerBestellingen[11].ToString())
                    });
                }

                readerBestellingen.Close();
                // From here on everything runs in memory on the three lists, with no further
                // database access.
                con.Close();


                List<MaatwerkProject> maatwerkProjecten = new List<MaatwerkProject>();
                List<MaatwerkMeerwerk> maatwerkMeerwerken = new List<MaatwerkMeerwerk>();

                // Maatwerk vullen-tabel `MaatwerkProject`
                foreach (Project project in projecten.OrderBy(x => x.Code))
                { 
                    if (String.IsNullOrEmpty(project.Code))
                        continue;

                    MaatwerkProject maatwerkProject = null;
                    
                    // Meerwerkproject
                    if (project.Code.Contains("-"))
                    {
                        // Zoek hoofdproject
                        maatwerkProject = maatwerkProjecten.FirstOrDefault(x => x.Projectcode == project.Code.Split(new Char[] { '-' }).First());

                        // Check of er bij het meerwerk een hoofdproject hoort
                        if (maatwerkProject == null)
                            continue;

                        Int32 volgnummer = 0;
                        // A suffix that is not a positive-parsing number (e.g. "1234-A") leaves
                        // volgnummer 0, so the row is skipped.
                        Int32.TryParse(project.Code.Split(new Char[] { '-' }).Last(), out volgnummer);
                        if (volgnummer == 0)
                            continue;

                        // Example: code "1234-2" gives Projectcode "1234" and Volgnummer 2. Code
                        // "1234-1-3" gives "1234" and 3, because the number comes from the last
                        // segment.
                        maatwerkMeerwerken.Add(new MaatwerkMeerwerk()
                        {
                            Projectcode = project.Code.Split(new Char[] { '-' }).First(),
                            Volgnummer = volgnummer,
                            Omschrijving = project.Naam
                        });
                    }
                    else
                    {
                        // A code can occur more than once when it has several descriptions. The
                        // later row reuses the first object and only recomputes the same sums.
                        maatwerkProject = maatwerkProjecten.FirstOrDefault(x => x.Projectcode == project.Code);

                        if (maatwerkProject == null)
                        {
                            maatwerkProject = new MaatwerkProject() { Projectcode = project.Code, Projectnaam = project.Naam };
                            maatwerkProjecten.Add(maatwerkProject);
                        }

                        // Hours rows carry Soort "K" and Type "A" from the second UNION part; the
                        // Kostensoort "Montage" goes to the assembly figures, and every other hour
                        // type goes to the technique figures.
                        maatwerkProject.Montageuren = nacalculatiebedragen.Where(x => x.Projectcode == project.Code && x.Soort == "K" && x.Type == "A" && x.Kostensoort.Equals("Montage")).Sum(x => x.Aantal);
                        maatwerkProject.Montagebedrag = nacalculatiebedragen.Where(x => x.Projectcode == project.Code && x.Soort == "K" && x.Type == "A" && x.Kostensoort.Equals("Montage")).Sum(x => x.Bedrag);

                        maatwerkProject.Techniekuren = nacalculatiebedragen.Where(x => x.Projectcode == project.Code && x.Soort == "K" && x.Type == "A" && !x.Kostensoort.Equals("Montage")).Sum(x => x.Aantal);
                        maatwerkProject.Techniekbedrag = nacalculatiebedragen.Where(x => x.Projectcode == project.Code && x.Soort == "K" && x.Type == "A" && !x.Kostensoort.Equals("Montage")).Sum(x => x.Bedrag);
                        
                        // Material rows come from the first UNION part, where Soort is the heading
                        // usage and Type is the constant 'M'. Only usage 'K' is counted.
                        maatwerkProject.Materiaalbedrag = nacalculatiebedragen.Where(x => x.Projectcode == project.Code && x.Soort == "K" && x.Type == "M").Sum(x => x.Bedrag);
                        // Revenue rows are stored as credit, so the journal sum is negative;
                        // negating it makes invoiced amounts positive.
                        maatwerkProject.Gefactureerd = nacalculatiebedragen.Where(x => x.Projectcode == project.Code && x.Soort == "Z").Sum(x => x.Bedrag) * -1;
                    }
                }

                // All three trackers start empty. A first row whose project, order and line codes
                // are all empty therefore matches them, gets no aggregate of its own, and is
                // dropped by the null check below.
                String huidigeProjectcode = "", huidigeBestelboncode = "", huidigeBestelbonregel = "";
                List<Bestelling> verzamelingBestellingen = new List<Bestelling>();
                foreach (Bestelling bestelrij in bestellingen.OrderBy(x => x.Projectcode).ThenBy(x => x.Bestelboncode).ThenBy(x => x.Bestelbonregel))
                {
                    // A new aggregate is started only when the project, order or line changes from
                    // the previous row; this relies on the OrderBy/ThenBy sort above so that all
                    // rows for one order line arrive together.
                    if (!bestelrij.Projectcode.Equals(huidigeProjectcode) || !bestelrij.Bestelboncode.Equals(huidigeBestelboncode) || !bestelrij.Bestelbonregel.Equals(huidigeBestelbonregel))
                    {
                        // The new aggregate copies the order fields only. Its receipt quantity,
                        // receipt amount and invoice amount start at zero and are built up by the
                        // additions below.
                        verzamelingBestellingen.Add(new Bestelling()
                        {
                            Projectcode = bestelrij.Projectcode,
                            Bestelboncode = bestelrij.Bestelboncode,
                            Bestelbonregel = bestelrij.Bestelbonregel,
                            Bestelbonomschrijving = bestelrij.Bestelbonomschrijving,
                            Leveranciercode = bestelrij.Leveranciercode,
                            Leveranciernaam = bestelrij.Leveranciernaam,
                            Bestelbonaantal = bestelrij.Bestelbonaantal,
                            Bestelbonprijs = bestelrij.Bestelbonprijs
                        });
                    }

                    // The linear search finds the aggregate just added or an earlier one with the
                    // same key; because the input is sorted, duplicate keys always hit the first
                    // aggregate made for that key.
                    Bestelling bestelling = verzamelingBestellingen.FirstOrDefault(x => x.Projectcode.Equals(bestelrij.Projectcode) && x.Bestelboncode.Equals(bestelrij.Bestelboncode) && x.Bestelbonregel.Equals(bestelrij.Bestelbonregel));
                    
                    if (bestelling == null)
                        continue;

                    // Each order line can appear once per joined delivery-note row (LEFT JOIN on
                    // at_inkbreg), so only delivery and invoice amounts are summed here; ordered
                    // quantity and price are taken once from the first row to avoid counting them
                    // again.
                    bestelling.Pakbonaantal += bestelrij.Pakbonaantal;
                    bestelling.Pakbonbedrag += bestelrij.Pakbonbedrag;
                    bestelling.Factuurbedrag += bestelrij.Factuurbedrag;

                    // The trackers advance after each row, so the next row is compared with the
                    // row just handled.
                    huidigeProjectcode = bestelrij.Projectcode;
                    huidigeBestelboncode = bestelrij.Bestelboncode;
                    huidigeBestelbonregel = bestelrij.Bestelbonregel;
                }

                // Rounding happens after summing, so the receipt rows are added at full precision
                // and only the totals are rounded to two decimals.
                foreach (Bestelling b in verzamelingBestellingen)
                {
                    b.Pakbonbedrag = Math.Round(b.Pakbonbedrag, 2);
                    b.Factuurbedrag = Math.Round(b.Factuurbedrag, 2);
                }

                List<MaatwerkVerplichting> verplichtingen = new List<MaatwerkVerplichting>();

                // Lines are grouped per project, order and supplier name. Ordered = sum of
                // quantity × price over the lines, Outstanding = ordered − invoiced. Example:
                // lines 2 × 50 and 1 × 30 with 80 invoiced give ordered 130 and outstanding 50.
                foreach (var gr in verzamelingBestellingen.GroupBy(x => new { x.Projectcode, x.Bestelboncode, x.Leveranciernaam }).Select(g => new { g.Key.Projectcode, g.Key.Bestelboncode, g.Key.Leveranciernaam, Besteldbedrag = g.Sum(x => x.Bestelbonaantal * x.Bestelbonprijs), Factuurbedrag = g.Sum(x => x.Factuurbedrag) }))
                {
                    verplichtingen.Add(new MaatwerkVerplichting()
                    {
                        Projectcode = gr.Projectcode,
                        Boncode = gr.Bestelboncode,
                        Leveranciernaam = gr.Leveranciernaam,
                        Besteld = gr.Besteldbedrag,
                        Openstaand = gr.Besteldbedrag - gr.Factuurbedrag
                    });
                }

                // All XML files share these settings: indented UTF-8 with each attribute on its
                // own line.
                XmlWriterSettings settings = new XmlWriterSettings();
                settings.NewLineOnAttributes = true;
                settings.Indent = true;
                settings.Encoding = Encoding.UTF8;
                String xmlPath = "";
                XmlSerializer serializer;

                // These four snapshot files are overwritten on every run and hold the unmerged
                // lists: projects, cost rows, raw order rows and the folded order lines.
                xmlPath = DirectoryMgr.VolledigPadAdministratietabelKlantrelatie("MW_Projecten", KlantRelatie);
                serializer = new XmlSerializer(typeof(List<Project>));
                using (XmlWriter writer = XmlWriter.Create(xmlPath, settings))
                    serializer.Serialize(writer, projecten);

                xmlPath = DirectoryMgr.VolledigPadAdministratietabelKlantrelatie("MW_Nacalculatie", KlantRelatie);
                serializer = new XmlSerializer(typeof(List<Nacalculatiebedrag>));
                using (XmlWriter writer = XmlWriter.Create(xmlPath, settings))
                    serializer.Serialize(writer, nacalculatiebedragen);

                xmlPath = DirectoryMgr.VolledigPadAdministratietabelKlantrelatie("MW_Bestellingen", KlantRelatie);
                serializer = new XmlSerializer(typeof(List<Bestelling>));
                using (XmlWriter writer = XmlWriter.Create(xmlPath, settings))
                    serializer.Serialize(writer, bestellingen);

                xmlPath = DirectoryMgr.VolledigPadAdministratietabelKlantrelatie("MW_BestellingenVerzameling", KlantRelatie);
                serializer = new XmlSerializer(typeof(List<Bestelling>));
                using (XmlWriter writer = XmlWriter.Create(xmlPath, settings))
                    serializer.Serialize(writer, verzamelingBestellingen);

                // These file names carry the current date, so runs on the same day overwrite each
                // other and runs on different days leave separate files.
                xmlPath = DirectoryMgr.VolledigPadAdministratietabelKlantrelatie("MW_OverzichtProjecten_" + DateTime.Now.ToString("yyyy-MM-dd"), KlantRelatie);
                serializer = new XmlSerializer(typeof(List<MaatwerkProject>));
                using (XmlWriter writer = XmlWriter.Create(xmlPath, settings))
                    serializer.Serialize(writer, maatwerkProjecten);

                xmlPath = DirectoryMgr.VolledigPadAdministratietabelKlantrelatie("MW_OverzichtMeerwerk_" + DateTime.Now.ToString("yyyy-MM-dd"), KlantRelatie);
                serializer = new XmlSerializer(typeof(List<MaatwerkMeerwerk>));
                using (XmlWriter writer = XmlWriter.Create(xmlPath, settings))
                    serializer.Serialize(writer, maatwerkMeerwerken);

                xmlPath = DirectoryMgr.VolledigPadAdministratietabelKlantrelatie("MW_OverzichtVerplichtingen_" + DateTime.Now.ToString("yyyy-MM-dd"), KlantRelatie);
                serializer = new XmlSerializer(typeof(List<MaatwerkVerplichting>));
                using (XmlWriter writer = XmlWriter.Create(xmlPath, settings))
                    serializer.Serialize(writer, verplichtingen);

                // MaatwerkProject
                xmlPath = DirectoryMgr.VolledigPadAdministratietabelKlantrelatie("MW_OverzichtProjecten", KlantRelatie);
                // Before the history is read, its previous version is copied to the comparison
                // file. That copy then holds the state before this run.
                String xmlPathDestination = DirectoryMgr.VolledigPadAdministratietabelKlantrelatie("MW_OverzichtProjecten_vergelijkend", KlantRelatie);
                if (File.Exists(xmlPath))
                    File.Copy(xmlPath, xmlPathDestination, true);
                serializer = null;
                serializer = new XmlSerializer(typeof(List<MaatwerkProject>));

                // If no history file exists yet, the merge starts from an empty list.
                List<MaatwerkProject> ReadAdministratieTabelKlantrelatemaatwerkProjecten = new List<MaatwerkProject>();
                if (File.Exists(xmlPath))
                {
                    serializer = new XmlSerializer(typeof(List<MaatwerkProject>));
                    using (StreamReader sr = new StreamReader(xmlPath))
                        ReadAdministratieTabelKlantrelatemaatwerkProjecten = (List<MaatwerkProject>)serializer.Deserialize(sr);
                }

                // Rows already stored for the target year and month are removed before the new
                // rows are appended, so rerunning the same period replaces that period instead of
                // duplicating it.
                ReadAdministratieTabelKlantrelatemaatwerkProjecten = ReadAdministratieTabelKlantrelatemaatwerkProjecten.Where(x => x.Jaar != jaartm || x.Maand != maandtm).ToList();

                // Each new row is stamped with the end period, which is the key the filter above
                // uses to remove earlier rows for that period.
                foreach (MaatwerkProject maatwerkProject in maatwerkProjecten)
                {
                    maatwerkProject.Jaar = jaartm;
                    maatwerkProject.Maand = maandtm;
                }

                ReadAdministratieTabelKlantrelatemaatwerkProjecten.AddRange(maatwerkProjecten);

                // The history is written back in full: older periods first, then the rows of this
                // run.
                using (XmlWriter writer = XmlWriter.Create(xmlPath, settings))
                    serializer.Serialize(writer, ReadAdministratieTabelKlantrelatemaatwerkProjecten);

                // MaatwerkMeerwerk
                xmlPath = DirectoryMgr.VolledigPadAdministratietabelKlantrelatie("MW_OverzichtMeerwerk", KlantRelatie);
                // Extra work follows the same merge steps as the projects.
                xmlPathDestination = DirectoryMgr.VolledigPadAdministratietabelKlantrelatie("MW_OverzichtMeerwerk_vergelijkend", KlantRelatie);
                serializer = new XmlSerializer(typeof(List<MaatwerkMeerwerk>));

                List<MaatwerkMeerwerk> ReadAdministratieTabelKlantrelatemaatwerkMeerwerken = new List<MaatwerkMeerwerk>();
                if (File.Exists(xmlPath))
                {
                    serializer = new XmlSerializer(typeof(List<MaatwerkMeerwerk>));
                    using (StreamReader sr = new StreamReader(xmlPath))
                        ReadAdministratieTabelKlantrelatemaatwerkMeerwerken = (List<MaatwerkMeerwerk>)serializer.Deserialize(sr);
                }

                // Example: with jaartm 2024 and maandtm 5, only stored rows with Jaar 2024 and
                // Maand 5 are removed, and all other periods are kept.
                ReadAdministratieTabelKlantrelatemaatwerkMeerwerken = ReadAdministratieTabelKlantrelatemaatwerkMeerwerken.Where(x => x.Jaar != jaartm || x.Maand != maandtm).ToList();

                foreach (MaatwerkMeerwerk maatwerkMeerwerk in maatwerkMeerwerken)
                {
                    maatwerkMeerwerk.Jaar = jaartm;
                    maatwerkMeerwerk.Maand = maandtm;
                }

                ReadAdministratieTabelKlantrelatemaatwerkMeerwerken.AddRange(maatwerkMeerwerken);

                using (XmlWriter writer = XmlWriter.Create(xmlPath, settings))
                    serializer.Serialize(writer, ReadAdministratieTabelKlantrelatemaatwerkMeerwerken);

                // Here the copy is made after the merged history is written.
                File.Copy(xmlPath, xmlPathDestination, true);
                
                // Verplichtingen
                xmlPath = DirectoryMgr.VolledigPadAdministratietabelKlantrelatie("MW_OverzichtVerplichtingen", KlantRelatie);
                // Obligations use the same history and comparison files as the other two report
                // types.
                xmlPathDestination = DirectoryMgr.VolledigPadAdministratietabelKlantrelatie("MW_OverzichtVerplichtingen_vergelijkend", KlantRelatie);
                serializer = new XmlSerializer(typeof(List<MaatwerkVerplichting>));

                List<MaatwerkVerplichting> ReadAdministratieTabelKlantrelateVerplichtingen = new List<MaatwerkVerplichting>();

                if (File.Exists(xmlPath))
                {
                    serializer = new XmlSerializer(typeof(List<MaatwerkVerplichting>));
                    using (StreamReader sr = new StreamReader(xmlPath))
                        ReadAdministratieTabelKlantrelateVerplichtingen = (List<MaatwerkVerplichting>)serializer.Deserialize(sr);
                }

                // The same year-and-month filter removes earlier rows for the target period before
                // the new ones are added.
                ReadAdministratieTabelKlantrelateVerplichtingen = ReadAdministratieTabelKlantrelateVerplichtingen.Where(x => x.Jaar != jaartm || x.Maand != maandtm).ToList();

                foreach (MaatwerkVerplichting verplichting in verplichtingen)
                {
                    verplichting.Jaar = jaartm;
                    verplichting.Maand = maandtm;
                }

                // This copy happens before writing. The file ends up with the merged history
                // because the second write below replaces the first.
                if (File.Exists(xmlPath))
                    File.Copy(xmlPath, xmlPathDestination, true);

                ReadAdministratieTabelKlantrelateVerplichtingen.AddRange(verplichtingen);

                serializer = new XmlSerializer(typeof(List<MaatwerkVerplichting>));
                using (XmlWriter writer = XmlWriter.Create(xmlPath, settings))
                    serializer.Serialize(writer, verplichtingen);

                using (XmlWriter writer = XmlWriter.Create(xmlPath, settings))
                    serializer.Serialize(writer, ReadAdministratieTabelKlantrelateVerplichtingen);
            }
            catch (Exception e)
            {
                // Any failure is logged and shown, and the method then returns normally. Files
                // written before the failure keep their new contents.
                Logger.Write(e);
                MessageBox.Show(e.Message);
            }
        }

        public string stripNonValidXMLCharacters(string textIn)
        {
            StringBuilder textOut = new StringBuilder();

            if (null == textIn || textIn == String.Empty)
                return String.Empty;

            // Characters deemed non valid for XML.

            for (int i = 0; i < textIn.Length; i++)
            {
                char c = textIn[i];
                // These ranges are the XML 1.0 Char production for UTF-16 code units. Surrogate
                // halves (0xD800–0xDFFF) are dropped, so characters outside the BMP are removed as
                // well.
                if (c == 0x9 || c == 0xA || c == 0xD || (c >= 0x20 && c <= 0xD7FF) || (c >= 0xE000 && c <= 0xFFFD))
                { 
                    textOut.Append(c);
                }
            }

            return textOut.ToString();
        }

        /// <summary>
        /// periode and jaar set a range that starts at period 00 of the year, so the result is
        /// cumulative from the start of the year up to periode.
        /// </summary>
        public override System.Data.DataTable Inlezen(int periode, int jaar)
        {
            // All four columns are strings, and amounts are written as text in the current
            // culture's format.
            DataTable data = new DataTable();
            data.Columns.AddRange(new[] {
                new DataColumn("GrootboekNr", typeof (String)),
                new DataColumn("Omschrijving", typeof (String)),
                new DataColumn("Debet", typeof (String)),
                new DataColumn("Credit", typeof (String))
                 });

            // If Administratie is not in the dictionary, First throws InvalidOperationException,
            // and nothing in this method catches it.
            String AdministratieID = administraties.First(a => a.Value.Equals(Administratie)).Key;

            // Periods are compared as concatenated year and period-code strings. Example: year
            // 2023, period 3 gives the range "202300".."202303". At the last period the end
            // becomes "202399", so closing periods after the normal last one are included.
            String boekjaarperiodeStart = jaar.ToString() + "00";
            String boekjaarperiodeEnd = jaar.ToString() + periode.ToString().PadLeft(2,'0');
            // The range is compared as text in SQL, so it matches numeric order only when the
            // period codes are as wide as the two-digit padded value.
            if (KlantRelatie.AantalPeriodes.Key == periode)
                boekjaarperiodeEnd = jaar.ToString() + "99";

            // Te gebruiken query voor het ophalen van Journaalregels
            String sql =
                    "SELECT tab2.gc_code AS GrootboekNr, " +
                    "tab2.gc_omschrijving AS Omschrijving, " +
                    "SUM(IIF(tab1.debet_credit = 'D', tab1.bedrag, tab1.bedrag*-1)) AS Saldo " +
                    "FROM at_journaal tab1 " +
                    "JOIN at_rubriek tab2 " +
                    "ON tab2.gc_id = tab1.rubriek_gc_id " +
                    "JOIN at_sessie tab4 " +
                    "ON tab4.gc_id = tab1.sessie_gc_id " +
                    "JOIN at_periode tab5  " +
                    "ON tab5.gc_id = tab4.periode_gc_id " +
                    "JOIN at_boekjaar tab6 " +
                    "ON tab6.gc_id = tab5.boekjaar_gc_id " +
                    "WHERE tab4.adminis_gc_id = ? " +
                    "AND tab6.gc_code || tab5.code >= ? " +
                    "AND tab6.gc_code || tab5.code <= ? " +
                    "GROUP BY tab2.gc_code, tab2.gc_omschrijving " +
                    "ORDER BY tab2.gc_code, tab2.gc_omschrijving";

            OdbcConnection con = new OdbcConnection(ConnectionString);
            con.Open();
            OdbcCommand cmd = new OdbcCommand(sql, con);
            // The parameters are added in the same order as the three '?' placeholders:
            // administration, start, end.
            cmd.Parameters.AddWithValue("@adminis", AdministratieID);
            cmd.Parameters.AddWithValue("@start", boekjaarperiodeStart);
            cmd.Parameters.AddWithValue("@eind", boekjaarperiodeEnd);
            OdbcDataReader reader = cmd.ExecuteReader();

            String grootboeknummer;
            String omschrijving;
            String saldo;
            Int32 intergrootboek;
            Decimal decimalSaldo;
            Decimal debetBedrag;
            Decimal creditBedrag;

            while (reader.Read())
            {
                // Account codes are normalized before being stored and parsed; see
                // ControleerGrootboekNummer.
                grootboeknummer = ControleerGrootboekNummer(reader["GrootboekNr"].ToString());
                omschrijving = reader["Omschrijving"].ToString();
                saldo = reader["Saldo"].ToString();

                intergrootboek = 0;
                Int32.TryParse(grootboeknummer, out intergrootboek);
                decimalSaldo = 0;
                // A balance that cannot be parsed stays 0 and is then dropped by the zero check
                // below.
                Decimal.TryParse(saldo, out decimalSaldo);
                // Example: -12.345 rounds to -12.34 with the default midpoint rule for decimals,
                // which gives Debet 0 and Credit 12.34.
                decimalSaldo = Math.Round((decimal)decimalSaldo, 2);
                // A positive balance goes to Debet and a negative one to Credit as its absolute
                // value. Rows that round to zero are left out.
                debetBedrag = decimalSaldo > 0 ? decimalSaldo : 0;
                creditBedrag = decimalSaldo > 0 ? 0 : Math.Abs(decimalSaldo);

                if (debetBedrag + creditBedrag != 0) 
                {
                    data.Rows.Add(grootboeknummer, omschrijving, debetBedrag.ToString(), creditBedrag.ToString());
                }
            }

            reader.Close();
            con.Close();

            return data;
        }

        /// <summary>
        /// Returns null when a connection can be opened and closed, and otherwise the message key
        /// GeenSyntessVerbinding. The exception itself is discarded.
        /// </summary>
        public override string Validate()
        {
            string result = null;
            if (string.IsNullOrEmpty(result))
            {
                try
                {
                    // The using block closes the connection even when Open throws, so a failed
                    // test leaves no connection open.
                    using (var conn = new OdbcConnection(ConnectionString))
                    {
                        conn.Open();
                        conn.Close();
                    }
                }
                catch
                {
                    result = "GeenSyntessVerbinding";
                }
            }
            return result;
        }

        /// <summary>
        /// Reloads every administration in the database, each id paired with its relation name.
        /// </summary>
        private void GetAdministraties()
        {
            // The dictionary is cleared first, so after a failure it stays empty and not stale.
            administraties.Clear();

            try
            {
                OdbcConnection con = new OdbcConnection(ConnectionString);
                con.Open();
                String sql = "SELECT tab1.gc_id, tab2.gc_omschrijving " +
                            "FROM at_adminis tab1 " +
                            "JOIN at_relatie tab2 ON tab2.gc_id = tab1.relatie_gc_id";
                OdbcCommand cmd = new OdbcCommand(sql, con);
                OdbcDataReader reader = cmd.ExecuteReader();
                while (reader.Read())
                {
                    String id = reader[0].ToString().Trim();
                    String naam = reader[1].ToString().Trim();
                    // The id is added to the display name because different administrations may
                    // share a relation name, and Administratie is matched back to its id by this
                    // full text. A repeated id would throw on Add.
                    administraties.Add(id, String.Format("{0} ({1})", naam, id));
                }
                con.Close();
            }
            catch (Exception e)
            {
                // Every error, including a duplicate id, becomes a DBException with the key
                // FoutSyntessInloggen. Only the message of the original exception is kept.
                throw new DBException(new Exception(e.Message), "FoutSyntessInloggen");
            }
        }
        /// <summary>
        /// Turns an account code into digits where it can. Examples: "A10-20" gives "1020", "P1.2"
        /// gives "12", and "10P-1" gives "10151".
        /// </summary>
        private String ControleerGrootboekNummer(String Grootboeknummer)
        {
            String tempGrootboeknummer = Grootboeknummer;

            // An empty account code reaches here as an empty string and throws
            // IndexOutOfRangeException; only the first character is stripped when it is not a
            // digit, so a code with two leading letters keeps the second.
            if (!Char.IsDigit(tempGrootboeknummer[0]))
            {
                tempGrootboeknummer = tempGrootboeknummer.Substring(1);
            }
            if (tempGrootboeknummer.Contains('-') || tempGrootboeknummer.Contains('.'))
            {
                tempGrootboeknummer = tempGrootboeknummer.Replace("-", "");
                tempGrootboeknummer = tempGrootboeknummer.Replace(".", "");
                // 'P' becomes "15" only when the code also held a '-' or '.', so a code containing
                // only 'P' keeps the letter and then fails Int32.TryParse in Inlezen.
                tempGrootboeknummer = tempGrootboeknummer.Replace("P", 15.ToString());
            }

            return tempGrootboeknummer;
        }

        /// <summary>
        /// One project row as read from the database, serialized to MW_Projecten and used to drive
        /// the report rows.
        /// </summary>
        public class Project
        {
            public string Code { get; set; }
            public string Naam { get; set; }
        }

        /// <summary>
        /// One cost row. Soort is the heading usage or 'K', and Type is 'M' for journal totals or
        /// 'A' for hours. Projectcode is already reduced to the main project.
        /// </summary>
        public class Nacalculatiebedrag
        {
            public string Projectcode { get; set; }
            public string Soort { get; set; }
            public string Type { get; set; }
            public string Taakcode { get; set; }
            public string Kostensoort { get; set; }
            public decimal Aantal { get; set; }
            public decimal Bedrag { get; set; }
        }

        /// <summary>
        /// Used both for the raw order rows and for the folded order lines. In the folded lines,
        /// the receipt and invoice fields hold sums.
        /// </summary>
        public class Bestelling
        {
            public String Projectcode { get; set; }
            public String Bestelboncode { get; set; }
            public String Bestelbonregel { get; set; }
            public String Bestelbonomschrijving { get; set; }
            public String Leveranciercode { get; set; }
            public String Leveranciernaam { get; set; }
            public decimal Bestelbonaantal { get; set; }
            public decimal Bestelbonprijs { get; set; }
            public String Pakboncode { get; set; }
            public decimal Pakbonaantal { get; set; }
            public decimal Pakbonbedrag { get; set; }
            public decimal Factuurbedrag { get; set; }
        }

        /// <summary>
        /// A project report row. Jaar and Maand stay 0 in the dated snapshot and are set only just
        /// before the history merge.
        /// </summary>
        public class MaatwerkProject
        {
            public int Jaar { get; set; }
            public int Maand { get; set; }
            public string Projectcode { get; set; }
            public string Projectnaam { get; set; }
            public decimal Montageuren { get; set; }
            public decimal Montagebedrag { get; set; }
            public decimal Techniekuren { get; set; }
            public decimal Techniekbedrag { get; set; }
            public decimal Materiaalbedrag { get; set; }
            public decimal Gefactureerd { get; set; }
        }

        /// <summary>
        /// An extra-work row: the main project code, the number after the last "-", and the
        /// description.
        /// </summary>
        public class MaatwerkMeerwerk
        {
            public int Jaar { get; set; }
            public int Maand { get; set; }
            public string Projectcode { get; set; }
            public int Volgnummer { get; set; }
            public string Omschrijving { get; set; }
        }

        /// <summary>
        /// An obligation per project, order and supplier. Openstaand is the ordered amount minus
        /// the invoiced amount and can be negative when more was invoiced than ordered.
        /// </summary>
        public class MaatwerkVerplichting
        {
            public int Jaar { get; set; }
            public int Maand { get; set; }
            public string Projectcode { get; set; }
            public string Boncode { get; set; }
            public string Leveranciernaam { get; set; }
            public decimal Besteld { get; set; }
            public decimal Openstaand { get; set; }
        }
    }
}
