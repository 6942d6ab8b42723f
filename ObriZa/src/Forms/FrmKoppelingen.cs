/*
 * Builds the Windows Forms settings screens for the connections, each one entirely in its
 * constructor. A constructor creates text fields, choice lists and check boxes through base
 * helpers, and ties some of them to stored settings. To do that it hands Instelling the control,
 * the value stored now and a lambda that writes a new value back to SettingsDBKoppeling. It then
 * finishes with Schermopbouw, or with Dialoogknoppen for the two small dialogs. Callers read
 * results through properties that return the controls' current text, parsed where a number, enum
 * or list is needed. The two abstract bases give the login pair and a server, login and database
 * layout with a saved, announced database choice.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

// De instellingenschermen van de koppelingen die de eerste versie aanmaakt maar niet bevat. Elk scherm heeft alleen
// de velden die zijn koppeling leest; een scherm dat onder een andere naam al bestaat, is daarvan afgeleid.
namespace ObriZa.Forms
{
    /// <summary>Instellingen van de koppeling met Accept.</summary>
    public class FrmAccept : BaseFormDatabase
    {
        private readonly TextBox txtDataDir;

        public FrmAccept()
        {
            // The assignment inside the argument list creates the field and keeps it in txtDataDir
            // in one step. Instelling gets the field, the directory stored at the moment the
            // constructor runs and a lambda that writes a new value back to the matching setting.
            // The other screens use the same pattern.
            Instelling(txtDataDir = Tekstveld("DataDir", "Datadirectory"), SettingsDBKoppeling.AcceptDataDir, waarde => SettingsDBKoppeling.AcceptDataDir = waarde);
            Schermopbouw();
        }

        /// <summary>
        /// Returns the field's live text, so it shows what is typed now, whether or not that has
        /// been written to the setting yet.
        /// </summary>
        public string DataDir => txtDataDir.Text;
    }

    /// <summary>Instellingen van de Accountview-koppeling voor kostenplaatsen: de datadirectory en de kostenplaatskolom.</summary>
    public class FrmAccountview_Kostenplaatsen : FrmAccountview
    {
        private readonly ComboBox cmbKostenplaatKolom;

        public FrmAccountview_Kostenplaatsen()
        {
            // This constructor runs after the base screen's constructor and only adds the column
            // choice; it does not call Schermopbouw itself.
            cmbKostenplaatKolom = Keuzelijst("KostenplaatKolom", "Kostenplaatskolom");
            // The two column names are offered as items. The drop-down style is not changed here,
            // so KostenplaatKolom returns whatever text the box holds.
            cmbKostenplaatKolom.Items.AddRange(new object[] { "COST_CODE", "FIL_CODE" });
            // The stored column is passed in as the current value, and a new choice is written
            // back through the lambda.
            Instelling(cmbKostenplaatKolom, SettingsDBKoppeling.AccountviewKostenplaatKolom, waarde => SettingsDBKoppeling.AccountviewKostenplaatKolom = waarde);
        }

        public string KostenplaatKolom => cmbKostenplaatKolom.Text;
    }

    /// <summary>Instellingen van de koppeling met Acsys.</summary>
    public class FrmAcsys : FrmInloggegevens
    {
        private readonly TextBox txtAcsysDSN;

        public FrmAcsys()
        {
            // The DSN field is created before Inlogvelden, so it precedes the login pair in
            // creation order. It is not passed to Instelling, so nothing in this constructor loads
            // or stores it.
            txtAcsysDSN = Tekstveld("AcsysDSN", "ODBC DSN");
            Inlogvelden();
            Schermopbouw();
        }

        /// <summary>
        /// The setter lets a caller put a DSN into the field; in this class that is the only way
        /// shown to give the field a value.
        /// </summary>
        public string AcsysDSN { get => txtAcsysDSN.Text; set => txtAcsysDSN.Text = value; }
    }

    /// <summary>Instellingen van de koppeling met Acsys kostenplaatsen.</summary>
    public class FrmAcsys_Kostenplaatsen : FrmInloggegevens
    {
        private readonly TextBox txtAcsysDSN, txtDimensie;
        private readonly CheckBox cbKostenplaatscodeTabel;

        public FrmAcsys_Kostenplaatsen()
        {
            txtAcsysDSN = Tekstveld("AcsysDSN", "ODBC DSN");
            Inlogvelden();
            // Created after the login pair, so the order is DSN, user name, password, dimension,
            // and then the check box.
            txtDimensie = Tekstveld("Dimensie", "Dimensie");
            cbKostenplaatscodeTabel = Vinkje("KostenplaatscodeTabel", "Kostenplaatscodes nummeren");
            Schermopbouw();
        }

        public string AcsysDSN { get => txtAcsysDSN.Text; set => txtAcsysDSN.Text = value; }
        public string Dimensie => txtDimensie.Text;
        /// <summary>
        /// True only while the box is ticked; this screen ties neither the dimension nor the check
        /// box to a setting.
        /// </summary>
        public bool KostenplaatscodeTabel => cbKostenplaatscodeTabel.Checked;
    }

    /// <summary>Instellingen van de koppeling met Aderant.</summary>
    public class FrmAderant : FrmInloggegevens
    {
        public FrmAderant()
        {
            // Only the server field goes through Instelling. The login pair that follows is plain
            // and is read through the base properties.
            Instelling(Tekstveld("SQLServer", "SQL Server"), SettingsDBKoppeling.AderantSQLServer, waarde => SettingsDBKoppeling.AderantSQLServer = waarde);
            Inlogvelden();
            Schermopbouw();
        }
    }

    /// <summary>Instellingen van de koppeling met AFAS Online.</summary>
    public class FrmAfasOnline : FrmInloggegevens
    {
        private readonly TextBox txtEnvironmentID;

        public FrmAfasOnline()
        {
            // The environment field comes first and is read only through EnvironmentID; no setting
            // is tied to it here.
            txtEnvironmentID = Tekstveld("EnvironmentID", "Omgeving");
            Inlogvelden();
            Schermopbouw();
        }

        public string EnvironmentID => txtEnvironmentID.Text;
    }

    /// <summary>Instellingen van de koppeling met AFAS Online kostenplaatsen.</summary>
    public class FrmAfasOnline_Kostenplaatsen : FrmInloggegevens
    {
        private readonly TextBox txtEnvironmentID, txtVerbijzondering;

        public FrmAfasOnline_Kostenplaatsen()
        {
            txtEnvironmentID = Tekstveld("EnvironmentID", "Omgeving");
            Inlogvelden();
            // Created after the login pair, so this field follows the password in creation order.
            // Like the environment field, it is not stored by this screen.
            txtVerbijzondering = Tekstveld("Verbijzondering", "Verbijzonderingsas");
            Schermopbouw();
        }

        public string EnvironmentID => txtEnvironmentID.Text;
        public string Verbijzondering => txtVerbijzondering.Text;
    }

    /// <summary>Instellingen van de AFAS Online-koppeling van GARMETRO: die van AFAS Online met de rekeningnummers.</summary>
    public class FrmAfasOnlineNew_GARMETRO : FrmAfasOnlineNew
    {
        private readonly TextBox txtRekeningnummers;

        public FrmAfasOnlineNew_GARMETRO()
        {
            // The base screen's constructor has already run when this line executes. The extra
            // field is added after everything it built, and Schermopbouw is called once it exists.
            txtRekeningnummers = Tekstveld("Rekeningnummers", "Rekeningnummers");
            Schermopbouw();
        }

        /// <summary>
        /// Returns the raw text. Unlike the comma-separated account lists of the screen for
        /// rekeningnummers per soort, it is not split or trimmed here.
        /// </summary>
        public string Rekeningnummers => txtRekeningnummers.Text;
    }

    /// <summary>Instellingen van de koppeling met AGP Rent: die van AGP Trade, de ODBC-bron onder eigen naam.</summary>
    public class FrmAGPRent : FrmAGPTrade_Ixlavex
    {
        /// <summary>
        /// Reads and writes the base DSN property, so both names refer to one and the same field.
        /// </summary>
        public string AGPRentDSN { get => AGPTradeDSN; set => AGPTradeDSN = value; }
    }

    /// <summary>Instellingen van de koppeling met AGP Trade: die van Ixlavex.</summary>
    public class FrmAGPTrade : FrmAGPTrade_Ixlavex
    {
    }

    /// <summary>Instellingen van de koppeling met AMF.</summary>
    public class FrmAMF : FrmInloggegevens
    {
        public FrmAMF()
        {
            // The server field is not kept in a member; the only link to its value here is the
            // lambda that writes it to the setting.
            Instelling(Tekstveld("SQLServer", "SQL Server"), SettingsDBKoppeling.AMFSQLServer, waarde => SettingsDBKoppeling.AMFSQLServer = waarde);
            Inlogvelden();
            Schermopbouw();
        }
    }

    /// <summary>Instellingen van de koppeling met Ascensio.</summary>
    public class FrmAscensio : FrmInloggegevens
    {
        public FrmAscensio()
        {
            // Same pattern as the screens above: a stored server field, then the login pair, then
            // layout.
            Instelling(Tekstveld("SQLServer", "SQL Server"), SettingsDBKoppeling.AscensioSQLServer, waarde => SettingsDBKoppeling.AscensioSQLServer = waarde);
            Inlogvelden();
            Schermopbouw();
        }
    }

    /// <summary>Instellingen van de koppeling met Assistance PSO.</summary>
    public class FrmAssitancePSO : FrmSqlDatabases
    {
        /// <summary>
        /// Passes the base constructor the current server and database and a lambda for each that
        /// stores a new value. The base builds the server field, the login pair and the database
        /// list. This constructor then calls Schermopbouw, which the base leaves to its derived
        /// classes.
        /// </summary>
        public FrmAssitancePSO() : base(SettingsDBKoppeling.Assistance_PSO_Server, waarde => SettingsDBKoppeling.Assistance_PSO_Server = waarde,
            SettingsDBKoppeling.Assistance_PSO_Database, waarde => SettingsDBKoppeling.Assistance_PSO_Database = waarde)
        {
            Schermopbouw();
        }
    }

    /// <summary>Instellingen van de koppeling met Autoline.</summary>
    public class FrmAutoline : BaseFormDatabase
    {
        private readonly TextBox txtAutolineDSN, txtGebruiker, txtWachtwoord;

        public FrmAutoline()
        {
            // Only the DSN is tied to a stored setting. User and password are plain fields read
            // through their properties.
            Instelling(txtAutolineDSN = Tekstveld("AutolineDSN", "ODBC DSN"), SettingsDBKoppeling.AutolineDSN, waarde => SettingsDBKoppeling.AutolineDSN = waarde);
            txtGebruiker = Tekstveld("Gebruiker", "Gebruiker");
            // The third argument true is passed for the password and security-code fields in this
            // file. No field created that way is wrapped in Instelling.
            txtWachtwoord = Tekstveld("Wachtwoord", "Wachtwoord", true);
            Schermopbouw();
        }

        /// <summary>
        /// Unlike Gebruiker and Wachtwoord, the DSN also has a setter, so a caller can overwrite
        /// what was loaded from the setting.
        /// </summary>
        public string AutolineDSN { get => txtAutolineDSN.Text; set => txtAutolineDSN.Text = value; }
        public string Gebruiker => txtGebruiker.Text;
        public string Wachtwoord => txtWachtwoord.Text;
    }

    /// <summary>Instellingen van de koppeling met AXI.</summary>
    public class FrmAXI : FrmInloggegevens
    {
        private readonly TextBox txtAXIDSN;

        public FrmAXI()
        {
            Instelling(txtAXIDSN = Tekstveld("AXIDSN", "ODBC DSN"), SettingsDBKoppeling.AXIDSN, waarde => SettingsDBKoppeling.AXIDSN = waarde);
            Inlogvelden();
            Schermopbouw();
        }

        public string AXIDSN { get => txtAXIDSN.Text; set => txtAXIDSN.Text = value; }
    }

    /// <summary>Instellingen van de koppeling met BouwOffice.</summary>
    public class FrmBouwOffice : BaseFormDatabase
    {
        /// <summary>
        /// Six fields. Server, engine, database, database file and user are each tied to their own
        /// setting, in that order; the password is not.
        /// </summary>
        private readonly TextBox txtBouwOfficeServer, txtBouwOfficeEngine, txtBouwOfficeDatabase, txtBouwOfficeDatabaseBestand, txtBouwOfficeGebruiker, txtBouwOfficeWachtwoord;

        public FrmBouwOffice()
        {
            Instelling(txtBouwOfficeServer = Tekstveld("BouwOfficeServer", "Server"), SettingsDBKoppeling.BouwOfficeServer, waarde => SettingsDBKoppeling.BouwOfficeServer = waarde);
            Instelling(txtBouwOfficeEngine = Tekstveld("BouwOfficeEngine", "Engine"), SettingsDBKoppeling.BouwOfficeEngine, waarde => SettingsDBKoppeling.BouwOfficeEngine = waarde);
            Instelling(txtBouwOfficeDatabase = Tekstveld("BouwOfficeDatabase", "Database"), SettingsDBKoppeling.BouwOfficeDatabase, waarde => SettingsDBKoppeling.BouwOfficeDatabase = waarde);
            Instelling(txtBouwOfficeDatabaseBestand = Tekstveld("BouwOfficeDatabaseBestand", "Databasebestand"), SettingsDBKoppeling.BouwOfficeDatabaseBestand, waarde => SettingsDBKoppeling.BouwOfficeDatabaseBestand = waarde);
            Instelling(txtBouwOfficeGebruiker = Tekstveld("BouwOfficeGebruiker", "Gebruiker"), SettingsDBKoppeling.BouwOfficeGebruiker, waarde => SettingsDBKoppeling.BouwOfficeGebruiker = waarde);
            // The password is the only field on this screen whose value is not written back by an
            // Instelling lambda.
            txtBouwOfficeWachtwoord = Tekstveld("BouwOfficeWachtwoord", "Wachtwoord", true);
            Schermopbouw();
        }

        public string BouwOfficeServer => txtBouwOfficeServer.Text;
        public string BouwOfficeEngine => txtBouwOfficeEngine.Text;
        public string BouwOfficeDatabase => txtBouwOfficeDatabase.Text;
        public string BouwOfficeDatabaseBestand => txtBouwOfficeDatabaseBestand.Text;
        public string BouwOfficeGebruiker => txtBouwOfficeGebruiker.Text;
        public string BouwOfficeWachtwoord => txtBouwOfficeWachtwoord.Text;
    }

    /// <summary>Instellingen van de koppeling met CargoWise.</summary>
    public class FrmCargoWise : FrmInloggegevens
    {
        public FrmCargoWise()
        {
            // Not kept in a member, so this screen offers no property to read the DSN. The lambda
            // writing SettingsDBKoppeling.CargoWiseODBCDsn is its only link.
            Instelling(Tekstveld("DSN", "ODBC DSN"), SettingsDBKoppeling.CargoWiseODBCDsn, waarde => SettingsDBKoppeling.CargoWiseODBCDsn = waarde);
            Inlogvelden();
            Schermopbouw();
        }
    }

    /// <summary>Instellingen van de koppeling met Cash.</summary>
    public class FrmCash : FrmInloggegevens
    {
        private readonly TextBox txtRelatienummer;

        public FrmCash()
        {
            // Created before Inlogvelden so the relation number comes first. It is not tied to a
            // setting and is read only through Relatienummer.
            txtRelatienummer = Tekstveld("Relatienummer", "Relatienummer");
            Inlogvelden();
            Schermopbouw();
        }

        public string Relatienummer => txtRelatienummer.Text;
    }

    /// <summary>Instellingen van de koppeling met Cash and Pay.</summary>
    public class FrmCashAndPay : BaseFormDatabase
    {
        private readonly TextBox txtPervasiveServer;

        public FrmCashAndPay()
        {
            // The one stored field on this screen. A screen that derives from this class without
            // changes uses the same setting, so both show and change one stored server.
            Instelling(txtPervasiveServer = Tekstveld("PervasiveServer", "Pervasive-server"), SettingsDBKoppeling.PervasiveServer, waarde => SettingsDBKoppeling.PervasiveServer = waarde);
            Schermopbouw();
        }

        public string PervasiveServer => txtPervasiveServer.Text;
    }

    /// <summary>Instellingen van de koppeling met CCS.</summary>
    public class FrmCCS_Evroren : FrmInloggegevens
    {
        public FrmCCS_Evroren()
        {
            // Stores its server under a setting of its own, then adds the login pair.
            Instelling(Tekstveld("SQLServer", "SQL Server"), SettingsDBKoppeling.CCS_Evroren_SQLServer, waarde => SettingsDBKoppeling.CCS_Evroren_SQLServer = waarde);
            Inlogvelden();
            Schermopbouw();
        }
    }

    /// <summary>Instellingen van de koppeling met ContracERP.</summary>
    public class FrmContracERP : FrmInloggegevens
    {
        private readonly TextBox txtSQLServer;

        public FrmContracERP()
        {
            // Kept in a member so the SQLServer property can read the text back, unlike the
            // screens that pass the field straight into Instelling.
            Instelling(txtSQLServer = Tekstveld("SQLServer", "SQL Server"), SettingsDBKoppeling.ContracERPSQLServer, waarde => SettingsDBKoppeling.ContracERPSQLServer = waarde);
            Inlogvelden();
            Schermopbouw();
        }

        public string SQLServer => txtSQLServer.Text;
    }

    /// <summary>Instellingen van de koppeling met datawarehouse.</summary>
    public class FrmDatawarehouse_Alligator : FrmInloggegevens
    {
        public FrmDatawarehouse_Alligator()
        {
            // Same shape as the screen above, with its own server setting and no property for the
            // server text.
            Instelling(Tekstveld("SQLServer", "SQL Server"), SettingsDBKoppeling.Datawarehouse_SQLServer, waarde => SettingsDBKoppeling.Datawarehouse_SQLServer = waarde);
            Inlogvelden();
            Schermopbouw();
        }
    }

    /// <summary>Instellingen van de koppeling met datawarehouse.</summary>
    public class FrmDatawarehouse_VELROTEC : FrmInloggegevens
    {
        private readonly TextBox txtSQLServer, txtSQLDatabase;

        public FrmDatawarehouse_VELROTEC()
        {
            // Server and database are each tied to their own setting before the login pair is
            // added, so both come ahead of the credentials.
            Instelling(txtSQLServer = Tekstveld("SQLServer", "SQL Server"), SettingsDBKoppeling.VELROTEC_SQLServer, waarde => SettingsDBKoppeling.VELROTEC_SQLServer = waarde);
            Instelling(txtSQLDatabase = Tekstveld("SQLDatabase", "Database"), SettingsDBKoppeling.VELROTEC_SQLDatabase, waarde => SettingsDBKoppeling.VELROTEC_SQLDatabase = waarde);
            Inlogvelden();
            Schermopbouw();
        }

        public string SQLServer => txtSQLServer.Text;
        public string SQLDatabase => txtSQLDatabase.Text;
    }

    /// <summary>Instellingen van de koppeling met DeltaW.</summary>
    public class FrmDeltaW : FrmInloggegevens
    {
        public FrmDeltaW()
        {
            Instelling(Tekstveld("SQLServer", "SQL Server"), SettingsDBKoppeling.DeltaWSQLServer, waarde => SettingsDBKoppeling.DeltaWSQLServer = waarde);
            Inlogvelden();
            Schermopbouw();
        }
    }

    /// <summary>Instellingen van de koppeling met e-Boekhouden.</summary>
    public class FrmeBoekhouden : BaseFormDatabase
    {
        private readonly TextBox txtGebruikersnaam, txtBeveiligingscode1, txtBeveiligingscode2;

        public FrmeBoekhouden()
        {
            // Derives from BaseFormDatabase directly, so there is no Inlogvelden here. The user
            // name and both codes are this screen's own fields, and none of them is tied to a
            // setting.
            txtGebruikersnaam = Tekstveld("Gebruikersnaam", "Gebruikersnaam");
            txtBeveiligingscode1 = Tekstveld("Beveiligingscode1", "Beveiligingscode 1", true);
            txtBeveiligingscode2 = Tekstveld("Beveiligingscode2", "Beveiligingscode 2", true);
            Schermopbouw();
        }

        public string Gebruikersnaam => txtGebruikersnaam.Text;
        public string Beveiligingscode1 => txtBeveiligingscode1.Text;
        public string Beveiligingscode2 => txtBeveiligingscode2.Text;
    }

    /// <summary>Instellingen van de koppeling met e-Boekhouden.</summary>
    public class FrmeBoekhoudenAccountants : FrmInloggegevens
    {
        public FrmeBoekhoudenAccountants()
        {
            // Only the login pair is created; this screen has no other field.
            Inlogvelden();
            Schermopbouw();
        }
    }

    /// <summary>Instellingen van de koppeling met Exact Financials.</summary>
    public class FrmExactFinancials_MelveLor : FrmInloggegevens
    {
        public FrmExactFinancials_MelveLor()
        {
            // Same as the screen above: just the login pair followed by layout.
            Inlogvelden();
            Schermopbouw();
        }
    }

    /// <summary>Instellingen van de koppeling met Exact Financials kostenplaatsen.</summary>
    public class FrmExactFinancials_MelveLor_kpl : FrmInloggegevens
    {
        private readonly ComboBox cmbType;

        public FrmExactFinancials_MelveLor_kpl()
        {
            Inlogvelden();
            // Created after the login pair. No item is selected here, so Type is empty until the
            // user picks or types one.
            cmbType = Keuzelijst("Type", "Soort");
            cmbType.Items.AddRange(new object[] { "Kostenplaatsen", "Kostendragers" });
            Schermopbouw();
        }

        public string Type => cmbType.Text;
    }

    /// <summary>Instellingen van de koppeling met Exact Globe.</summary>
    public class FrmExactGlobe : FrmInloggegevens
    {
        private readonly ComboBox cmbDatumType;

        public FrmExactGlobe()
        {
            Instelling(Tekstveld("SQLServer", "SQL Server"), SettingsDBKoppeling.ExactGlobeSQLServer, waarde => SettingsDBKoppeling.ExactGlobeSQLServer = waarde);
            Inlogvelden();
            cmbDatumType = Keuzelijst("DatumType", "Datum");
            // DropDownList restricts the text to one of the enum names added below, which is what
            // lets DatumType parse it back.
            cmbDatumType.DropDownStyle = ComboBoxStyle.DropDownList;
            // Enum.GetNames returns the member names ordered by their underlying values, so the
            // list follows the enum's value order.
            cmbDatumType.Items.AddRange(Enum.GetNames(typeof(ExactGlobeDatum)));
            // The current setting goes in as its enum name. The lambda ignores its argument and
            // stores DatumType, the enum parsed from the box, rather than the raw text.
            Instelling(cmbDatumType, SettingsDBKoppeling.ExactGlobeDatumVeld.ToString(), waarde => SettingsDBKoppeling.ExactGlobeDatumVeld = DatumType);
            Schermopbouw();
        }

        /// <summary>
        /// Parses the box text back into the enum. With nothing selected the text is empty,
        /// TryParse fails and the result falls back to ExactGlobeDatum.Datum. A selected name
        /// parses to that member.
        /// </summary>
        public ExactGlobeDatum DatumType => Enum.TryParse(cmbDatumType.Text, out ExactGlobeDatum datum) ? datum : ExactGlobeDatum.Datum;
    }

    /// <summary>Instellingen van de koppeling met Exact Online.</summary>
    public class FrmExactOnline : FrmInloggegevens
    {
        public FrmExactOnline()
        {
            Inlogvelden();
            Schermopbouw();
        }

        /// <summary>
        /// Plain auto-property with no control behind it; whatever the caller assigns is only kept
        /// on the form.
        /// </summary>
        public string VerversTooltip { get; set; }
    }

    /// <summary>Instellingen van de koppeling met Exsion; de keuzelijsten vult de koppeling.</summary>
    public class FrmExsion : FrmInloggegevens
    {
        public FrmExsion()
        {
            Instelling(Tekstveld("SQLServer", "SQL Server"), SettingsDBKoppeling.ExsionSQLServer, waarde => SettingsDBKoppeling.ExsionSQLServer = waarde);
            Inlogvelden();
            // The three lists are created without items after the login pair, so the connection
            // fills them before the user can choose.
            cmbExsionDatabase = Keuzelijst("ExsionDatabase", "Database");
            cmbExsionConsolidatie = Keuzelijst("ExsionConsolidatie", "Consolidatie");
            cmbExsionOrganisatie = Keuzelijst("ExsionOrganisatie", "Organisatie");
            Schermopbouw();
        }

        /// <summary>
        /// Get-only properties assigned once in the constructor. They hand out the controls
        /// themselves, so callers fill them and read the chosen text directly.
        /// </summary>
        public ComboBox cmbExsionDatabase { get; }
        public ComboBox cmbExsionConsolidatie { get; }
        public ComboBox cmbExsionOrganisatie { get; }
    }

    /// <summary>Instellingen van de koppeling met FINPAK.</summary>
    public class FrmFINPAK2 : BaseFormDatabase
    {
        private readonly TextBox txtFINPAKDataDirectory;

        public FrmFINPAK2()
        {
            // The data directory is the only field and is tied to its setting.
            Instelling(txtFINPAKDataDirectory = Tekstveld("FINPAKDataDirectory", "Datadirectory"), SettingsDBKoppeling.FINPAKDataDirectory, waarde => SettingsDBKoppeling.FINPAKDataDirectory = waarde);
            Schermopbouw();
        }

        public string FINPAKDataDirectory => txtFINPAKDataDirectory.Text;
    }

    /// <summary>Instellingen van de koppeling met FreshNG.</summary>
    public class FrmFreshNG_Melvora : FrmInloggegevens
    {
        private readonly TextBox txtDSN;

        public FrmFreshNG_Melvora()
        {
            // Not passed to Instelling, so the DSN is read only through the DSN property and has
            // no setter here.
            txtDSN = Tekstveld("DSN", "ODBC DSN");
            Inlogvelden();
            Schermopbouw();
        }

        public string DSN => txtDSN.Text;
    }

    /// <summary>Instellingen van de koppeling met HandsoftPro.</summary>
    public class FrmHandsoftPro : FrmInloggegevens
    {
        private readonly TextBox txtSQLServer;

        public FrmHandsoftPro()
        {
            // Stores the server setting, and also keeps the field so SQLServer can return its
            // text.
            Instelling(txtSQLServer = Tekstveld("SQLServer", "SQL Server"), SettingsDBKoppeling.HandsoftProSQLServer, waarde => SettingsDBKoppeling.HandsoftProSQLServer = waarde);
            Inlogvelden();
            Schermopbouw();
        }

        public string SQLServer => txtSQLServer.Text;
    }

    /// <summary>Instellingen van de koppeling met HandsoftPro (Access).</summary>
    public class FrmHandsoftProAccess : BaseFormDatabase
    {
        public FrmHandsoftProAccess()
        {
            // Not kept in a member. The lambda writing SettingsDBKoppeling.HandsoftProAccessDir is
            // the only link to the folder on this screen.
            Instelling(Tekstveld("HandsoftProAccessDir", "Map"), SettingsDBKoppeling.HandsoftProAccessDir, waarde => SettingsDBKoppeling.HandsoftProAccessDir = waarde);
            Schermopbouw();
        }
    }

    /// <summary>Instellingen van de koppeling met HeartProfit.</summary>
    public class FrmHeartProfit : BaseFormDatabase
    {
        public FrmHeartProfit()
        {
            // Same as the screen above: one directory field that reaches the code only through its
            // setting.
            Instelling(Tekstveld("HeartProfitDataDir", "Datadirectory"), SettingsDBKoppeling.HeartProfitDataDir, waarde => SettingsDBKoppeling.HeartProfitDataDir = waarde);
            Schermopbouw();
        }
    }

    /// <summary>Instellingen van de koppeling met IBS Enterprise.</summary>
    public class FrmIBSEnterprise : BaseFormDatabase
    {
        private readonly TextBox txtIBSEnterpriseDSN, txtGebruiker, txtWachtwoord;

        public FrmIBSEnterprise()
        {
            // None of these three fields is tied to a setting. The DSN has a setter, so a caller
            // can fill it before the screen is shown.
            txtIBSEnterpriseDSN = Tekstveld("IBSEnterpriseDSN", "ODBC DSN");
            txtGebruiker = Tekstveld("Gebruiker", "Gebruiker");
            txtWachtwoord = Tekstveld("Wachtwoord", "Wachtwoord", true);
            Schermopbouw();
        }

        public string IBSEnterpriseDSN { get => txtIBSEnterpriseDSN.Text; set => txtIBSEnterpriseDSN.Text = value; }
        public string Gebruiker => txtGebruiker.Text;
        public string Wachtwoord => txtWachtwoord.Text;
    }

    /// <summary>Keuze van het importbestand van de bestandskoppelingen: die van de auditfile.</summary>
    public class FrmImportbestand : FrmImportbestandAuditfile
    {
    }

    /// <summary>Instellingen van de koppeling met importmap.</summary>
    public class FrmImportmap : BaseFormDatabase
    {
        private readonly TextBox txtImportmap;

        public FrmImportmap()
        {
            // The import folder is a plain field read through Importmap; it is not tied to a
            // setting here.
            txtImportmap = Tekstveld("Importmap", "Importmap");
            Schermopbouw();
        }

        public string Importmap => txtImportmap.Text;
    }

    /// <summary>Instellingen van de koppeling met iMuis (Interbase).</summary>
    public class FrmIMuisInterbase : BaseFormDatabase
    {
        private readonly TextBox txtIMuisInterbaseDSN, txtIMuisInterbaseGebruikersnaam, txtIMuisInterbaseWachtwoord;

        public FrmIMuisInterbase()
        {
            // DSN, user name and password are plain fields; only the DSN can also be set from
            // outside.
            txtIMuisInterbaseDSN = Tekstveld("IMuisInterbaseDSN", "ODBC DSN");
            txtIMuisInterbaseGebruikersnaam = Tekstveld("IMuisInterbaseGebruikersnaam", "Gebruikersnaam");
            txtIMuisInterbaseWachtwoord = Tekstveld("IMuisInterbaseWachtwoord", "Wachtwoord", true);
            Schermopbouw();
        }

        public string IMuisInterbaseDSN { get => txtIMuisInterbaseDSN.Text; set => txtIMuisInterbaseDSN.Text = value; }
        public string IMuisInterbaseGebruikersnaam => txtIMuisInterbaseGebruikersnaam.Text;
        public string IMuisInterbaseWachtwoord => txtIMuisInterbaseWachtwoord.Text;
    }

    /// <summary>Instellingen van de koppeling met Informant.</summary>
    public class FrmInformant : BaseFormDatabase
    {
        private readonly TextBox txtInformantDirectory;

        public FrmInformant()
        {
            // The directory is tied to its setting and can still be read through
            // InformantDirectory.
            Instelling(txtInformantDirectory = Tekstveld("InformantDirectory", "Directory"), SettingsDBKoppeling.InformantDirectory, waarde => SettingsDBKoppeling.InformantDirectory = waarde);
            Schermopbouw();
        }

        public string InformantDirectory => txtInformantDirectory.Text;
    }

    /// <summary>Instellingen van de koppeling met Informer.</summary>
    public class FrmInformer : BaseFormDatabase
    {
        private readonly TextBox txtAPISleutel, txtBeveiligingscode;

        public FrmInformer()
        {
            txtAPISleutel = Tekstveld("APISleutel", "API-sleutel");
            // Only the security code is created with true. The API key is an ordinary field, and
            // neither is stored by this screen.
            txtBeveiligingscode = Tekstveld("Beveiligingscode", "Beveiligingscode", true);
            Schermopbouw();
        }

        public string APISleutel => txtAPISleutel.Text;
        public string Beveiligingscode => txtBeveiligingscode.Text;
    }

    /// <summary>
    /// Scherm met een gebruikersnaam en wachtwoord, die Inlogvelden op zijn plaats tussen de andere velden zet. Ze
    /// zijn geen instelling van deze pc: DataUtilities bewaart ze per klantrelatie onder txtGebruikersnaam en
    /// txtWachtwoord.
    /// </summary>
    public abstract class FrmInloggegevens : BaseFormDatabase
    {
        /// <summary>
        /// Not readonly because Inlogvelden assigns them rather than a constructor. Inlogvelden
        /// must run before Gebruikersnaam or Wachtwoord is used; until then both members are null.
        /// </summary>
        private TextBox txtGebruikersnaam, txtWachtwoord;

        /// <summary>
        /// A derived constructor chooses where the pair goes by when it calls this. A second call
        /// would point both members at newly created fields.
        /// </summary>
        protected void Inlogvelden()
        {
            txtGebruikersnaam = Tekstveld("Gebruikersnaam", "Gebruikersnaam");
            txtWachtwoord = Tekstveld("Wachtwoord", "Wachtwoord", true);
        }

        /// <summary>
        /// Both properties have setters, so a caller can put known credentials into the fields
        /// before the screen is shown.
        /// </summary>
        public string Gebruikersnaam { get => txtGebruikersnaam.Text; set => txtGebruikersnaam.Text = value; }
        public string Wachtwoord { get => txtWachtwoord.Text; set => txtWachtwoord.Text = value; }
    }

    /// <summary>Instellingen van de koppeling met Inventive.</summary>
    public class FrmInventive : BaseFormDatabase
    {
        private readonly TextBox txtInventiveDSN, txtGebruiker, txtWachtwoord;
        private readonly CheckBox cbJournaalregelsInlezen;

        public FrmInventive()
        {
            // DSN, user and password are plain fields. Only the check box is tied to a setting,
            // stored as a bool.
            txtInventiveDSN = Tekstveld("InventiveDSN", "ODBC DSN");
            txtGebruiker = Tekstveld("Gebruiker", "Gebruiker");
            txtWachtwoord = Tekstveld("Wachtwoord", "Wachtwoord", true);
            Instelling(cbJournaalregelsInlezen = Vinkje("JournaalregelsInlezen", "Journaalregels inlezen"), SettingsDBKoppeling.InventiveJournaalregelsInlezen, waarde => SettingsDBKoppeling.InventiveJournaalregelsInlezen = waarde);
            Schermopbouw();
        }

        public string InventiveDSN { get => txtInventiveDSN.Text; set => txtInventiveDSN.Text = value; }
        public string Gebruiker => txtGebruiker.Text;
        public string Wachtwoord => txtWachtwoord.Text;
        /// <summary>
        /// Read from the live check box; the stored setting changes only through the lambda passed
        /// to Instelling.
        /// </summary>
        public bool JournaalregelsInlezen => cbJournaalregelsInlezen.Checked;
    }

    /// <summary>Instellingen van de koppeling met JD Edwards.</summary>
    public class FrmJDEdwards : BaseFormDatabase
    {
        private readonly TextBox txtJDEdwardsDSN, txtJDEdwardsGebruikersnaam, txtJDEdwardsWachtwoord;

        public FrmJDEdwards()
        {
            // All three fields are plain; none is tied to a setting here.
            txtJDEdwardsDSN = Tekstveld("JDEdwardsDSN", "ODBC DSN");
            txtJDEdwardsGebruikersnaam = Tekstveld("JDEdwardsGebruikersnaam", "Gebruikersnaam");
            txtJDEdwardsWachtwoord = Tekstveld("JDEdwardsWachtwoord", "Wachtwoord", true);
            Schermopbouw();
        }

        public string JDEdwardsDSN { get => txtJDEdwardsDSN.Text; set => txtJDEdwardsDSN.Text = value; }
        public string JDEdwardsGebruikersnaam => txtJDEdwardsGebruikersnaam.Text;
        public string JDEdwardsWachtwoord => txtJDEdwardsWachtwoord.Text;
    }

    /// <summary>Instellingen van de koppeling met Komas.</summary>
    public class FrmKomas : BaseFormDatabase
    {
        private readonly TextBox txtKomasDomein;

        public FrmKomas()
        {
            // The domain is the only field and is tied to its setting.
            Instelling(txtKomasDomein = Tekstveld("KomasDomein", "Domein"), SettingsDBKoppeling.KomasDomein, waarde => SettingsDBKoppeling.KomasDomein = waarde);
            Schermopbouw();
        }

        public string KomasDomein => txtKomasDomein.Text;
    }

    /// <summary>Instellingen van de koppeling met Lanlerix Online.</summary>
    public class FrmLanlerixOnline : FrmInloggegevens
    {
        public FrmLanlerixOnline()
        {
            // Only the login pair, with no other field.
            Inlogvelden();
            Schermopbouw();
        }
    }

    /// <summary>Instellingen van de koppeling met Lantevo.</summary>
    public class FrmLantevo : FrmInloggegevens
    {
        private readonly TextBox txtOrganisation, txtRegime;

        public FrmLantevo()
        {
            // Here the login pair comes first, followed by organisation and regime.
            Inlogvelden();
            txtOrganisation = Tekstveld("Organisation", "Organisatie");
            txtRegime = Tekstveld("Regime", "Regime");
            Schermopbouw();
        }

        /// <summary>
        /// Organisation has a setter so a caller can fill it; Regime can only be read.
        /// </summary>
        public string Organisation { get => txtOrganisation.Text; set => txtOrganisation.Text = value; }
        public string Regime => txtRegime.Text;
    }

    /// <summary>Venster waarin de gebruiker een nieuw Lantevo-wachtwoord twee keer invoert.</summary>
    public class FrmLantevoChangePassword : BaseFormDatabase
    {
        private readonly TextBox txtWachtwoord, txtBevestigWachtwoord;

        public FrmLantevoChangePassword()
        {
            // The two password entries are created first. Dialoogknoppen then turns the form into
            // an OK/Annuleren window, and this class has no Schermopbouw call.
            txtWachtwoord = Tekstveld("Wachtwoord", "Nieuw wachtwoord", true);
            txtBevestigWachtwoord = Tekstveld("BevestigWachtwoord", "Bevestig wachtwoord", true);
            Dialoogknoppen(this);
        }

        /// <summary>
        /// Neither property compares the two entries; each returns its field's text exactly as
        /// typed.
        /// </summary>
        public string Wachtwoord => txtWachtwoord.Text;
        public string BevestigWachtwoord => txtBevestigWachtwoord.Text;

        /// <summary>
        /// Maakt van het scherm een venster met OK en Annuleren.
        /// </summary>
        internal static void Dialoogknoppen(Form venster)
        {
            // FixedDialog stops the user from resizing the window.
            venster.FormBorderStyle = FormBorderStyle.FixedDialog;
            // Both buttons take the current client height as their top, which is the bottom edge
            // before the window grows. That is why the height is read here, before the resize at
            // the end.
            var ok = new Button { Name = "butOK", Text = "OK", DialogResult = DialogResult.OK, Location = new Point(228, venster.ClientSize.Height) };
            // Placed 90 pixels right of OK. With the standard button width of 75 that leaves a
            // 15-pixel gap.
            var annuleren = new Button { Name = "butAnnuleren", Text = "Annuleren", DialogResult = DialogResult.Cancel, Location = new Point(318, venster.ClientSize.Height) };
            venster.Controls.AddRange(new Control[] { ok, annuleren });
            // AcceptButton makes Enter press OK and CancelButton makes Escape press Annuleren.
            // Their DialogResult values close a window shown with ShowDialog and report the
            // choice.
            venster.AcceptButton = ok;
            venster.CancelButton = annuleren;
            // Grows the client area by 34 pixels so the buttons placed at the old bottom edge fit
            // inside it. For example, a height of 200 becomes 234, and standard 23-pixel buttons
            // span 200 to 223.
            venster.ClientSize = new Size(venster.ClientSize.Width, venster.ClientSize.Height + 34);
        }
    }

    /// <summary>Venster waarin de gebruiker de per sms ontvangen Lantevo-code invoert.</summary>
    public class FrmLantevoSMSLogon : BaseFormDatabase
    {
        private readonly TextBox txtCode;

        public FrmLantevoSMSLogon()
        {
            // One plain code field, then the same OK/Annuleren buttons as the password window,
            // without Schermopbouw.
            txtCode = Tekstveld("Code", "Code");
            FrmLantevoChangePassword.Dialoogknoppen(this);
        }

        public string Code => txtCode.Text;
    }

    /// <summary>Instellingen van de koppeling met Legalsense.</summary>
    public class FrmLegalsense : FrmInloggegevens
    {
        private readonly TextBox txtDomein;

        public FrmLegalsense()
        {
            // The domain field comes before the login pair.
            txtDomein = Tekstveld("Domein", "Domein");
            Inlogvelden();
            Schermopbouw();
        }

        public string Domein { get => txtDomein.Text; set => txtDomein.Text = value; }
        /// <summary>
        /// Token is a plain auto-property with no control behind it, kept on the form for whoever
        /// sets it.
        /// </summary>
        public string Token { get; set; }
    }

    /// <summary>Instellingen van de koppeling met Lodder.</summary>
    public class FrmLodder : FrmInloggegevens
    {
        public FrmLodder()
        {
            // Stored server, login pair, layout: the same order as the other SQL Server screens.
            Instelling(Tekstveld("SQLServer", "SQL Server"), SettingsDBKoppeling.LodderSQLServer, waarde => SettingsDBKoppeling.LodderSQLServer = waarde);
            Inlogvelden();
            Schermopbouw();
        }
    }

    /// <summary>Instellingen van de koppeling met Lucanet.</summary>
    public class FrmLucanet_Torveto : FrmInloggegevens
    {
        public FrmLucanet_Torveto()
        {
            // Same pattern, with its own server setting.
            Instelling(Tekstveld("SQLServer", "SQL Server"), SettingsDBKoppeling.Lucanet_SQLServer, waarde => SettingsDBKoppeling.Lucanet_SQLServer = waarde);
            Inlogvelden();
            Schermopbouw();
        }
    }

    /// <summary>Instellingen van de koppeling met Maconomy.</summary>
    public class FrmMaconomy : FrmInloggegevens
    {
        private readonly TextBox txtSQLServer;

        public FrmMaconomy()
        {
            // Keeps the server field as a member so SQLServer can read it back.
            Instelling(txtSQLServer = Tekstveld("SQLServer", "SQL Server"), SettingsDBKoppeling.MaconomySQLServer, waarde => SettingsDBKoppeling.MaconomySQLServer = waarde);
            Inlogvelden();
            Schermopbouw();
        }

        public string SQLServer => txtSQLServer.Text;
    }

    /// <summary>Instellingen van de koppeling met RDS Magic: die van Cash and Pay (de Pervasive-server).</summary>
    public class FrmMagic_RDS : FrmCashAndPay
    {
    }

    /// <summary>Instellingen van de koppeling met Mamut.</summary>
    public class FrmMamut : FrmInloggegevens
    {
        public FrmMamut()
        {
            // Same pattern: server stored via Instelling, then the login pair.
            Instelling(Tekstveld("SQLServer", "SQL Server"), SettingsDBKoppeling.MamutSQLServer, waarde => SettingsDBKoppeling.MamutSQLServer = waarde);
            Inlogvelden();
            Schermopbouw();
        }
    }

    /// <summary>Instellingen van de koppeling met Melviria Flex.</summary>
    public class FrmMelviriaFlex : BaseFormDatabase
    {
        private readonly TextBox txtMelviriaFlexDSN, txtGebruiker, txtWachtwoord;

        public FrmMelviriaFlex()
        {
            // None of these fields is tied to a setting; the DSN also has a setter.
            txtMelviriaFlexDSN = Tekstveld("MelviriaFlexDSN", "ODBC DSN");
            txtGebruiker = Tekstveld("Gebruiker", "Gebruiker");
            txtWachtwoord = Tekstveld("Wachtwoord", "Wachtwoord", true);
            Schermopbouw();
        }

        public string MelviriaFlexDSN { get => txtMelviriaFlexDSN.Text; set => txtMelviriaFlexDSN.Text = value; }
        public string Gebruiker => txtGebruiker.Text;
        public string Wachtwoord => txtWachtwoord.Text;
    }

    /// <summary>Instellingen van de koppeling met Melviria Interclean.</summary>
    public class FrmMelviriaInterclean : FrmInloggegevens
    {
        private readonly TextBox txtDatabase;

        public FrmMelviriaInterclean()
        {
            // The database name is a plain field placed ahead of the login pair.
            txtDatabase = Tekstveld("Database", "Database");
            Inlogvelden();
            Schermopbouw();
        }

        public string Database => txtDatabase.Text;
    }

    /// <summary>Instellingen van de koppeling met Metacom.</summary>
    public class FrmMetacom : FrmInloggegevens
    {
        private readonly TextBox txtURL, txtBedrijf;

        public FrmMetacom()
        {
            // URL and company are each tied to their own setting before the login pair.
            Instelling(txtURL = Tekstveld("URL", "URL"), SettingsDBKoppeling.MetacomURL, waarde => SettingsDBKoppeling.MetacomURL = waarde);
            Instelling(txtBedrijf = Tekstveld("Bedrijf", "Bedrijf"), SettingsDBKoppeling.MetacomBedrijf, waarde => SettingsDBKoppeling.MetacomBedrijf = waarde);
            Inlogvelden();
            Schermopbouw();
        }

        public string URL => txtURL.Text;
        public string Bedrijf => txtBedrijf.Text;
    }

    /// <summary>Instellingen van de koppeling met Mifas.</summary>
    public class FrmMifas : BaseFormDatabase
    {
        private readonly TextBox txtMifasDSN;

        public FrmMifas()
        {
            // The only field is the DSN, which is not stored here but can be set from outside.
            txtMifasDSN = Tekstveld("MifasDSN", "ODBC DSN");
            Schermopbouw();
        }

        public string MifasDSN { get => txtMifasDSN.Text; set => txtMifasDSN.Text = value; }
    }

    /// <summary>Instellingen van de koppeling met Minox.</summary>
    public class FrmMinox_RADVenture : FrmInloggegevens
    {
        public FrmMinox_RADVenture()
        {
            // Server stored via Instelling, then the login pair.
            Instelling(Tekstveld("SQLServer", "SQL Server"), SettingsDBKoppeling.MinoxSQLServer, waarde => SettingsDBKoppeling.MinoxSQLServer = waarde);
            Inlogvelden();
            Schermopbouw();
        }
    }

    /// <summary>Instellingen van de koppeling met MKBoek.</summary>
    public class FrmMKBoek : BaseFormDatabase
    {
        private readonly TextBox txtMKBoekDataDirectory;

        public FrmMKBoek()
        {
            // One data-directory field tied to its setting.
            Instelling(txtMKBoekDataDirectory = Tekstveld("MKBoekDataDirectory", "Datadirectory"), SettingsDBKoppeling.MKBoekDataDirectory, waarde => SettingsDBKoppeling.MKBoekDataDirectory = waarde);
            Schermopbouw();
        }

        public string MKBoekDataDirectory => txtMKBoekDataDirectory.Text;
    }

    /// <summary>Instellingen van de koppeling met Microsoft Dynamics 365 Business Central (on-premises).</summary>
    public class FrmMs_Dyn_365_bc_OP : FrmSqlDatabases
    {
        /// <summary>
        /// Passes the stored server and database plus their write-back lambdas to the base, then
        /// runs the layout. The screens that derive from this class without changes share these two
        /// settings.
        /// </summary>
        public FrmMs_Dyn_365_bc_OP() : base(SettingsDBKoppeling.MS_Dyn_365_bc_Server, waarde => SettingsDBKoppeling.MS_Dyn_365_bc_Server = waarde,
            SettingsDBKoppeling.MS_Dyn_365_bc_Database, waarde => SettingsDBKoppeling.MS_Dyn_365_bc_Database = waarde)
        {
            Schermopbouw();
        }
    }

    /// <summary>Instellingen van de Business Central-koppeling via de webservice: die van Navision via de webservice.</summary>
    public class FrmMs_Dyn_365_bc_OP_BA : FrmMS_Dyn_Nav_BA
    {
    }

    /// <summary>Instellingen van de Business Central-koppeling van CYSAVEX: die van Business Central.</summary>
    public class FrmMs_Dyn_365_bc_OP_CYSAVEX : FrmMs_Dyn_365_bc_OP
    {
    }

    /// <summary>Instellingen van de Business Central-koppeling van ZALTALIA: die van Business Central.</summary>
    public class FrmMS_Dyn_365_bc_ZALTALIA : FrmMs_Dyn_365_bc_OP
    {
    }

    /// <summary>Instellingen van de Business Central-koppeling van ZALTALIA voor kostenplaatsen: met de dimensies.</summary>
    public class FrmMS_Dyn_365_bc_ZALTALIA_Kostenplaatsen : FrmMs_Dyn_365_bc_OP
    {
        private readonly TextBox txtDimensieKostenplaats, txtDimensieKostendrager;

        /// <summary>
        /// The base constructor has already built the server, login and database fields and called
        /// Schermopbouw. The two dimension fields come after them, and Schermopbouw runs again once
        /// they exist.
        /// </summary>
        public FrmMS_Dyn_365_bc_ZALTALIA_Kostenplaatsen()
        {
            txtDimensieKostenplaats = Tekstveld("DimensieKostenplaats", "Dimensie kostenplaats");
            txtDimensieKostendrager = Tekstveld("DimensieKostendrager", "Dimensie kostendrager");
            Schermopbouw();
        }

        /// <summary>
        /// Plain text of the dimension fields; neither is tied to a setting.
        /// </summary>
        public string DimensieKostenplaats => txtDimensieKostenplaats.Text;
        public string DimensieKostendrager => txtDimensieKostendrager.Text;
    }

    /// <summary>Instellingen van de koppeling met Microsoft Dynamics AX.</summary>
    public class FrmMS_Dyn_Ax : FrmSqlDatabases
    {
        /// <summary>
        /// Same arrangement as the other server-and-database screens, with its own two settings.
        /// </summary>
        public FrmMS_Dyn_Ax() : base(SettingsDBKoppeling.MS_Dyn_Ax_Server, waarde => SettingsDBKoppeling.MS_Dyn_Ax_Server = waarde,
            SettingsDBKoppeling.MS_Dyn_Ax_Database, waarde => SettingsDBKoppeling.MS_Dyn_Ax_Database = waarde)
        {
            Schermopbouw();
        }
    }

    /// <summary>Instellingen van de AX-koppeling met kostenplaatsen en kostendragers: de dimensies kiest de koppeling.</summary>
    public class FrmMS_Dyn_Ax_Kostendragers : FrmMS_Dyn_Ax
    {
        public FrmMS_Dyn_Ax_Kostendragers()
        {
            // Both lists start without items and are handed out as properties for the caller to
            // fill and read. Schermopbouw runs again after the base screen's own call.
            Kostenplaats = Keuzelijst("Kostenplaats", "Dimensie kostenplaats");
            Kostendrager = Keuzelijst("Kostendrager", "Dimensie kostendrager");
            Schermopbouw();
        }

        public ComboBox Kostenplaats { get; }
        public ComboBox Kostendrager { get; }
    }

    /// <summary>Instellingen van de AX-koppeling met kostenplaatsen: kolom en dimensie van de kostenplaats.</summary>
    public class FrmMS_Dyn_Ax_Kostenplaatsen : FrmMS_Dyn_Ax
    {
        private readonly TextBox txtKostenplaatskolom, txtKostenplaatsIndex;

        public FrmMS_Dyn_Ax_Kostenplaatsen()
        {
            // Only the column is stored. The dimension field is read as a number through
            // KostenplaatsIndex.
            Instelling(txtKostenplaatskolom = Tekstveld("Kostenplaatskolom", "Kostenplaatskolom"), SettingsDBKoppeling.MS_Dyn_Ax_KostenplaatsKolom, waarde => SettingsDBKoppeling.MS_Dyn_Ax_KostenplaatsKolom = waarde);
            txtKostenplaatsIndex = Tekstveld("KostenplaatsIndex", "Dimensie kostenplaats");
            Schermopbouw();
        }

        public string Kostenplaatskolom => txtKostenplaatskolom.Text;
        /// <summary>
        /// Returns null when the text is not a whole number. For example, "3" and " 3 " give 3,
        /// while an empty field or "3a" gives null.
        /// </summary>
        public int? KostenplaatsIndex => int.TryParse(txtKostenplaatsIndex.Text, out int index) ? index : (int?)null;
    }

    /// <summary>Instellingen van de koppeling met Microsoft Navision: die van Navision met kostendragers.</summary>
    public class FrmMS_Dyn_Nav : FrmMS_Dyn_Nav_Kostendragers
    {
    }

    /// <summary>Instellingen van de Navision-koppeling met bedrijfsgroepen: na de database de groep.</summary>
    public class FrmMS_Dyn_Nav_BL : FrmMS_Dyn_Nav_Kostendragers
    {
        private readonly ComboBox cmbGroup;

        public event EventHandler OnGroupChanged;

        public FrmMS_Dyn_Nav_BL()
        {
            // Created after everything the base screen built, with no items until Groups is
            // assigned.
            cmbGroup = Keuzelijst("Group", "Groep");
            // Raises OnGroupChanged with the form as sender rather than the combo box, passing on
            // the original event arguments. With no subscribers the null-conditional call does
            // nothing.
            cmbGroup.SelectedIndexChanged += (sender, e) => OnGroupChanged?.Invoke(this, e);
            Schermopbouw();
        }

        public string Group => cmbGroup.Text;
        /// <summary>
        /// Write-only: the list goes to VulKeuzes for the group box, and the choice is read back as
        /// text through Group.
        /// </summary>
        public List<string> Groups { set => VulKeuzes(cmbGroup, value); }
    }

    /// <summary>Instellingen van de koppeling met Navision.</summary>
    public class FrmMS_Dyn_Nav_Goliath : FrmInloggegevens
    {
        public FrmMS_Dyn_Nav_Goliath()
        {
            // Server stored via Instelling, then the login pair.
            Instelling(Tekstveld("SQLServer", "SQL Server"), SettingsDBKoppeling.NavGoliathSQLServer, waarde => SettingsDBKoppeling.NavGoliathSQLServer = waarde);
            Inlogvelden();
            Schermopbouw();
        }
    }

    /// <summary>Instellingen van de Navision-koppeling voor kostenplaatsen: de dimensie kiest de koppeling.</summary>
    public class FrmMS_Dyn_Nav_Kostenplaatsen : FrmMS_Dyn_Nav_Kostendragers
    {
        /// <summary>
        /// Hands out the base screen's DiminsieKostenplaatsen combo box under the name Diminsie, so
        /// callers fill and read that control directly.
        /// </summary>
        public ComboBox Diminsie => DiminsieKostenplaatsen;
    }

    /// <summary>Instellingen van de Navision-koppeling van Melbelor voor kostenplaatsen.</summary>
    public class FrmMS_Dyn_Nav_Melbelor_Kostenplaatsen : FrmMS_Dyn_Nav_Kostendragers
    {
        /// <summary>
        /// Both properties read the current text of the base screen's two combo boxes.
        /// </summary>
        public string DimensieKostenplaats => DiminsieKostenplaatsen.Text;
        public string DimensieKostendrager => DiminsieKostendragers.Text;
    }

    /// <summary>Instellingen van de Navision-koppeling van ZALTALIA: die van Navision.</summary>
    public class FrmMS_Dyn_Nav_ZALTALIA : FrmMS_Dyn_Nav_Kostendragers
    {
    }

    /// <summary>Instellingen van de Navision-koppeling van CYSAVEX: die van Navision.</summary>
    public class FrmNavisionCYSAVEX : FrmMS_Dyn_Nav_Kostendragers
    {
    }

    /// <summary>Instellingen van de koppeling met Navision.</summary>
    public class FrmNavisionEldaNix : BaseFormDatabase
    {
        private readonly TextBox txtURL;

        public FrmNavisionEldaNix()
        {
            // Derives from BaseFormDatabase, so the URL tied to its setting is the only field and
            // there is no login pair.
            Instelling(txtURL = Tekstveld("URL", "URL"), SettingsDBKoppeling.NavisionEldaNixURL, waarde => SettingsDBKoppeling.NavisionEldaNixURL = waarde);
            Schermopbouw();
        }

        public string URL => txtURL.Text;
    }

    /// <summary>Instellingen van de koppeling met Navision.</summary>
    public class FrmNavisionLordeno : FrmInloggegevens
    {
        private readonly TextBox txtURL;

        public FrmNavisionLordeno()
        {
            // Same URL pattern as the screen above, but followed by the login pair because this
            // class derives from FrmInloggegevens.
            Instelling(txtURL = Tekstveld("URL", "URL"), SettingsDBKoppeling.NavisionLordenoURL, waarde => SettingsDBKoppeling.NavisionLordenoURL = waarde);
            Inlogvelden();
            Schermopbouw();
        }

        public string URL => txtURL.Text;
    }

    /// <summary>Instellingen van de koppeling met Novulo.</summary>
    public class FrmNovuloIxtevik : FrmInloggegevens
    {
        public FrmNovuloIxtevik()
        {
            // Server stored via Instelling, then the login pair.
            Instelling(Tekstveld("SQLServer", "SQL Server"), SettingsDBKoppeling.NovuloSQLServer, waarde => SettingsDBKoppeling.NovuloSQLServer = waarde);
            Inlogvelden();
            Schermopbouw();
        }
    }

    /// <summary>Instellingen van de koppeling met OASE.</summary>
    public class FrmOASE : BaseFormDatabase
    {
        private readonly TextBox txtOASEDSN, txtOASEGebruikersnaam, txtOASEWachtwoord;

        public FrmOASE()
        {
            // Only the DSN is tied to a setting; user name and password are plain fields.
            Instelling(txtOASEDSN = Tekstveld("OASEDSN", "ODBC DSN"), SettingsDBKoppeling.OASEODBCDsn, waarde => SettingsDBKoppeling.OASEODBCDsn = waarde);
            txtOASEGebruikersnaam = Tekstveld("OASEGebruikersnaam", "Gebruikersnaam");
            txtOASEWachtwoord = Tekstveld("OASEWachtwoord", "Wachtwoord", true);
            Schermopbouw();
        }

        public string OASEDSN { get => txtOASEDSN.Text; set => txtOASEDSN.Text = value; }
        public string OASEGebruikersnaam => txtOASEGebruikersnaam.Text;
        public string OASEWachtwoord => txtOASEWachtwoord.Text;
    }

    /// <summary>Instellingen van de koppeling met Odoo.</summary>
    public class FrmOdoo : FrmInloggegevens
    {
        private readonly TextBox txtURL, txtDatabase;

        public FrmOdoo()
        {
            // URL and database are each tied to their own setting before the login pair.
            Instelling(txtURL = Tekstveld("URL", "URL"), SettingsDBKoppeling.OdooURL, waarde => SettingsDBKoppeling.OdooURL = waarde);
            Instelling(txtDatabase = Tekstveld("Database", "Database"), SettingsDBKoppeling.OdooDatabase, waarde => SettingsDBKoppeling.OdooDatabase = waarde);
            Inlogvelden();
            Schermopbouw();
        }

        public string URL => txtURL.Text;
        public string Database => txtDatabase.Text;
    }

    /// <summary>Instellingen van de koppeling met PMT.</summary>
    public class FrmPMT_Vos : FrmInloggegevens
    {
        private readonly TextBox txtWinkelnummer;

        public FrmPMT_Vos()
        {
            // Login pair first, then the shop number, which is not tied to a setting.
            Inlogvelden();
            txtWinkelnummer = Tekstveld("Winkelnummer", "Winkelnummer");
            Schermopbouw();
        }

        public string Winkelnummer => txtWinkelnummer.Text;
    }

    /// <summary>Instellingen van de koppeling met Prima.</summary>
    public class FrmPrima : BaseFormDatabase
    {
        public FrmPrima()
        {
            // One directory field reached only through its setting.
            Instelling(Tekstveld("PrimaDataDirectory", "Datadirectory"), SettingsDBKoppeling.PrimaDataDirectory, waarde => SettingsDBKoppeling.PrimaDataDirectory = waarde);
            Schermopbouw();
        }
    }

    /// <summary>Instellingen van de koppeling met Prodin.</summary>
    public class FrmProdin : BaseFormDatabase
    {
        private readonly TextBox txtProdinServer, txtProdinCentraleDatabase, txtProdinGebruiker, txtProdinWachtwoord;

        public FrmProdin()
        {
            // Server, central database and user are each stored through Instelling; the password
            // that follows is not.
            Instelling(txtProdinServer = Tekstveld("ProdinServer", "Server"), SettingsDBKoppeling.ProdinServer, waarde => SettingsDBKoppeling.ProdinServer = waarde);
            Instelling(txtProdinCentraleDatabase = Tekstveld("ProdinCentraleDatabase", "Centrale database"), SettingsDBKoppeling.ProdinCentraleDatabase, waarde => SettingsDBKoppeling.ProdinCentraleDatabase = waarde);
            Instelling(txtProdinGebruiker = Tekstveld("ProdinGebruiker", "Gebruiker"), SettingsDBKoppeling.ProdinGebruiker, waarde => SettingsDBKoppeling.ProdinGebruiker = waarde);
            txtProdinWachtwoord = Tekstveld("ProdinWachtwoord", "Wachtwoord", true);
            Schermopbouw();
        }

        public string ProdinServer => txtProdinServer.Text;
        public string ProdinCentraleDatabase => txtProdinCentraleDatabase.Text;
        public string ProdinGebruiker => txtProdinGebruiker.Text;
        public string ProdinWachtwoord => txtProdinWachtwoord.Text;
    }

    /// <summary>Instellingen van de koppeling met Profin.</summary>
    public class FrmProfin : BaseFormDatabase
    {
        private readonly TextBox txtAdministratieMap;

        public FrmProfin()
        {
            // The folder is tied to its setting and also readable through AdministratieMap.
            Instelling(txtAdministratieMap = Tekstveld("AdministratieMap", "Administratiemap"), SettingsDBKoppeling.ProfinAdministratieMap, waarde => SettingsDBKoppeling.ProfinAdministratieMap = waarde);
            Schermopbouw();
        }

        public string AdministratieMap => txtAdministratieMap.Text;
    }

    /// <summary>Instellingen van de koppeling met Proteus.</summary>
    public class FrmProteus : FrmInloggegevens
    {
        private readonly TextBox txtDSN;

        public FrmProteus()
        {
            // Plain DSN field ahead of the login pair, read through DSN with no setter.
            txtDSN = Tekstveld("DSN", "ODBC DSN");
            Inlogvelden();
            Schermopbouw();
        }

        public string DSN => txtDSN.Text;
    }

    /// <summary>Instellingen van de koppeling met Reeleezee.</summary>
    public class FrmReeleezee : FrmInloggegevens
    {
        public FrmReeleezee()
        {
            Inlogvelden();
            Schermopbouw();
        }

        /// <summary>
        /// Plain auto-property with no control behind it, like the one on the other login-only
        /// screen.
        /// </summary>
        public string VerversTooltip { get; set; }
    }

    /// <summary>Instellingen van de koppeling met Ross.</summary>
    public class FrmRoss : BaseFormDatabase
    {
        private readonly TextBox txtRossDSN, txtRossGebruikersnaam, txtRossWachtwoord;

        public FrmRoss()
        {
            // None of the three fields is tied to a setting; the DSN can also be set from outside.
            txtRossDSN = Tekstveld("RossDSN", "ODBC DSN");
            txtRossGebruikersnaam = Tekstveld("RossGebruikersnaam", "Gebruikersnaam");
            txtRossWachtwoord = Tekstveld("RossWachtwoord", "Wachtwoord", true);
            Schermopbouw();
        }

        public string RossDSN { get => txtRossDSN.Text; set => txtRossDSN.Text = value; }
        public string RossGebruikersnaam => txtRossGebruikersnaam.Text;
        public string RossWachtwoord => txtRossWachtwoord.Text;
    }

    /// <summary>Instellingen van de koppeling met Sage 50cloud.</summary>
    public class FrmSage50Cloud : BaseFormDatabase
    {
        private readonly TextBox txtSage50CloudDSN, txtGebruiker, txtWachtwoord;

        public FrmSage50Cloud()
        {
            // Only the DSN goes through Instelling; user and password are plain.
            Instelling(txtSage50CloudDSN = Tekstveld("Sage50CloudDSN", "ODBC DSN"), SettingsDBKoppeling.Sage50CloudDSN, waarde => SettingsDBKoppeling.Sage50CloudDSN = waarde);
            txtGebruiker = Tekstveld("Gebruiker", "Gebruiker");
            txtWachtwoord = Tekstveld("Wachtwoord", "Wachtwoord", true);
            Schermopbouw();
        }

        public string Sage50CloudDSN { get => txtSage50CloudDSN.Text; set => txtSage50CloudDSN.Text = value; }
        public string Gebruiker => txtGebruiker.Text;
        public string Wachtwoord => txtWachtwoord.Text;
    }

    /// <summary>Instellingen van de koppeling met Sage BOB.</summary>
    public class FrmSageBOB : BaseFormDatabase
    {
        private readonly TextBox txtSageBOBDSN;

        public FrmSageBOB()
        {
            // Plain field. Unlike most DSN properties in this file, SageBOBDSN has no setter.
            txtSageBOBDSN = Tekstveld("SageBOBDSN", "ODBC DSN");
            Schermopbouw();
        }

        public string SageBOBDSN => txtSageBOBDSN.Text;
    }

    /// <summary>Instellingen van de koppeling met SAP Business One.</summary>
    public class FrmSapB1 : FrmInloggegevens
    {
        public FrmSapB1()
        {
            // Stores the shared server setting that the next screen and the R/3 screen also read
            // and write.
            Instelling(Tekstveld("SQLServer", "SQL Server"), SettingsDBKoppeling.SapSQLServer, waarde => SettingsDBKoppeling.SapSQLServer = waarde);
            Inlogvelden();
            Schermopbouw();
        }
    }

    /// <summary>Instellingen van de koppeling met SAP Business One van SELROBEX: met de valuta (0 = lokaal, 1 = systeem).</summary>
    public class FrmSapB1_SELROBEX : FrmInloggegevens
    {
        private readonly ComboBox cmbValuta;

        public FrmSapB1_SELROBEX()
        {
            // Writes the same server property as the screen before it, so both load whatever value
            // was stored last.
            Instelling(Tekstveld("SQLServer", "SQL Server"), SettingsDBKoppeling.SapSQLServer, waarde => SettingsDBKoppeling.SapSQLServer = waarde);
            Inlogvelden();
            cmbValuta = Keuzelijst("Valuta", "Valuta");
            // DropDownList keeps the choice to the two items, so Valuta can map directly from
            // their position.
            cmbValuta.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbValuta.Items.AddRange(new object[] { "Lokale valuta", "Systeemvaluta" });
            // Selecting index 0 up front gives a default, so Valuta is 0 rather than -1 until the
            // user changes it.
            cmbValuta.SelectedIndex = 0;
            Schermopbouw();
        }

        /// <summary>
        /// Returns -1 only if the selection is cleared, since the constructor selects the first
        /// item and the list cannot take typed text.
        /// </summary>
        public int Valuta => cmbValuta.SelectedIndex;
    }

    /// <summary>Instellingen van de koppeling met SAP ECC.</summary>
    public class FrmSapECC_Pelrirex : FrmInloggegevens
    {
        private readonly TextBox txtSapECCDSN;

        public FrmSapECC_Pelrirex()
        {
            // The DSN is tied to its setting before the login pair.
            Instelling(txtSapECCDSN = Tekstveld("SapECCDSN", "ODBC DSN"), SettingsDBKoppeling.SapECCDSN, waarde => SettingsDBKoppeling.SapECCDSN = waarde);
            Inlogvelden();
            Schermopbouw();
        }

        public string SapECCDSN => txtSapECCDSN.Text;
    }

    /// <summary>Instellingen van de koppeling met SAP HANA.</summary>
    public class FrmSapHana_Selvania : BaseFormDatabase
    {
        private readonly TextBox txtSapHanaDSN, txtGebruiker, txtWachtwoord, txtTaal;

        public FrmSapHana_Selvania()
        {
            // All four fields are plain; none is tied to a setting.
            txtSapHanaDSN = Tekstveld("SapHanaDSN", "ODBC DSN");
            txtGebruiker = Tekstveld("Gebruiker", "Gebruiker");
            txtWachtwoord = Tekstveld("Wachtwoord", "Wachtwoord", true);
            txtTaal = Tekstveld("Taal", "Taal");
            Schermopbouw();
        }

        public string SapHanaDSN => txtSapHanaDSN.Text;
        public string Gebruiker => txtGebruiker.Text;
        public string Wachtwoord => txtWachtwoord.Text;
        public string Taal => txtTaal.Text;
    }

    /// <summary>Instellingen van de koppeling met SAP R/3.</summary>
    public class FrmSapR3 : FrmInloggegevens
    {
        private readonly TextBox txtTaalcode, txtRekeningschema;

        public FrmSapR3()
        {
            // Writes the same server property as the two screens above. A value stored from any of
            // the three is what the others pass to Instelling when they are next built.
            Instelling(Tekstveld("SQLServer", "SQL Server"), SettingsDBKoppeling.SapSQLServer, waarde => SettingsDBKoppeling.SapSQLServer = waarde);
            Inlogvelden();
            // Both fields come after the login pair and are plain text.
            txtTaalcode = Tekstveld("Taalcode", "Taalcode");
            txtRekeningschema = Tekstveld("Rekeningschema", "Rekeningschema");
            Schermopbouw();
        }

        public string Taalcode => txtTaalcode.Text;
        public string Rekeningschema => txtRekeningschema.Text;
    }

    /// <summary>Instellingen van de koppeling met SAP S/4HANA.</summary>
    public class FrmSapS4Hana_Elrazo : BaseFormDatabase
    {
        private readonly TextBox txtSapS4HanaDSN, txtGebruiker, txtWachtwoord, txtTaal;

        public FrmSapS4Hana_Elrazo()
        {
            // Only the DSN is stored; user, password and language are plain.
            Instelling(txtSapS4HanaDSN = Tekstveld("SapS4HanaDSN", "ODBC DSN"), SettingsDBKoppeling.SapS4HanaDSN, waarde => SettingsDBKoppeling.SapS4HanaDSN = waarde);
            txtGebruiker = Tekstveld("Gebruiker", "Gebruiker");
            txtWachtwoord = Tekstveld("Wachtwoord", "Wachtwoord", true);
            txtTaal = Tekstveld("Taal", "Taal");
            Schermopbouw();
        }

        public string SapS4HanaDSN => txtSapS4HanaDSN.Text;
        public string Gebruiker => txtGebruiker.Text;
        public string Wachtwoord => txtWachtwoord.Text;
        public string Taal => txtTaal.Text;
    }

    /// <summary>Instellingen van de koppeling met SnelStart Online.</summary>
    public class FrmSnelstartOnline : FrmInloggegevens
    {
        private readonly CheckBox cbLogOutOtherDevices;

        public FrmSnelstartOnline()
        {
            Inlogvelden();
            // Added after the login pair and read through LogOutOtherDevices; it is not tied to a
            // setting.
            cbLogOutOtherDevices = Vinkje("LogOutOtherDevices", "Andere apparaten afmelden");
            Schermopbouw();
        }

        public bool LogOutOtherDevices => cbLogOutOtherDevices.Checked;
    }

    /// <summary>Instellingen van de koppeling met Sovas.</summary>
    public class FrmSovas : BaseFormDatabase
    {
        private readonly TextBox txtSovasDSN, txtGebruiker, txtWachtwoord;

        public FrmSovas()
        {
            // None of the three fields is tied to a setting; the DSN can also be set from outside.
            txtSovasDSN = Tekstveld("SovasDSN", "ODBC DSN");
            txtGebruiker = Tekstveld("Gebruiker", "Gebruiker");
            txtWachtwoord = Tekstveld("Wachtwoord", "Wachtwoord", true);
            Schermopbouw();
        }

        public string SovasDSN { get => txtSovasDSN.Text; set => txtSovasDSN.Text = value; }
        public string Gebruiker => txtGebruiker.Text;
        public string Wachtwoord => txtWachtwoord.Text;
    }

    /// <summary>
    /// Instellingen van een koppeling met een SQL Server-database die de koppeling zelf opzoekt: server, inloggegevens
    /// en de database. De server en de gekozen database zijn instellingen van deze pc.
    /// </summary>
    public abstract class FrmSqlDatabases : FrmInloggegevens
    {
        private readonly TextBox txtSQLServer;
        private readonly ComboBox cmbDatabase;

        public event EventHandler OnDatabaseChanged;

        /// <summary>
        /// Takes the current server and database values with a lambda for each that stores a new
        /// value. Derived constructors pass their own settings through these four parameters.
        /// </summary>
        protected FrmSqlDatabases(string server, Action<string> serverOpslaan, string database, Action<string> databaseOpslaan)
        {
            // The server field goes through Instelling with the caller's value and lambda, just as
            // the single-server screens do with their fixed settings.
            Instelling(txtSQLServer = Tekstveld("SQLServer", "SQL Server"), server, serverOpslaan);
            Inlogvelden();
            cmbDatabase = Keuzelijst("Database", "Database");
            // The stored database name is put in as text before the handler is attached, so this
            // assignment neither stores anything nor raises OnDatabaseChanged.
            cmbDatabase.Text = database;
            cmbDatabase.SelectedIndexChanged += (sender, e) =>
            {
                // Blank or whitespace-only text is not stored, so clearing the box keeps the last
                // saved database. Other text is stored as it stands, without trimming: " Fin " is
                // stored as " Fin ", while "   " is skipped.
                if (!string.IsNullOrEmpty(cmbDatabase.Text.Trim())) databaseOpslaan(cmbDatabase.Text);
                // Raised after the save attempt whether or not anything was stored, with the form
                // as sender.
                OnDatabaseChanged?.Invoke(this, e);
            };
        }

        public string SQLServer => txtSQLServer.Text;
        /// <summary>
        /// Returns the text, which may be a name typed but never selected. Only a selection change
        /// stores it.
        /// </summary>
        public string Database => cmbDatabase.Text;
        /// <summary>
        /// Write-only: the names go to VulKeuzes for the database box, and the choice comes back
        /// through Database.
        /// </summary>
        public List<string> Databases { set => VulKeuzes(cmbDatabase, value); }
    }

    /// <summary>Instellingen van de koppeling met Syntess Atrium.</summary>
    public class FrmSyntessAtrium : FrmInloggegevens
    {
        private readonly TextBox txtDatabase, txtODBCDSN, txtValuta;
        private readonly CheckBox cbDagboekrelaties;

        public FrmSyntessAtrium()
        {
            // The database file name and the DSN are each tied to their own setting.
            Instelling(txtDatabase = Tekstveld("Database", "Database"), SettingsDBKoppeling.SyntessFirebirdBestandsnaam, waarde => SettingsDBKoppeling.SyntessFirebirdBestandsnaam = waarde);
            Instelling(txtODBCDSN = Tekstveld("ODBCDSN", "ODBC DSN"), SettingsDBKoppeling.SyntessFirebirdDSN, waarde => SettingsDBKoppeling.SyntessFirebirdDSN = waarde);
            Inlogvelden();
            // Check box and currency come after the login pair and are not stored by this screen.
            cbDagboekrelaties = Vinkje("Dagboekrelaties", "Dagboekrelaties");
            txtValuta = Tekstveld("Valuta", "Valuta");
            Schermopbouw();
        }

        public string Database => txtDatabase.Text;
        public string ODBCDSN => txtODBCDSN.Text;
        public bool Dagboekrelaties => cbDagboekrelaties.Checked;
        public string Valuta => txtValuta.Text;
    }

    /// <summary>Instellingen van de koppeling met Syntess Atrium.</summary>
    public class FrmSyntessAtrium_Altum : BaseFormDatabase
    {
        private readonly TextBox txtSyntessAtrium_Altum_DSN, txtGebruiker, txtWachtwoord;

        public FrmSyntessAtrium_Altum()
        {
            // All three fields are plain; the DSN has no setter here.
            txtSyntessAtrium_Altum_DSN = Tekstveld("SyntessAtrium_Altum_DSN", "ODBC DSN");
            txtGebruiker = Tekstveld("Gebruiker", "Gebruiker");
            txtWachtwoord = Tekstveld("Wachtwoord", "Wachtwoord", true);
            Schermopbouw();
        }

        public string SyntessAtrium_Altum_DSN => txtSyntessAtrium_Altum_DSN.Text;
        public string Gebruiker => txtGebruiker.Text;
        public string Wachtwoord => txtWachtwoord.Text;
    }

    /// <summary>Instellingen van de Syntess Atrium-koppeling van DEP: met de rekeningnummers per soort (gescheiden door komma's).</summary>
    public class FrmSyntessAtrium_DEP : FrmInloggegevens
    {
        private readonly TextBox txtDatabase, txtArbeid, txtMateriaal, txtOverige, txtOmzet;

        public FrmSyntessAtrium_DEP()
        {
            // Plain database field ahead of the login pair.
            txtDatabase = Tekstveld("Database", "Database");
            Inlogvelden();
            txtArbeid = Tekstveld("RekeningnummersArbeid", "Rekeningnummers arbeid");
            txtMateriaal = Tekstveld("RekeningnummersMateriaal", "Rekeningnummers materiaal");
            txtOverige = Tekstveld("RekeningnummersOverige", "Rekeningnummers overige");
            txtOmzet = Tekstveld("RekeningnummersOmzet", "Rekeningnummers omzet");
            Schermopbouw();
        }

        public string Database => txtDatabase.Text;
        /// <summary>
        /// Each get parses the current text again and returns a new list.
        /// </summary>
        public List<string> RekeningnummersArbeid => Rekeningnummers(txtArbeid);
        public List<string> RekeningnummersMateriaal => Rekeningnummers(txtMateriaal);
        public List<string> RekeningnummersOverige => Rekeningnummers(txtOverige);
        public List<string> RekeningnummersOmzet => Rekeningnummers(txtOmzet);

        /// <summary>
        /// Splits on commas, trims each part and drops the empty ones; order and duplicates are
        /// kept. "8000, 8010,,8020 " gives 8000, 8010 and 8020, and an empty field gives an empty
        /// list rather than one empty string.
        /// </summary>
        private static List<string> Rekeningnummers(TextBox veld) => veld.Text.Split(',').Select(nummer => nummer.Trim()).Where(nummer => nummer.Length > 0).ToList();
    }

    /// <summary>Instellingen van de Syntess Atrium-koppeling van RalroRo: met het boxnummer (0 = alle).</summary>
    public class FrmSyntessAtrium_RalroRo : FrmInloggegevens
    {
        private readonly TextBox txtDatabase, txtBoxnr;
        private readonly CheckBox cbDagboekrelaties;

        public FrmSyntessAtrium_RalroRo()
        {
            txtDatabase = Tekstveld("Database", "Database");
            Inlogvelden();
            // Box number and check box follow the login pair; neither is tied to a setting.
            txtBoxnr = Tekstveld("Boxnr", "Boxnummer");
            cbDagboekrelaties = Vinkje("Dagboekrelaties", "Dagboekrelaties");
            Schermopbouw();
        }

        public string Database => txtDatabase.Text;
        /// <summary>
        /// Falls back to 0 when the text is not a whole number, so an empty or unreadable field
        /// means all boxes. For example, "12" gives 12, while "" or "x" gives 0.
        /// </summary>
        public int Boxnr => int.TryParse(txtBoxnr.Text, out int boxnr) ? boxnr : 0;
        public bool Dagboekrelaties => cbDagboekrelaties.Checked;
    }

    /// <summary>Instellingen van de koppeling met Unas.</summary>
    public class FrmUnas : BaseFormDatabase
    {
        private readonly TextBox txtUnasDSN, txtGebruiker, txtWachtwoord;

        public FrmUnas()
        {
            // Only the DSN is stored; user and password are plain.
            Instelling(txtUnasDSN = Tekstveld("UnasDSN", "ODBC DSN"), SettingsDBKoppeling.UnasDSN, waarde => SettingsDBKoppeling.UnasDSN = waarde);
            txtGebruiker = Tekstveld("Gebruiker", "Gebruiker");
            txtWachtwoord = Tekstveld("Wachtwoord", "Wachtwoord", true);
            Schermopbouw();
        }

        public string UnasDSN { get => txtUnasDSN.Text; set => txtUnasDSN.Text = value; }
        public string Gebruiker => txtGebruiker.Text;
        public string Wachtwoord => txtWachtwoord.Text;
    }

    /// <summary>Instellingen van de koppeling met Unit4 Agresso.</summary>
    public class FrmUnit4Agresso : FrmInloggegevens
    {
        public FrmUnit4Agresso()
        {
            // DSN stored via Instelling and not kept in a member, followed by the login pair.
            Instelling(Tekstveld("DSN", "ODBC DSN"), SettingsDBKoppeling.AgressoODBCDsn, waarde => SettingsDBKoppeling.AgressoODBCDsn = waarde);
            Inlogvelden();
            Schermopbouw();
        }
    }

    /// <summary>Instellingen van de koppeling met Unit4 Multivers.</summary>
    public class FrmUnit4Multivers : FrmInloggegevens
    {
        public FrmUnit4Multivers()
        {
            // Same DSN-then-login pattern with its own setting.
            Instelling(Tekstveld("DSN", "ODBC DSN"), SettingsDBKoppeling.MultiversODBCDsn, waarde => SettingsDBKoppeling.MultiversODBCDsn = waarde);
            Inlogvelden();
            Schermopbouw();
        }
    }

    /// <summary>Instellingen van de koppeling met Unit4 Multivers Online.</summary>
    public class FrmUnit4MultiversOnline : FrmInloggegevens
    {
        private readonly TextBox txtODBCWachtwoord, txtCorrectieBoekjaar;

        public FrmUnit4MultiversOnline()
        {
            // The DSN is stored. The login pair and the ODBC password that follow are not.
            Instelling(Tekstveld("DSN", "ODBC DSN"), SettingsDBKoppeling.MultiversOnlineODBCDsn, waarde => SettingsDBKoppeling.MultiversOnlineODBCDsn = waarde);
            Inlogvelden();
            // A second password next to the login pair's. Both are created with true, and neither
            // is tied to a setting.
            txtODBCWachtwoord = Tekstveld("ODBCWachtwoord", "ODBC-wachtwoord", true);
            txtCorrectieBoekjaar = Tekstveld("CorrectieBoekjaar", "Correctie boekjaar");
            Schermopbouw();
        }

        public string ODBCWachtwoord => txtODBCWachtwoord.Text;
        /// <summary>
        /// Returned as text; this screen does not parse the correction into a number.
        /// </summary>
        public string CorrectieBoekjaar => txtCorrectieBoekjaar.Text;
    }

    /// <summary>Instellingen van de koppeling met Vakware.</summary>
    public class FrmVakware : FrmInloggegevens
    {
        private readonly TextBox txtVakwareDSN;

        public FrmVakware()
        {
            // Plain DSN field ahead of the login pair, settable from outside.
            txtVakwareDSN = Tekstveld("VakwareDSN", "ODBC DSN");
            Inlogvelden();
            Schermopbouw();
        }

        public string VakwareDSN { get => txtVakwareDSN.Text; set => txtVakwareDSN.Text = value; }
    }

    /// <summary>Instellingen van de koppeling met Vantage.</summary>
    public class FrmVantage : BaseFormDatabase
    {
        private readonly TextBox txtVantageDSN, txtVantageWachtwoord;

        public FrmVantage()
        {
            // The only fields are the DSN and a password; there is no user field and nothing is
            // stored.
            txtVantageDSN = Tekstveld("VantageDSN", "ODBC DSN");
            txtVantageWachtwoord = Tekstveld("VantageWachtwoord", "Wachtwoord", true);
            Schermopbouw();
        }

        public string VantageDSN { get => txtVantageDSN.Text; set => txtVantageDSN.Text = value; }
        public string VantageWachtwoord => txtVantageWachtwoord.Text;
    }

    /// <summary>Instellingen van de koppeling met Varial.</summary>
    public class FrmVarial : FrmInloggegevens
    {
        public FrmVarial()
        {
            // Server stored via Instelling, then the login pair.
            Instelling(Tekstveld("SQLServer", "SQL Server"), SettingsDBKoppeling.VarialSQLServer, waarde => SettingsDBKoppeling.VarialSQLServer = waarde);
            Inlogvelden();
            Schermopbouw();
        }
    }

    /// <summary>Instellingen van de koppeling met Wiswise.</summary>
    public class FrmWiswise : FrmInloggegevens
    {
        public FrmWiswise()
        {
            // Same pattern with its own server setting.
            Instelling(Tekstveld("SQLServer", "SQL Server"), SettingsDBKoppeling.WishwiseSQLServer, waarde => SettingsDBKoppeling.WishwiseSQLServer = waarde);
            Inlogvelden();
            Schermopbouw();
        }
    }

    /// <summary>Instellingen van de koppeling met XL-Enz; de talen vult de koppeling.</summary>
    public class FrmXLEnz : FrmInloggegevens
    {
        private readonly TextBox txtDSN;
        private readonly ComboBox cmbTaal;

        public FrmXLEnz()
        {
            // The DSN is tied to its setting and also exposed with a setter.
            Instelling(txtDSN = Tekstveld("DSN", "ODBC DSN"), SettingsDBKoppeling.XLEnzDSN, waarde => SettingsDBKoppeling.XLEnzDSN = waarde);
            Inlogvelden();
            // The language list starts without items and gets them only when LaadTalen is called.
            cmbTaal = Keuzelijst("Taal", "Taal");
            Schermopbouw();
        }

        public string DSN { get => txtDSN.Text; set => txtDSN.Text = value; }
        /// <summary>
        /// Setting Taal puts text into the box. Nothing here checks that the text is one of the
        /// loaded items.
        /// </summary>
        public string Taal { get => cmbTaal.Text; set => cmbTaal.Text = value; }

        /// <summary>
        /// Only the dictionary's values go into the box and the keys are dropped. Taal therefore
        /// returns a value string, and mapping it back to a language means searching the dictionary
        /// by value.
        /// </summary>
        public void LaadTalen(Dictionary<XL_Enz.Language, string> talen) => VulKeuzes(cmbTaal, talen.Values);
    }

    /// <summary>Instellingen van de koppeling met Ysa.</summary>
    public class FrmYsa : BaseFormDatabase
    {
        private readonly TextBox txtYsaDataDirectory;

        public FrmYsa()
        {
            // One data-directory field tied to its setting.
            Instelling(txtYsaDataDirectory = Tekstveld("YsaDataDirectory", "Datadirectory"), SettingsDBKoppeling.YsaDataDirectory, waarde => SettingsDBKoppeling.YsaDataDirectory = waarde);
            Schermopbouw();
        }

        /// <summary>
        /// Live text of the field, whether or not it has been stored yet.
        /// </summary>
        public string YsaDataDirectory => txtYsaDataDirectory.Text;
    }
}
