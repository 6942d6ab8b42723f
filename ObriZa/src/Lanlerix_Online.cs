/*
 * Connects the reporting program to an online accounting service called through
 * TorroNia.ApiRoutines and turns its ledger data for one administration and period into a
 * trial-balance table. Changing the settings form stores the credentials, logs in and fills a map
 * from administration id to name, which the base class then offers for selection.
 * VoorbereidenInlezen must run before Inlezen: it copies the chosen administration's name, address
 * and period layout onto the matching client relation and caches the administration and class
 * lists. Inlezen rebuilds and saves the source file's data-container tree from a template,
 * attaching ledger accounts to containers through their class, and then returns one row per ledger
 * balance of the requested period.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using BelvaRix;
using ValbeVel;
using System.Windows.Forms;
using FirebirdSql.Data.FirebirdClient;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using TorroNia;
using Lanlerix.Model;

namespace ObriZa
{
    public class Lanlerix_Online : PakketKoppelingBase
    {
        /// <summary>
        /// Created on first access to Formulier and set back to null when the form is disposed, so
        /// a closed form is replaced by a new one next time.
        /// </summary>
        private ObriZa.Forms.FrmLanlerixOnline formulier;
        private string organisation;

        public string Organisation
        {
            get { return organisation; }
            set { organisation = value; }
        }

        /// <summary>
        /// Reverse lookup from the selected administration name to its id key; gives null when no
        /// administration has that name, and the first match in dictionary order when names repeat.
        /// </summary>
        private string AdministratieID
        {
            get
            {
                return administraties.Where(admin => admin.Value.Equals(Administratie)).Select(admin => admin.Key).FirstOrDefault();
            }
        }

        public override Form Formulier
        {
            get
            {
                if (formulier == null)
                {
                    formulier = new ObriZa.Forms.FrmLanlerixOnline();
                    // Clearing the field on dispose keeps the getter from handing out a disposed
                    // form.
                    formulier.Disposed += new EventHandler(formulier_Disposed);
                    formulier.OnSettingsChanged += new EventHandler(formulier_OnSettingsChanged);
                }

                return formulier;
            }
        }

        /// <summary>
        /// Copies the form's credentials into the base Username and Password, then rebuilds the
        /// administration list: empty when either field is blank, otherwise from a fresh login and
        /// fetch.
        /// </summary>
        void formulier_OnSettingsChanged(object sender, EventArgs e)
        {
            Username = (formulier).Gebruikersnaam;
            Password = (formulier).Wachtwoord;

            if (String.IsNullOrEmpty((formulier).Gebruikersnaam) || String.IsNullOrEmpty((formulier).Wachtwoord))
            {
                administraties = new Dictionary<string, string>();
            }
            else
            {
                GetAdministraties();
            }

            // Called on both branches so listeners see the cleared list as well as a refreshed
            // one.
            AdministratiesChanged();
        }

        private void formulier_Disposed(object sender, EventArgs e)
        {
            formulier = null;
        }

        public override bool? RequieresLogin
        {
            get { return true; }
        }

        public override List<string> Administraties
        {
            get
            {
                return (from admin in administraties select admin.Value).ToList();
            }
        }

        public override String FinancieelPakket
        {
            get { return "Lanlerix Online"; }
        }

        public override string PakketID
        {
            get { return "Lanlerix_Online_db"; }
        }

        public override bool Beschikbaar
        {
            get
            {
                // Available only with one of the two license types checked here.
                return SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.DBSPEEDONL || t == SettingsDBKoppeling.LicentieType.DBALLES);
            }
        }

        /// <summary>
        /// Key is the administration id as text, value is its name; AdministratieID and
        /// Administraties both read this map.
        /// </summary>
        private Dictionary<string, string> administraties = new Dictionary<string, string>();
        /// <summary>
        /// Filled by VoorbereidenInlezen and only read by Inlezen, so that call order is required.
        /// </summary>
        List<Class> classes = null;
        List<Administration> administrations = null;

        public override void VoorbereidenInlezen()
        {

            string errMsg = "";
            administrations = new List<Administration>();
            TorroNia.ApiRoutines.API_Get<Administration>("Administrations", "CustomClasses", "", administrations, out errMsg);
            // long.Parse needs AdministratieID to be a number, so an administration must have been
            // selected from the current list.
            var administration = administrations.FirstOrDefault(x => x.Id == long.Parse(AdministratieID));
            if (administration == null) return;

            // The stored client relation is found by trade name; if none matches, nothing is
            // updated and the class list is not reloaded.
            var klantrelatie = ValbeVel.DataUtilities.Klantrelatielijst.FirstOrDefault(x => x.Handelsnaam == KlantRelatie.Handelsnaam); 
            if (klantrelatie == null) return;
            klantrelatie.Handelsnaam_Rapportage = administration.Name;
            // Street, number and suffix are joined with single spaces and trimmed at each step, so
            // empty parts leave no stray spaces: "Main", "12", "" gives "Main 12".
            klantrelatie.Adres = ((administration.StreetName + " " + administration.HouseNumber).Trim() + " " + administration.NumberSuffix).Trim();
            klantrelatie.Postcode = administration.ZipCode;
            klantrelatie.Woonplaats = administration.City;
            // StartPeriode is zero-based: a start date in April gives 3.
            klantrelatie.StartPeriode = administration.StartDate.Month - 1;
            List<VertaalbaarKeyValueComb<int, string>> vkvcperiodes = new List<VertaalbaarKeyValueComb<int, string>>();
            vkvcperiodes.Add(new VertaalbaarKeyValueComb<int, string>(4, "4 kwartalen")); // PeriodType.Quarters
            vkvcperiodes.Add(new VertaalbaarKeyValueComb<int, string>(12, "12 maanden")); // PeriodType.Months
            vkvcperiodes.Add(new VertaalbaarKeyValueComb<int, string>(13, "13 periodes")); // PeriodType.Periods
            vkvcperiodes.Add(new VertaalbaarKeyValueComb<int, string>(54, "54 weken")); // PeriodType.Weeks

            // A period type outside these four cases leaves AantalPeriodes unchanged.
            switch (administration.PeriodType)
            {
                case PeriodType.Quarters:
                    klantrelatie.AantalPeriodes = vkvcperiodes[0];
                    break;
                case PeriodType.Months:
                    klantrelatie.AantalPeriodes = vkvcperiodes[1];
                    break;
                case PeriodType.Periods:
                    klantrelatie.AantalPeriodes = vkvcperiodes[2];
                    break;
                case PeriodType.Weeks:
                    klantrelatie.AantalPeriodes = vkvcperiodes[3];
                    break;
            }
       
            ValbeVel.DataUtilities.Klantrelatielijst.Opslaan();


            // Classes are fetched for all administrations; Inlezen links them to ledger accounts
            // by ClassId.
            errMsg = "";
            classes = new List<Class>();
            TorroNia.ApiRoutines.API_Get<Class>("Classes", "", "", classes, out errMsg);
        }

        /// <summary>
        /// Returns string columns GrootboekNr, Omschrijving, Debet and Credit; as a side effect it
        /// rebuilds and saves the source file for the calendar month that the fiscal period maps
        /// to.
        /// </summary>
        public override DataTable Inlezen(int periode, int jaar)
        {
            DataTable result = new DataTable();
            result.Columns.AddRange(new DataColumn[]{ new DataColumn("GrootboekNr", typeof(string))
                      , new DataColumn("Omschrijving", typeof(string))
                      , new DataColumn("Debet", typeof(string))
                      , new DataColumn("Credit", typeof(string))
            });

            // OData-style filter that limits ledger accounts and ledger periods to the selected
            // administration.
            string filter = "AdministrationId eq " + AdministratieID;

            var administration = administrations.FirstOrDefault(x => x.Id == long.Parse(AdministratieID));

            int jaarAanpassen = jaar;
            int periodeAanpassen = periode;
            if (KlantRelatie.AantalPeriodes.Key <= 12)
            {
                // Only quarter and month layouts are shifted to a calendar month: quarters advance
                // three months each, months one. With StartPeriode 3 and monthly periods, periode
                // 10 gives 13, which becomes month 1 of the next year; with StartPeriode 0 and
                // quarters, periode 2 gives month 6.
                periodeAanpassen = KlantRelatie.StartPeriode + (KlantRelatie.AantalPeriodes.Key == 4 ? 3 : 1) * periode;
                if (periodeAanpassen > 12)
                {
                    periodeAanpassen = periodeAanpassen - 12;
                    // The file path and Jaar take the calendar year of the shifted month; the
                    // ledger period lookup below keeps the fiscal year and period.
                    jaarAanpassen++;
                }
            }

            // Target source file for this client, month and year; its containers come from the
            // template loaded below.
            Bronbestand bronbestandpadlijst = new Bronbestand(DirectoryMgr.VolledigPadVanBronbestand(KlantRelatie.Handelsnaam, periodeAanpassen, jaarAanpassen));
            BronbestandPadLijst bronbestandpadlijst2 = new BronbestandPadLijst(KlantRelatie);
            bronbestandpadlijst2.Inlezen();

            LDictionary<string, DataContainer> datacontainers = null;

            // The template is read either as serialized XML or through a Bronbestand, depending on
            // the LanlerixSQL setting; both give the same dictionary type.
            if (!ConfigMgr.LanlerixSQL)
            {
                XMLBestand xb = new XMLBestand(DirectoryMgr.VolledigPadBronbestandContainerTemplate());
                xb.Inlezen();
                datacontainers = ObjectSerializer.DeserializeObject<LDictionary<string, DataContainer>>(xb.Inhoud.ToString());

            }
            else
            {
                Bronbestand bronbestandpadlijst3 = new Bronbestand(DirectoryMgr.VolledigPadBronbestandContainerTemplate());
                bronbestandpadlijst3.Inlezen();
                datacontainers = bronbestandpadlijst3.Datacontainers;
            }

            // Each template container is pointed at the new source file before the parent links
            // are set from the top level down.
            foreach (var item in datacontainers)
            {
                item.Value.Bronbestand = bronbestandpadlijst;
            }

            bronbestandpadlijst.Datacontainers = datacontainers;
            bronbestandpadlijst.ZetParentDatacontainers(null, bronbestandpadlijst.Datacontainers);

            string errMsg = "";

            List<LedgerAccount> ledgeraccounts = new List<LedgerAccount>();
            TorroNia.ApiRoutines.API_Get<LedgerAccount>("LedgerAccounts", "", filter, ledgeraccounts, out errMsg);

            int maxcodelength = 0;
            // Longest ordinary account code, ignoring journal codes and the two 999… codes;
            // BepaalGrootboekNr uses it to build prefixed numbers.
            if (ledgeraccounts.Count > 0) maxcodelength = ledgeraccounts.Where(x => !x.Code.Contains("JOUR_") && x.Code != "9999999998" && x.Code != "9999999999").Max(x => x.Code.Length);

            foreach (var ledgeraccount in ledgeraccounts)
            {
                if (!ledgeraccount.ClassId.HasValue || ledgeraccount.Code.Contains("JOUR_")) continue; // standaard grootboeken horen niet bij de klassen

                var re = classes.FirstOrDefault(x => x.Id == ledgeraccount.ClassId);
                if (re != null)
                {
                    DataContainer dc = new DataContainer();
                    // TryGetValue overwrites dc, so an account whose class has no container with
                    // that OfflineId is skipped.
                    bronbestandpadlijst.DataContainersAlsPlatteLijst.TryGetValue(re.OfflineId, out dc);
                    if (dc == null)
                    {
                        continue;
                    }
                    
                    // Each account is filed under its container by its derived ledger number, the
                    // same number the result rows use.
                    dc.Rubricering.Add(BepaalGrootboekNr(ledgeraccount, maxcodelength), new ImportRecord() { GrootboekNr = BepaalGrootboekNr(ledgeraccount, maxcodelength), Omschrijving = ledgeraccount.Description });
                }
            }

            // Classes renamed in the administration keep their container but get the custom name
            // as HandmatigToegewezenNaam; unchanged names are left alone.
            foreach (var customclass in administration.CustomClasses)
            {
                var re = classes.FirstOrDefault(x => x.Id == customclass.ClassId);
                if (re != null)
                {
                    DataContainer dc = new DataContainer();
                    bronbestandpadlijst.DataContainersAlsPlatteLijst.TryGetValue(re.OfflineId, out dc);
                    if (dc != null)
                    {
                        if (customclass.ClassName != dc.Naam) dc.HandmatigToegewezenNaam = customclass.ClassName;
                    }
                }
            }

            bronbestandpadlijst.Jaar = jaarAanpassen;
            bronbestandpadlijst.Maand = periodeAanpassen;
            bronbestandpadlijst.Klantrelatie = KlantRelatie;
            bronbestandpadlijst.OperationeleGegevens = false;
            bronbestandpadlijst.FinancieelPakketBalansOperationeel = FinancieelPakket;
            bronbestandpadlijst.VolledigPadExportbestandBalansOperationeel = "";
            bronbestandpadlijst.Administratienaam = Administratie;

            // The source file is saved before the balances are read, so it is written even when no
            // ledger period matches.
            bronbestandpadlijst.Opslaan();

            errMsg = "";
            List<LedgerPeriod> ledgerperiods = new List<LedgerPeriod>();
            TorroNia.ApiRoutines.API_Get<LedgerPeriod>("LedgerPeriods", "", filter, ledgerperiods, out errMsg);
            // Matched with the fiscal year and period, as the export stores the ledger periods.
            var ledgerperiod = ledgerperiods.FirstOrDefault(x => x.Year == jaar && x.Period == periode);

            // Without a matching period the table comes back with its columns but no rows.
            if (ledgerperiod == null) return result;
            filter = "LedgerPeriodId eq " + ledgerperiod.Id;

            errMsg = "";
            List<LedgerBalance> ledgerbalances = new List<LedgerBalance>();
            TorroNia.ApiRoutines.API_Get<LedgerBalance>("LedgerBalances", "", filter, ledgerbalances, out errMsg);

            foreach (var ledgerbalance in ledgerbalances)
            {
                var la = ledgeraccounts.FirstOrDefault(x => x.Id == ledgerbalance.LedgerAccountId);
                // Balances for unknown accounts and for code 9999999999 are left out; code
                // 9999999998 still appears.
                if (la == null || la.Code == "9999999999") continue;
                // Amounts are converted with ToString, so their text follows the current culture.
                result.Rows.Add(new object[] {BepaalGrootboekNr(la,maxcodelength), la.Description, ledgerbalance.Debit.ToString(), ledgerbalance.Credit.ToString()});
            }

            return result;
        }

        /// <summary>
        /// Builds the number shown for an account: journal codes and financial accounts keep their
        /// code. Other source types get a run of nines as long as the longest ordinary code, then
        /// the code, then the numeric source type. With maxlengte 4, code "1000" and a source type
        /// of value 2 this gives "999910002", longer than any code counted in the maximum.
        /// </summary>
        private string BepaalGrootboekNr(LedgerAccount ledgeraccount, int maxlengte)
        {
            string code = ledgeraccount.Code;
            if (code.Contains("JOUR_")) return code;
            if (ledgeraccount.SourceType != SourceType.Financial) code = "".PadLeft(maxlengte, '9') + code + ((int)ledgeraccount.SourceType).ToString();
            return code;
        }

        /// <summary>
        /// Valideert de ingegeven gegevens. Retourneert null indien alles OK is.
        /// </summary>
        public override string Validate()
        {
            string errMsg = null;
            // Only the username is required; the returned text is a message key.
            if (string.IsNullOrEmpty(Username))
            {
                errMsg = "AccountRequiered";
            }

            return errMsg;
        }

        /// <summary>
        /// Refills the id-to-name map; a failed login shows the translated error and leaves the map
        /// empty.
        /// </summary>
        private void GetAdministraties()
        {
            administraties.Clear();

            // Logs in with the credentials currently on the form, so the form must exist when this
            // runs.
            string error = TorroNia.ApiRoutines.Inloggen(formulier.Gebruikersnaam, formulier.Wachtwoord);
            if (!String.IsNullOrEmpty(error))
            {
                MessageBox.Show(Taalmodule.GetInstance().Foutmelding("LanlerixOnline", error), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            string errMsg = "";
            List<Administration> administrations = new List<Administration>();
            TorroNia.ApiRoutines.API_Get<Administration>("Administrations", "CustomClasses", "", administrations, out errMsg);
            foreach (var administration in administrations)
            {
                // Keys are the ids as text, which AdministratieID turns back into a number for the
                // lookups.
                administraties.Add(administration.Id.ToString(), administration.Name);
            }
        }
    }
}
