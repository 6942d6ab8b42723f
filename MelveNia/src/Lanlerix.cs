/*
 * Main window that hosts every other screen. The constructor runs start-up checks in a fixed
 * order: start directory, SBR KVK number, network, activation, demo licence, SQL Server
 * connection, administration licences, updates and start-directory synchronisation. Several of
 * these end the process when a dialog is cancelled or a check cannot be met. It then builds the
 * splash, the header and the left menu. OpenSubscherm swaps the screen shown in the lower body
 * panel, closing the previous screen and the splash and keeping the header text and the current
 * and previous ids in step. The window also holds state that sub screens share: the open source
 * file, the consolidation file and the client relation, plus the journal and elimination
 * collections whose setters fill or clear them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows.Forms;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using DalviVan.BC;
using DalviVan.BPC;
using ValbeVel;
using ZenriMex;
using BelvaRix;
using UpdateMgr = TalleTec.UpdateMgr;



namespace MelveNia
{

    /// <summary>
    /// A form with IsMdiContainer set, whose sub screens are hosted as child controls of
    /// pnlBody.Panel2 rather than as MDI children.
    /// </summary>
    public class Lanlerix : Form
    {
        /// <summary>
        /// True while the online-layout dropdown menu is open; lblMenu_Click reads it to toggle,
        /// and MenuOpenen and MenuSluiten set it. In the constructor a local of the same name holds
        /// the left-menu form instead.
        /// </summary>
        private bool menu;
        /// <summary>
        /// Read from ConfigMgr on every access; nothing here caches it.
        /// </summary>
        public bool ConsolidatieModule { get => ConfigMgr.ConsolidatieModule; }

        private Bronbestand bronbestand;
        public Bronbestand Bronbestand
        {
            get => bronbestand;

            // Setting a file saves its full path in ConfigMgr as the last used source file and
            // refills journaalposten and journaalpostgegevens from it; setting null empties both.
            // The two collections are created near the end of the constructor, so this setter
            // depends on that having run.
            set
            {
                bronbestand = value;
                if(!(bronbestand is null))
                {
                    ConfigMgr.VolledigPadLaatstGebruikteBronbestand = bronbestand.VolledigPad;
                    bronbestand.VulLijstMetDataContainersMetJournalisering(journaalposten, journaalpostgegevens);
                }
                else
                {
                    journaalposten.Clear();
                    journaalpostgegevens.Clear();
                }
            }
        }

        private ConsolidatieBestand consolidatiebestand;
        public ConsolidatieBestand Consolidatiebestand
        {
            get => consolidatiebestand;

            // Same pattern for consolidation files: a file fills eliminatiegegevens, null empties
            // it, and the list must already exist.
            set
            {
                consolidatiebestand = value;
                if (!(consolidatiebestand is null))
                {
                    consolidatiebestand.VulLijstMetDataContainersMetEliminaties(eliminatiegegevens);
                }
                else
                {
                    eliminatiegegevens.Clear();
                }
            }
        }


        private Klantrelatie klantrelatie;
        public Klantrelatie Klantrelatie
        {
            get => klantrelatie;

            set
            {
                klantrelatie = value;
            }
        }

        /// <summary>
        /// Passes straight through to DataUtilities.Klantrelatielijst, so every screen reading this
        /// sees the same list, and a set replaces it for all of them.
        /// </summary>
        public KlantrelatieLijst KlantrelatieLijst
        {
            get => DataUtilities.Klantrelatielijst;
            set => DataUtilities.Klantrelatielijst = value;
        }

        private Consolidatie consolidatie;
        public Consolidatie Consolidatie
        {
            get => consolidatie;

            set
            {
                consolidatie = value;
            }
        }

        private string inhoudConsolidatieAlsXMLString; //included In een String omdat in het ContainerPakket alle files op dit moment als String worden meegegeven in EGemeenschap
        public string InhoudConsolidatieAlsXMLString
        {
            get => inhoudConsolidatieAlsXMLString;
            set => inhoudConsolidatieAlsXMLString = value;
        }

        /// <summary>
        /// Keyed journal-entry containers filled by the Bronbestand setter; the property setter
        /// below can swap in another dictionary by reference.
        /// </summary>
        private Dictionary<string, DataContainer> journaalposten;
        public Dictionary<string, DataContainer> Journaalposten
        {
            get
            {
                return journaalposten;
            }
            set // nodig voor het plaatsen van een referentie naar de echte journaalposten, zodat er in de TreeView load gewerkt wordt met de echte journaalposten
            {
                journaalposten = value;
            }
        }

        private List<Journaalpostgegeven> journaalpostgegevens;
        public List<Journaalpostgegeven> Journaalpostgegevens
        {
            get => journaalpostgegevens;
            set => journaalpostgegevens = value;
        }

        private List<Eliminatiegegeven> eliminatiegegevens;
        public List<Eliminatiegegeven> Eliminatiegegevens
        {
            get => eliminatiegegevens;
            set => eliminatiegegevens = value;
        }

        private string inhoudBronbestandAlsXMLString; //included In een String omdat in het ContainerPakket alle files op dit moment als String worden meegegeven in EGemeenschap
        public string InhoudBronbestandAlsXMLString
        {
            get => inhoudBronbestandAlsXMLString;
            set => inhoudBronbestandAlsXMLString = value;
        }

        private string inhoudConsolidatiebestandAlsXMLString; //included In een String omdat in het ContainerPakket alle files op dit moment als String worden meegegeven in EGemeenschap
        public string InhoudConsolidatiebestandAlsXMLString
        {
            get => inhoudConsolidatiebestandAlsXMLString;
            set => inhoudConsolidatiebestandAlsXMLString = value;
        }

        /// <summary>
        /// Also the sub screen currently embedded by OpenSubscherm. The resize handler and
        /// FormClosing act on it, and it is null until the first sub screen opens.
        /// </summary>
        public Form GetoondScherm;  //hulpmiddel om PCInformatie op te halen t.b.v. Bugtracker gegevens

        /// <summary>
        /// Set in the constructor to the splash shown in the body panel; the first call to
        /// OpenSubscherm closes it and sets it to null.
        /// </summary>
        private FrmStart splashScherm;
        public FrmStart SplashScherm
        {
            get => splashScherm;
            set => splashScherm = value;
        }

        private FrmLinkermenu menuScherm;
        public FrmLinkermenu MenuScherm
        {
            get => menuScherm;
            set => menuScherm = value;
        }

        public enum MdiSubSchermen  //HIerin staan ook de schermen die niet direct benaderd kunnen worden vanuit het FrmLinkermenu
        {
            FrmLogo,
            FrmInlezenAdministratie,
            FrmRubriceren,
            FrmOpenenBestaandBronbestand,
            FrmKlantrelaties,
            FrmToevoegenWijzigenKlantrelatie,
            FrmJournaliseren,
            FrmOpenenRapportage,
            FrmInstellingen,
            FrmKeuzeJournaalposten,
            FrmInlezenConsolidatie,
            FrmElimineren,
            FrmConsolidaties,
            /// <summary>
            /// The explicit 14 leaves 13 unused, so FrmConsolidaties is 12, FrmConsolidatieGegevens
            /// 15, FrmKVKZoeken 16 and Geen 17. OpenSubscherm uses each member's name as a text
            /// key, so renaming a member changes which menu text is looked up.
            /// </summary>
            FrmBudget = 14,
            FrmConsolidatieGegevens,
            FrmKVKZoeken,
            Geen
        }

        /// <summary>
        /// Set by OpenSubscherm on every call, including ids that produce no form.
        /// </summary>
        private MdiSubSchermen idHuidigSubscherm;
        public MdiSubSchermen IdHuidigSubscherm
        {
            get => idHuidigSubscherm;
            set => idHuidigSubscherm = value;
        }

        /// <summary>
        /// Only updated when a screen was already shown, so it then holds the id that was current
        /// before the latest switch.
        /// </summary>
        private MdiSubSchermen idVorigSubscherm;
        public MdiSubSchermen IdVorigSubscherm
        {
            get => idVorigSubscherm;
            set => idVorigSubscherm = value;
        }

        private MdiSubSchermen idSubschermBestaandBronbestand;   //Hiermee wordt gevolgd of een bestaand bronbestand geopend wordt vanuit FrmLogo of vanuit FrmInlezen(een bt aanmaken). Wijzigt de tekst op de knop bij FrmRubriceren.
        public MdiSubSchermen IdSubschermBestaandBronbestand
        {
            get => idSubschermBestaandBronbestand;
            set => idSubschermBestaandBronbestand = value;
        }

        private string vorigeMenuKnop;
        public string VorigeMenuKnop
        {
            get => vorigeMenuKnop;
            set => vorigeMenuKnop = value;
        }

        public string FormBericht;

        /// <summary>
        /// Sets the logo and arranges the menu panel for the active layout. In the online layout
        /// the label gets a down arrow, pnlMenu becomes a zero-width dropdown at y 80 below the
        /// header, and the reserved left strip collapses to width 0. In the classic layout the
        /// arrows are removed, and pnlMenu and the strip are both 53 pixels wide at the window's
        /// left edge.
        /// </summary>
        public void InitialiseerScherm()
        {
            pctbLogo.Image = Image.FromFile(DirectoryMgr.VolledigPadLogoLinkerMenu());
            if (DataUtilities.Opvragen_Layoutgegevens().OnlineLayout)
            {
                // Both arrows are stripped before one is appended, so repeated calls never stack
                // them; for example 'Menu ▴' becomes 'Menu▾'.
                lblMenu.Text = lblMenu.Text.Replace("▴", "").Replace("▾", "").Trim() + "▾";
                pnlMenu.Location = new Point(0, 80);
                pnlMenu.Size = new Size(0, 200);
                pnlReservering.Size = new Size(0, pnlReservering.Height);
            }
            else
            {
                lblMenu.Text = lblMenu.Text.Replace("▴", "").Replace("▾", "").Trim();
                pnlMenu.Location = new Point(0, 0);
                pnlMenu.Size = new Size(53, pnlReservering.Height);
                pnlReservering.Size = new Size(53, pnlReservering.Height);
            }
        }

        private void Lanlerix_KeyDown(object sender, KeyEventArgs e)
        {
            var toetscombinatie = e.KeyCode;
        }

        /// <summary>
        /// Replaces the screen in the lower body panel with a new form for subschermId and returns
        /// it, or returns null when the id matches no form, such as Geen. The order is: close the
        /// splash, set the header text, close the online dropdown, close the shown form, record the
        /// ids, then create, embed, optionally initialise, size and show the new form.
        /// </summary>
        public Form OpenSubscherm(MdiSubSchermen subschermId, bool initialiseren)
        {
            if (!(SplashScherm is null))
            {
                SplashScherm.Close();
                SplashScherm = null;
            }

            string adminNaam = !(Klantrelatie is null) ? Klantrelatie.Handelsnaam_Rapportage : "";
            string consNaam = !(Consolidatie is null) ? Consolidatie.ConsolidatieNaam : "";
            // The text key is the enum member name under FrmLinkermenu. {0} is filled with the
            // client's trading name and {1} with the consolidation name, each empty when unset;
            // for example 'Rubriceren – {0}' with trading name 'X' gives 'Rubriceren – X'.
            string menutekst = Taalmodule.GetInstance().ControlTekst("FrmLinkermenu", subschermId.ToString(), "");
            menutekst = string.Format(menutekst, adminNaam, consNaam);
            lblMenu.Text = menutekst;
            // Repainted at once so the new title shows before the sub screen is built.
            pnlHeader.Refresh();

            if (DataUtilities.Opvragen_Layoutgegevens().OnlineLayout)
            {
                // Any open dropdown is closed on navigation; this also re-appends the down arrow
                // to the title just set.
                MenuSluiten();
            }

            Form subscherm = null;
            // The previous id is recorded only when a screen is actually being replaced, and that
            // screen is closed before the new one is created.
            if (!(GetoondScherm is null))
            {
                IdVorigSubscherm = idHuidigSubscherm;
                GetoondScherm.Close();
            }
            idHuidigSubscherm = subschermId;

            // FrmLogo shows the same FrmStart form that serves as the splash. The chain after it
            // begins with a new if, so FrmLogo finds no further match there.
            if (subschermId == MdiSubSchermen.FrmLogo)
            {
                subscherm = new FrmStart();
            }
            if (subschermId == MdiSubSchermen.FrmInlezenAdministratie)
            {
                subscherm = new FrmInlezenAdministratie();
            }
            else if (subschermId == MdiSubSchermen.FrmOpenenBestaandBronbestand)
            {
                subscherm = new FrmOpenenBestaandBronbestand();
            }
            else if (subschermId == MdiSubSchermen.FrmRubriceren)
            {
                subscherm = new FrmRubriceren();
            }
            else if (subschermId == MdiSubSchermen.FrmJournaliseren)
            {
                var x = new FrmKeuzeJournaalposten();
                subscherm = new FrmJournaliseren();
            }
            else if (subschermId == MdiSubSchermen.FrmOpenenRapportage)
            {
                subscherm = new FrmOpenenRapportage();
            }
            else if (subschermId == MdiSubSchermen.FrmInstellingen)
            {
                subscherm = new FrmInstellingen();
            }
            else if (subschermId == MdiSubSchermen.FrmKlantrelaties)
            {
                // The two screens that host WPF are made in a lambda: Mono has no WPF, and a type it
                // cannot load in this method's body would stop every other screen from opening.
                subscherm = ((Func<Form>)(() => new FrmKlantrelaties()))();
            }
            else if (subschermId == MdiSubSchermen.FrmToevoegenWijzigenKlantrelatie)
            {
                subscherm = new FrmToevoegenWijzigenKlantrelatie();
            }
            else if (subschermId == MdiSubSchermen.FrmKeuzeJournaalposten)
            {
                subscherm = new FrmKeuzeJournaalposten();
            }
            else if (subschermId == MdiSubSchermen.FrmInlezenConsolidatie)
            {
                subscherm = new FrmInlezenConsolidatie();
            }
            else if (subschermId == MdiSubSchermen.FrmElimineren)
            {
                subscherm = ((Func<Form>)(() => new FrmElimineren()))();
            }
            else if (subschermId == MdiSubSchermen.FrmConsolidaties)
            {
                // FrmConsolidaties and FrmConsolidatieGegevens both open FrmConsolidatieGegevens.
                subscherm = new FrmConsolidatieGegevens();
            }
            else if (subschermId == MdiSubSchermen.FrmConsolidatieGegevens)
            {
                subscherm = new FrmConsolidatieGegevens();
            }
            else if (subschermId == MdiSubSchermen.FrmBudget)
            {
                subscherm = new FrmBudget();
            }
            else if (subschermId == MdiSubSchermen.FrmKVKZoeken)
            {
                subscherm = new FrmKVKZoeken();
            }

            if (!(subscherm is null))
            {
                // Placed in the body panel as a child control before it initialises, so ParentForm
                // is this window; Mono refuses a form with an MDI parent inside a panel.
                subscherm.TopLevel = false;
                subscherm.Parent = pnlBody.Panel2;
                // When initialiseren is true the created form must implement IFrmLanlerix, because
                // the cast result is called directly.
                if (initialiseren)
                {
                    (subscherm as IFrmLanlerix).InitialiseerScherm();
                }
                subscherm.FormBorderStyle = FormBorderStyle.None;
                // The sub screen is sized to the lower body panel; pnlBody_Panel2_Resize keeps that
                // size in step later.
                subscherm.Width = pnlBody.Panel2.Width;
                subscherm.Height = pnlBody.Panel2.Height;
                // Stored before Show, so the resize handler and FormClosing already see the new
                // screen.
                GetoondScherm = subscherm;
                subscherm.Show();
            }

            return subscherm;
        }

        public bool LimietOpAdministraties;
        public string KlantrelatieFilter;

        public string KVKZoekterm;
        public KVKSearchResultaat KVKSearchResultaat;
        public KVKAdres KVKAdres;

        public string ConsolidatieFilter;

        /// <summary>
        /// Checked first by FormClosing; when it is true, closing asks whether to leave without
        /// saving the classification.
        /// </summary>
        public bool RubriceringGewijzigd; // default is false;

        /// <summary>
        /// Runs start-up in a fixed order. Several steps end the process with Environment.Exit(-1)
        /// when a dialog is cancelled, so later steps can assume those checks passed. Layout,
        /// collections and the left menu are set up only after every check and the update step.
        /// </summary>
        public Lanlerix()
        {
            // Set before anything else, so the rest of start-up runs with runtime mode on.
            ConfigMgr.RuntimeMode = true;

            // dummywaarde t.b.v. update process, omdat na bladeren door directories moet blijken dat updates geinstalleerd moeten worden
            string updateResultaat = "";

            Cursor.Current = Cursors.WaitCursor;

            // This call is required by the designer.
            InitializeComponent();

            // ---------------- splash scherm openen en doorgeven aan Lanlerix-instantie ----------------
            var spl = new FrmStart();
            // Built after InitializeComponent because it is parented to pnlBody.Panel2, which that
            // call creates; it fills the panel until OpenSubscherm closes it.
            spl.TopLevel = false;
            spl.FormBorderStyle = FormBorderStyle.None;
            spl.ShowInTaskbar = false;
            spl.Parent = pnlBody.Panel2;
            spl.Dock = DockStyle.Fill;
            spl.Show();
            splashScherm = spl;

            // Logo instellen als icon, zodat deze zichtbaar is in task manager
            Icon = GlobalResources.basisicon14;

            #region '-----------------------------Checks op basis van gegevens settings bestand ------------------------------
            // When the start directory is missing, Yes clears the configured path and start-up
            // goes on; No ends the process.
            if (!Directory.Exists(DirectoryMgr.VolledigPadValbeVel()))
            {
                Logger.Write("Start directory bestaat niet: " + ConfigMgr.VolledigPadValbeVel);
                if (MessageBox.Show(string.Format("Start directory {0} bestaat niet. Wilt u de standaard start directory instellen?", ConfigMgr.VolledigPadValbeVel), "", MessageBoxButtons.YesNo, MessageBoxIcon.Error) == DialogResult.Yes)
                {
                    // start directory wordt later automatisch ingesteld
                    ConfigMgr.VolledigPadValbeVel = "";
                }
                else
                {
                    // applicatie moet beeindigd worden
                    Environment.Exit(-1);
                }
            }

		    // ----------------- KVK-nummer gecontroleerd - Alleen voor SBR -------------------
            if (ConfigMgr.SbrModule && string.IsNullOrEmpty(ConfigMgr.SBRKVKNummer))
            {
                string titel = Taalmodule.GetInstance().Foutmelding("FrmLanlerix", "KVKNummerSBRNietGevuldTitel");
                string boodschap = Taalmodule.GetInstance().Foutmelding("FrmLanlerix", "KVKNummerSBRNietGevuldLabel");
                string kvkNummer = ConfigMgr.SBRKVKNummer;
                // Asks again until the value is exactly eight digits: '1234567' or '1234567a'
                // repeat the prompt, while '12345678' is accepted and saved to ConfigMgr.
                while (string.IsNullOrEmpty(kvkNummer) || !Regex.Match(kvkNummer, "^[0-9]{8}$").Success)
                {
                    ConfigMgr.InputBox(titel, boodschap, ref kvkNummer);
                }
                ConfigMgr.SBRKVKNummer = kvkNummer;
            }

            #endregion

            // ----------------- Check Netwerk -------------------
            ConfigMgr.GeenNetwerkverbinding = !NetworkInterface.GetIsNetworkAvailable();

            if (!PCActivatieEnUpdateMgr.ControleerActivatie())
            {
                // Foutmelding t.a.v. activatie is getoond in functie ControleerActivatie
                Environment.Exit(-1);
            }

            // Started on a thread-pool task and not awaited, so start-up continues while the
            // factory instance is created.
            Task.Run(() => AdministratieConverterFactory.GetInstance());    // Initialiseer xbrl document

            // ----------------- Melding Geen Netwerkverbinding --------------
            string boodschapInternetverbinding = "Er is geen internetverbinding. U kunt de applicatie nog een beperkte tijd gebruiken. Neem z.s.m. contact op met uw systeembeheerder.";
            string meldingInternetverbinding = Taalmodule.GetInstance().Foutmelding("FrmLanlerix", "GeenInternetVerbinding", boodschapInternetverbinding);
            // The no-internet warning is skipped once the licence types include
            // SetupLanlerixGereed.
            if (ConfigMgr.GeenNetwerkverbinding && !ConfigMgr.Types.Contains(ConfigMgr.LicentieType.SetupLanlerixGereed))
            {
                MessageBox.Show(meldingInternetverbinding, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, 0);
            }

            // The demo pop-up is shown only when there is a network connection and a demo licence;
            // any result other than OK ends the process. The cursor is saved before the dialog and
            // restored after it.
            if (!ConfigMgr.GeenNetwerkverbinding && ConfigMgr.DemoLicentie)
            {
                Cursor cursor = Cursor.Current;
                FrmDemoPopUp frm = new FrmDemoPopUp();
                DialogResult result = frm.ShowDialog();
                if (result != DialogResult.OK)
                {
                    Environment.Exit(-1);
                }
                Cursor.Current = cursor;
            }

            // ----------------- verbinding MetS%QL Server maken -------------------

            if (ConfigMgr.LanlerixSQL)
            {
                // DLRes starts as Abort. The settings dialog is created once and may be shown up
                // to four times below, and each showing ends the process unless it returns OK.
                DialogResult DLRes = DialogResult.Abort;
                var x = new FrmSQLServerSettings(true);
                // With no server configured, the dialog is shown first, before any connection is
                // tried.
                if (string.IsNullOrWhiteSpace(ConfigMgr.LanlerixSQLServer))
                {
                    DLRes = x.ShowDialog();
                    // misschien is gebruiker niet bekend met SQL-Server en heeft geen mogelijkheid om de verbinding met de server vast te stellen
                    if (DLRes != DialogResult.OK)
                    {
                        Environment.Exit(-1);
                    }
                }
                string meldingtekst;
                // Format strings: {0} gets a newline, {1} the message from the failed step and, in
                // the database-connection message, {2} the database name.
                string errFmt = Taalmodule.GetInstance().Foutmelding("FrmSQLServerSettings", "KanGeenVerbindingMakenMetServer");
                string err2Fmt = Taalmodule.GetInstance().Foutmelding("FrmSQLServerSettings", "KanGeenVerbindingMakenMetDatabase");
                Taalmodule.GetInstance().Foutmelding("FrmSQLServerSettings", "AanmakenDatabaseGelukt");
                string msg2Fmt = Taalmodule.GetInstance().Foutmelding("FrmSQLServerSettings", "AanmakenDatabaseMislukt");
                if (ConfigMgr.LanlerixSQL)
                {
                    meldingtekst = "";
                    // Server reachability is tested first; on failure the error is shown and the
                    // settings dialog reopened.
                    if (!DataUtilities.ControleerVerbindingServer(ref meldingtekst))
                    {
                        // als dit niet gaat, is het nodig om het venster altijd te openen, en dit keer expliciet te gaan proberen verbinding te maken met de target database
                        MessageBox.Show(string.Format(errFmt, Environment.NewLine, meldingtekst), "", MessageBoxButtons.OK);
                        DLRes = x.ShowDialog();
                        // misschien is gebruiker niet bewust van het bestaan van Lanlerix-directory en heeft geen mogelijkheid om inhoud te importeren
                        if (DLRes != DialogResult.OK)
                        {
                            Environment.Exit(-1);
                        }
                    }
                }
                if (ConfigMgr.LanlerixSQL)
                {
                    meldingtekst = "";
                    if (!DataUtilities.ControleerVerbindingDatabase(ref meldingtekst))
                    {
                        // Here Yes means carry on to creating the database, and No reopens the
                        // settings dialog.
                        if (MessageBox.Show(string.Format(err2Fmt, Environment.NewLine, meldingtekst, ConfigMgr.LanlerixSQLDatabase), "", MessageBoxButtons.YesNo) == DialogResult.No)
                        {
                            // afbreek
                            DLRes = x.ShowDialog();
                            // misschien is gebruiker niet bewust van het bestaan van Lanlerix-directory en heeft geen mogelijkheid om inhoud te importeren
                            if (DLRes != DialogResult.OK)
                            {
                                Environment.Exit(-1);
                            }
                        }
                    }
                }
                if (ConfigMgr.LanlerixSQL)
                {
                    meldingtekst = "";
                    // Database creation is attempted even after the connection checks succeed; a
                    // failure shows msg2Fmt and reopens the dialog.
                    if (!DataUtilities.AanmakenDatabase(ref meldingtekst))
                    {
                        // als dit niet gaat, is het nodig om het venster altijd te openen, en dit keer expliciet te gaan proberen verbinding te maken met de target database
                        MessageBox.Show(string.Format(msg2Fmt, Environment.NewLine, meldingtekst), "", MessageBoxButtons.OK);
                        DLRes = x.ShowDialog();
                        // misschien is gebruiker niet bewust van het bestaan van Lanlerix-directory en heeft geen mogelijkheid om inhoud te importeren
                        if (DLRes != DialogResult.OK)
                        {
                            Environment.Exit(-1);
                        }
                    }
                }
            }
            // ----------------- Correctie SQL-Server ---------------------
            if (ConfigMgr.LanlerixSQL)
            {
                // Runs in SQL mode only, after every connection step above has passed or been
                // accepted.
                DataUtilities.Correctie_SQL(this, "");
            }

            KlantrelatieLijst kvl = DataUtilities.Klantrelatielijst;
            
            // ---------------- check activatiemogelijkheden administraties -------------
            if (ActivatieMgr.AdminLicBeschikbaar != 0)
            {
                // Administrations are the client relations that are not deleted and have neither a
                // parent company id nor a consolidation id, sorted by trading name. The list is
                // built once, before the loop, so each pass of the dialog shows the same entries.
                var admins = KlantrelatieLijst.Where(x => !x.Verwijderd && string.IsNullOrEmpty(x.Moederbedrijf_ID) && string.IsNullOrEmpty(x.Consolidatie_ID)).OrderBy(x => x.Handelsnaam_Rapportage).ToList();

                // Repeats until ActivatieMgr.AdministratieLicentie(false) returns true; cancelling
                // the dialog ends the process.
                while (!ActivatieMgr.AdministratieLicentie(false))
                {
                    FrmAdministraties admin = new FrmAdministraties();
                    admin.Klantrelatielijst = KlantrelatieLijst;
                    admin.Administraties = admins;
                    admin.AantalBeschikbaar = ActivatieMgr.AdminLicBeschikbaar;
                    // The used count is available plus not activated minus administrations: with 5
                    // available, 2 not activated and 3 administrations it shows 4.
                    admin.AantalGebruikt = ActivatieMgr.AdminLicBeschikbaar + ActivatieMgr.AdminLicNietGeactiveerd - admins.Count;
                    admin.InitialiseerScherm();
                    DialogResult res = admin.ShowDialog();
                    if (res != DialogResult.OK)
                    {
                        Environment.Exit(-1);
                    }
                }
            }

            // ----------------- Update installeren -------------------
            Cursor.Current = Cursors.WaitCursor;

            updateResultaat = UpdateMgr.InstalleerUpdates();

            #region '---------------- tonen update/configuration instelling OpPCTonen eenmalig ----------------

            // veelvoorkomende drietrapsraket
            if (ConfigMgr.SynchroniseerStartdirectory)
            {
                // als wijzigingen uit het Valbevel bestand nog niet zijn opgeslagen, dan is ie hier dus in het geheugen anders
                KlantrelatieLijst.Opslaan();
                // Client relations are saved first, then consolidations are read and saved back,
                // then client relations are read again through Inlezen, all before the start
                // directory is synchronised with the delivered data.
                ConsolidatieLijst consolidatielijst = new ConsolidatieLijst(DirectoryMgr.VolledigPadVanBestandMetConsolidaties());
                consolidatielijst.Inlezen();
                consolidatielijst.Opslaan();
                KlantrelatieLijst.Inlezen();

                // 1. Start directory kan worden gesynchroniseerd met de uitgeleverde bestanden in de installatie directory
                updateResultaat = DirectoryMgr.SynchroniseeerValbevel(DirectoryMgr.VolledigPadLanlerixUitgeleverdeData(), ConfigMgr.VolledigPadValbeVel);
                // A non-empty result is shown as an error. The flag is cleared either way, so this
                // block runs again only if the setting is turned on once more.
                if (!string.IsNullOrEmpty(updateResultaat))
                {
                    MessageBox.Show(updateResultaat, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, 0);
                }
                ConfigMgr.SynchroniseerStartdirectory = false;
            }

            #endregion

            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.DoubleBuffer, true);
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            SetStyle(ControlStyles.Opaque, true);
            WindowState = FormWindowState.Maximized;

            // Empty collections for journal and elimination data. The file setters fill and clear
            // them in place and never recreate them.
            journaalposten = new Dictionary<string, DataContainer>();
            journaalpostgegevens = new List<Journaalpostgegeven>();
            eliminatiegegevens = new List<Eliminatiegegeven>();

            // Runs after InitializeComponent and after the collections exist, and before the left
            // menu is placed in pnlMenu.
            InitialiseerScherm();

            // ---------------- linkermenu openen en doorgeven aan Lanlerix-instantie ----------------
            FrmLinkermenu menu = new FrmLinkermenu();
            // Unlike in OpenSubscherm, the left menu is initialised before it gets its parent. It
            // is then docked left in pnlMenu, whose size the layout code controls.
            menu.TopLevel = false;
            (menu as IFrmLanlerix).InitialiseerScherm();
            menu.Parent = pnlMenu;
            menu.Dock = DockStyle.Left;
            menu.Show();
            menuScherm = menu;

            Cursor.Current = Cursors.Default;
            // In the online layout the header shows the user name and a down arrow until the first
            // sub screen replaces that text.
            if (DataUtilities.Opvragen_Layoutgegevens().OnlineLayout)
            {
                lblMenu.Text = Environment.UserName + " ▾";
            }
        }

        /// <summary>
        /// Precedence on closing: unsaved classification first, then
        /// DataUtilities.SchermVerlatenMelding, then the shown screen's own ControleScherm. In both
        /// dialogs No is the default button and cancels closing; Yes on the leave message clears
        /// that message.
        /// </summary>
        private void Lanlerix_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (RubriceringGewijzigd)
            {
               string msg = Taalmodule.GetInstance().Foutmelding("FrmRubriceren", "RubriceringIsNietOpgeslagen");
               if (MessageBox.Show(msg, string.Empty, MessageBoxButtons.YesNo, MessageBoxIcon.Error, MessageBoxDefaultButton.Button2, 0) == DialogResult.No)
               {
                    e.Cancel = true;
               }
            }
            else
            {
                if (!string.IsNullOrEmpty(DataUtilities.SchermVerlatenMelding))
                {
                    if (MessageBox.Show(DataUtilities.SchermVerlatenMelding, string.Empty, MessageBoxButtons.YesNo, MessageBoxIcon.Error, MessageBoxDefaultButton.Button2, 0) == DialogResult.No)
                    {
                        e.Cancel = true;
                    }
                    else
                    {
                        DataUtilities.SchermVerlatenMelding = "";
                    }
                }
                else if (!(GetoondScherm is null))
                {
                    if (!(GetoondScherm as IFrmLanlerix).ControleScherm())
                    {
                        e.Cancel = true;
                    }
                }                
            }
        }

        /// <summary>
        /// In the classic layout pnlMenu follows the reserved strip's height; in the online layout
        /// its size is left to MenuOpenen and MenuSluiten.
        /// </summary>
        private void pnlReservering_SizeChanged(object sender, EventArgs e)
        {
            if (!DataUtilities.Opvragen_Layoutgegevens().OnlineLayout)
            {
                pnlMenu.Size = new Size(pnlMenu.Width, pnlReservering.Size.Height);
            }
        }

        /// <summary>
        /// Keeps the embedded screen the size of the lower body panel, as first set in
        /// OpenSubscherm; it does nothing when no screen is shown.
        /// </summary>
        private void pnlBody_Panel2_Resize(object sender, EventArgs e)
        {
            if (GetoondScherm is null)
            {
                return;
            }
            GetoondScherm.Width = pnlBody.Panel2.Width;
            GetoondScherm.Height = pnlBody.Panel2.Height;
        }

        /// <summary>
        /// The label toggles the dropdown only in the online layout; in the classic layout clicks
        /// have no effect.
        /// </summary>
        private void lblMenu_Click(object sender, EventArgs e)
        {
            if (DataUtilities.Opvragen_Layoutgegevens().OnlineLayout)
            {
                if (!menu)
                {
                    MenuOpenen();
                }
                else
                {
                    MenuSluiten();
                }
            }
        }

        /// <summary>
        /// Opening widens pnlMenu to 500 by 240 and shows an up arrow. Its height of 240 differs
        /// from the 200 set by InitialiseerScherm.
        /// </summary>
        private void MenuOpenen()
        {
            menu = true;
            lblMenu.Text = lblMenu.Text.Replace("▴", "").Replace("▾", "").Trim() + "▴";
            pnlMenu.Size = new Size(500, 240);
        }

        /// <summary>
        /// Sets width 0 and a down arrow; OpenSubscherm also calls this on every navigation in the
        /// online layout.
        /// </summary>
        private void MenuSluiten()
        {
            menu = false;
            lblMenu.Text = lblMenu.Text.Replace("▴", "").Replace("▾", "").Trim() + "▾";
            pnlMenu.Size = new Size(0, 240);
        }

        /// <summary>
        /// Container for designer components such as the tooltip, created in InitializeComponent.
        /// </summary>
        private IContainer components;
        private ToolTip toolTip;
        private Panel pnlReservering;
        private SplitContainer pnlHeader;
        private Label lblMenu;
        private PictureBox pctbLogo;
        private SplitContainer pnlBody;
        private Panel pnlMenu;

        /// <summary>
        /// Designer layout: a 53-pixel strip docked left, and a body split container with a fixed
        /// 81-pixel header that holds the menu label and a right-anchored logo. pnlMenu is added
        /// first, so it lies in front of the other controls and, having no Dock, can overlay them.
        /// KeyPreview lets the window see key presses before its child controls.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(Lanlerix));
            toolTip = new ToolTip(components);
            pnlReservering = new Panel();
            pnlHeader = new SplitContainer();
            lblMenu = new Label();
            pctbLogo = new PictureBox();
            pnlBody = new SplitContainer();
            pnlMenu = new Panel();
            ((ISupportInitialize)pnlHeader).BeginInit();
            pnlHeader.Panel1.SuspendLayout();
            pnlHeader.Panel2.SuspendLayout();
            pnlHeader.SuspendLayout();
            ((ISupportInitialize)pctbLogo).BeginInit();
            ((ISupportInitialize)pnlBody).BeginInit();
            pnlBody.Panel1.SuspendLayout();
            pnlBody.SuspendLayout();
            SuspendLayout();
            //
            // pnlReservering
            //
            pnlReservering.Dock = DockStyle.Left;
            pnlReservering.Location = new Point(0, 0);
            pnlReservering.Name = "pnlReservering";
            pnlReservering.Size = new Size(53, 714);
            pnlReservering.TabIndex = 14;
            pnlReservering.SizeChanged += new EventHandler(pnlReservering_SizeChanged);
            //
            // pnlHeader
            //
            pnlHeader.BackColor = Color.White;
            pnlHeader.Dock = DockStyle.Fill;
            pnlHeader.FixedPanel = FixedPanel.Panel2;
            pnlHeader.Location = new Point(0, 0);
            pnlHeader.Name = "pnlHeader";
            pnlHeader.Panel1.BackColor = Color.White;
            pnlHeader.Panel1.Controls.Add(lblMenu);
            pnlHeader.Panel2.BackColor = Color.White;
            pnlHeader.Panel2.Controls.Add(pctbLogo);
            pnlHeader.Size = new Size(939, 81);
            pnlHeader.SplitterDistance = 662;
            pnlHeader.SplitterWidth = 1;
            pnlHeader.TabIndex = 0;
            //
            // lblMenu
            //
            lblMenu.Dock = DockStyle.Fill;
            lblMenu.Font = new Font("Verdana", 20.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            lblMenu.Location = new Point(0, 0);
            lblMenu.Name = "lblMenu";
            lblMenu.Padding = new Padding(22, 0, 0, 0);
            lblMenu.Size = new Size(662, 81);
            lblMenu.TabIndex = 0;
            lblMenu.TextAlign = ContentAlignment.MiddleLeft;
            lblMenu.UseMnemonic = false;
            lblMenu.Click += new EventHandler(lblMenu_Click);
            //
            // pctbLogo
            //
            pctbLogo.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            pctbLogo.Location = new Point(15, 12);
            pctbLogo.Name = "pctbLogo";
            pctbLogo.Size = new Size(249, 56);
            pctbLogo.SizeMode = PictureBoxSizeMode.Zoom;
            pctbLogo.TabIndex = 1;
            pctbLogo.TabStop = false;
            //
            // pnlBody
            //
            pnlBody.Dock = DockStyle.Fill;
            pnlBody.FixedPanel = FixedPanel.Panel1;
            pnlBody.IsSplitterFixed = true;
            pnlBody.Location = new Point(53, 0);
            pnlBody.Name = "pnlBody";
            pnlBody.Orientation = Orientation.Horizontal;
            pnlBody.Panel1.Controls.Add(pnlHeader);
            pnlBody.Panel2.BackColor = Color.WhiteSmoke;
            pnlBody.Panel2.Resize += new EventHandler(pnlBody_Panel2_Resize);
            pnlBody.Size = new Size(939, 714);
            pnlBody.SplitterDistance = 81;
            pnlBody.SplitterWidth = 1;
            pnlBody.TabIndex = 20;
            pnlBody.TabStop = false;
            //
            // pnlMenu
            //
            pnlMenu.Location = new Point(0, 0);
            pnlMenu.Name = "pnlMenu";
            pnlMenu.Size = new Size(53, 714);
            pnlMenu.TabIndex = 0;
            //
            // Lanlerix
            //
            AutoScaleDimensions = new SizeF(8F, 14F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = SystemColors.ButtonHighlight;
            ClientSize = new Size(992, 714);
            Controls.Add(pnlMenu);
            Controls.Add(pnlBody);
            Controls.Add(pnlReservering);
            Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            Icon = (Icon)resources.GetObject("$this.Icon");
            IsMdiContainer = true;
            KeyPreview = true;
            Margin = new Padding(4, 3, 4, 3);
            MinimumSize = new Size(1000, 726);
            Name = "Lanlerix";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Lanlerix";
            FormClosing += new FormClosingEventHandler(Lanlerix_FormClosing);
            KeyDown += new KeyEventHandler(Lanlerix_KeyDown);
            pnlHeader.Panel1.ResumeLayout(false);
            pnlHeader.Panel2.ResumeLayout(false);
            ((ISupportInitialize)pnlHeader).EndInit();
            pnlHeader.ResumeLayout(false);
            ((ISupportInitialize)pctbLogo).EndInit();
            pnlBody.Panel1.ResumeLayout(false);
            ((ISupportInitialize)pnlBody).EndInit();
            pnlBody.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
