/*
 * Links the reporting tool to a Syntess Atrium Firebird database, using the user, password and
 * database path entered on a settings form. When those settings change, the connection is checked
 * and the list of administrations is reloaded. The display names in that list are how the chosen
 * Administratie is mapped back to its database id. VoorbereidenInlezen reads the open
 * calculations, tail amounts, post-calculation amounts and order amounts of that administration in
 * one connection, turns calculation lines into a tree and into flattened rows with totals, and
 * writes these plus a per-project overview as UTF-8 XML files. Inlezen separately returns ledger
 * balances for a period range, split into debit and credit columns.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using ValbeVel;
using ObriZa.Forms;
using BelvaRix;
using FirebirdSql.Data.FirebirdClient;

namespace ObriZa
{
    /// <summary>
    /// Package link for one Syntess Atrium database. It keeps the administration list and the
    /// settings form between calls. Validate, Inlezen and VoorbereidenInlezen all read from the
    /// form, so it must have been created through Formulier before they run.
    /// </summary>
    public class SyntessAtrium_DEP : PakketKoppelingBase
    {
        /// <summary>
        /// Maps each administration gc_id (trimmed) to a display name of the form "name (id)".
        /// GetAdministraties fills it, and lookups search it by value to find the id of the
        /// selected Administratie.
        /// </summary>
        Dictionary<string, string> administraties = new Dictionary<string, string>();

        /// <summary>
        /// One calculation line as a tree node. VerwerkTussencalculatie copies the flat database
        /// rows into these nodes, links each to its parent and collects its children in
        /// Calculaties. Only the top-level nodes are serialized to MW_Calculaties, with the
        /// children nested inside them.
        /// </summary>
        public class Calculatie
        {
            /// <summary>
            /// Projectcode
            /// </summary>
            public string Project { get; set; }
            /// <summary>
            /// Projectomschrijving
            /// </summary>
            public string Projectnaam { get; set; }
            /// <summary>
            /// Calculatienummer
            /// </summary>
            public string Nummer { get; set; }
            /// <summary>
            /// Status van het document
            /// </summary>
            public string Opdrachtstatus { get; set; }
            /// <summary>
            /// Calcreg_gc_id
            /// </summary>
            public int Id { get; set; }
            /// <summary>
            /// Calcreg_gc_id van bovenliggende regel
            /// </summary>
            public int CalcregId { get; set; }
            /// <summary>
            /// Calcreg_gc_regel_nr van de regel
            /// </summary>
            public int RegelNr { get; set; }
            /// <summary>
            /// Omschrijving van de regel 
            /// </summary>
            public string Omschrijving { get; set; }
            /// <summary>
            /// Code van de regel 
            /// </summary>
            public string Code { get; set; }
            /// <summary>
            /// Type van de regel
            /// </summary>
            public string Type { get; set; }
            /// <summary>
            /// Aantal
            /// </summary>
            public decimal Aantal { get; set; }
            /// <summary>
            /// Verrekenprijs
            /// </summary>
            public decimal Verrekenprijs { get; set; }
            /// <summary>
            /// Verrekenprijs van taak
            /// </summary>
            public decimal VerrekenprijsTaak { get; set; }
            /// <summary>
            /// Verkoopprijs
            /// </summary>
            public decimal Verkoopprijs { get; set; }
            /// <summary>
            /// Verkoopprijs van taak
            /// </summary>
            public decimal VerkoopprijsTaak { get; set; }

            /// <summary>
            /// Bovenliggende regel
            /// </summary>
            [XmlIgnore]
            public Calculatie Parent { get; set; }
            /// <summary>
            /// Onderliggende regels
            /// </summary>
            public List<Calculatie> Calculaties { get; set; }

            public Calculatie()
            {
                // The child list is created up front, so the recursion and
                // BerekenCalculatiebedragen can read Calculaties and its count without null
                // checks.
                this.Calculaties = new List<Calculatie>();
            }
        }

        /// <summary>
        /// Flattened output row: one PROJECT row per top-level calculation line, followed by one
        /// row per descendant line. Only leaf rows get TotaalAantal, VerrekenTotaal and
        /// VerkoopTotaal from BerekenCalculatiebedragen, while the PROJECT row gets the rolled-up
        /// totals.
        /// </summary>
        public class Calculatiebedrag
        {
            /// <summary>
            /// Projectcode
            /// </summary>
            public string Project { get; set; }
            /// <summary>
            /// Projectomschrijving
            /// </summary>
            public string Projectnaam { get; set; }
            /// <summary>
            /// Calculatienummer
            /// </summary>
            public string Nummer { get; set; }
            /// <summary>
            /// Status van het document
            /// </summary>
            public string Status { get; set; }
            /// <summary>
            /// Code van de regel
            /// </summary>
            public string Code { get; set; }
            /// <summary>
            /// Omschrijving van de regel 
            /// </summary>
            public string Omschrijving { get; set; }
            /// <summary>
            /// Type van de regel
            /// </summary>
            public string Type { get; set; }
            /// <summary>
            /// Aantal
            /// </summary>
            public decimal Aantal { get; set; }
            /// <summary>
            /// Verrekenprijs
            /// </summary>
            public decimal Verrekenprijs { get; set; }
            /// <summary>
            /// Verkoopprijs
            /// </summary>
            public decimal Verkoopprijs { get; set; }
            /// <summary>
            /// Totaal aantal
            /// </summary>
            public decimal TotaalAantal { get; set; }
            /// <summary>
            /// Totaal verrekenprijs
            /// </summary>
            public decimal VerrekenTotaal { get; set; }
            /// <summary>
            /// Totaal verkoopprijs
            /// </summary>
            public decimal VerkoopTotaal { get; set; }
        }

        /// <summary>
        /// Tail amount per project read from at_calcstrt; the overview uses it as OmzetCorrectie.
        /// </summary>
        public class Staartbedrag
        {
            /// <summary>
            /// Projectcode
            /// </summary>
            public string Project { get; set; }
            /// <summary>
            /// Bedrag
            /// </summary>
            public decimal Bedrag { get; set; }
        }

        /// <summary>
        /// Pairs a work id with the id of the work directly above it, so a sub-project can be
        /// walked up to its top-level work.
        /// </summary>
        public class SubProjecten
        {
            /// <summary>
            /// Gc_id van het subproject
            /// </summary>
            public string Id { get; set; }
            /// <summary>
            /// Id van het bovenliggende werk
            /// </summary>
            public string ParentId { get; set; }
        }

        /// <summary>
        /// One grouped amount from either journal entries or hour registrations. HoofdProject and
        /// HoofdProjectnaam are filled in afterwards by walking the sub-project chain.
        /// </summary>
        public class Nacalculatiebedrag
        {
            /// <summary>
            /// Gc_id van het project
            /// </summary>
            public string Id { get; set; }
            /// <summary>
            /// Projectcode
            /// </summary>
            public string Project { get; set; }
            /// <summary>
            /// Projectomschrijving
            /// </summary>
            public string Projectnaam { get; set; }
            /// <summary>
            /// Projectcode van het hoofdproject
            /// </summary>
            public string HoofdProject { get; set; }
            /// <summary>
            /// Projectomschrijving van het hoofdproject
            /// </summary>
            public string HoofdProjectnaam { get; set; }
            /// <summary>
            /// Rekeningnummer
            /// </summary>
            public string Rekeningnummer { get; set; }
            /// <summary>
            /// Rekeningomschrijving
            /// </summary>
            public string Rekeningomschrijving { get; set; }
            /// <summary>
            /// Documentstatus
            /// </summary>
            public string Status { get; set; }
            /// <summary>
            /// Aantal
            /// </summary>
            public decimal Aantal { get; set; }
            /// <summary>
            /// Bedrag
            /// </summary>
            public decimal Bedrag { get; set; }
        }

        /// <summary>
        /// Order total per project, summed over order lines as quantity times gross unit price.
        /// </summary>
        public class Orderbedrag
        {
            /// <summary>
            /// Projectcode
            /// </summary>
            public string Project { get; set; }
            /// <summary>
            /// Projectomschrijving
            /// </summary>
            public string Projectnaam { get; set; }
            /// <summary>
            /// Bedrag
            /// </summary>
            public decimal Bedrag { get; set; }
        }

        /// <summary>
        /// One row of the per-project overview written to MW_Overzicht. Separate passes in
        /// VoorbereidenInlezen fill its column groups, each matched by project code.
        /// </summary>
        public class MaatwerkItem
        {
            /// <summary>
            /// Projectcode
            /// </summary>
            public string Project { get; set; }
            /// <summary>
            /// Projectomschrijving
            /// </summary>
            public string Projectnaam { get; set; }
            /// <summary>
            /// Omzet voorcalculatie
            /// </summary>
            public decimal OmzetVoorcalculatie { get; set; }
            /// <summary>
            /// Omzet correctie
            /// </summary>
            public decimal OmzetCorrectie { get; set; }
            /// <summary>
            /// Orderbedrag
            /// </summary>
            public decimal Orderbedrag { get; set; }
            /// <summary>
            /// Omzet doorgeboekt
            /// </summary>
            public decimal OmzetDoorgeboekt { get; set; }
            /// <summary>
            /// Omzet onverwerkt
            /// </summary>
            public decimal OmzetOnverwerkt { get; set; }
            /// <summary>
            /// Arbeid voorcalculatie
            /// </summary>
            public decimal ArbeidVoorcalculatie { get; set; }
            /// <summary>
            /// Arbeid doorgeboekt
            /// </summary>
            public decimal ArbeidDoorgeboekt { get; set; }
            /// <summary>
            /// Arbeid onverwerkt
            /// </summary>
            public decimal ArbeidOnverwerkt { get; set; }
            /// <summary>
            /// Materiaal voorcalculatie
            /// </summary>
            public decimal MateriaalVoorcalculatie { get; set; }
            /// <summary>
            /// Materiaal doorgeboekt
            /// </summary>
            public decimal MateriaalDoorgeboekt { get; set; }
            /// <summary>
            /// Materiaal onverwerkt
            /// </summary>
            public decimal MateriaalOnverwerkt { get; set; }
            /// <summary>
            /// Overige voorcalculatie
            /// </summary>
            public decimal OverigeVoorcalculatie { get; set; }
            /// <summary>
            /// Overige doorgeboekt
            /// </summary>
            public decimal OverigeDoorgeboekt { get; set; }
            /// <summary>
            /// Overige onverwerkt
            /// </summary>
            public decimal OverigeOnverwerkt { get; set; }
            /// <summary>
            /// Uren voorcalculatie
            /// </summary>
            public decimal UrenVoorcalculatie { get; set; }
            /// <summary>
            /// Uren doorgeboekt
            /// </summary>
            public decimal UrenDoorgeboekt { get; set; }
            /// <summary>
            /// Uren onverwerkt
            /// </summary>
            public decimal UrenOnverwerkt { get; set; }
        }

        /// <summary>
        /// Created lazily by Formulier and reset to null when the form is disposed. The connection
        /// string, validation and the account-number lists used for the overview all read from it.
        /// </summary>
        private FrmSyntessAtrium_DEP formulier = null;

        /// <summary>
        /// Always targets a local server on port 3050 with pooling. Only the user, password and
        /// database path vary, and they are read from the form on every access.
        /// </summary>
        private string ConnectionString
        {
            get
            {
                //Connectionstring maken
                return "User=" + formulier.Gebruikersnaam + ";Password=" + formulier.Wachtwoord + ";Database=" + formulier.Database + ";DataSource=localhost;Port=3050;Dialect=3;Charset=NONE;Role=;Connection lifetime=15;Pooling=true;MinPoolSize=0;MaxPoolSize=50;Packet Size=8192;ServerType=0";
            }
        }

        #region Eigenschappen

        public override bool Beschikbaar
        {
            get
            {
                // Available only when the license list contains the DEPSYNTATR entry.
                return SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.DEPSYNTATR);
            }
        }
        public override bool? RequieresLogin
        {
            // Always requires login credentials before the link can be used.
            get { return true; }
        }

        public override List<string> Administraties
        {
            get
            {
                // Returns the display names, not the ids, sorted alphabetically. Callers pass one
                // of them back as Administratie, which is then matched against these values.
                return administraties.Values.OrderBy(naam => naam).ToList();
            }
        }

        public override Form Formulier
        {
            get
            {
                
                // Only one form instance is kept. Once it is disposed, the handler clears the
                // field, and the next access builds a fresh form with newly attached handlers.
                if (formulier == null)
                {
                    formulier = new FrmSyntessAtrium_DEP();
                    formulier.Disposed += new EventHandler(formulier_Disposed);
                    //Als er iets gewijzigd wordt, opnieuw valideren
                    formulier.OnSettingsChanged += new EventHandler(formulier_settingsChanged);
                }
                return formulier;
            }
        }

        /// <summary>
        /// Runs whenever the form reports changed settings. A failed check shows the localized
        /// message for the returned key; otherwise the administration list is rebuilt from the
        /// database.
        /// </summary>
        void formulier_settingsChanged(object sender, EventArgs e)
        {
            //Verbinding testen
            String validation = this.Validate();
            if (!String.IsNullOrEmpty(validation))
            {
                // Validate returns a message key, which Taalmodule turns into text under this
                // package's PakketID.
                MessageBox.Show(Taalmodule.GetInstance().Melding(PakketID, validation), string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            else
            {
                GetAdministraties();
                // Called only after GetAdministraties has returned without throwing, so anything
                // reacting to the change sees the refreshed dictionary.
                AdministratiesChanged();
            }
        }

        void formulier_Disposed(object sender, EventArgs e)
        {
            // Dropping the reference makes Formulier create a new form next time instead of
            // returning a disposed one.
            this.formulier = null;
        }

        public override string FinancieelPakket
        {
            get { return "Syntess Atrium DEP"; }
        }

        public override string PakketID
        {
            // Also used as the package key when Taalmodule looks up message texts.
            get { return "SyntessAtrium_DEP_fdb"; }
        }
        #endregion

        /// <summary>
        /// Builds every XML export for the selected administration over a single connection. Any
        /// exception is logged and shown in a message box rather than passed to the caller. XML
        /// files already written before a failure stay on disk.
        /// </summary>
        public override void VoorbereidenInlezen(int maandstart, int jaarstart, int maandtm, int jaartm)
        {
            try
            {
                // Finds the id whose display name equals Administratie. First throws when nothing
                // matches, and that exception lands in the catch below.
                String adminis = administraties.First(a => a.Value.Equals(Administratie)).Key;

                #region Calculatiedata ophalen
                // calculaties receives only top-level tree nodes; calculatiebedragen receives the
                // flattened rows in tree order.
                List<Calculatie> calculaties = new List<Calculatie>();
                List<Calculatiebedrag> calculatiebedragen = new List<Calculatiebedrag>();

                //Calculaties ophalen
                String query = "SELECT t3.gc_code, t3.gc_omschrijving, t4.gc_code, t2.opdrachtstatus, t1.gc_id, t1.calcreg_gc_id, t1.gc_regel_nr, t1.gc_omschrijving, t1.code, t1.type_calcreg, t1.aantal, t1.verrekenprijs, t5.verrekenprijs, t1.bruto_verkoopprijs, t5.bruto_verkoopprijs FROM at_calcreg t1 JOIN at_calc t2 ON t2.document_gc_id = t1.document_gc_id JOIN at_werk t3 ON t3.gc_id = t2.werk_gc_id JOIN at_document t4 ON t4.gc_id = t1.document_gc_id LEFT JOIN at_calcttar t5 ON t5.taak_gc_id = t1.taak_gc_id and t5.calc_gc_id = t1.document_gc_id WHERE t3.adminis_gc_id = @adminis AND t2.opdrachtstatus = 'N' ORDER BY t3.gc_code, t4.gc_code";
                // The query returns only calculations with opdrachtstatus 'N', ordered by project
                // code and then document code, so all lines of one calculation arrive
                // consecutively; the grouping below relies on that order. The LEFT JOIN on
                // at_calcttar supplies the task prices, which are null when a line has no matching
                // task.
                FbConnection con = new FbConnection(this.ConnectionString);
                con.Open();
                FbCommand cmd = new FbCommand(query, con);
                cmd.Parameters.AddWithValue("@adminis", adminis);
                FbDataReader rdr = cmd.ExecuteReader();
                string projectcode = "";
                string projectnaam = "";
                string nummer = "";
                // The onth* variables hold the project and document number of the previous row, so
                // the loop can tell when a new calculation starts.
                string onthproject = "";
                string onthprojectnaam = "";
                string onthnummer = "";
                // Buffers the flat lines of the current calculation until a row of another
                // calculation appears.
                var tussencalculaties = new List<Calculatie>();
                while (rdr.Read())
                {
                    projectcode = rdr[0].ToString();
                    projectnaam = stripNonValidXMLCharacters(rdr[1].ToString());
                    nummer = rdr[2].ToString();
                    // A change in project or document number closes the previous calculation. Its
                    // buffered lines are turned into a tree whose roots (CalcregId 0) are appended
                    // to calculaties, and a new buffer is started. The empty check keeps this from
                    // running on the first row.
                    if (!String.IsNullOrEmpty(onthproject) && (projectcode != onthproject || nummer != onthnummer))
                    {
                        VerwerkTussencalculatie(tussencalculaties, null, calculaties, 0);
                        tussencalculaties = new List<Calculatie>();
                    }
                    // Empty database values become 0. A null parent id in rdr[5] therefore becomes
                    // 0, which VerwerkTussencalculatie treats as a top-level line. Task prices
                    // that the LEFT JOIN left null also become 0.
                    tussencalculaties.Add(new Calculatie()
                    {
                        Project = projectcode,
                        Projectnaam = projectnaam,
                        Nummer = nummer,
                        Opdrachtstatus = rdr[3].ToString(),
                        Id = int.Parse(rdr[4].ToString()),
                        CalcregId = int.Parse(String.IsNullOrEmpty(rdr[5].ToString()) ? "0" : rdr[5].ToString()),
                        RegelNr = int.Parse(String.IsNullOrEmpty(rdr[6].ToString()) ? "0" : rdr[6].ToString()),
                        Omschrijving = stripNonValidXMLCharacters(rdr[7].ToString()),
                        Code = rdr[8].ToString(),
                        Type = rdr[9].ToString(),
                        Aantal = decimal.Parse(String.IsNullOrEmpty(rdr[10].ToString()) ? "0.00" : rdr[10].ToString()),
                        Verrekenprijs = decimal.Parse(String.IsNullOrEmpty(rdr[11].ToString()) ? "0.00" : rdr[11].ToString()),
                        VerrekenprijsTaak = decimal.Parse(String.IsNullOrEmpty(rdr[12].ToString()) ? "0.00" : rdr[12].ToString()),
                        Verkoopprijs = decimal.Parse(String.IsNullOrEmpty(rdr[13].ToString()) ? "0.00" : rdr[13].ToString()),
                        VerkoopprijsTaak = decimal.Parse(String.IsNullOrEmpty(rdr[14].ToString()) ? "0.00" : rdr[14].ToString()),
                    });
                    onthproject = projectcode;
                    onthprojectnaam = projectnaam;
                    onthnummer = nummer;
                }
                // Flushes the last calculation, which no following row closed; this is skipped
                // when no rows were read at all.
                if (!String.IsNullOrEmpty(onthproject)) VerwerkTussencalculatie(tussencalculaties, null, calculaties, 0);
                
                // calculaties now holds only top-level lines. Each becomes a PROJECT row, and
                // BerekenCalculatiebedragen adds its descendants directly after it.
                foreach (var c in calculaties)
                {
                    var bedrag = new Calculatiebedrag()
                    {
                        Project = c.Project,
                        Projectnaam = c.Projectnaam,
                        Nummer = c.Nummer,
                        Status = c.Opdrachtstatus,
                        Code = c.Code,
                        Omschrijving = c.Omschrijving,
                        Type = "PROJECT",
                        Aantal = c.Aantal,
                        Verrekenprijs = c.Verrekenprijs
                    };
                    // Added before the children so the PROJECT row comes before its lines in the
                    // file. Its totals are filled in afterwards through the same object reference.
                    calculatiebedragen.Add(bedrag);

                    // The empty prefix gives unnamed children of a top-level line codes like ".1"
                    // and ".2". The returned pair is the sum of the children's rounded
                    // contributions, not multiplied by this line's own Aantal.
                    Tuple<decimal, decimal> totalen = this.BerekenCalculatiebedragen(c, "", calculatiebedragen);
                    bedrag.VerrekenTotaal = Math.Round(totalen.Item1, 2);
                    bedrag.VerkoopTotaal = Math.Round(totalen.Item2, 2);
                }
                // Only the reader is closed here; the connection stays open and is reused by the
                // queries that follow.
                rdr.Close();
                #endregion

                #region Staartdata ophalen
                //Staartbedragen ophalen
                query = "SELECT t3.gc_code, t1.bedrag FROM at_calcstrt t1 JOIN at_calc t2 ON t2.document_gc_id = t1.document_gc_id JOIN at_werk t3 ON t3.gc_id = t2.werk_gc_id WHERE t3.adminis_gc_id = @adminis AND t2.opdrachtstatus = 'N' ";
                // Tail amounts for the same open ('N') calculations. A project with several tail
                // rows yields several entries.
                cmd = new FbCommand(query, con);
                cmd.Parameters.AddWithValue("@adminis", adminis);
                rdr = cmd.ExecuteReader();
                var staartbedragen = new List<Staartbedrag>();
                while (rdr.Read())
                {
                    staartbedragen.Add(new Staartbedrag()
                    {
                        Project = rdr[0].ToString(),
                        Bedrag = decimal.Parse(String.IsNullOrEmpty(rdr[1].ToString()) ? "0.00" : rdr[1].ToString())
                    });
                }
                rdr.Close();
                #endregion

                #region Nacalculatiedata ophalen
                //Nacalculaties ophalen
                //Eerst subprojecten ophalen
                query = "SELECT gc_id, werk_gc_id FROM at_werk WHERE adminis_gc_id = @adminis AND NOT werk_gc_id IS NULL";
                // Reads only works that have a parent, so a work that is absent from subprojecten
                // is a top-level project.
                cmd = new FbCommand(query, con);
                cmd.Parameters.AddWithValue("@adminis", adminis);
                rdr = cmd.ExecuteReader();
                List<SubProjecten> subprojecten = new List<SubProjecten>();
                while (rdr.Read())
                {
                    subprojecten.Add(new SubProjecten() { Id = rdr[0].ToString(), ParentId = rdr[1].ToString() });
                }
                rdr.Close();

                //Haal werken, at_journaal en at_urenbreg op
                query = "SELECT t3.gc_id, t3.gc_code, t3.gc_omschrijving, t2.gc_code, t2.gc_omschrijving, t4.gc_doc_status, 0, SUM(CASE WHEN t1.debet_credit = 'D' THEN t1.bedrag ELSE t1.bedrag * -1 END) FROM at_journaal t1 JOIN at_rubriek t2 ON t2.gc_id = t1.rubriek_gc_id JOIN at_werk t3 ON t3.gc_id = t1.werk_gc_id JOIN at_document t4 ON t4.gc_id = t1.document_gc_id WHERE t3.adminis_gc_id = @adminis GROUP BY " +
                                                " t3.gc_id, t3.gc_code, t3.gc_omschrijving, t2.gc_code, t2.gc_omschrijving, t4.gc_doc_status " +
                                                "UNION SELECT t3.gc_id, t3.gc_code, t3.gc_omschrijving, t2.gc_code, t2.gc_omschrijving, t4.gc_doc_status, SUM(t1.aantal), SUM(t1.gc_verrekenprijs) FROM at_urenbreg t1 JOIN at_kostsrt t2 ON t2.gc_id = t1.kostsrt_gc_id JOIN at_werk t3 ON t3.gc_id = t1.werk_gc_id JOIN at_document t4 ON t4.gc_id = t1.document_gc_id WHERE t3.adminis_gc_id = @adminis GROUP BY " +
                                                "t3.gc_id, t3.gc_code, t3.gc_omschrijving, t2.gc_code, t2.gc_omschrijving, t4.gc_doc_status";
                // The first branch groups journal entries per work, account and document status,
                // with quantity 0 and the amount signed debit positive, credit negative. The
                // second branch sums hour registrations per cost type: quantity and cost price.
                // Rekeningnummer is therefore either an account code or a cost-type code.
                cmd = new FbCommand(query, con);
                cmd.Parameters.AddWithValue("@adminis", adminis);
                rdr = cmd.ExecuteReader();
                List<Nacalculatiebedrag> nacalculatiebedragen = new List<Nacalculatiebedrag>();
                while (rdr.Read())
                {
                    nacalculatiebedragen.Add(new Nacalculatiebedrag()
                    {
                        Id = rdr[0].ToString(),
                        Project = rdr[1].ToString(),
                        Projectnaam = stripNonValidXMLCharacters(rdr[2].ToString()),
                        Rekeningnummer = rdr[3].ToString(),
                        Rekeningomschrijving = stripNonValidXMLCharacters(rdr[4].ToString()),
                        Status = rdr[5].ToString(),
                        Aantal = decimal.Parse(String.IsNullOrEmpty(rdr[6].ToString()) ? "0.00" : rdr[6].ToString()),
                        Bedrag = decimal.Parse(String.IsNullOrEmpty(rdr[7].ToString()) ? "0.00" : rdr[7].ToString())
                    });
                }
                rdr.Close();

                //HoofdProject bepalen voor all nacalculatiebedragen
                foreach (var bedrag in nacalculatiebedragen)
                {
                    // Walks up the parent chain until a work has no parent entry, leaving parentid
                    // at the top-level work id. Example: A under B and B under C, with C absent
                    // from subprojecten, gives C. A top-level work keeps its own id.
                    var projecten = subprojecten.FirstOrDefault(x => x.Id == bedrag.Id);
                    var parentid = bedrag.Id;
                    while (projecten != null && !String.IsNullOrEmpty(projecten.ParentId))
                    {
                        parentid = projecten.ParentId;
                        projecten = subprojecten.FirstOrDefault(x => x.Id == parentid);
                    }
                    // The top project's code and name are taken from any amount row of that top
                    // work. When the top work has no amount rows of its own, HoofdProject stays
                    // null and the row is skipped in the overview.
                    var hoofdproject = nacalculatiebedragen.FirstOrDefault(x => x.Id == parentid);
                    if (hoofdproject != null)
                    {
                        bedrag.HoofdProject = hoofdproject.Project;
                        bedrag.HoofdProjectnaam = hoofdproject.Projectnaam;
                    }
                }
                #endregion

                #region Orderdata ophalen
                // Ophalen aantal, orders    
                query = "SELECT t3.gc_code, t3.gc_omschrijving, SUM(aantal * bruto_eenheidsprijs) FROM at_orderreg t1 JOIN at_order t2 ON t2.document_gc_id = t1.document_gc_id JOIN at_werk t3 ON t3.gc_id = t2.werk_gc_id WHERE t3.adminis_gc_id = @adminis  GROUP BY t3.gc_code, t3.gc_omschrijving";
                // Order totals are summed per project over all orders of the administration as
                // aantal times bruto_eenheidsprijs, with no status filter.
                cmd = new FbCommand(query, con);
                cmd.Parameters.AddWithValue("@adminis", adminis);
                rdr = cmd.ExecuteReader();
                List<Orderbedrag> orderbedragen = new List<Orderbedrag>();
                while (rdr.Read())
                {
                    orderbedragen.Add(new Orderbedrag()
                    {
                        Project = rdr[0].ToString(),
                        Projectnaam = stripNonValidXMLCharacters(rdr[1].ToString()),
                        Bedrag = decimal.Parse(String.IsNullOrEmpty(rdr[2].ToString()) ? "0.00" : rdr[2].ToString())
                    });
                }
                rdr.Close();

                // From here on all data is in memory; the rest of the method only computes and
                // writes files.
                con.Close();
                #endregion

                #region bedragen wegschrijven als XML
                // Shared by all six XML files: indented UTF-8 output, with each attribute on its
                // own line.
                XmlWriterSettings settings = new XmlWriterSettings();
                settings.NewLineOnAttributes = true;
                settings.Indent = true;
                settings.Encoding = Encoding.UTF8;

                //calculatiegegevens
                String file = DirectoryMgr.VolledigPadAdministratietabelKlantrelatie("MW_Calculaties", KlantRelatie);
                // Parent is marked XmlIgnore, so only the downward nesting through Calculaties is
                // written. The child-to-parent link would make the object graph circular, and
                // XmlSerializer cannot serialize that.
                XmlSerializer xs = new XmlSerializer(typeof(List<Calculatie>));
                // Each target path comes from DirectoryMgr for the given table name and
                // KlantRelatie; XmlWriter.Create overwrites an existing file.
                using (XmlWriter writer = XmlWriter.Create(file, settings))
                {
                    xs.Serialize(writer, calculaties);
                }

                //staartbedragen
                file = DirectoryMgr.VolledigPadAdministratietabelKlantrelatie("MW_Staartbedragen", KlantRelatie);
                xs = new XmlSerializer(typeof(List<Staartbedrag>));
                using (XmlWriter writer = XmlWriter.Create(file, settings))
                {
                    xs.Serialize(writer, staartbedragen);
                }

                //calculatiebedragen
                file = DirectoryMgr.VolledigPadAdministratietabelKlantrelatie("MW_Calculatiebedragen", KlantRelatie);
                xs = new XmlSerializer(typeof(List<Calculatiebedrag>));
                using (XmlWriter writer = XmlWriter.Create(file, settings))
                {
                    xs.Serialize(writer, calculatiebedragen);
                }

                //nacalculatiebedragen
                file = DirectoryMgr.VolledigPadAdministratietabelKlantrelatie("MW_Nacalculatiebedragen", KlantRelatie);
                xs = new XmlSerializer(typeof(List<Nacalculatiebedrag>));
                using (XmlWriter writer = XmlWriter.Create(file, settings))
                {
                    xs.Serialize(writer, nacalculatiebedragen);
                }

                //orderbedragen
                file = DirectoryMgr.VolledigPadAdministratietabelKlantrelatie("MW_Orderbedragen", KlantRelatie);
                xs = new XmlSerializer(typeof(List<Orderbedrag>));
                using (XmlWriter writer = XmlWriter.Create(file, settings))
                {
                    xs.Serialize(writer, orderbedragen);
                }
                #endregion

                #region maatwerk s-card schrijven
                //Overzichten voor s-card gereed maken
                List<MaatwerkItem> overzicht = new List<MaatwerkItem>();
                // PROJECT rows are excluded because they already hold rolled-up totals and would
                // count the same amounts twice. Only leaf rows carry non-zero totals, so the sums
                // per project, status and type count each priced line once. Sorting by project
                // keeps each project's groups together for the loop below.
                var calculatielijst = calculatiebedragen.Where(x => x.Type != "PROJECT").GroupBy(x => new
                {
                    x.Project,
                    x.Projectnaam,
                    x.Status,
                    x.Type
                })
                .Select(g => new
                {
                    g.Key.Project,
                    g.Key.Projectnaam,
                    g.Key.Status,
                    g.Key.Type,
                    TotaalAantal = g.Sum(x => x.TotaalAantal),
                    VerrekenTotaal = g.Sum(x => x.VerrekenTotaal),
                    VerkoopTotaal = g.Sum(x => x.VerkoopTotaal)
                }).OrderBy(x => x.Project).ToList();

                // Running totals for the current project. They are written into its overview item
                // when the project changes and then reset.
                decimal arbeidvoorcalculatie = 0;
                decimal materiaalvoorcalculatie = 0;
                decimal overigevoorcalculatie = 0;
                decimal urenvoorcalculatie = 0;
                decimal omzetvoorcalculatie = 0;
                // Reused from the reading phase and reset, so the first group does not trigger a
                // flush.
                onthproject = "";
                onthprojectnaam = "";
                foreach (var entiteit in calculatielijst)
                {
                    // A new project closes the previous one. The overview starts empty and each
                    // project is flushed once in this pass, so a new item is created each time.
                    if (!String.IsNullOrEmpty(onthproject) && entiteit.Project != onthproject)
                    {
                        var item = overzicht.FirstOrDefault(x => x.Project == onthproject);
                        if (item == null)
                        {
                            item = new MaatwerkItem() { Project = onthproject, Projectnaam = onthprojectnaam };
                            overzicht.Add(item);
                        }
                        item.OmzetVoorcalculatie = omzetvoorcalculatie;
                        item.ArbeidVoorcalculatie = arbeidvoorcalculatie;
                        item.MateriaalVoorcalculatie = materiaalvoorcalculatie;
                        item.OverigeVoorcalculatie = overigevoorcalculatie;
                        item.UrenVoorcalculatie = urenvoorcalculatie;
                        omzetvoorcalculatie = 0;
                        arbeidvoorcalculatie = 0;
                        materiaalvoorcalculatie = 0;
                        overigevoorcalculatie = 0;
                        urenvoorcalculatie = 0;
                    }

                    // Type A adds hours (TotaalAantal), cost to labour and sales to revenue. Types
                    // M and O add cost to material or other, and sales to revenue. Any other type
                    // is ignored. Example: an A group with TotaalAantal 24, cost 240 and sales 300
                    // adds 24 hours, 240 labour and 300 revenue.
                    if (entiteit.Type == "A")
                    {
                        urenvoorcalculatie += entiteit.TotaalAantal;
                        arbeidvoorcalculatie += entiteit.VerrekenTotaal;
                        omzetvoorcalculatie += entiteit.VerkoopTotaal;
                    }
                    if (entiteit.Type == "M")
                    {
                        materiaalvoorcalculatie += entiteit.VerrekenTotaal;
                        omzetvoorcalculatie += entiteit.VerkoopTotaal; ;
                    }
                    if (entiteit.Type == "O")
                    {
                        overigevoorcalculatie += entiteit.VerrekenTotaal;
                        omzetvoorcalculatie += entiteit.VerkoopTotaal;
                    }
                    onthproject = entiteit.Project;
                    onthprojectnaam = entiteit.Projectnaam;
                }
                // Writes the totals of the last project, which no change of project closed.
                if (!String.IsNullOrEmpty(onthproject))
                {
                    var item = overzicht.FirstOrDefault(x => x.Project == onthproject);
                    if (item == null)
                    {
                        item = new MaatwerkItem() { Project = onthproject, Projectnaam = onthprojectnaam };
                        overzicht.Add(item);
                    }
                    item.OmzetVoorcalculatie = omzetvoorcalculatie;
                    item.ArbeidVoorcalculatie = arbeidvoorcalculatie;
                    item.MateriaalVoorcalculatie = materiaalvoorcalculatie;
                    item.OverigeVoorcalculatie = overigevoorcalculatie;
                    item.UrenVoorcalculatie = urenvoorcalculatie;
                };

                // Same grouping pattern as the calculation pass, now keyed by HoofdProject, so the
                // amounts of all sub-projects roll up into their top project's item.
                decimal arbeiddoorgeboekt = 0;
                decimal arbeidonverwerkt = 0;
                decimal materiaaldoorgeboekt = 0;
                decimal materiaalonverwerkt = 0;
                decimal overigedoorgeboekt = 0;
                decimal overigeonverwerkt = 0;
                decimal omzetdoorgeboekt = 0;
                decimal omzetonverwerkt = 0;
                decimal urendoorgeboekt = 0;
                decimal urenonverwerkt = 0;
                onthproject = "";
                onthprojectnaam = "";
                // OrderBy puts null and empty HoofdProject values first; the check below then
                // skips those rows.
                foreach (var item in nacalculatiebedragen.OrderBy(x => x.HoofdProject))
                {
                    // Rows with an empty or null HoofdProject belong to no top project in the
                    // overview, so their amounts are not added to any project's totals.
                    if (String.IsNullOrEmpty(item.HoofdProject))
                        continue;
                    // The item may already exist from the calculation pass, so the found item is
                    // updated instead of a second one being added.
                    if (!String.IsNullOrEmpty(onthproject) && item.HoofdProject != onthproject)
                    {
                        var maatwerkitem = overzicht.FirstOrDefault(x => x.Project == onthproject);
                        if (maatwerkitem == null)
                        {
                            maatwerkitem = new MaatwerkItem() { Project = onthproject, Projectnaam = onthprojectnaam };
                            overzicht.Add(maatwerkitem);
                        }
                        maatwerkitem.ArbeidDoorgeboekt = arbeiddoorgeboekt;
                        maatwerkitem.ArbeidOnverwerkt = arbeidonverwerkt;
                        maatwerkitem.MateriaalDoorgeboekt = materiaaldoorgeboekt;
                        maatwerkitem.MateriaalOnverwerkt = materiaalonverwerkt;
                        maatwerkitem.OverigeDoorgeboekt = overigedoorgeboekt;
                        maatwerkitem.OverigeOnverwerkt = overigeonverwerkt;
                        maatwerkitem.OmzetDoorgeboekt = omzetdoorgeboekt;
                        maatwerkitem.OmzetOnverwerkt = omzetonverwerkt;
                        maatwerkitem.UrenDoorgeboekt = urendoorgeboekt;
                        maatwerkitem.UrenOnverwerkt = urenonverwerkt;
                        arbeiddoorgeboekt = 0;
                        arbeidonverwerkt = 0;
                        materiaaldoorgeboekt = 0;
                        materiaalonverwerkt = 0;
                        overigedoorgeboekt = 0;
                        overigeonverwerkt = 0;
                        omzetdoorgeboekt = 0;
                        omzetonverwerkt = 0;
                        urendoorgeboekt = 0;
                        urenonverwerkt = 0;
                    }

                    // An account code can appear in several of the form's lists and is then
                    // counted in each. Status "H" counts as posted (doorgeboekt); any other status
                    // counts as not yet processed.
                    if (this.formulier.RekeningnummersArbeid.Contains(item.Rekeningnummer))
                    {
                        if (item.Status == "H")
                        {
                            urendoorgeboekt += item.Aantal;
                            arbeiddoorgeboekt += item.Bedrag;
                        }
                        else
                        {
                            urenonverwerkt += item.Aantal;
                            arbeidonverwerkt += item.Bedrag;
                        }
                    }
                    if (this.formulier.RekeningnummersMateriaal.Contains(item.Rekeningnummer))
                    {
                        if (item.Status == "H") materiaaldoorgeboekt += item.Bedrag;
                        else materiaalonverwerkt += item.Bedrag;
                    }
                    if (this.formulier.RekeningnummersOverige.Contains(item.Rekeningnummer))
                    {
                        if (item.Status == "H") overigedoorgeboekt += item.Bedrag;
                        else overigeonverwerkt += item.Bedrag;
                    }
                    if (this.formulier.RekeningnummersOmzet.Contains(item.Rekeningnummer))
                    {
                        // Revenue is booked on the credit side, which the query made negative, so
                        // the sign is flipped. A credit of 500 arrives as Bedrag -500 and adds 500
                        // to revenue.
                        if (item.Status == "H") omzetdoorgeboekt += item.Bedrag * -1;
                        else omzetonverwerkt += item.Bedrag * -1;
                    }
                    onthproject = item.HoofdProject;
                    onthprojectnaam = item.HoofdProjectnaam;
                }
                // Writes the totals of the last top project, which no change of HoofdProject
                // closed.
                if (!String.IsNullOrEmpty(onthproject))
                {
                    var item = overzicht.FirstOrDefault(x => x.Project == onthproject);
                    if (item == null)
                    {
                        item = new MaatwerkItem() { Project = onthproject, Projectnaam = onthprojectnaam };
                        overzicht.Add(item);
                    }
                    item.ArbeidDoorgeboekt = arbeiddoorgeboekt;
                    item.ArbeidOnverwerkt = arbeidonverwerkt;
                    item.MateriaalDoorgeboekt = materiaaldoorgeboekt;
                    item.MateriaalOnverwerkt = materiaalonverwerkt;
                    item.OverigeDoorgeboekt = overigedoorgeboekt;
                    item.OverigeOnverwerkt = overigeonverwerkt;
                    item.OmzetDoorgeboekt = omzetdoorgeboekt;
                    item.OmzetOnverwerkt = omzetonverwerkt;
                    item.UrenDoorgeboekt = urendoorgeboekt;
                    item.UrenOnverwerkt = urenonverwerkt;
                }

                // Orders are matched on their own project code, not on the top project, and added
                // to any amount already there. A project found only here gets an item that holds
                // just its order amount.
                foreach (var item in orderbedragen)
                {
                    var maatwerkitem = overzicht.FirstOrDefault(x => x.Project == item.Project);
                    if (maatwerkitem == null)
                    {
                        maatwerkitem = new MaatwerkItem() { Project = item.Project, Projectnaam = item.Projectnaam };
                        overzicht.Add(maatwerkitem);
                    }
                    maatwerkitem.Orderbedrag = maatwerkitem.Orderbedrag + item.Bedrag;
                }

                // Tail amounts only update projects already in the overview. When a project has
                // several tail rows, each one overwrites the previous, so the last one read is
                // kept.
                foreach (var item in staartbedragen)
                {
                    var maatwerkitem = overzicht.FirstOrDefault(x => x.Project == item.Project);
                    if (maatwerkitem == null)
                        continue;
                    maatwerkitem.OmzetCorrectie = item.Bedrag;
                }
                file = DirectoryMgr.VolledigPadAdministratietabelKlantrelatie("MW_Overzicht", KlantRelatie);
                xs = new XmlSerializer(typeof(List<MaatwerkItem>));
                using (XmlWriter writer = XmlWriter.Create(file, settings))
                {
                    xs.Serialize(writer, overzicht);
                }
                #endregion
            }
            catch (Exception ex)
            {
                // The exception is logged and its message shown to the user; nothing is rethrown.
                Logger.Write(ex);
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Builds the tree for one calculation. Each pass takes the lines whose CalcregId equals id
        /// (0 for top-level lines), copies them with the given parent and appends them to the
        /// target list. It then recurses with that line's Id to collect its children into the
        /// copy's own Calculaties. Order within a level follows the buffer, which is the query
        /// order.
        /// </summary>
        private void VerwerkTussencalculatie(List<Calculatie> tussencalculaties, Calculatie parent, List<Calculatie> calculaties, int id)
        {
            foreach (var tussencalculatie in tussencalculaties.Where(x => x.CalcregId == id))
            {
                var calculatie = new Calculatie()
                {
                    Project = tussencalculatie.Project,
                    Projectnaam = tussencalculatie.Projectnaam,
                    Nummer = tussencalculatie.Nummer,
                    Opdrachtstatus = tussencalculatie.Opdrachtstatus,
                    Id = tussencalculatie.Id,
                    CalcregId = tussencalculatie.CalcregId,
                    RegelNr = tussencalculatie.RegelNr,
                    Omschrijving = tussencalculatie.Omschrijving,
                    Code = tussencalculatie.Code,
                    Type = tussencalculatie.Type,
                    Aantal = tussencalculatie.Aantal,
                    Verrekenprijs = tussencalculatie.Verrekenprijs,
                    VerrekenprijsTaak = tussencalculatie.VerrekenprijsTaak,
                    Verkoopprijs = tussencalculatie.Verkoopprijs,
                    VerkoopprijsTaak = tussencalculatie.VerkoopprijsTaak,
                    Parent = parent
                };
                calculaties.Add(calculatie);

                // Recursion happens only when a child exists; leaf lines keep an empty child list.
                if (tussencalculaties.Any(x => x.CalcregId == tussencalculatie.Id))
                    VerwerkTussencalculatie(tussencalculaties, calculatie, calculatie.Calculaties, tussencalculatie.Id);
            }
        }

        /// <summary>
        /// Keeps tab, line feed, carriage return, and characters in 0x20–0xD7FF and 0xE000–0xFFFD,
        /// the XML 1.0 ranges that fit in one UTF-16 unit. Everything else is dropped, including
        /// surrogate halves, so characters outside the basic plane disappear. Example: "A", U+0001,
        /// "B" becomes "AB". Names and descriptions pass through this because XmlWriter rejects
        /// such characters.
        /// </summary>
        public string stripNonValidXMLCharacters(string textIn)
        {
            StringBuilder textOut = new StringBuilder(); // Used to hold the output.
            if (textIn == null || textIn == string.Empty) return string.Empty;
            char current;
            for (int i = 0; i < textIn.Length; i++)
            {
                current = textIn[i];
                if ((current == 0x9 || current == 0xA || current == 0xD) ||
                    ((current >= 0x20) && (current <= 0xD7FF)) ||
                    ((current >= 0xE000) && (current <= 0xFFFD))
                )
                {
                    textOut.Append(current);
                }
            }
            return textOut.ToString();
        }

        /// <summary>
        /// Adds one Calculatiebedrag per child of calculatie, depth first, so each line is directly
        /// followed by its own descendants. Returns the summed cost and sales contributions of
        /// those children.
        /// </summary>
        private Tuple<decimal, decimal> BerekenCalculatiebedragen(Calculatie calculatie, string code, List<Calculatiebedrag> calculatiebedragen)
        {
            decimal verrekenbedrag = 0;
            decimal verkoopbedrag = 0;
            Tuple<decimal, decimal> bedragen;
            foreach (var c in calculatie.Calculaties)
            {
                // A line without a code gets its parent's code plus its 1-based position. The
                // third unnamed child under "2.1" becomes "2.1.3".
                var teller = c.Code;
                if (String.IsNullOrEmpty(teller))
                {
                    teller = code +"."+ (calculatie.Calculaties.IndexOf(c) + 1).ToString();
                }

                // Labour lines (type A) use the task price from at_calcttar; all other types use
                // their own price.
                decimal verrekenprijs = c.Type == "A" ? c.VerrekenprijsTaak : c.Verrekenprijs;
                decimal verkoopprijs = c.Type == "A" ? c.VerkoopprijsTaak : c.Verkoopprijs;
                var bedrag = new Calculatiebedrag()
                {
                    Project = calculatie.Project,
                    Projectnaam = calculatie.Projectnaam,
                    Nummer = calculatie.Nummer,
                    Status = calculatie.Opdrachtstatus,
                    Code = teller,
                    Omschrijving = c.Omschrijving,
                    Type = c.Type,
                    Aantal = c.Aantal,
                    Verrekenprijs = verrekenprijs,
                    Verkoopprijs = verkoopprijs
                };
                calculatiebedragen.Add(bedrag);
                decimal verrekenbedrag2 = 0;
                decimal verkoopbedrag2 = 0;

                // A line with children contributes its Aantal times the children's sum, rounded to
                // cents. Aantal 3 with a child sum of 40 gives 120.
                if (c.Calculaties.Count() != 0)
                {
                    bedragen = BerekenCalculatiebedragen(c, teller, calculatiebedragen);
                    verrekenbedrag2 = Math.Round(c.Aantal * bedragen.Item1, 2);
                    verkoopbedrag2 = Math.Round(c.Aantal * bedragen.Item2, 2);
                }
                else
                {
                    // A leaf contributes Aantal times its price. Its total quantity multiplies its
                    // Aantal by every ancestor's Aantal up to the top-level line. Example: a leaf
                    // of 4 under a group of 3 under a top line of 2, priced 10, gets TotaalAantal
                    // 24 and VerrekenTotaal 240, while it contributes 40 to its parent.
                    verrekenbedrag2 = Math.Round(c.Aantal * verrekenprijs, 2);
                    verkoopbedrag2 = Math.Round(c.Aantal * verkoopprijs, 2);
                    decimal aantal = c.Aantal;
                    var parent = c;
                    while (parent.Parent != null)
                    {
                        parent = parent.Parent;
                        aantal = aantal * parent.Aantal;
                    }
                    bedrag.TotaalAantal = aantal;
                    bedrag.VerrekenTotaal = Math.Round(aantal * verrekenprijs, 2);
                    bedrag.VerkoopTotaal = Math.Round(aantal * verkoopprijs, 2);
                }

                verrekenbedrag += verrekenbedrag2;
                verkoopbedrag += verkoopbedrag2;
            }
            return new Tuple<decimal, decimal>(verrekenbedrag, verkoopbedrag);
        }

        /// <summary>
        /// Grootboekbalansen inlezen
        /// </summary>
        public override DataTable Inlezen(int periode, int jaar)
        {
            // Returns one row per ledger account with a non-zero balance over the period range,
            // with the debit and credit amounts stored as strings.
            var dataTable = new DataTable();
            dataTable.Columns.AddRange(new[] {                                
                                        new DataColumn("GrootboekNr", typeof(string)),
                                        new DataColumn("Omschrijving", typeof(string)),
                                        new DataColumn("Debet", typeof(string)),
                                        new DataColumn("Credit", typeof(string))
                                    });

            // Same lookup of the administration id as in VoorbereidenInlezen; here a missing match
            // throws to the caller.
            string adminis = administraties.First(a => a.Value.Equals(Administratie)).Key;
            // The range compares the boekjaar code concatenated with the period code as text. Year
            // J and periode 3 give J+"00" through J+"03". When periode equals
            // KlantRelatie.AantalPeriodes.Key, the upper bound becomes J+"99", which also takes in
            // higher period codes of that year.
            string jaarStart = jaar.ToString() + "00";
            string jaarEnd = jaar.ToString() + periode.ToString().PadLeft(2, '0');
            if (KlantRelatie.AantalPeriodes.Key == periode) jaarEnd = jaar.ToString() + "99";

            // Balances are summed from journal lines, debit positive and credit negative, per
            // account code and description, over the sessions of this administration within the
            // range.
            string query = String.Format("SELECT tab2.gc_code AS GrootboekNr, tab2.gc_omschrijving AS Omschrijving, SUM(IIF(tab1.debet_credit = 'D', tab1.bedrag, tab1.bedrag * -1)) AS Saldo FROM at_journaal tab1 JOIN at_rubriek tab2 ON tab2.gc_id = tab1.rubriek_gc_id JOIN at_sessie tab4 ON tab4.gc_id = tab1.sessie_gc_id JOIN at_periode tab5 ON tab5.gc_id = tab4.periode_gc_id JOIN at_boekjaar tab6 ON tab6.gc_id = tab5.boekjaar_gc_id WHERE tab4.adminis_gc_id = @adminis AND tab6.gc_code || tab5.code >= '{0}' AND tab6.gc_code || tab5.code <= '{1}' GROUP BY tab2.gc_code, tab2.gc_omschrijving ORDER BY tab2.gc_code, tab2.gc_omschrijving", jaarStart, jaarEnd);
            FbConnection con = new FbConnection(this.ConnectionString);
            con.Open();
            FbCommand cmd = new FbCommand(query, con);
            cmd.Parameters.AddWithValue("@adminis", adminis);
            FbDataReader rdr = cmd.ExecuteReader();

            while (rdr.Read())
            {
                // Account codes are normalised by ControleerGrootboekNummer before they are
                // returned.
                string Grootboeknummer = ControleerGrootboekNummer(rdr["GrootboekNr"].ToString());
                string Grootboekomschrijving = rdr["Omschrijving"].ToString();
                string Saldo = rdr["Saldo"].ToString();
                int intGrootboeknummer = 0;
                // A balance that does not parse becomes 0, and the zero check below then skips its
                // row.
                int.TryParse(Grootboeknummer, out intGrootboeknummer); decimal dSaldo = 0;
                decimal.TryParse(Saldo, out dSaldo);
                dSaldo = Math.Round(dSaldo, 2);
                // A positive balance goes to Debet; a zero or negative balance goes to Credit as
                // an absolute value. A balance of -12.50 gives Debet 0 and Credit 12.50.
                decimal Debetsaldo = dSaldo > 0 ? dSaldo : 0;
                decimal Creditsaldo = dSaldo > 0 ? 0 : Math.Abs(dSaldo);

                // Accounts whose balance is zero after rounding to cents are left out.
                if ((Debetsaldo + Creditsaldo) != 0)
                {
                    dataTable.Rows.Add(Grootboeknummer, Grootboekomschrijving, Debetsaldo.ToString(), Creditsaldo.ToString());
                }
            }
            rdr.Close();
            con.Close();

            return dataTable;
        }

        /// <summary>
        /// Returns null when the settings are complete and a connection can be opened. Otherwise it
        /// returns the key of the first problem found, checked in this order: database, user,
        /// password, connection. The caller translates the key.
        /// </summary>
        public override string Validate()
        {
            //Via return geven we aan of het valideren gelukt is
            String validation = null;

            if (String.IsNullOrEmpty(validation) && String.IsNullOrEmpty(formulier.Database))
            {
                validation = "GeenSyntessDatabase";
            }
            if (String.IsNullOrEmpty(validation) && String.IsNullOrEmpty(formulier.Gebruikersnaam))
            {
                validation = "GeenSyntessGebruiker";
            }
            if (String.IsNullOrEmpty(validation) && String.IsNullOrEmpty(formulier.Wachtwoord))
            {
                validation = "GeenSyntessWachtwoord";
            }

            // Opening a connection is the only check of the credentials; any exception maps to the
            // connection-failure key.
            if (String.IsNullOrEmpty(validation))
            {
                //Connectionstring maken
                string connectionString = this.ConnectionString;
                try
                {
                    using (FbConnection conn = new FbConnection(connectionString))
                    {
                        conn.Open();
                        conn.Close();
                    }
                }
                catch (Exception)
                {
                    validation = "GeenSyntessVerbinding";
                }
            }
            return validation;
        }

        //Alle administraties ophalen
        private void GetAdministraties()
        {
            // The list is rebuilt from scratch. If reading fails, the dictionary holds only the
            // rows read before the error.
            administraties.Clear();
            try
            {
                //Connectionstring maken
                string connectionString = this.ConnectionString;

                FbConnection con = new FbConnection(connectionString);
                con.Open();

                string query = "SELECT tab1.gc_id, tab2.gc_omschrijving FROM at_adminis tab1 JOIN at_relatie tab2 ON tab2.gc_id = tab1.relatie_gc_id";
                FbCommand cmd = new FbCommand(query, con);
                FbDataReader rdr = cmd.ExecuteReader();

                while (rdr.Read())
                {
                    string gc_id = rdr[0].ToString().Trim();
                    string gc_naam = rdr[1].ToString().Trim();
                    // Dictionary.Add throws on a repeated gc_id, and that ends up as the
                    // DBException below.
                    administraties.Add(gc_id, String.Format("{0} ({1})", gc_naam, gc_id));
                }
                con.Close();
            }
            catch (Exception ex)
            {
                // Any failure, from opening the connection to reading rows, is rethrown as a
                // DBException carrying the login-failure key and the original message.
                throw new DBException(new Exception(ex.Message), "FoutSyntessInloggen");
            }
        }

        /// <summary>
        /// Normalises an account code. It strips a leading non-digit letter; then, if the rest
        /// contains "-" or ".", it removes those and replaces each remaining "P" with "15".
        /// Example: "B12.P3" becomes "12.P3" and then "12153", while "P4010" only loses its "P".
        /// The input must be non-empty, since the first character is read.
        /// </summary>
        private String ControleerGrootboekNummer(String Grootboeknummer)
        {
            String outputGrootboek = Grootboeknummer;
            //verwijder rekeningnummer type aanduiding: B voor balansrekening, P voor winst- en verliesrekening
            if (!Char.IsDigit(outputGrootboek[0]))
            {
                outputGrootboek = outputGrootboek.Substring(1);
            }
            if (outputGrootboek.Contains('-') || outputGrootboek.Contains('.'))
            {
                outputGrootboek = outputGrootboek.Replace("-", "");
                outputGrootboek = outputGrootboek.Replace(".", "");
                outputGrootboek = outputGrootboek.Replace("P", "15");
            }
            return outputGrootboek;
        }
    }
}
