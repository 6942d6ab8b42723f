/*
 * Reads ledger balances per cost centre from an ODBC data source into a DataTable. The settings
 * form supplies the data directory, and the connection string for the company list is built from
 * it. When the settings change, Validate tests that connection and GetAdministraties reloads the
 * company list. Inlezen then maps the selected display name back to a company number, points
 * admindir at that company's directory and runs its queries. Inlezen needs GetAdministraties to
 * have filled the lists and Administratie to hold one of their display names.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using System.Data;
using System.ServiceModel;
using ValbeVel;
using System.Data.Odbc;
using System.Windows.Forms;
using BelvaRix;

namespace ObriZa
{
    public class Accept_Kostenplaatsen : PakketKoppelingBaseKostenplaatsen
{
    ObriZa.Forms.FrmAccept formulier;
    public override System.Windows.Forms.Form Formulier
    {
        get
        {
            // The form is created on first access. The Disposed handler clears the field so the
            // next access builds a new form. Validate and GetAdministraties read
            // formulier.DataDir, so they need the form to exist.
            if (formulier == null) { formulier = new Forms.FrmAccept(); formulier.Disposed += new EventHandler(formulier_Disposed);
                formulier.OnSettingsChanged += new EventHandler(formulier_OnSettingsChanged);
            }
            return formulier;
        }
    }

    void formulier_OnSettingsChanged(object sender, EventArgs e)
    {
        // Validate returns null on success, otherwise a message key that Taalmodule turns into the
        // shown text.
        string fout = Validate();
        if (!String.IsNullOrEmpty(fout))
        {
            MessageBox.Show(Taalmodule.GetInstance().Melding(PakketID, fout),
                                string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error,
                            MessageBoxDefaultButton.Button1);
        }
        else
        {
            GetAdministraties();
            AdministratiesChanged();
        }
    }

    void formulier_Disposed(object sender, EventArgs e) { formulier = null; }
    /// <summary>
    /// The _cdb string points at the form's data directory, which holds the company list. The _db
    /// string points at admindir, which only Inlezen sets.
    /// </summary>
    string ConnectionString_cdb { get { return "DRIVER={Dataflex driver};DBQ=" + formulier.DataDir + ";"; } }
    string ConnectionString_db { get { return "DRIVER={Dataflex driver};DBQ=" + admindir + ";"; } }
    string admindir;
    string administratie;

    public override string Administratie { get { return administratie; } set { administratie = value; } }

    public override bool Beschikbaar
    {
        get { return SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.DBACCEPT || t == SettingsDBKoppeling.LicentieType.DBALLES); }
    }

    public override bool? RequieresLogin
    {
        get
        {
            return false;
        }
    }

    public override List<string> Administraties
    {
        get
        {
            // The list is reloaded from the database on every read, so each access opens a
            // connection.
            GetAdministraties();
            return administraties.OrderBy(admin => admin.Value).Select(admin => admin.Value).ToList();
        }
    }

    public override string FinancieelPakket { get { return "Accept"; } }

    public override string PakketID { get { return "Accept_db"; } }

    public class AccKostenplaats
    {
        public string Code;
        public string Omschrijving;
    }

    public class Bedrijf
    {
        public string Nr;
        public string Naam;
        public string Admindir;
    }

    public List<Bedrijf> bedrijven = new List<Bedrijf>();
    
    /// <summary>
    /// Keyed by company number; each value is the display text "Naam (Nr)". Administratie is
    /// expected to hold one of these values.
    /// </summary>
    private Dictionary<string, string> administraties = new Dictionary<string, string>();

    public override DataTable Inlezen(int periode, int jaar)
    {
        DataTable dt = new DataTable();
        dt.Columns.AddRange(new System.Data.DataColumn[] { 
            new System.Data.DataColumn("GrootboekNr", typeof(string)),
            new System.Data.DataColumn("Omschrijving", typeof(string)),
            new System.Data.DataColumn("Kostenplaatscode", typeof(string)),        
            new System.Data.DataColumn("Kostenplaatsomschrijving", typeof(string)),
            new System.Data.DataColumn("Debet", typeof(string)),
            new System.Data.DataColumn("Credit", typeof(string))});


        // Reverse lookup from display text to company number; First throws if Administratie
        // matches no entry. The number is padded to six digits for table names, so "12" gives
        // fl000012, fd000012 and fa000012.
        string nr = administraties.First(a => a.Value.Equals(Administratie)).Key;
        string queryKostenPlaatsen = string.Format("SELECT id, naam FROM fl{0}", nr.PadLeft(6, '0'));
        // Sums debit minus credit, times 100, per ledger account and cost centre. 'B' accounts
        // take all earlier years plus the current year up to the period. 'R' accounts take only
        // the current year up to the period, skipping source 'J'.
        string queryDagboekregels = string.Format("SELECT t1.grootboekrek, t2.naam, t1.kostenplaats, SUM(eu_bedragdebet * 100 - eu_bedragcredit * 100) " +
               "FROM fd{0} t1 INNER JOIN fa{0} t2 ON t2.id = t1.grootboekrek " +
               "WHERE t1.status IS NULL AND ((t2.soort = 'B' AND t1.boekjaar < {{d '{1}-01-01'}}) " + //niveau1
               "OR (t2.soort = 'B' AND t1.boekjaar = {{d '{1}-01-01'}} AND t1.periode <= {2}) " +   //niveau4
               "OR (t2.soort = 'R' AND t1.boekjaar = {{d '{1}-01-01'}} AND t1.periode <= {2} AND t1.bron <> 'J' ))" + //niveau 5 i.v.m. afsluiten administratie
               "GROUP BY t1.grootboekrek, t2.naam, t1.kostenplaats " +
               "ORDER BY t1.grootboekrek, t1.kostenplaats",
                nr.PadLeft(6, '0'), jaar, periode);

        // Must run before ConnectionString_db is used below, because that string is built from
        // admindir.
        admindir = bedrijven.Where(x => x.Nr == nr).First().Admindir;

        List<AccKostenplaats> kostenplaats = new List<AccKostenplaats>();
        using (OdbcConnection cnn = new OdbcConnection(ConnectionString_db)) // Eerst opgeslagen data ophalen:
        {
            cnn.Open();
            OdbcCommand cmd = new OdbcCommand(queryKostenPlaatsen, cnn);

            OdbcDataReader reader = cmd.ExecuteReader();
            while (reader.Read())
            {
                AccKostenplaats kp = new AccKostenplaats();
                kp.Code = reader.GetString(0).Trim();
                kp.Omschrijving = reader.GetString(1).Trim();
                kostenplaats.Add(kp);
            }
            cmd = new OdbcCommand(queryDagboekregels, cnn);

            reader = cmd.ExecuteReader();
            while (reader.Read())
            {
                string grootboek = reader.GetString(0).Trim();
                string grootboekOms = reader.GetString(1).Trim();
                // A NULL cost centre becomes "", so it gets an empty description unless a cost
                // centre with code "" exists.
                string kostenplaatscode = reader[2] is System.DBNull ? "" : reader.GetString(2).Trim();

                string kostenplaatsomschrijving = "";
                if (kostenplaats.Where(x => x.Code == kostenplaatscode).FirstOrDefault() != null)
                    kostenplaatsomschrijving = kostenplaats.Where(x => x.Code == kostenplaatscode).FirstOrDefault().Omschrijving;

                decimal bedrag = new decimal(0);
                string bedragStr = reader.GetString(3).Trim(); 
                // If parsing fails, bedrag stays 0 and the row is dropped below. Dividing by 100
                // undoes the scaling in the query: "12345" gives 123.45, which goes to debet, with
                // credit "0".
                decimal.TryParse(bedragStr, out bedrag);
                bedrag = decimal.Round(bedrag / new decimal(100), 2);

                string debet = bedrag > new decimal(0) ? bedrag.ToString() : "0";
                // A negative sum is written as a positive credit and debet is "0".
                string credit = bedrag > new decimal(0) ? "0" : Math.Abs(bedrag).ToString();

                // Accounts that net to zero are left out of the table.
                if (bedrag != new decimal(0))
                {
                    dt.Rows.Add(grootboek, grootboekOms, kostenplaatscode, kostenplaatsomschrijving, debet, credit);
                }
            }
        }
        return dt;
    }

    public override string Validate()
    {
        string foutcode = null;
        if (String.IsNullOrEmpty(foutcode) &&
             String.IsNullOrEmpty(formulier.DataDir))
        {
            foutcode = "GeenAccepDataDir";
        }
        if (String.IsNullOrEmpty(foutcode))
        {
            try
            {
                // Opening and closing only tests the connection. Any exception becomes the
                // GeenAcceptVerbinding key.
                using (OdbcConnection verbinding = new OdbcConnection(ConnectionString_cdb))
                {
                    verbinding.Open();
                    verbinding.Close();
                }
            }
            catch (Exception)
            {
                foutcode = "GeenAcceptVerbinding";
            }
        }
        return foutcode;
    }

    private void GetAdministraties()
    {
        // Clearing first keeps repeated calls from stacking entries. A failed query is swallowed
        // and leaves both collections empty or partly filled.
        bedrijven.Clear();
        administraties.Clear();

        try
        {
            using (OdbcConnection verbinding = new OdbcConnection(ConnectionString_cdb))
            {
                verbinding.Open();
                OdbcCommand cmd = new OdbcCommand("SELECT nummer, omschrijving, locatie FROM sd000000", verbinding);

                OdbcDataReader reader = cmd.ExecuteReader();
                while (reader.Read())
                {
                    ObriZa.Accept_Kostenplaatsen.Bedrijf bedrijf = new ObriZa.Accept_Kostenplaatsen.Bedrijf();
                    bedrijf.Nr = reader[0].ToString().Trim();
                    bedrijf.Naam = reader[1].ToString().Trim();
                    bedrijf.Admindir = reader[2].ToString().Trim();
                    bedrijven.Add(bedrijf);
                }
            }
        }
        catch
        {
        }

        foreach (var bedrijf in bedrijven)
        {
            // A duplicate company number would make Add throw, because numbers are the dictionary
            // keys.
            administraties.Add(bedrijf.Nr, string.Format("{0} ({1})", bedrijf.Naam, bedrijf.Nr));
        }
    }
}
}
