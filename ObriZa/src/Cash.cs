using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using ObriZa.CashServices;
using ObriZa.Forms;

namespace ObriZa
{
    /// <summary>
    /// Pakketkoppeling op het Cash pakket. Voor het lezen van gegevens uit dit administratiepakket
    /// maakt dit object gebruik van de Cash SOAP koppeling.
    /// </summary>
    public class Cash : PakketKoppelingBase
    {
        #region Properties en Members
        private Forms.FrmCash formulier;
        public override Form Formulier
        {
            get
            {
                if (formulier == null)
                {
                    formulier = new Forms.FrmCash();
                    // Clearing the field on Disposed lets the getter create a fresh form the next
                    // time it is asked for.
                    formulier.Disposed += formulier_Disposed;
                    formulier.OnSettingsChanged += formulier_OnSettingsChanged;
                }

                return formulier;
            }
        }

        /// <summary>
        /// Only when all three login fields are filled is the service contacted and the
        /// administration list reloaded.
        /// </summary>
        private void formulier_OnSettingsChanged(object sender, EventArgs e)
        {
            var melding = Validate();
            if (!string.IsNullOrEmpty(melding))
            {
                MessageBox.Show(ValbeVel.Taalmodule.GetInstance().Melding(PakketID, melding), string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            else
            {
                this.GetAdministraties();
                AdministratiesChanged();
            }
        }

        private void formulier_Disposed(object sender, EventArgs e)
        {
            formulier = null;
        }

        public override bool Beschikbaar
        {
            // Available when the license list includes either the Cash-specific type or the
            // all-packages type.
            get { return SettingsDBKoppeling.Licentie.Any(t => (t == SettingsDBKoppeling.LicentieType.DBCASH) || (t == SettingsDBKoppeling.LicentieType.DBALLES)); }
        }

        public override bool? RequieresLogin
        {
            // Null rather than true or false; the meaning of that is left to the base class.
            get { return null; }
        }

        private Dictionary<string, string> administraties = new Dictionary<string, string>();
        public override List<string> Administraties
        {
            get
            {
                // Returns display names sorted alphabetically; these names, not keys, are what
                // Administratie holds and what the lookups match on.
                return administraties.Values.OrderBy(naam => naam).ToList();
            }
        }

        public override string FinancieelPakket
        {
            get { return "Cash"; }
        }

        public override string PakketID
        {
            get { return "Cash_db"; }
        }

        public override bool RGS_Beschikbaar
        {
            get { return true; }
        }
        #endregion

        #region Properties en members
        private List<Rekening> rekeningschema = null;
        private List<RGSMapping> rgsmappings = null;
        private List<Conversierecord> conversietabel = null;
        private string token = "";

        /// <summary>
        /// haalt het rekeningschema en de RGSMappings op bij het pakket via de SOAP koppeling van Cash.
        /// </summary>
        /// <param name="maandstart">niet gebruikt voor Cash</param>
        /// <param name="jaarstart">niet gebruikt voor Cash</param>
        /// <param name="maandtm">niet gebruikt voor Cash</param>
        /// <param name="jaartm">niet gebruikt voor Cash</param>
        public override void VoorbereidenInlezen(int maandstart, int jaarstart, int maandtm, int jaartm)
        {
            // Both lists are rebuilt here and read by Inlezen. Token and administraties must
            // already be set by GetAdministraties.
            GetRekeningschema();
            GetRGSMapping();
        }

        /// <summary>
        /// Leest een saldibalans in bij het boekhoudpakket voor de opgegeven periode en het opgegeven boekjaar.
        /// De lijst wordt samen met het rekeningschema en de RGSMapping samengesteld.
        /// </summary>
        /// <param name="periode">de periode in cijfers</param>
        /// <param name="jaar">het te selecteren boekjaar in vier cijfers</param>
        /// <returns>een datatabel met 5 string kolommen:<br />
        /// GrootboekNr = rekeningnummer (Cash)<br />
        /// Omschrijving = omschrijving uit het rekeningschema<br />
        /// Debet = positief saldo gedeeld door 100<br />
        /// Credit = absoluut negatief saldo gedeeld door 100<br />
        /// RGSCode = gemapte RGSCode uit RGSMapping.
        /// </returns>
        public override DataTable Inlezen(int periode, int jaar)
        {
            DataTable returnvalue = new DataTable();
            returnvalue.Columns.AddRange(new DataColumn[] 
            {
                new DataColumn("GrootboekNr", typeof(string)),
                new DataColumn("Omschrijving", typeof(string)),
                new DataColumn("Debet", typeof(string)),
                new DataColumn("Credit", typeof(string)),
                new DataColumn("RGSCode", typeof(string)) 
            });

            //uitvogelen werkelijk kiezen administratie en splitsen op CASHDrive en adminstratiecode
            var administratiecode = administraties.First(a => a.Value.Equals(Administratie)).Key;
            // The key has the form "drive/admcode" as built in GetAdministraties. A drive name
            // containing '/' would shift the parts, and a key without '/' makes lijstje[1] throw.
            var lijstje = administratiecode.Split(new char[] { '/' });
            var drivecode = lijstje[0];
            var admincode = lijstje[1];

            //bij CASH win wordt geen drive mee geselecteerd en bij lan wel
            if (drivecode == "CashWin") drivecode = "";

            //Array met parameters vullen
            ObriZa.CashServices.Administration adm = new ObriZa.CashServices.Administration
            {
                admCode = admincode,
                admMap = drivecode
            };

            // saldibalans ophalen
            string resultout = "";
            // The export selector is "211T|" plus a two-digit year and two-digit period: jaar
            // 2024, periode 3 gives "211T|2403". Years a century apart produce the same selector,
            // and a period above 99 yields more than two digits.
            ar = csw.Export(token, "211T|" + (jaar % 100).ToString("00") + periode.ToString("00"), adm, out resultout);
            if (ar.code != 1)
            {
                Logger.Write(ar.message);
                return returnvalue;
            }
            else
            {
                //van XML-string met witruimte een XML maken met XMLdocument en selecteren wat we nodig hebben:
                XmlDocument xdoc = new XmlDocument();
                // Anything before the "<cash>" element is cut off so LoadXml gets a single root.
                // If "<cash>" is absent, IndexOf returns -1 and Substring throws
                // ArgumentOutOfRangeException.
                resultout = resultout.Substring(resultout.IndexOf("<cash>"));
                xdoc.LoadXml(resultout);

                //Kijken of deze actie wel kon.
                XmlNodeList foutnodes = xdoc.SelectNodes("/cash/errors");
                if (foutnodes.Count != 0)
                {
                    var foutmelding = foutnodes[0]["error"].InnerText;
                    Logger.Write(foutmelding);
                    MessageBox.Show(foutmelding, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return returnvalue;
                }

                //informatie bevindt zich in R211 records
                XmlNodeList saldonodes = xdoc.SelectNodes("/cash/R211");
                conversietabel = new List<Conversierecord>();
                foreach (XmlNode rekening in saldonodes)
                    conversietabel.Add(new Conversierecord
                    {
                        GrootboekNr = rekening["F0201"].InnerText,
                        Saldo = (decimal.Parse(rekening["F0213"] == null ? "0" : rekening["F0213"].InnerText) - decimal.Parse(rekening["F0214"] == null ? "0" : rekening["F0214"].InnerText)) / 100
                    });

                // Several R211 records can share a ledger number; their saldi are summed into one
                // line per ledger, ordered by ledger number as a string, so "100" sorts before
                // "20".
                var conv = from conversierecord in conversietabel
                           group conversierecord by new { conversierecord.GrootboekNr } into conversiegroup
                           orderby conversiegroup.Key.GrootboekNr
                           select new { saldiregel = conversiegroup.Key.GrootboekNr, Saldo = conversiegroup.Sum(x => x.Saldo) };

                foreach (var saldiregel in conv)
                {
                    var rekeningnummer = from Rekening rekening in this.rekeningschema
                                         where rekening.GrootboekNr == saldiregel.saldiregel
                                         select rekening;
                    // An unknown ledger still gets a row with an empty description. rekeningschema
                    // must have been filled by VoorbereidenInlezen first, otherwise this query
                    // throws on null.
                    string omschrijving = rekeningnummer.Count() > 0 ? rekeningnummer.First().Omschrijving : "";

                    string debet = (saldiregel.Saldo > 0 ? saldiregel.Saldo.ToString() : "0");
                    // A zero saldo lands in credit as "0", but such lines are dropped below. Debet
                    // and credit are strings formatted in the current culture.
                    string credit = (saldiregel.Saldo > 0 ? "0" : Math.Abs(saldiregel.Saldo).ToString());

                    string RGS_Code = "";
                    // Mappings are ordered by Versie as a string and the last one wins, so "9"
                    // outranks "10" unless versions have equal length.
                    if (rgsmappings.Any(x => x.GrootboekNr == saldiregel.saldiregel))
                        RGS_Code = (from RGSMapping mapping in this.rgsmappings
                                    where mapping.GrootboekNr == saldiregel.saldiregel
                                    orderby mapping.Versie
                                    select mapping).Last().RGSCode;

                    // Ledgers whose summed saldo is exactly zero are left out of the table, even
                    // if they have a description or RGS code.
                    if (saldiregel.Saldo != 0)
                    {
                        returnvalue.Rows.Add(new object[] { saldiregel.saldiregel, omschrijving, debet, credit, RGS_Code });
                    }
                }
                return returnvalue;
            }
        }

        /// <summary>
        /// valideert de velden Relatienummer, Gebruikersnaam en Wachtwoord op het formulier.
        /// </summary>
        /// <returns>
        /// Geeft de foutmelding die moet worden weergegeven wanneer een van deze velden ontbreekt.
        /// </returns>
        public override string Validate()
        {
            var melding = (string)null;

            // Reads the form field directly, so Validate needs Formulier to have been created
            // first or it throws NullReferenceException.
            if (string.IsNullOrEmpty(formulier.Relatienummer) || string.IsNullOrEmpty(formulier.Gebruikersnaam) || string.IsNullOrEmpty(formulier.Wachtwoord))
            {
                melding = "GeenCashInloggegevensOpgegeven";
            }

            return melding;
        }
        #endregion

        #region Ophalen gegevens via SOAP

        private ObriZa.CashServices.CASHWebService csw = new ObriZa.CashServices.CASHWebService();

        private ApiResponse ar = null;

        /// <summary>
        /// Haalt de administraties uit het administratiepakket op via de SOAP koppeling.
        /// </summary>
        private void GetAdministraties()
        {
            // The dictionary is cleared before the login, so a failed login or listing leaves no
            // administrations to choose from.
            administraties.Clear();

            try
            {
                //opvragen token
                token = "";
                // The token returned here is reused by every later Export call in this instance.
                ar = csw.Authenticate(formulier.Relatienummer, formulier.Gebruikersnaam, formulier.Wachtwoord, null, out token);
                if (ar.code != 1)
                {
                    Logger.Write(ar.message);
                    return;
                }

                //administraties ophalen
                string listadmssoap = "";
                ar = csw.ListAdministrations(token, out listadmssoap);
                if (ar.code != 1)
                {
                    Logger.Write(ar.message);
                    return;
                }
                //van XML-string met witruimte een XML maken met XMLdocument en selecteren wat we nodig hebben:
                XmlDocument xdoc = new XmlDocument();
                xdoc.LoadXml(listadmssoap);
                XmlNodeList admnodes = xdoc.SelectNodes("/Dirs/Dir/Adms/Adm");

                foreach (XmlNode admnode in admnodes)
                {
                    string admcode = admnode["Code"].InnerText.Trim();
                    string admnaam = admnode["Name"].InnerText.Trim();
                    // The drive name comes from the Dir element two levels above each Adm,
                    // matching the /Dirs/Dir/Adms/Adm path.
                    string drive = admnode.ParentNode.ParentNode["Name"].InnerText;

                    //Key combinatie tot Drive en administratiecode gemaakt
                    string key = string.Format("{0}/{1}", drive, admcode);

                    //Dictionary wordt opgevuld met de 2 gegevens
                    administraties.Add(key, String.Format("{0} ({1})", admnaam, key));
                }

            }
            catch (Exception ex)
            {
                Logger.Write(ex);
            }
        }

        /// <summary>
        /// haalt het rekeningschema op uit de Cash administratie d.m.v. opvragen Soap webservice. Dit schema wordt opgeslagen in
        /// de membervariable rekeningschema
        /// </summary>
        private void GetRekeningschema()
        {
            //list of rekeningen
            rekeningschema = new List<Rekening>();

            //uitvogelen werkelijk kiezen administratie en splitsen op CASHDrive en adminstratiecode
            var administratiecode = administraties.First(a => a.Value.Equals(Administratie)).Key;
            var lijstje = administratiecode.Split(new char[] { '/' });
            var drivecode = lijstje[0];
            var admincode = lijstje[1];

            //bij CASH win wordt geen drive mee geselecteerd en bij lan wel
            if (drivecode == "CashWin") drivecode = "";

            //Array met parameters vullen
            ObriZa.CashServices.Administration adm = new ObriZa.CashServices.Administration
            {
                admCode = admincode,
                admMap = drivecode
            };

            // rekeningschema ophalen
            string uitvoerRekeningschema = "";
            // A failed call leaves the schema empty, like the other exports.
            ar = csw.Export(token, "I201", adm, out uitvoerRekeningschema);
            if (ar.code != 1)
            {
                Logger.Write(ar.message);
                return;
            }

            //van XML-string met witruimte een XML maken met XMLdocument en selecteren wat we nodig hebben:
            XmlDocument xdoc = new XmlDocument();
            uitvoerRekeningschema = uitvoerRekeningschema.Substring(uitvoerRekeningschema.IndexOf("<cash>"));
            xdoc.LoadXml(uitvoerRekeningschema);

            //Kijken of deze actie wel kon.
            XmlNodeList foutnodes = xdoc.SelectNodes("/cash/errors");
            // On a service error the schema stays empty, so Inlezen then returns rows without
            // descriptions.
            if (foutnodes.Count != 0)
            {
                var foutmelding = foutnodes[0]["error"].InnerText;
                Logger.Write(foutmelding);
                MessageBox.Show(foutmelding, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            else
            {

                //informatie in R0201 records staan de rekeningen
                XmlNodeList rekeningnodes = xdoc.SelectNodes("/cash/R0201");

                //Alle rekeningen toevoegen aan rekeningschema
                foreach (XmlNode node in rekeningnodes)
                    rekeningschema.Add(new Rekening { GrootboekNr = node["F0201"].InnerText, Omschrijving = node["F0203"] == null ? "" : node["F0203"].InnerText, Soort = node["F0204"] == null ? "" : node["F0204"].InnerText });
            }
        }

        /// <summary>
        /// Haalt de RGSMapping uit de Cash administratie d.m.v opvragen Soap webservice. De geladen selectie RGSMaps wordt opgeslagen
        /// in de membervariable rgsmappings
        /// </summary>
        private void GetRGSMapping()
        {
            //lege lijst van RGSMappings
            rgsmappings = new List<RGSMapping>();

            //uitvogelen werkelijk kiezen administratie en splitsen op CASHDrive en adminstratiecode
            var administratiecode = administraties.First(a => a.Value.Equals(Administratie)).Key;
            var lijstje = administratiecode.Split(new char[] { '/' });
            var drivecode = lijstje[0];
            var admincode = lijstje[1];

            //bij CASH win wordt geen drive mee geselecteerd en bij lan wel
            if (drivecode == "CashWin") drivecode = "";

            //Array met parameters vullen
            ObriZa.CashServices.Administration adm = new ObriZa.CashServices.Administration
            {
                admCode = admincode,
                admMap = drivecode
            };

            string uitvoerRGSMapping = "";
            ar = csw.Export(token, "1582", adm, out uitvoerRGSMapping);
            if (ar.code != 1)
            {
                Logger.Write(ar.message);
                return;
            }

            XmlDocument xdoc;
            XmlNodeList foutnodes;

            xdoc = new XmlDocument();
            uitvoerRGSMapping = uitvoerRGSMapping.Substring(uitvoerRGSMapping.IndexOf("<cash>"));
            xdoc.LoadXml(uitvoerRGSMapping);

            //Kijken of deze actie wel kon.
            foutnodes = xdoc.SelectNodes("/cash/errors");
            // Errors end the method silently with an empty mapping list, so every RGSCode stays
            // empty.
            if (foutnodes.Count != 0)
            {
                return;
            }

            //informatie in R1582 records staan de RGS mappings
            XmlNodeList mappingnodes = xdoc.SelectNodes("/cash/R1582");

            //Alle mappings toevoegen aan rgsmappings
            foreach (XmlNode node in mappingnodes)
            {
                rgsmappings.Add(new RGSMapping
                {
                    GrootboekNr = node["F0201"].InnerText,
                    Versie = node["F1584"].InnerText,
                    RGSCode = node["F1580"].InnerText
                });
            }
        }
        #endregion

        #region Geneste klassen
        private class Rekening
        {
            public string GrootboekNr
            {
                get;
                set;
            }

            public string Omschrijving
            {
                get;
                set;
            }

            public string Soort
            {
                get;
                set;
            }
        }

        private class RGSMapping
        {
            public string GrootboekNr
            {
                get;
                set;
            }

            public string Versie
            {
                get;
                set;
            }

            public string RGSCode
            {
                get;
                set;
            }
        }

        private class Conversierecord
        {
            public string GrootboekNr
            {
                get;
                set;
            }

            public decimal Saldo
            {
                get;
                set;
            }
        }
        #endregion
    }
}
