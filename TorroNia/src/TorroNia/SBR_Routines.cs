/*
 * Finds the paths of SBR files and holds the shared Taxonomie of this static class. Work taxonomy
 * settings are read from one XML file and written back to it. Opvragen_Taxonomie builds the active
 * Taxonomie either from a web service or from its cached XML file. A fresh load logs in, fetches
 * the base sets, flattens the element tree, gives duplicate ids unique names and adds the standard
 * sum calculations up the parent chain. Bijwerken_Taxonomie reloads the current taxonomy and
 * copies entered values, calculations and dimension values from the previous element list onto the
 * new one. Errors are logged and reported through return values and Foutmelding, not thrown.
 */
using ValbeVel;
using BelvaRix;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using Noogen.Validation;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Web.Services;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace TorroNia
{
    public static partial class SBR_Routines
    {
        /// <summary>
        /// Builds the full path of an SBR file for a client relation or a consolidation, and
        /// returns an empty string when both are null. The name is a prefix for single or
        /// consolidated, then the year (empty when null), then the type name, with an extension
        /// chosen by type. For example, enkelvoudig true, jaar null and BerichtTonen give
        /// Admin__BerichtTonen.pdf. With mapaanmaken the folder is created as a side effect.
        /// </summary>
        public static string VolledigPadSBRBestand(bool enkelvoudig, Klantrelatie klantrelatie, Consolidatie consolidatie, SBRType sbrtype, string jaar, string datamap, bool mapaanmaken = true)
        {
            if (klantrelatie == null && consolidatie == null)
                return "";
            string map = DirectoryMgr.VolledigPadSBRdata(enkelvoudig, klantrelatie, consolidatie);
            // An optional subfolder name is added below the base SBR data folder.
            if (!String.IsNullOrEmpty(datamap))
                map = Path.Combine(map, datamap);
            if (mapaanmaken && !Directory.Exists(map))
                Directory.CreateDirectory(map);

            string bestandsnaam = (enkelvoudig ? "Admin_" : "Cons_") + (jaar == null ? "" : jaar) + "_" + sbrtype.ToString();
            // Only the two BerichtTonen types get their own extension; every other type is stored
            // as XML.
            switch (sbrtype)
            {
                case SBRType.BerichtTonenZip:
                    return Path.Combine(map, bestandsnaam + ".zip");
                case SBRType.BerichtTonen:
                    return Path.Combine(map, bestandsnaam + ".pdf");
                default:
                    return Path.Combine(map, bestandsnaam + ".xml");
            }
        }

        /// <summary>
        /// Reads the list of work taxonomies from its XML file, normalises each entry and returns
        /// the list sorted by Naam; a missing file gives an empty list.
        /// </summary>
        public static List<WerkTaxonomie> Opvragen_WerkTaxonomies()
        {
            List<WerkTaxonomie> tax = new List<WerkTaxonomie>();
            try
            {
                string padenbestand = DirectoryMgr.VolledigPadWerkTaxonomiesBestand();
                if (!File.Exists(padenbestand))
                    return tax;

                XmlSerializer serializer = new XmlSerializer(typeof(List<WerkTaxonomie>));
                using (StreamReader r = new StreamReader(padenbestand))
                    tax = (List<WerkTaxonomie>)serializer.Deserialize(r);
                // Leading spaces are stripped from names, and data folders are upper-cased and
                // trimmed so entries written in older forms compare alike; a null Naam or DataMap
                // throws and ends in the catch below.
                foreach (WerkTaxonomie twk in tax) //oude codes meenemen 
                {
                    twk.Naam = twk.Naam.TrimStart();
                    twk.DataMap = twk.DataMap.ToUpper().Trim();
                }

                // The normalised list is written back in file order, so the file is rewritten on
                // every successful read; the sorting applies only to the returned copy.
                Opslaan_WerkTaxonomies(tax);

                return tax.OrderBy(x => x.Naam).ToList();
            }
            catch (Exception ex)
            {
                // On failure the exception is logged and the list is returned as far as it got,
                // possibly empty, instead of being rethrown.
                Logger.Write(ex);
                return tax;
            }
        }

        /// <summary>
        /// Serialises the whole list over the work taxonomies file, creating its folder first;
        /// failures are logged and swallowed, so callers get no signal that saving failed.
        /// </summary>
        public static void Opslaan_WerkTaxonomies(List<WerkTaxonomie> werktaxonomie)
        {
            try
            {
                string padenbestand = DirectoryMgr.VolledigPadWerkTaxonomiesBestand();
                Directory.CreateDirectory(Path.GetDirectoryName(padenbestand));
                XmlSerializer serializer = new XmlSerializer(typeof(List<WerkTaxonomie>));
                using (StreamWriter w = new StreamWriter(padenbestand))
                    serializer.Serialize(w, werktaxonomie);
            }
            catch (Exception ex)
            {
                Logger.Write(ex);
            }
        }


        /// <summary>
        /// Makes the given work taxonomy the active Taxonomie and returns whether it became usable.
        /// With altijdinlezen, or when no cached file exists, the taxonomy is fetched from the web
        /// service; otherwise the cached XML is deserialised. Failures set Foutmelding or return
        /// false.
        /// </summary>
        public static bool Opvragen_Taxonomie(WerkTaxonomie werktaxonomie, bool altijdinlezen, bool typeddimensies = false)
        {
            if (werktaxonomie == null)
                return false;

            Taxonomie taxonomie = new Taxonomie()
            {
                URL = werktaxonomie.TaxonomieURL,
                Foutmelding = "",
            };
            // The static Taxonomie is replaced before loading so that callers such as
            // Bijwerken_Taxonomie can read Foutmelding from it after an early return.
            taxonomie.WerkTaxonomie = werktaxonomie;
            Taxonomie = taxonomie;

            try
            {
                var filenaam = DirectoryMgr.VolledigPadTaxonomieBestand(werktaxonomie.Naam);

                if (altijdinlezen || !File.Exists(filenaam))
                {
                    //vraag
                    if (!altijdinlezen)
                    {
                        DialogResult dialogResult = MessageBox.Show(Taalmodule.GetInstance().Foutmelding("SBR", "TaxonomieInlezen"), "",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
                        if (dialogResult == DialogResult.No)
                            return false;
                    }

                    SBR_TaxonomyBrowser.SemansysTaxonomyBrowserWebService service = new SBR_TaxonomyBrowser.SemansysTaxonomyBrowserWebService();
                    // A cookie container keeps the login session across the later calls on the
                    // same service object.
                    service.CookieContainer = new System.Net.CookieContainer();

                    //inloggen
                    SBR_TaxonomyBrowser.ServiceResult loginResult =
                        service.LogIn(
                            Lanlerix_EMail,
                            Lanlerix_Wachtwoord
                              );
                    // A failed login keeps the taxonomy created above and only sets its message.
                    if (!loginResult.Success)
                    {
                        taxonomie.Foutmelding = Taalmodule.GetInstance().Foutmelding("SBR", "InloggenTaxonomieWebserviceMislukt");
                        return false;
                    }
                    // The wait cursor is set only after login; the failure paths below reset it
                    // before returning.
                    Cursor.Current = Cursors.WaitCursor;

                    SBR_TaxonomyBrowser.ServiceResultCondition Loadresult = service.LoadTaxonomy(taxonomie.URL);
                    if (!Loadresult.Success)
                    {
                        // A failed load replaces the active taxonomy with an empty one that
                        // carries only the error text.
                        taxonomie = new Taxonomie();
                        Taxonomie = taxonomie;
                        taxonomie.Foutmelding = Taalmodule.GetInstance().Foutmelding("SBR", "LadenTaxonomyMislukt");
                        Cursor.Current = Cursors.Default;
                        return false;
                    }

                    // Requests the basic DTS data with the standard XBRL label role and Dutch
                    // labels; the base sets it returns become the top-level elements.
                    SBR_TaxonomyBrowser.ServiceResultDTSBasic DTSresult = service.GetDTSBasic("", true, "http://www.xbrl.org/2003/role/label", "NL", true);
                    if (!DTSresult.Success)
                    {
                        taxonomie.Foutmelding = Taalmodule.GetInstance().Foutmelding("SBR", "OpvragenDTSGegevensMislukt");
                        Cursor.Current = Cursors.Default;
                        return false;
                    }

                    service.LogOut();

                    taxonomie.Elementen = new List<Element>();

                    //baseset (2010) of hoofdelement (2011->)
                    foreach (SBR_TaxonomyBrowser.GetDTSBasicBaseSetData bs in DTSresult.BaseSets)
                    {
                        // Each base set becomes a root element whose Id is its role prefixed with
                        // sbr_, and its concept nodes are added beneath it recursively.
                        Element element = new Element()
                        {
                            Id = "sbr_" + bs.Role,
                            Omschrijving = bs.Role
                        };
                        taxonomie.Elementen.Add(element);
                        Opvragen_SubElementen_Taxonomie(bs.ConceptNodes, element);
                    }

                    //deze element-lijst omzetten naar een "plat" lijstje
                    Plattelijst_Taxonomie(taxonomie, typeddimensies);

                    // Elements that share an Id are renamed in Sortering order. The first keeps
                    // its Id and later ones get a bar and their rank, so three elements with Id a
                    // become a, a|2 and a|3, and ids in the flat list end up unique.
                    var doublelist = Taxonomie.PlatteLijst.GroupBy(x => x.Id).Where(g => g.Count() > 1).Select(g => new { g.Key }).ToList();
                    foreach (var item in doublelist)
                    {
                        int i = 0;
                        foreach (Element e in Taxonomie.PlatteLijst.Where(x => x.Id == item.Key).OrderBy(x => x.Sortering))
                        {
                            i++;
                            if (i > 1)
                                e.Id = e.Id + "|" + i.ToString();
                        }
                    }

                    //berekeningen toevoegen
                    foreach (Element el in Taxonomie.PlatteLijst)
                    {
                        // An element counts as a consolidation column when any of its dimensions
                        // offers a choice with Id ConsolidatedMember; only standard calculations
                        // with the matching Consolidatie flag are applied to it.
                        bool konsolidatiecolomn = el.Dimensies.Any(x => x.Keuzes.Any(y => y.Id == "ConsolidatedMember"));
                        //<standaard-berekeningen>
                        foreach (StandaardBerekening sb in
                            SBR_Definities.StandaardBerekeningen
                            .Where(y => y.Consolidatie == konsolidatiecolomn).ToList())
                        {

                            //standaard-berekening toevoegen
                            el.Berekeningen.Add(new Berekening()
                            {
                                Operatie = Operatie.Optellen,
                                RubriekId = sb.RubriekId
                            });

                            //koof optellen bij alle parents voor standaardberekening met: parent staten/staat/jaarrekening & element is item/getal (nooit subrubrieken)
                            for (Element el2 = el.Parent; el2 != null; el2 = el2.Parent)
                            {
                                // Each such calculation is also added to every ancestor that
                                // SBR_Definities treats as a number. One standard calculation on
                                // an element with two numeric ancestors therefore adds three
                                // Berekening entries in total.
                                if (SBR_Definities.IsElementGetal(el2))
                                {
                                    el2.Berekeningen.Add(new Berekening()
                                    {
                                        Operatie = Operatie.Optellen,
                                        RubriekId = sb.RubriekId
                                    });
                                }
                            }
                        }

                        //</standaard-berekeningen>
                    }

                    Cursor.Current = Cursors.Default;
                    return true;
                }

                XmlSerializer serializer = new XmlSerializer(typeof(Taxonomie));
                using (StreamReader r = new StreamReader(filenaam))
                    Taxonomie = (Taxonomie)serializer.Deserialize(r);

                // The deserialised taxonomy is linked again to the work settings passed in and
                // flattened, as on a fresh load.
                Taxonomie.WerkTaxonomie = werktaxonomie;

                //deze element-lijst omzetten naar een "plat" lijstje
                Plattelijst_Taxonomie(Taxonomie, typeddimensies);

                //bepalen rapportagejaar
                int rapportagejaar = 2010;
                for (int i = 2010; i < 2030; i++)
                {
                    // The last matching year wins, checking 2010 through 2029 with a leading dash,
                    // and the default is 2010; a URL containing -2013 yields 2013.
                    if (Taxonomie.URL.Contains("-" + i.ToString()))
                        rapportagejaar = i;
                }

                //blokken beperken indien KVK/bank
                if (SBR_Definities.UrlIsKVK(werktaxonomie.TaxonomieURL))
                    Taxonomie.Blokken = SBR_Definities.Blokken.Where(x => x.Kenmerken.Contains("KVK")).ToList();
                // The KVK and bank checks run in turn, so a URL matching both ends with the bank
                // blocks, and other URLs keep the blocks already stored. Blocks whose element
                // can't be resolved are then removed, and for 2013 any block whose options contain
                // the 2013 assumptions text is dropped.
                if (SBR_Definities.UrlIsBank(werktaxonomie.TaxonomieURL))
                    Taxonomie.Blokken = SBR_Definities.Blokken.Where(x => x.Kenmerken.Contains("BANK")).ToList();

                //controle of alle sbr_id's nog voorkomen in taxonomie, anders kan er vreemd gedrag komen
                Taxonomie.Blokken.RemoveAll(x => Bepaal_Element(x.ElementIdentifier) == null);

                //aannames-blokken weglaten voor rapportagejaar 2013
                Taxonomie.Blokken = Taxonomie.Blokken.Where(x => rapportagejaar != 2013 || (x.Opties == null || (x.Opties != null && !x.Opties.Contains(Taalmodule.GetInstance().Tekst("SBR", "2013-Aannames"))))).ToList();

                // A cached load returns true without calling the service and without adding the
                // standard calculations again.
                return true;
            }
            catch (Exception ex)
            {
                // Any exception is logged, its message is stored on the taxonomy created at the
                // start, and false is returned.
                Logger.Write(ex);
                taxonomie.Foutmelding = ex.Message;
            }
            return false;
        }

        /// <summary>
        /// Reloads the active taxonomy from the service and carries user data over from the
        /// previous element list. It does nothing without an active taxonomy that has work
        /// settings, or without a cached file for it, and it clears any old error first.
        /// </summary>
        public static void Bijwerken_Taxonomie(WerkTaxonomie instellingen)
        {
            if (Taxonomie != null)
                Taxonomie.Foutmelding = "";

            if (Taxonomie == null || Taxonomie.WerkTaxonomie == null)
                return;

            // The current settings are kept aside because the forced reload below must use them
            // even if the first load swaps Taxonomie.
            WerkTaxonomie oude = Taxonomie.WerkTaxonomie;
            var filenaam = DirectoryMgr.VolledigPadTaxonomieBestand(oude.Naam);
            if (!File.Exists(filenaam))
                return;

            Taxonomie oudetaxo = Taxonomie;
            // When the settings passed in have another Code, their taxonomy is loaded and used as
            // the source of old data instead of the current one.
            if (Taxonomie.WerkTaxonomie.Code != instellingen.Code)
            {
                //andere taxonomie; bestaande taxonomie meenemen ivm aantal volgnummers per element (bij in te lezen taxonomie is deze al 1)
                Opvragen_Taxonomie(instellingen, false);
                oudetaxo = Taxonomie;
            }

            //taxonomie opnieuw inlezen
            Opvragen_Taxonomie(oude, true);
            // The forced reload replaces Taxonomie; on error the previous taxonomy is restored
            // with the new message, so the entered data stays in place.
            if (!String.IsNullOrEmpty(Taxonomie.Foutmelding))
            {
                var foutmelding = Taxonomie.Foutmelding;
                Taxonomie = oudetaxo;
                Taxonomie.Foutmelding = foutmelding;
                return;
            }

            //volgnummers
            Dictionary<string, int> volgnummers = new Dictionary<string, int>();

            //platte lijst vervangen door oude (invoer) achterhalen via idref & sortering
            foreach (Element oudeel in oudetaxo.PlatteLijst)
            {
                //idref correct maken zonder prefix
                string bijwel_id = ZonderPrefix(oudeel.Id);

                //volgnummer
                if (volgnummers.ContainsKey(bijwel_id))
                {
                    // Counts how often each prefix-free id has occurred so far in the old list,
                    // which gives this element's rank among elements of the same id.
                    volgnummers[bijwel_id] = volgnummers[bijwel_id] + 1;
                }
                else
                {
                    volgnummers.Add(bijwel_id, 1);
                }
                int i = 0;

                // The old element's data goes to every new element of the same id from its rank
                // onward, so later old elements overwrite earlier ones. With old A1 and A2 against
                // new N1, N2 and N3, N1 keeps A1's data and N2 and N3 end with A2's.
                foreach (Element nieuweel in Taxonomie.PlatteLijst.Where(x => ZonderPrefix(x.Id) == bijwel_id))
                {
                    i++;

                    if (i >= volgnummers[bijwel_id])
                    {
                        nieuweel.Invoer = oudeel.Invoer;
                        nieuweel.VergCijfers = oudeel.VergCijfers;
                        nieuweel.AantalTyped = oudeel.AantalTyped;
                        nieuweel.Prognose = oudeel.Prognose;
                        nieuweel.Budget = oudeel.Budget;
                        // Calculations are copied as new objects and replace the new ones only
                        // when the old element has any; otherwise the freshly built standard
                        // calculations stay.
                        if (oudeel.Berekeningen.Count != 0)
                        {
                            nieuweel.Berekeningen = new List<Berekening>();
                            foreach (Berekening oudeber in oudeel.Berekeningen)
                            {
                                nieuweel.Berekeningen.Add(new Berekening()
                                {
                                    Operatie = oudeber.Operatie,
                                    RubriekId = oudeber.RubriekId
                                });
                            }
                        }

                        foreach (Dimensie oudedim in oudeel.Dimensies)
                        {
                            //idref correct maken zonder prefix
                            string bijdim_id_nw = ZonderPrefix(oudedim.Id);

                            //idref correct maken zonder prefix
                            Dimensie nieuwedim = nieuweel.Dimensies.FirstOrDefault(x => ZonderPrefix(x.Id) == bijdim_id_nw);
                            // Dimension values move across by prefix-free id; old dimensions with
                            // no match in the new element are dropped.
                            if (nieuwedim != null)
                            {
                                nieuwedim.Waarde = oudedim.Waarde;

                            }
                        }
                    }
                }


            }

            //dimensiekeuze consolidatiekolom naar toegevoegde/verwijderde kolommen bij overerven/verwijderen (bijdragen/0-blokken)
            oudetaxo.Element = new Element();
            // Collects the first non-typed dimension per Id from the old input elements into a
            // scratch element on the old taxonomy.
            foreach (Element oudeel in oudetaxo.PlatteLijst.Where(x => x.Invoer))
            {
                foreach (Dimensie dimensie in oudeel.Dimensies.Where(x => !x.Typed))
                {
                    if (!oudetaxo.Element.Dimensies.Any(x => x.Id == dimensie.Id))
                    {
                        oudetaxo.Element.Dimensies.Add(dimensie);
                    }
                }
            }
            foreach (Element nieuweel in Taxonomie.PlatteLijst)
            {
                // Only empty values are filled, so values copied in the loop above take priority
                // over the collected ones.
                foreach (Dimensie dimensie in nieuweel.Dimensies.Where(x => String.IsNullOrEmpty(x.Waarde)))
                {
                    if (oudetaxo.Element.Dimensies.Any(x => ZonderPrefix(x.Id) == ZonderPrefix(dimensie.Id)))
                    {
                        dimensie.Waarde = oudetaxo.Element.Dimensies.Single(x => ZonderPrefix(x.Id) == ZonderPrefix(dimensie.Id)).Waarde;
                    }
                }
            }

        }
    }
}
