/*
 * Lists the accounting package's ODBC data sources, reads ledger balances from the chosen one into
 * a DataTable, and exports order, customer, invoice and article data as XML files for the current
 * client relation. The lazily created settings form supplies the user name, password and the
 * provisional and definitive flags, so Formulier must be read before ConnectionString,
 * VoorbereidenInlezen or Inlezen run. Administraties merges the user and system DSN names found in
 * the registry, or through ODBCUtil when the registry gives none, and makes the first one the
 * default Administratie. VoorbereidenInlezen runs five independent blocks, each with its own
 * connection and its own serialized list, and a failing block is skipped without stopping the
 * others. Inlezen runs one balance query per call and returns one row per balance record.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Win32;
using System.Windows.Forms;
using ObriZa.Forms;
using System.Data;
using System.Data.Odbc;
using ValbeVel;
using BelvaRix;
using System.IO;
using TorroNia;
using System.Xml.Serialization;
using System.Globalization;

namespace ObriZa
{
    /// <summary>
    /// Overrides the availability, login, form, administration list, preparation and reading
    /// members of PakketKoppelingBase; every database call builds its connection from
    /// Administratie, which holds a DSN name.
    /// </summary>
    public class Caldarel_King : PakketKoppelingBase
    {
        /// <summary>
        /// Null until Formulier is first read, and set back to null when the form is disposed.
        /// ConnectionString, VoorbereidenInlezen and Inlezen use it without a null check, so they
        /// need Formulier to have been read and the form not yet disposed.
        /// </summary>
        private FrmKing formulier;
        /// <summary>
        /// Returns a template that is filled by string.Format with Administratie as {0}, the user
        /// name as {1} and the password as {2}. Example: DSN "Admin1", user "u1" and password "p"
        /// give "DSN=Admin1;UID=u1;Pwd=p;".
        /// </summary>
        private string ConnectionString
        {
            get
            {
                if (string.IsNullOrEmpty(formulier.Gebruikersnaam))
                {
                    // With an empty user name, string.Format ignores the extra user and password
                    // arguments, so only the DSN goes into the connection string.
                    return "DSN={0}";
                }
                else
                {
                    return "DSN={0};UID={1};Pwd={2};";
                }
            }
        }
        private string SysteemDatabase
        {
            get
            {
                return string.Empty;
            }
        }
        public override bool Beschikbaar
        {
            get
            {
                // True only when the licence list holds the LINTKING type. Any stops at the first
                // match, so duplicate licences make no difference.
                return SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.LINTKING);
            }
        }
        public override bool? RequieresLogin
        {
            get { return true; }
        }
        public override Form Formulier
        {
            get
            {
                // Creates the form on first read and hooks its events once per form instance.
                // After disposal the Disposed handler clears the field, so the next read builds
                // and hooks a fresh form instead of returning the disposed one.
                if (formulier == null)
                {
                    formulier = new FrmKing();
                    formulier.Disposed += formulier_Disposed;
                    // Any settings change on the form calls AdministratiesChanged, so the
                    // administration list is rebuilt from current settings.
                    formulier.OnSettingsChanged += formulier_settingsChanged;
                }
                return formulier;
            }
        }
        private  void formulier_settingsChanged(object sender, EventArgs e)
        {
            AdministratiesChanged();
        }
        private void formulier_Disposed(object sender, EventArgs e)
        {
            // Clearing the field here is what lets Formulier create a new form on its next read.
            formulier = null;
        }
        public override List<string> Administraties
        {
            // Recomputed on every read. The registry is queried again each time, and Administratie
            // may be set as a side effect.
            get { return GetAdministraties(); }
        }
        private List<string> GetAdministraties()
        {
            // User DSNs go in first. A name that exists both per user and machine-wide therefore
            // appears once, at its user position.
            List<string> result = GetUserDataSourceNames();

            List<string> systemDataSources = GetSystemDataSourceNames();

            // Example: user [A, B] and system [B, C] give [A, B, C]. List.Contains compares
            // case-sensitively, so "a" and "A" would both be kept.
            for (int i = 0; i < systemDataSources.Count; i++)
            {
                string bron = systemDataSources[i];

                if (!result.Contains(bron))
                {
                    result.Add(bron);
                }
            }

            // Administratie is filled only when it is empty, so an existing choice is kept even if
            // that DSN is no longer listed. With no DSNs at all it stays empty.
            if (result.Count > 0 && string.IsNullOrEmpty(Administratie))
            {
                Administratie = result.First();
            }

            return result;
        }
        public override string FinancieelPakket
        {
            get { return "King Maatwerk"; }
        }

        public override string PakketID
        {
            get
            {
                return "King_db";
            }
        }
        /// <summary>
        /// Runs five blocks in order, each in its own try with an empty catch. A connection, query,
        /// read or write error ends that block without writing its file, and the next block still
        /// runs. The caller never learns of a failure.
        /// </summary>
        public override void VoorbereidenInlezen(int maandstart, int jaarstart, int maandtm, int jaartm)
        {
            // The per-client folder under the administration directory is created first so that
            // the StreamWriter calls below can create their files; CreateDirectory also creates
            // any missing parent folders.
            if (!Directory.Exists(Path.Combine(DirectoryMgr.VolledigPadDirectoryMetAdministratiebestanden(), KlantRelatie.Handelsnaam)))
                Directory.CreateDirectory(Path.Combine(DirectoryMgr.VolledigPadDirectoryMetAdministratiebestanden(), KlantRelatie.Handelsnaam));
            try
            {
                // Selects orders where orkdezefacttotaalinclbtw is null or differs from
                // orktotaalinclbtw, together with customer, country, condition and linked
                // purchase-order data. The inner joins drop an order that lacks a match in any of
                // those tables. The left joins keep orders without purchase lines or custom-field
                // records and leave those columns DBNull. DISTINCT collapses the repeats that one
                // row per order line would otherwise produce. DATEFORMAT returns yyyy-mm-dd text,
                // so the ORDER BY on that text puts the latest delivery date first.
                string sqlInlezen = @"SELECT DISTINCT t5.rksnummer, t5.rksnaam, t6.lndeigencode, t1.orknummer, t22.bstkopnummer, t22.bstkopreferentie, t24.rksnaam, DATEFORMAT(t22.bstkopafleverdatum, 'yyyy-mm-dd') AS bstkopafleverdatum_s, DATEFORMAT(t1.orkleverdatum, 'yyyy-mm-dd') AS orkleverdatum_s, t3.nawfilbtcnummer, t7.btcoms, t3.nawfillvcnummer, t8.lvcoms, t25.vrbst000000Veld27, t9.vrork000000veld25, t25.vrbst000000Veld28, t9.vrork000000Veld26, t25.vrbst000000Veld29 FROM kingsystem.taborderregel t0 JOIN kingsystem.taborderkop t1 ON t1.orkgid = t0.orrorkgid JOIN kingsystem.tabnaw t2 ON t2.nawgid = t1.orknawgid JOIN kingsystem.tabnawfile t3 ON t3.nawfilgid = t1.orknawgid JOIN kingsystem.tabadres t4 ON t4.adrgid = t2.nawgidvestiging JOIN kingsystem.tabrekeningschema t5 ON t5.rksgid = t3.nawfilrksgid JOIN kingsystem.tabland t6 ON t6.lndgid = t4.adrlndgid JOIN kingsystem.tabbetalingsconditie t7 ON t7.btcnummer = t3.nawfilbtcnummer JOIN kingsystem.tableveringsconditie t8 ON t8.lvcnummer = t3.nawfillvcnummer LEFT JOIN kingsystem.tabvrork000000 t9 ON t9.vrork000000recordid = t0.orrorkgid LEFT JOIN kingsystem.tabbestelregeldetail t20 ON t20.brdorrgid = t0.orrgid LEFT JOIN kingsystem.tabbestelregel t21 ON t21.bstrglgid = t20.brdbstrglgid LEFT JOIN kingsystem.tabbestelkop t22 ON t22.bstkopgid = t21.bstrglbstkopgid LEFT JOIN kingsystem.tabnawfile t23 ON t23.nawfilgid = t22.bstkopnawgid LEFT JOIN kingsystem.tabrekeningschema t24 ON t24.rksgid = t23.nawfilrksgid LEFT JOIN kingsystem.tabvrbst000000 t25 ON t25.vrbst000000recordid = t21.bstrglbstkopgid WHERE t1.orkdezefacttotaalinclbtw IS NULL OR t1.orkdezefacttotaalinclbtw <> t1.orktotaalinclbtw ORDER BY orkleverdatum_s desc";
                // Each block opens its own connection, and the using closes it at the end of the
                // block. A login or DSN failure therefore affects only the block in which it
                // happens.
                using (OdbcConnection conn = new OdbcConnection(string.Format(ConnectionString, Administratie, formulier.Gebruikersnaam, formulier.Wachtwoord)))
                {
                    conn.Open();
                    OdbcCommand cmd = new OdbcCommand(sqlInlezen, conn);
                    // Columns are read by ordinal, so the order of the SELECT list is the contract
                    // with the assignments below. Inserting or moving a column shifts every later
                    // index.
                    OdbcDataReader rdr = cmd.ExecuteReader();

                    // The list is filled completely before anything is written, so an error while
                    // reading leaves any earlier file untouched.
                    List<Caldarel> gegevenslijst = new List<Caldarel>();

                    while (rdr.Read())
                    {
                        Caldarel gegeven = new Caldarel();
                        // ToString on DBNull returns an empty string, so null columns from the
                        // left joins become "" instead of throwing. Trim removes leading and
                        // trailing spaces.
                        gegeven.Debiteurnummer = rdr[0].ToString().Trim();
                        gegeven.Debiteur = rdr[1].ToString().Trim();
                        gegeven.Land = rdr[2].ToString().Trim();
                        gegeven.Ordernummer = rdr[3].ToString().Trim();
                        gegeven.Bestelnummer = rdr[4].ToString().Trim();
                        gegeven.Referentie = rdr[5].ToString().Trim();
                        gegeven.Producent = rdr[6].ToString().Trim();
                        // Both dates arrive as yyyy-mm-dd text from DATEFORMAT and are stored as
                        // strings, not parsed.
                        gegeven.Ontvangstdatum = rdr[7].ToString().Trim();
                        gegeven.Leverdatum = rdr[8].ToString().Trim();
                        gegeven.BetalingsconditieCode = rdr[9].ToString().Trim();
                        gegeven.BetalingsconditieOmschrijving = rdr[10].ToString().Trim();
                        gegeven.LeveringsconditieCode = rdr[11].ToString().Trim();
                        gegeven.LeveringsconditieOmschrijving = rdr[12].ToString().Trim();
                        // Ordinals 13 to 17 are the custom-field columns from the two left-joined
                        // custom tables. They are DBNull, and so "", when no such record exists.
                        gegeven.Stofstatus = rdr[13].ToString().Trim();
                        gegeven.Vooruitbetaalstatus = rdr[14].ToString().Trim();
                        gegeven.Verzamelbestelling = rdr[15].ToString().Trim();
                        gegeven.Verzamelorder = rdr[16].ToString().Trim();
                        gegeven.Bevestigingstatus = rdr[17].ToString().Trim();
                        gegevenslijst.Add(gegeven);
                    }

                    // The file name comes from the type name "Caldarel". The block below writes to
                    // the same path, so when both succeed the later block's file is what remains.
                    XmlSerializer serializer = new XmlSerializer(gegevenslijst.GetType());
                    // A StreamWriter given only a path overwrites an existing file rather than
                    // appending to it.
                    using (StreamWriter sw = new StreamWriter(DirectoryMgr.VolledigPadAdministratietabelKlantrelatie("Caldarel", KlantRelatie)))
                    {
                        // XmlSerializer writes one element per record, using the serializable
                        // members of Caldarel.
                        serializer.Serialize(sw, gegevenslijst);
                    }
                }
            }
            catch { }


            
            try
            {
                // The same query as the first block, except that the five custom-field columns at
                // ordinals 13 to 17 come from other fields of the same two custom tables. The
                // mapping below is unchanged, so these values land in the same Caldarel
                // properties.
                string sqlInlezen = @"SELECT DISTINCT t5.rksnummer, t5.rksnaam, t6.lndeigencode, t1.orknummer, t22.bstkopnummer, t22.bstkopreferentie, t24.rksnaam, DATEFORMAT(t22.bstkopafleverdatum, 'yyyy-mm-dd') AS bstkopafleverdatum_s, DATEFORMAT(t1.orkleverdatum, 'yyyy-mm-dd') AS orkleverdatum_s, t3.nawfilbtcnummer, t7.btcoms, t3.nawfillvcnummer, t8.lvcoms, t25.vrbst000000Veld16, t9.vrork000000veld19, t25.vrbst000000Veld17, t9.vrork000000Veld20, t25.vrbst000000Veld18 FROM kingsystem.taborderregel t0 JOIN kingsystem.taborderkop t1 ON t1.orkgid = t0.orrorkgid JOIN kingsystem.tabnaw t2 ON t2.nawgid = t1.orknawgid JOIN kingsystem.tabnawfile t3 ON t3.nawfilgid = t1.orknawgid JOIN kingsystem.tabadres t4 ON t4.adrgid = t2.nawgidvestiging JOIN kingsystem.tabrekeningschema t5 ON t5.rksgid = t3.nawfilrksgid JOIN kingsystem.tabland t6 ON t6.lndgid = t4.adrlndgid JOIN kingsystem.tabbetalingsconditie t7 ON t7.btcnummer = t3.nawfilbtcnummer JOIN kingsystem.tableveringsconditie t8 ON t8.lvcnummer = t3.nawfillvcnummer LEFT JOIN kingsystem.tabvrork000000 t9 ON t9.vrork000000recordid = t0.orrorkgid LEFT JOIN kingsystem.tabbestelregeldetail t20 ON t20.brdorrgid = t0.orrgid LEFT JOIN kingsystem.tabbestelregel t21 ON t21.bstrglgid = t20.brdbstrglgid LEFT JOIN kingsystem.tabbestelkop t22 ON t22.bstkopgid = t21.bstrglbstkopgid LEFT JOIN kingsystem.tabnawfile t23 ON t23.nawfilgid = t22.bstkopnawgid LEFT JOIN kingsystem.tabrekeningschema t24 ON t24.rksgid = t23.nawfilrksgid LEFT JOIN kingsystem.tabvrbst000000 t25 ON t25.vrbst000000recordid = t21.bstrglbstkopgid WHERE t1.orkdezefacttotaalinclbtw IS NULL OR t1.orkdezefacttotaalinclbtw <> t1.orktotaalinclbtw ORDER BY orkleverdatum_s desc";
                using (OdbcConnection conn = new OdbcConnection(string.Format(ConnectionString, Administratie, formulier.Gebruikersnaam, formulier.Wachtwoord)))
                {
                    conn.Open();
                    OdbcCommand cmd = new OdbcCommand(sqlInlezen, conn);
                    OdbcDataReader rdr = cmd.ExecuteReader();

                    List<Caldarel> gegevenslijst = new List<Caldarel>();

                    while (rdr.Read())
                    {
                        Caldarel gegeven = new Caldarel();
                        gegeven.Debiteurnummer = rdr[0].ToString().Trim();
                        gegeven.Debiteur = rdr[1].ToString().Trim();
                        gegeven.Land = rdr[2].ToString().Trim();
                        gegeven.Ordernummer = rdr[3].ToString().Trim();
                        gegeven.Bestelnummer = rdr[4].ToString().Trim();
                        gegeven.Referentie = rdr[5].ToString().Trim();
                        gegeven.Producent = rdr[6].ToString().Trim();
                        gegeven.Ontvangstdatum = rdr[7].ToString().Trim();
                        gegeven.Leverdatum = rdr[8].ToString().Trim();
                        gegeven.BetalingsconditieCode = rdr[9].ToString().Trim();
                        gegeven.BetalingsconditieOmschrijving = rdr[10].ToString().Trim();
                        gegeven.LeveringsconditieCode = rdr[11].ToString().Trim();
                        gegeven.LeveringsconditieOmschrijving = rdr[12].ToString().Trim();
                        gegeven.Stofstatus = rdr[13].ToString().Trim();
                        gegeven.Vooruitbetaalstatus = rdr[14].ToString().Trim();
                        gegeven.Verzamelbestelling = rdr[15].ToString().Trim();
                        gegeven.Verzamelorder = rdr[16].ToString().Trim();
                        gegeven.Bevestigingstatus = rdr[17].ToString().Trim();
                        gegevenslijst.Add(gegeven);
                    }

                    // The serializer is built for List<Caldarel>, the same type as in the first
                    // block, so both blocks produce the same XML shape.
                    XmlSerializer serializer = new XmlSerializer(gegevenslijst.GetType());
                    using (StreamWriter sw = new StreamWriter(DirectoryMgr.VolledigPadAdministratietabelKlantrelatie("Caldarel", KlantRelatie)))
                    {
                        serializer.Serialize(sw, gegevenslijst);
                    }
                }
            }
            catch { }

            try
            {
                // Selects orders where orkdezefacttotaalinclbtw is null or zero, with customer
                // address, custom customer fields, debtor group, representative and payment
                // condition. Every join here is an inner join, so an order is left out when any
                // joined row is missing, for example when it has no representative or no custom
                // order record. The period join matches the order date against each begin and end
                // range, so an order lands in every period whose range holds its date. The
                // constant at ordinal 17 fills Type.
                string sqlInlezen = @"SELECT t2.rksnummer, t5.adrnaam1, t5.adrplaats, t5.adrstraat, t5.adrpostcode, t5.adrhuisnummer, t5.adremail, t8.lndeigencode, t9.vrnaw001001veld11, t9.vrnaw001001veld12, t9.vrnaw001001veld16, t10.debgrpnr, t10.debgrpoms, t12.relvolledigenaam, t3.nawfilbtcnummer, t13.btcoms, t3.nawfilkredlimiet, 'Order', t1.orknummer, t7.code, t6.pernr, t1.orktotaalexclbtw, t1.orktotaalinclbtw, t14.vrork000000veld13 FROM kingsystem.taborderkop t1 JOIN kingsystem.tabnaw t4 ON t4.nawgid = t1.orknawgid JOIN kingsystem.tabnawfile t3 ON t3.nawfilgid = t1.orknawgid JOIN kingsystem.tabadres t5 ON t5.adrgid = t4.nawgidvestiging JOIN kingsystem.tabrekeningschema t2 ON t2.rksgid = t3.nawfilrksgid JOIN kingsystem.tabperiode t6 ON t1.orkdatum >= t6.begindatum AND t1.orkdatum <= t6.einddatum JOIN kingsystem.tabboekjaar t7 ON t7.bjgid = t6.perbjgid JOIN kingsystem.tabland t8 ON t8.lndgid = t5.adrlndgid JOIN kingsystem.tabvrnaw001001 t9 ON t9.vrnaw001001recordid = t3.nawfilnawgid JOIN kingsystem.tabdebiteurgroepen t10 ON t10.debgrpgid = nawfildebgrpgid JOIN kingsystem.tabvertegenwoordiger t11 on t11.vtgcode = t4.nawvertegenwcode JOIN kingsystem.tabrelatie t12 on t12.relgid = t11.vtgrelgid JOIN kingsystem.tabbetalingsconditie t13 ON t13.btcnummer = t3.nawfilbtcnummer JOIN kingsystem.tabvrork000000 t14 ON t14.vrork000000recordid = t1.orkgid WHERE (t1.orkdezefacttotaalinclbtw IS NULL OR t1.orkdezefacttotaalinclbtw = 0)";
                // Declared outside both connections so that order rows and invoice rows end up in
                // one list and one file, with the orders first and then the invoices.
                List<Caldarel2> gegevenslijst = new List<Caldarel2>();
                // The order query uses its own connection, which is closed before the invoice
                // query opens a second one. If the invoice part throws, the orders already read
                // are discarded and no file is written.
                using (OdbcConnection conn = new OdbcConnection(string.Format(ConnectionString, Administratie, formulier.Gebruikersnaam, formulier.Wachtwoord)))
                {
                    conn.Open();
                    OdbcCommand cmd = new OdbcCommand(sqlInlezen, conn);
                    OdbcDataReader rdr = cmd.ExecuteReader();

                    

                    // This query has no ORDER BY, so the order rows come in whatever order the
                    // database returns them.
                    while (rdr.Read())
                    {
                        Caldarel2 gegeven = new Caldarel2();
                        gegeven.Debiteurnummer = rdr[0].ToString().Trim();
                        gegeven.Debiteurnaam = rdr[1].ToString().Trim();
                        gegeven.Woonplaats = rdr[2].ToString().Trim();
                        gegeven.Straat = rdr[3].ToString().Trim();
                        gegeven.Postcode = rdr[4].ToString().Trim();
                        gegeven.Huisnummer = rdr[5].ToString().Trim();
                        gegeven.Emailadres = rdr[6].ToString().Trim();
                        gegeven.Land = rdr[7].ToString().Trim();
                        gegeven.Dealerstatus = rdr[8].ToString().Trim();
                        gegeven.Categorie = rdr[9].ToString().Trim();
                        gegeven.Target = rdr[10].ToString().Trim();
                        gegeven.DebiteurenGroepCode = rdr[11].ToString().Trim();
                        gegeven.DebiteurenGroepOmschr = rdr[12].ToString().Trim();
                        gegeven.Vertegenwoordiger = rdr[13].ToString().Trim();
                        gegeven.BetalingsconditieCode = rdr[14].ToString().Trim();
                        gegeven.BetalingsconditieOmsch = rdr[15].ToString().Trim();
                        gegeven.Kredietlimiet = rdr[16].ToString().Trim();
                        // Ordinal 17 is a string literal in the SQL, which is how each record is
                        // marked as coming from the order query or from the invoice query.
                        gegeven.Type = rdr[17].ToString().Trim();
                        gegeven.Nummer = rdr[18].ToString().Trim();
                        gegeven.Jaar = rdr[19].ToString().Trim();
                        gegeven.Periode = rdr[20].ToString().Trim();
                        gegeven.TotaalExclBtw = rdr[21].ToString().Trim();
                        gegeven.TotaalInclBtw = rdr[22].ToString().Trim();
                        gegeven.Ordercategorie = rdr[23].ToString().Trim();

                        gegevenslijst.Add(gegeven);
                    }
                }

                // Selects invoice headers with fkrapnummer 500 and reaches the customer through
                // the ledger account number in fkdebnummer, not through the order's relation id.
                // It returns the same 24 columns in the same order. 'Factuur' sits in the Type
                // position, and an empty literal sits where the order query has the custom order
                // category, so Ordercategorie becomes "" for invoices. Rows are sorted by
                // booking-year code and then by period number.
                sqlInlezen = @"SELECT t1.fkdebnummer, t5.adrnaam1, t5.adrplaats, t5.adrstraat, t5.adrpostcode, t5.adrhuisnummer, t5.adremail, t8.lndeigencode, t9.vrnaw001001veld11, t9.vrnaw001001veld12, t9.vrnaw001001veld16, t10.debgrpnr, t10.debgrpoms, t12.relvolledigenaam, t3.nawfilbtcnummer, t13.btcoms, t3.nawfilkredlimiet, 'Factuur', t1.fkfactuurnummer, t7.code, t6.pernr, t1.fkfacttotaalexbtw, t1.fkfacttotinbtw, '' FROM kingsystem.tabfactuurkop t1 JOIN kingsystem.tabrekeningschema t2 ON t2.rksnummer = t1.fkdebnummer JOIN kingsystem.tabnawfile t3 ON t3.nawfilrksgid = t2.rksgid JOIN kingsystem.tabnaw t4 ON t4.nawgid = t3.nawfilnawgid JOIN kingsystem.tabadres t5 ON t5.adrgid = t4.nawgidvestiging JOIN kingsystem.tabperiode t6 ON t1.fkfactuurdatum >= t6.begindatum AND t1.fkfactuurdatum <= t6.einddatum JOIN kingsystem.tabboekjaar t7 ON t7.bjgid = t6.perbjgid JOIN kingsystem.tabland t8 ON t8.lndgid = t5.adrlndgid JOIN kingsystem.tabvrnaw001001 t9 ON t9.vrnaw001001recordid = t3.nawfilnawgid JOIN kingsystem.tabdebiteurgroepen t10 ON t10.debgrpgid = nawfildebgrpgid JOIN kingsystem.tabvertegenwoordiger t11 on t11.vtgcode = t4.nawvertegenwcode JOIN kingsystem.tabrelatie t12 on t12.relgid = t11.vtgrelgid JOIN kingsystem.tabbetalingsconditie t13 ON t13.btcnummer = t3.nawfilbtcnummer WHERE t1.fkrapnummer = 500 ORDER BY t7.code, t6.pernr";

                using (OdbcConnection conn = new OdbcConnection(string.Format(ConnectionString, Administratie, formulier.Gebruikersnaam, formulier.Wachtwoord)))
                {
                    conn.Open();
                    OdbcCommand cmd = new OdbcCommand(sqlInlezen, conn);
                    OdbcDataReader rdr = cmd.ExecuteReader();

                    while (rdr.Read())
                    {
                        Caldarel2 gegeven = new Caldarel2();
                        // Ordinal 0 here is fkdebnummer, where the order query has rksnummer. Both
                        // fill Debiteurnummer.
                        gegeven.Debiteurnummer = rdr[0].ToString().Trim();
                        gegeven.Debiteurnaam = rdr[1].ToString().Trim();
                        gegeven.Woonplaats = rdr[2].ToString().Trim();
                        gegeven.Straat = rdr[3].ToString().Trim();
                        gegeven.Postcode = rdr[4].ToString().Trim();
                        gegeven.Huisnummer = rdr[5].ToString().Trim();
                        gegeven.Emailadres = rdr[6].ToString().Trim();
                        gegeven.Land = rdr[7].ToString().Trim();
                        gegeven.Dealerstatus = rdr[8].ToString().Trim();
                        gegeven.Categorie = rdr[9].ToString().Trim();
                        gegeven.Target = rdr[10].ToString().Trim();
                        gegeven.DebiteurenGroepCode = rdr[11].ToString().Trim();
                        gegeven.DebiteurenGroepOmschr = rdr[12].ToString().Trim();
                        gegeven.Vertegenwoordiger = rdr[13].ToString().Trim();
                        gegeven.BetalingsconditieCode = rdr[14].ToString().Trim();
                        gegeven.BetalingsconditieOmsch = rdr[15].ToString().Trim();
                        gegeven.Kredietlimiet = rdr[16].ToString().Trim();
                        gegeven.Type = rdr[17].ToString().Trim();
                        gegeven.Nummer = rdr[18].ToString().Trim();
                        gegeven.Jaar = rdr[19].ToString().Trim();
                        gegeven.Periode = rdr[20].ToString().Trim();
                        gegeven.TotaalExclBtw = rdr[21].ToString().Trim();
                        gegeven.TotaalInclBtw = rdr[22].ToString().Trim();
                        gegeven.Ordercategorie = rdr[23].ToString().Trim();

                        // Appends to the list that already holds the order rows.
                        gegevenslijst.Add(gegeven);
                    }

                    XmlSerializer serializer = new XmlSerializer(gegevenslijst.GetType());
                    // The file is written only after both queries have been read completely.
                    using (StreamWriter sw = new StreamWriter(DirectoryMgr.VolledigPadAdministratietabelKlantrelatie("Caldarel2", KlantRelatie)))
                    {
                        serializer.Serialize(sw, gegevenslijst);
                    }
                }
            }
            catch { }


            // Same pair of queries as the block above, with other custom fields and invoices with
            // fkrapnummer 100 or 101. It writes the same "Caldarel2" path.
            try
            {
                // Apart from the custom-field columns at ordinals 8 to 10 and 23, this query
                // matches the order query of the previous block, so the same inner-join and period
                // rules apply.
                string sqlInlezen = @"SELECT t2.rksnummer, t5.adrnaam1, t5.adrplaats, t5.adrstraat, t5.adrpostcode, t5.adrhuisnummer, t5.adremail, t8.lndeigencode, t9.vrnaw001001veld28, t9.vrnaw001001veld31, t9.vrnaw001001veld15, t10.debgrpnr, t10.debgrpoms, t12.relvolledigenaam, t3.nawfilbtcnummer, t13.btcoms, t3.nawfilkredlimiet, 'Order', t1.orknummer, t7.code, t6.pernr, t1.orktotaalexclbtw, t1.orktotaalinclbtw, t14.vrork000000veld24 FROM kingsystem.taborderkop t1 JOIN kingsystem.tabnaw t4 ON t4.nawgid = t1.orknawgid JOIN kingsystem.tabnawfile t3 ON t3.nawfilgid = t1.orknawgid JOIN kingsystem.tabadres t5 ON t5.adrgid = t4.nawgidvestiging JOIN kingsystem.tabrekeningschema t2 ON t2.rksgid = t3.nawfilrksgid JOIN kingsystem.tabperiode t6 ON t1.orkdatum >= t6.begindatum AND t1.orkdatum <= t6.einddatum JOIN kingsystem.tabboekjaar t7 ON t7.bjgid = t6.perbjgid JOIN kingsystem.tabland t8 ON t8.lndgid = t5.adrlndgid JOIN kingsystem.tabvrnaw001001 t9 ON t9.vrnaw001001recordid = t3.nawfilnawgid JOIN kingsystem.tabdebiteurgroepen t10 ON t10.debgrpgid = nawfildebgrpgid JOIN kingsystem.tabvertegenwoordiger t11 on t11.vtgcode = t4.nawvertegenwcode JOIN kingsystem.tabrelatie t12 on t12.relgid = t11.vtgrelgid JOIN kingsystem.tabbetalingsconditie t13 ON t13.btcnummer = t3.nawfilbtcnummer JOIN kingsystem.tabvrork000000 t14 ON t14.vrork000000recordid = t1.orkgid WHERE (t1.orkdezefacttotaalinclbtw IS NULL OR t1.orkdezefacttotaalinclbtw = 0)";
                // A new list, so nothing from the previous block carries over, and the file
                // written at the end holds only this block's rows.
                List<Caldarel2> gegevenslijst = new List<Caldarel2>();
                using (OdbcConnection conn = new OdbcConnection(string.Format(ConnectionString, Administratie, formulier.Gebruikersnaam, formulier.Wachtwoord)))
                {
                    conn.Open();
                    OdbcCommand cmd = new OdbcCommand(sqlInlezen, conn);
                    OdbcDataReader rdr = cmd.ExecuteReader();

                    

                    while (rdr.Read())
                    {
                        Caldarel2 gegeven = new Caldarel2();
                        gegeven.Debiteurnummer = rdr[0].ToString().Trim();
                        gegeven.Debiteurnaam = rdr[1].ToString().Trim();
                        gegeven.Woonplaats = rdr[2].ToString().Trim();
                        gegeven.Straat = rdr[3].ToString().Trim();
                        gegeven.Postcode = rdr[4].ToString().Trim();
                        gegeven.Huisnummer = rdr[5].ToString().Trim();
                        gegeven.Emailadres = rdr[6].ToString().Trim();
                        gegeven.Land = rdr[7].ToString().Trim();
                        gegeven.Dealerstatus = rdr[8].ToString().Trim();
                        gegeven.Categorie = rdr[9].ToString().Trim();
                        gegeven.Target = rdr[10].ToString().Trim();
                        gegeven.DebiteurenGroepCode = rdr[11].ToString().Trim();
                        gegeven.DebiteurenGroepOmschr = rdr[12].ToString().Trim();
                        gegeven.Vertegenwoordiger = rdr[13].ToString().Trim();
                        gegeven.BetalingsconditieCode = rdr[14].ToString().Trim();
                        gegeven.BetalingsconditieOmsch = rdr[15].ToString().Trim();
                        gegeven.Kredietlimiet = rdr[16].ToString().Trim();
                        gegeven.Type = rdr[17].ToString().Trim();
                        gegeven.Nummer = rdr[18].ToString().Trim();
                        gegeven.Jaar = rdr[19].ToString().Trim();
                        gegeven.Periode = rdr[20].ToString().Trim();
                        gegeven.TotaalExclBtw = rdr[21].ToString().Trim();
                        gegeven.TotaalInclBtw = rdr[22].ToString().Trim();
                        gegeven.Ordercategorie = rdr[23].ToString().Trim();

                        gegevenslijst.Add(gegeven);
                    }
                }

                // When this block succeeds, its rows replace the previous block's Caldarel2 file.
                // When it fails anywhere, the previous block's file stays in place.
                sqlInlezen = @"SELECT t1.fkdebnummer, t5.adrnaam1, t5.adrplaats, t5.adrstraat, t5.adrpostcode, t5.adrhuisnummer, t5.adremail, t8.lndeigencode, t9.vrnaw001001veld28, t9.vrnaw001001veld31, t9.vrnaw001001veld15, t10.debgrpnr, t10.debgrpoms, t12.relvolledigenaam, t3.nawfilbtcnummer, t13.btcoms, t3.nawfilkredlimiet, 'Factuur', t1.fkfactuurnummer, t7.code, t6.pernr, t1.fkfacttotaalexbtw, t1.fkfacttotinbtw, '' FROM kingsystem.tabfactuurkop t1 JOIN kingsystem.tabrekeningschema t2 ON t2.rksnummer = t1.fkdebnummer JOIN kingsystem.tabnawfile t3 ON t3.nawfilrksgid = t2.rksgid JOIN kingsystem.tabnaw t4 ON t4.nawgid = t3.nawfilnawgid JOIN kingsystem.tabadres t5 ON t5.adrgid = t4.nawgidvestiging JOIN kingsystem.tabperiode t6 ON t1.fkfactuurdatum >= t6.begindatum AND t1.fkfactuurdatum <= t6.einddatum JOIN kingsystem.tabboekjaar t7 ON t7.bjgid = t6.perbjgid JOIN kingsystem.tabland t8 ON t8.lndgid = t5.adrlndgid JOIN kingsystem.tabvrnaw001001 t9 ON t9.vrnaw001001recordid = t3.nawfilnawgid JOIN kingsystem.tabdebiteurgroepen t10 ON t10.debgrpgid = nawfildebgrpgid JOIN kingsystem.tabvertegenwoordiger t11 on t11.vtgcode = t4.nawvertegenwcode JOIN kingsystem.tabrelatie t12 on t12.relgid = t11.vtgrelgid JOIN kingsystem.tabbetalingsconditie t13 ON t13.btcnummer = t3.nawfilbtcnummer WHERE t1.fkrapnummer = 100 OR t1.fkrapnummer = 101 ORDER BY t7.code, t6.pernr";

                using (OdbcConnection conn = new OdbcConnection(string.Format(ConnectionString, Administratie, formulier.Gebruikersnaam, formulier.Wachtwoord)))
                {
                    conn.Open();
                    OdbcCommand cmd = new OdbcCommand(sqlInlezen, conn);
                    OdbcDataReader rdr = cmd.ExecuteReader();

                    while (rdr.Read())
                    {
                        Caldarel2 gegeven = new Caldarel2();
                        gegeven.Debiteurnummer = rdr[0].ToString().Trim();
                        gegeven.Debiteurnaam = rdr[1].ToString().Trim();
                        gegeven.Woonplaats = rdr[2].ToString().Trim();
                        gegeven.Straat = rdr[3].ToString().Trim();
                        gegeven.Postcode = rdr[4].ToString().Trim();
                        gegeven.Huisnummer = rdr[5].ToString().Trim();
                        gegeven.Emailadres = rdr[6].ToString().Trim();
                        gegeven.Land = rdr[7].ToString().Trim();
                        gegeven.Dealerstatus = rdr[8].ToString().Trim();
                        gegeven.Categorie = rdr[9].ToString().Trim();
                        gegeven.Target = rdr[10].ToString().Trim();
                        gegeven.DebiteurenGroepCode = rdr[11].ToString().Trim();
                        gegeven.DebiteurenGroepOmschr = rdr[12].ToString().Trim();
                        gegeven.Vertegenwoordiger = rdr[13].ToString().Trim();
                        gegeven.BetalingsconditieCode = rdr[14].ToString().Trim();
                        gegeven.BetalingsconditieOmsch = rdr[15].ToString().Trim();
                        gegeven.Kredietlimiet = rdr[16].ToString().Trim();
                        gegeven.Type = rdr[17].ToString().Trim();
                        gegeven.Nummer = rdr[18].ToString().Trim();
                        gegeven.Jaar = rdr[19].ToString().Trim();
                        gegeven.Periode = rdr[20].ToString().Trim();
                        gegeven.TotaalExclBtw = rdr[21].ToString().Trim();
                        gegeven.TotaalInclBtw = rdr[22].ToString().Trim();
                        gegeven.Ordercategorie = rdr[23].ToString().Trim();

                        gegevenslijst.Add(gegeven);
                    }

                    XmlSerializer serializer = new XmlSerializer(gegevenslijst.GetType());
                    // The path key is the same as in the previous block, so this write replaces
                    // that file.
                    using (StreamWriter sw = new StreamWriter(DirectoryMgr.VolledigPadAdministratietabelKlantrelatie("Caldarel2", KlantRelatie)))
                    {
                        serializer.Serialize(sw, gegevenslijst);
                    }
                }
            }
            catch { }


            try
            {
                // Returns one row per article and linked supplier record, ordered by article code.
                // The left joins keep articles that have no revenue group, VAT code or supplier,
                // leaving those columns empty. An article with several supplier records appears
                // once per supplier.
                string sqlInlezen = @"SELECT t1.artcode, t1.artzoekcode, t1.artoms, t2.opbrgrpnummer, t1.artkostprijsex, t1.artverkprijs, t3.btwpercentage, t1.artvolume, t1.artgewicht, t6.rksinvoer, t6.rksnaam, t1.artheeftvoorraad, t1.artisgeblokkeerd FROM kingsystem.tabartikel t1 LEFT JOIN kingsystem.tabopbrengstgroep t2 ON t2.opbrgrpgid = t1.artopbrgrpgid LEFT JOIN kingsystem.tabbtw t3 ON t3.btwcode = t1.artbtwcode LEFT JOIN kingsystem.tabartikelleverancier t4 ON t4.artlevartgid = t1.artgid LEFT JOIN kingsystem.tabnawfile t5 ON t5.nawfilgid = t4.artlevnawgid LEFT JOIN kingsystem.tabrekeningschema t6 ON t6.rksgid = t5.nawfilrksgid ORDER BY t1.artcode";

                using (OdbcConnection conn = new OdbcConnection(string.Format(ConnectionString, Administratie, formulier.Gebruikersnaam, formulier.Wachtwoord)))
                {
                    conn.Open();
                    OdbcCommand cmd = new OdbcCommand(sqlInlezen, conn);
                    OdbcDataReader rdr = cmd.ExecuteReader();

                    List<Caldarel3> gegevenslijst = new List<Caldarel3>();

                    while (rdr.Read())
                    {
                        decimal KostprijsExclD = 0;
                        // TryParse uses the current culture, the same one that ToString used to
                        // turn the reader value into text, so a numeric value converts back. A
                        // DBNull column gives "", the parse fails and the amount stays 0.
                        decimal.TryParse(rdr[4].ToString().Trim(), out KostprijsExclD);

                        decimal VerkoopprijsExclD = 0;
                        decimal.TryParse(rdr[5].ToString().Trim(), out VerkoopprijsExclD);

                        decimal BTWPercentageD = 0;
                        // A missing VAT code leaves the percentage at 0, so the price including
                        // VAT equals the price excluding VAT.
                        decimal.TryParse(rdr[6].ToString().Trim(), out BTWPercentageD);

                        // Price including VAT is the price excluding VAT times (1 + percentage /
                        // 100), rounded to two decimals with Math.Round's default to-even rule.
                        // Example: 10.00 at 21 gives 12.10. Example: 2.50 at 9 gives 2.725, which
                        // rounds to 2.72, not 2.73.
                        decimal VerkoopprijsInclD = Math.Round((VerkoopprijsExclD * (1 + (BTWPercentageD / 100))), 2);

                        Caldarel3 gegeven = new Caldarel3();
                        gegeven.Artikelnummer = rdr[0].ToString().Trim();
                        gegeven.Zoekcode = rdr[1].ToString().Trim();
                        gegeven.Artikelomschrijving = rdr[2].ToString().Trim();
                        gegeven.Opbrengstgroep = rdr[3].ToString().Trim();
                        // The nl-NL culture makes the decimal separator a comma whatever the
                        // machine's culture, so 12.1 becomes "12,10". Volume and weight below are
                        // copied as raw text without this formatting.
                        gegeven.KostprijsExcl = KostprijsExclD.ToString("0.00", new CultureInfo("nl-NL"));
                        gegeven.VerkoopprijsExcl = VerkoopprijsExclD.ToString("0.00", new CultureInfo("nl-NL"));
                        gegeven.VerkoopprijsIncl = VerkoopprijsInclD.ToString("0.00", new CultureInfo("nl-NL"));
                        gegeven.Volume = rdr[7].ToString().Trim();
                        gegeven.Gewicht = rdr[8].ToString().Trim();
                        gegeven.Leveranciernummer = rdr[9].ToString().Trim();
                        gegeven.Leverancier = rdr[10].ToString().Trim();
                        gegeven.Voorraad = rdr[11].ToString().Trim();
                        // Stock and blocked flags are stored as the driver's text form of the
                        // column, with no conversion to a boolean.
                        gegeven.Geblokkeerd = rdr[12].ToString().Trim();
                        gegevenslijst.Add(gegeven);
                    }

                    XmlSerializer serializer = new XmlSerializer(gegevenslijst.GetType());
                    // Written only after all articles have been read, and it overwrites the
                    // previous Caldarel3 file.
                    using (StreamWriter sw = new StreamWriter(DirectoryMgr.VolledigPadAdministratietabelKlantrelatie("Caldarel3", KlantRelatie)))
                    {
                        serializer.Serialize(sw, gegevenslijst);
                    }
                }
            }
            catch { }
        }
        /// <summary>
        /// Returns ledger balances for the DSN in Administratie as four string columns. Unlike
        /// VoorbereidenInlezen, it has no try, so connection and query errors reach the caller.
        /// </summary>
        public override DataTable Inlezen(int periode, int jaar)
        {
            DataTable dt = new DataTable();
            dt.Columns.AddRange(new DataColumn[]
            { 
                new DataColumn("GrootboekNr", typeof(string)), 
                new DataColumn("Omschrijving", typeof(string)), 
                new DataColumn("Debet", typeof(string)), 
                new DataColumn("Credit", typeof(string))
            });

            // periode and jaar are inserted into the SQL as plain integers. Period numbers 0 up to
            // periode inclusive are selected, so periode 3 covers 0, 1, 2 and 3. There is no
            // grouping, so an account with balance records in several of those periods appears
            // once per record. The booking year matches when its code equals jaar, or jaar with
            // either of the two fixed prefixes.
            string query = string.Format(@"SELECT tabRekeningSchema.RksNummer AS GrootboekNr, tabRekeningSchema.RksNaam AS Omschrijving, tabRekeningSaldo.SaldoDebetBasisVoorlopig AS Debet, tabRekeningSaldo.SaldoDebetBasisDefinitief AS DebetDefinitief, tabRekeningSaldo.SaldoCreditBasisVoorlopig AS Credit, tabRekeningSaldo.SaldoCreditBasisDefinitief AS CreditDefinitief FROM KingSystem.tabBoekjaar tabBoekjaar JOIN KingSystem.tabRekeningSaldo tabRekeningSaldo ON tabBoekjaar.BjGID = tabRekeningSaldo.RekSaldoBjGID JOIN KingSystem.tabRekeningSchema tabRekeningSchema ON tabRekeningSaldo.RekSaldoRksGID = tabRekeningSchema.RksGID WHERE ((tabRekeningSaldo.RekSaldoPerNr Between 0 And {0}) AND (tabBoekjaar.Code='{1}' OR tabBoekjaar.Code='PCB{1}' OR tabBoekjaar.Code='PBC{1}')) ORDER BY tabRekeningSchema.RksNummer ", periode, jaar);

            using (OdbcConnection conn = new OdbcConnection(string.Format(ConnectionString, Administratie, formulier.Gebruikersnaam, formulier.Wachtwoord)))
            {
                conn.Open();
                OdbcCommand cmd = new OdbcCommand(query, conn);
                // Columns are read by their alias names, so the aliases in the query must stay as
                // they are. The four alias names also match the DataTable column names.
                OdbcDataReader dr2 = cmd.ExecuteReader();
                while (dr2.Read())
                {
                    string grootboekNummer = dr2["GrootboekNr"].ToString();
                    string omschrijving = dr2["Omschrijving"].ToString();
                    // This is zero with scale 1. Decimal addition keeps the larger scale, so a row
                    // to which neither flag adds anything still prints with one decimal digit,
                    // while added amounts keep their own scale.
                    decimal debet = new decimal(0, 0, 0, false, 1);
                    decimal credit = new decimal(0, 0, 0, false, 1);
                    // Cuts the description at the first slash and also drops the character just
                    // before it. Example: "Kas / bank" has '/' at index 4, and Substring(0, 3)
                    // gives "Kas". A slash at index 0 is left alone by the > 0 test, and a slash
                    // at index 1 leaves an empty string.
                    if (omschrijving.IndexOf('/') > 0)
                        omschrijving = omschrijving.Substring(0, omschrijving.IndexOf('/') - 1);

                    // The two flags are independent. With both set, provisional and definitive
                    // amounts are added together; with neither set, the row keeps zero debit and
                    // credit.
                    if (formulier.VoorlopigeGegevens)
                    {
                        debet += TypeHelper.TekstNaarBedrag(dr2["Debet"].ToString());
                        credit += TypeHelper.TekstNaarBedrag(dr2["Credit"].ToString());

                    }

                    if (formulier.DefinitieveGegevens)
                    {
                        // The definitive columns are only read here. The DataTable has no columns
                        // of its own for them; they only feed the combined Debet and Credit
                        // values.
                        debet += TypeHelper.TekstNaarBedrag(dr2["DebetDefinitief"].ToString());
                        credit += TypeHelper.TekstNaarBedrag(dr2["CreditDefinitief"].ToString());
                    }

                    // decimal.ToString uses the current culture's decimal separator, so the text
                    // in these cells depends on the machine's settings.
                    dt.Rows.Add(new object[] { grootboekNummer, omschrijving, debet.ToString(), credit.ToString() });
                }
            }
            return dt;
        }
        public override string Validate()
        {
            return null;
        }
        #region Registry en odbc
        /// <summary>
        /// Walks HKLM\Software\ODBC\ODBC.INI\ODBC Data Sources, where each value name is a DSN and
        /// its data is a driver description. Names whose description contains the fixed driver text
        /// are kept, and the check is case-sensitive.
        /// </summary>
        public static List<String> GetSystemDataSourceNames()
        {
            List<string> names = new List<string>();

            // Each OpenSubKey returns null when the key is missing, and the nested checks then
            // stop the walk with an empty list.
            RegistryKey key = Registry.LocalMachine.OpenSubKey("Software");
            if (key != null)
            {
                key = key.OpenSubKey("ODBC");
                if (key != null)
                {
                    key = key.OpenSubKey("ODBC.INI");
                    if (key != null)
                    {
                        key = key.OpenSubKey("ODBC Data Sources");

                        if (key != null)
                        {
                            string[] valuenames = key.GetValueNames();
                            foreach (string valueName in valuenames)
                            {
                                string name = valueName;
                                // A value whose data is null counts as an empty description and is
                                // skipped.
                                string Series = key.GetValue(valueName) != null ? key.GetValue(valueName).ToString() : string.Empty;
                                if (!string.IsNullOrEmpty(Series) && Series.Contains("King"))
                                {
                                    names.Add(name);
                                }
                            }

                        }
                        // When the last subkey is missing, key is null here. The
                        // NullReferenceException from Close is then swallowed by the empty catch.
                        try { key.Close(); }
                        catch { }
                    }
                }
            }
            // Used only when the registry gave no names. ODBCUtil.DriverManagerDSN returns name
            // and description pairs, which are filtered by the same text and reduced to their
            // names.
            if (names.Count == 0) names.AddRange(ODBCUtil.DriverManagerDSN(true).Where(d => d.Value.Contains("King")).Select(d => d.Key));
            return names;
        }
        /// <summary>
        /// Does the same walk as GetSystemDataSourceNames, but under HKEY_CURRENT_USER, and falls
        /// back to DriverManagerDSN(false). GetAdministraties puts these names ahead of the system
        /// ones.
        /// </summary>
        public static List<String> GetUserDataSourceNames()
        {
            List<string> names = new List<string>();
            RegistryKey key = Registry.CurrentUser.OpenSubKey("Software");
            if (key != null)
            {
                key = key.OpenSubKey("ODBC");
                if (key != null)
                {
                    key = key.OpenSubKey("ODBC.INI");
                    if (key != null)
                    {
                        key = key.OpenSubKey("ODBC Data Sources");

                        if (key != null)
                        {
                            string[] valuenames = key.GetValueNames();
                            foreach (string valueName in valuenames)
                            {
                                string name = valueName;
                                string Series = key.GetValue(valueName) != null ? key.GetValue(valueName).ToString() : string.Empty;
                                if (!string.IsNullOrEmpty(Series) && Series.Contains("King"))
                                {
                                    names.Add(name);
                                }
                            }
                        }
                        // As in the system version, a null key when the last subkey is missing
                        // makes Close throw, and the empty catch absorbs it.
                        try { key.Close(); }
                        catch { }
                    }
                }
            }

            // The fallback runs only when the registry part returned nothing. When the registry
            // lists any matching name, the driver manager's list is not consulted.
            if (names.Count == 0) names.AddRange(ODBCUtil.DriverManagerDSN(false).Where(d => d.Value.Contains("King")).Select(d => d.Key));
            return names;
        }
        #endregion
    }
}
