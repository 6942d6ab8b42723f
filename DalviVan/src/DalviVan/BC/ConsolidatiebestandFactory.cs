/*
 * Builds and refreshes consolidation files by reading each subsidiary's data file for one period,
 * scaling its amounts by participation percentage and exchange rate, and adding them per trade
 * name into a tree of EliminatieContainer nodes. Aanmaken creates a new file, picks a neighbouring
 * existing consolidation file as a template for the VolledigeEliminatie flags, records the rates
 * and reads every subsidiary. Wijzigen clears the per-subsidiary amounts of an existing file and
 * reads every subsidiary again, with no template. LeesDochterIn chooses a loader and maps the
 * top-level containers, then hands each subtree to the recursive bouwEliminatieTree, which books
 * amounts and pushes them up to every ancestor. The client-relation and consolidation lists are
 * cached on the singleton the first time Aanmaken or Wijzigen runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using ValbeVel;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using BelvaRix;
using System.IO;

namespace DalviVan.BC
{
    /// <summary>
    /// Singleton, obtained through GetInstance; the constructor is private.
    /// </summary>
    public class ConsolidatiebestandFactory
    {
        private static ConsolidatiebestandFactory instance = null;
        /// <summary>
        /// Incremented on every GetInstance call and reset only by the constructor, so it counts
        /// calls since the instance was created; nothing here decrements it.
        /// </summary>
        private static int aantalReferenties;
        /// <summary>
        /// Filled from DataUtilities the first time Aanmaken or Wijzigen runs, then reused and
        /// passed on to the budget loaders.
        /// </summary>
        private KlantrelatieLijst klantrelatielijst = null;
        private ConsolidatieLijst consolidatielijst = null;

// Variabelen en Eigenschappen Consolidatiefactory //
        #region Variabelen en Eigenschappen Consolidatiefactory
        public static int Referentie
        {
            get { return aantalReferenties; }
        }
        #endregion

        // Methoden //
        #region Private Methoden
        private static string NaamKlasse
        {
            // Frame 0 of a fresh stack trace is this getter, so ReflectedType is this class; the
            // name serves as the lookup key for Taalmodule error texts.
            get { return new System.Diagnostics.StackTrace().GetFrame(0).GetMethod().ReflectedType.Name; }
        }
        /// <summary>
        /// Maakt een nieuwe EliminatieContainer van container en hangt deze onder de juiste parent.
        /// </summary>
        /// <param name="parent">De parent van de does te maken Childelement.</param>
        /// <param name="templateParent">Het corresponderende element van het eerder bestaande parent element. Kan leeg zijn</param>
        /// <param name="container">Het eliminatieveld van de dochter.</param>
        /// <param name="handelsnaam">Handelsnaam van de dochter.</param>
        /// <param name="percentage">Mate van deelneming.</param>
        /// <param name="omschrijvingOvernemen">Boolean die aangeeft of de omschrijving van de dochter overgenomen moet worden.</param>
        /// <param name="dochter">Klantrelatie van de dochter waarvan dit element gemaakt wordt.</param>
        /// <param name="maakbedragleeg">Als maakbedragleeg true is, dan wordt in deze methode geen bedrag aan dochterbedrag toegevoegd</param>
        private void bouwEliminatieTree(EliminatieContainer parent, EliminatieContainer templateParent,  IDataContainer container, string handelsnaam, decimal percentage, bool omschrijvingOvernemen, Klantrelatie dochter, bool maakbedragleeg)
        {
            // Returns silently, adding nothing to the tree. LeesDochterIn passes the subsidiary's
            // own Handelsnaam here, so the key used on the node itself matches the key used for
            // its ancestors below.
            if (parent == null || container == null || String.IsNullOrEmpty(handelsnaam))
            {
                return;
            }

            // Als deze container in de consolidatiebestand voorkomt, dan wordt hij gebruikt, anders wordt er een nieuwe EliminatieContainer aangemaakt
            decimal omrekenkoers = 1;
            // The first character of the Id picks the rate: "0" uses the balance rate, "1" the
            // result rate, and anything else keeps 1. An empty Id makes Substring throw.
            switch (container.Id.Substring(0, 1))
            {
                case "0":
                    omrekenkoers = dochter.BalansKoers;
                    break;
                case "1":
                    omrekenkoers = dochter.ResultaatKoers;
                    break;
                default:
                    break;
            }

            EliminatieContainer result = null;
            EliminatieContainer templateElement = null;
            // The template node is looked up at the same level of the predecessor tree, by the
            // same Id, and passed down so that the recursion walks both trees in step.
            if (templateParent != null && templateParent.ChildEliminaties.ContainsKey(container.Id))
            {
                templateElement = templateParent.ChildEliminaties[container.Id];
            }

            // An existing node is reused so that several subsidiaries add to the same node. Only
            // the subsidiary chosen to supply descriptions overwrites the name here.
            if (parent.ChildEliminaties.ContainsKey(container.Id)) // Deze eliminatie bestaat al in de consolidatie, het toewijzen is dan wel leeg gedownload vanuit het mestbestand,
            {
// wel het omschrijving overnemen aanvinken is niet leeg, vul de omschrijving
                result = parent.ChildEliminaties[container.Id];
                if (omschrijvingOvernemen)
                {
                    result.HandmatigToegewezenNaam = container.ToegewezenNaam;
                }
            }
            else
            {
                // A new node copies name and coupling flag from the source container, and takes
                // VolledigeEliminatie from the template only when one exists.
                result = new EliminatieContainer();
                result.Parent = parent;
                result.MagKoppelen = container.MagKoppelen;
                result.Naam = container.Naam;
                result.HandmatigToegewezenNaam = container.ToegewezenNaam;
                if (templateElement != null)
                {
                    result.VolledigeEliminatie = templateElement.VolledigeEliminatie;
                }

                parent.ChildEliminaties.Add(container.Id, result);
            }

            if (container.SubContainers.Count != 0)
            {
                // When the children sum exactly to this amount, the amount is booked on the
                // children and reaches this node through the upward loop. For example, 300 with
                // children 100 and 200 books 100 and 200 separately, and this node still ends with
                // 300 times the factor. The return skips booking on this node, which would
                // otherwise count the amount twice.
                if (container.BedragNaCorrectie == container.SubContainers.Values.Sum(x => x.BedragNaCorrectie)) // Als het bedrag van alle subcontainers optelt tot het bedrag van deze container, dan moet
                {// elke container er apart in gelegd worden, voor als er cijfers op als 1100 en 2100 gekoppeld moeten worden;
                    foreach (IDataContainer subcontainer in container.SubContainers.Values)
                    {
                        bouwEliminatieTree(result, templateElement, subcontainer, handelsnaam, percentage, omschrijvingOvernemen, dochter, maakbedragleeg);
                    }
                    return;
                }
            }

            // The amount is BedragNaCorrectie times percentage times rate, divided by 100. It is
            // rounded to whole units when the subsidiary rounds and the Id does not start with
            // "2", and to two decimals otherwise, with midpoints away from zero. Example: 1234.50
            // at 60 percent and rate 1 gives 740.70, which becomes 741 when rounding.
            decimal dochterBedrag = Decimal.Round((container.BedragNaCorrectie) * (percentage) * omrekenkoers/100, container.Id.Substring(0, 1) != "2" && dochter.GetallenAfronden ? 0 : 2, MidpointRounding.AwayFromZero);

            // Set for children of a node that already carries its own amount, so they appear in
            // the tree without booking anything.
            if (maakbedragleeg)
            {
                dochterBedrag = 0;
            }
// Bijvoegen van dochterbedrag in de eliminatielijst
            if (dochterBedrag != 0)
            {
                // The same amount is then added to every ancestor by following Parent links until
                // null, so each node holds the total of its booked descendants per subsidiary.
                result.DochterBedrag.Add(handelsnaam, dochterBedrag);
                EliminatieContainer boven = result.Parent;
                while (boven != null)
                {
                    if (boven.DochterBedrag.ContainsKey(dochter.Handelsnaam))
                    {
                        boven.DochterBedrag[dochter.Handelsnaam] = boven.DochterBedrag[dochter.Handelsnaam] + dochterBedrag;
                    }
                    else
                    {
                        boven.DochterBedrag.Add(dochter.Handelsnaam, dochterBedrag);
                    }
                    boven = boven.Parent;
                }
            }

            // Reached only when the children do not sum to this node's amount. They are still
            // built so the structure is complete, but with amounts suppressed because this node
            // already booked the total.
            foreach (IDataContainer subcontainer in container.SubContainers.Values)
            {
                bouwEliminatieTree(result, templateElement, subcontainer, handelsnaam, percentage, omschrijvingOvernemen, dochter, true);
            }
        }

        /// <summary>
        /// Walks the whole tree recursively and empties each node's per-subsidiary amounts, keeping
        /// nodes, names and flags. This lets a file be read again without adding onto old totals.
        /// </summary>
        private void VerwijderDochters(List<EliminatieContainer> eliminatieContainers)
        {
            foreach (EliminatieContainer container in eliminatieContainers)
            {
                container.DochterBedrag.Clear();
                if (container.ChildEliminaties != null)
                {
                    VerwijderDochters(container.ChildEliminaties.Values);
                }
            }
        }
        /// <summary>
        /// Leest een dochter in en vult de eliminaties, waarbij consolidatiebestand het eliminatiebestand zal worden
        /// </summary>
        /// <param name="hoofdconsolidatiebestand">Het eliminatiebestand te vullen.</param>
        /// <param name="dochter">De dochter om in te lezen.</param>
        /// <param name="periode">De periode om in te lezen.</param>
        /// <param name="percentage">De mate van deelneming van de dochter.</param>
        /// <param name="omschrijvingOvernemen">Boolean die aangeeft of de omschrijving van de dochter overgenomen moet worden</param>
        /// <param name="template">Eerder consolidatiebestand waarvan de volledige eliminaties worden overgenomen. Kan leeg zijn.</param>
        private void LeesDochterIn(ConsolidatieBestand hoofdconsolidatiebestand, Klantrelatie dochter, string periode, decimal percentage, bool omschrijvingOvernemen, ConsolidatieBestand template, KlantrelatieLijst klantrelatielijst, ConsolidatieLijst consolidatielijst, bool budget = false)
        {
            string klant = dochter.Handelsnaam;
            IDataBestand dochterbestand = null;
            // Budget and actual data use different loaders. An empty Consolidatie_ID means the
            // subsidiary's own source or budget file is read; otherwise the consolidation file
            // under that ID is read. Each loader returns null when no path contains the period.
            if (budget)
            {
                if (String.IsNullOrEmpty(dochter.Consolidatie_ID))
                {
                    dochterbestand = LaadBudgetbestand(dochter, klantrelatielijst, consolidatielijst, periode);
                }
                else
                {
                    dochterbestand = LaadBudgetbestandConsolidatie(dochter, klantrelatielijst, consolidatielijst, periode);
                }
            }
            else
            {
                if (String.IsNullOrEmpty(dochter.Consolidatie_ID))
                {
                    dochterbestand = LaadBronbestand(dochter, periode);
                }
                else
                {
                    dochterbestand = LaadConsolidatiebestand(dochter.Consolidatie_ID, periode);
                } 
            }

            // The subsidiary then contributes nothing, although the caller has already stored its
            // rates.
            if (dochterbestand == null) // Als het dochterbestand nog niet bestaat, dan wordt gewoon doorgegaan
            {
                return;
            }

            // Top-level containers map by Id onto the file's Eliminaties. The rate computed here
            // is not used further in this loop.
            foreach (IDataContainer container in dochterbestand.Containers.Values)
            {
                decimal omrekenkoers = 1;
                switch (container.Id.Substring(0, 1))
                {
                    case "0":
                        omrekenkoers = dochter.BalansKoers;
                        break;
                    case "1":
                        omrekenkoers = dochter.ResultaatKoers;
                        break;
                    default:
                        break;
                }

                EliminatieContainer result = null;
                EliminatieContainer templateElement = null;
                if (template != null && template.Eliminaties.ContainsKey(container.Id))
                {
                    templateElement = template.Eliminaties[container.Id];
                }
 
                if (hoofdconsolidatiebestand.Eliminaties.ContainsKey(container.Id)) // Deze eliminatie bestaat al in de consolidatie, het toewijzen is dan wel leeg gedownload vanuit het mestbestand,
                {
                    // wel het omschrijving overnemen aanvinken is niet leeg, vul de omschrijving
                    result = hoofdconsolidatiebestand.Eliminaties[container.Id];
                    if (omschrijvingOvernemen)
                    {
                        result.HandmatigToegewezenNaam = container.ToegewezenNaam;
                    }
                }
                else
                {
                    // Top-level nodes get a link to the file instead of a Parent, which ends the
                    // upward walks in bouwEliminatieTree at this level.
                    result = new EliminatieContainer();
                    result.MagKoppelen = container.MagKoppelen;
                    result.Naam = container.Naam;
                    result.HandmatigToegewezenNaam = container.ToegewezenNaam;
                    result.Consolidatiebestand = hoofdconsolidatiebestand;
                    if (templateElement != null)
                    {
                        result.VolledigeEliminatie = templateElement.VolledigeEliminatie;
                    }

                    hoofdconsolidatiebestand.Eliminaties.Add(container.Id, result);
                }

                // Top-level nodes are never booked directly; they receive their totals only
                // through their descendants and the upward loop.
                if (container.SubContainers.Count != 0)
                {
                    foreach (IDataContainer child in container.SubContainers.Values)
                    {
                        bouwEliminatieTree(result, templateElement, child, klant, percentage, omschrijvingOvernemen, dochter, false);
                    }
                }
            }


            // The correction is the negated sum of this subsidiary's totals in the eliminations at
            // positions 0 and 1. Example: totals 1000 and -400 give -600.
            decimal verschil = 0;
            if (hoofdconsolidatiebestand.Eliminaties[0].Value.DochterBedrag.ContainsKey(dochter.Handelsnaam))
            {
                verschil -= hoofdconsolidatiebestand.Eliminaties[0].Value.DochterBedrag[dochter.Handelsnaam];
            }
            if (hoofdconsolidatiebestand.Eliminaties[1].Value.DochterBedrag.ContainsKey(dochter.Handelsnaam))
            {
                verschil -= hoofdconsolidatiebestand.Eliminaties[1].Value.DochterBedrag[dochter.Handelsnaam];
            }
            if (verschil != 0)
            {
                EliminatieContainer parent = hoofdconsolidatiebestand.EliminatieContainersAlsPlatteLijst.Values.Where(x => x.Id == "0.1.2.9").First();
                while (parent != null)
                {
                    if (parent.DochterBedrag.ContainsKey(dochter.Handelsnaam))
                    {
                        parent.DochterBedrag[dochter.Handelsnaam] = parent.DochterBedrag[dochter.Handelsnaam] + verschil;
                    }
                    else
                    {
                        parent.DochterBedrag.Add(dochter.Handelsnaam, verschil);
                    }
                    parent = parent.Parent;
                }
            }

        }

        /// <summary>
        /// Lists the subsidiary's source file paths and keeps those containing the period text
        /// after the first character, then reads the first match. It returns null when none match.
        /// </summary>
        private Bronbestand LaadBronbestand(Klantrelatie klantrelatie, string periode)
        {
            Bronbestand bestand = null;
            //Haal de bronbestanden op behorende bij het doelbestand
            BronbestandPadLijst pl = new BronbestandPadLijst(klantrelatie);
            pl.Inlezen();
            IEnumerable<string> bestanden = pl.Values.Where(pad => pad.IndexOf(periode) > 0);
            //We gaan er vanuit dat er 1 bronbestand is.
            if (bestanden.Count() > 0)
            {
                bestand = new Bronbestand(bestanden.First());
                bestand.Inlezen();
            }

            return bestand;
        }

        /// <summary>
        /// Same selection as LaadBronbestand, applied to the budget file paths that the path list
        /// derives from the subsidiary and the two cached lists.
        /// </summary>
        private BudgetBestand LaadBudgetbestand(Klantrelatie dochter, KlantrelatieLijst klantrelatielijst, ConsolidatieLijst consolidatielijst, string periode)
        {
            BudgetBestand bestand = null;
            //Haal de bronbestanden op behorende bij het doelbestand
            BudgetbestandPadLijst pl = new BudgetbestandPadLijst(dochter, klantrelatielijst, consolidatielijst);
            pl.Inlezen();
            IEnumerable<string> bestanden = pl.Values.Where(pad => pad.IndexOf(periode) > 0);
            //We gaan er vanuit dat er 1 bronbestand is.
            if (bestanden.Count() > 0)
            {
                bestand = new BudgetBestand(bestanden.First());
                bestand.Inlezen();
            }

            return bestand;
        }

        /// <summary>
        /// Reads the first budget path containing the period as a consolidation file. This is used
        /// for subsidiaries that have a Consolidatie_ID.
        /// </summary>
        private ConsolidatieBestand LaadBudgetbestandConsolidatie(Klantrelatie dochter, KlantrelatieLijst klantrelatielijst, ConsolidatieLijst consolidatielijst, string periode)
        {
            ConsolidatieBestand bestand = null;
            BudgetbestandPadLijst pl = new BudgetbestandPadLijst(dochter, klantrelatielijst, consolidatielijst);
            pl.Inlezen();
            IEnumerable<string> bestanden = pl.Values.Where(pad => pad.IndexOf(periode) > 0);
            //We gaan er vanuit dat er 1 bronbestand is.
            if (bestanden.Count() > 0)
            {
                bestand = new ConsolidatieBestand(bestanden.First());
                bestand.Inlezen();
            }
            return bestand;
        }

        /// <summary>
        /// Reads the first file path of the named consolidation containing the period, or returns
        /// null.
        /// </summary>
        private ConsolidatieBestand LaadConsolidatiebestand(string consolidatie, string periode)
        {
            ConsolidatieBestand bestand = null;
            //Haal het consolidatiebestand op 
            ConsolidatiebestandPadLijst pl = new ConsolidatiebestandPadLijst(consolidatie);
            pl.Inlezen();

            IEnumerable<string> bestanden = pl.Values.Where(pad => pad.IndexOf(periode) > 0);
            //We gaan er vanuit dat er 1 consolidatiebestand met die periode is.
            if (bestanden.Count() > 0)
            {
                bestand = new ConsolidatieBestand(bestanden.First());
                bestand.Inlezen();
            }

            return bestand;
        }
        #endregion

        #region Public Methoden
        /// <summary>
        /// Lazily creates the single instance without locking, and counts each call.
        /// </summary>
        public static ConsolidatiebestandFactory GetInstance()
        {
            if (instance == null)
            {
                instance = new ConsolidatiebestandFactory();
            }

            aantalReferenties++;
            return instance;
        }

        /// <summary>
        /// Methode die een consolidatiebestand aanmaakt. Het consolidatiebestand wordt opgebouwd uit de 
        /// dochterbestanden van de opgegeven periode, waarbij het dichtstbijzijnde bestaande consolidatiebestand
        /// als voorbeeld voor de eliminaties dient.
        /// </summary>
        /// <param name="consolidatie">De consolidatie om aan te maken.</param>
        /// <param name="maand">De maand.</param>
        /// <param name="jaar">Het jaar.</param>
        /// <param name="foutmelding">De eventuele foutmelding.</param>
        /// <param name="isBudget">Geeft aan of het een budgetbestand betreft. (Optioneel)</param>
        public ConsolidatieBestand Aanmaken(Consolidatie consolidatie, int maand, int jaar, out string foutmelding, bool isBudget = false)
        {
            // Caches the shared lists on first use; later calls reuse them even if DataUtilities
            // returns different ones.
            if (klantrelatielijst == null)
            {
                klantrelatielijst = DataUtilities.Klantrelatielijst;
            }

            if (consolidatielijst == null)
            {
                consolidatielijst = DataUtilities.Consolidatielijst;
            }

            ConsolidatieBestand consolidatiebestand = null;
            foutmelding = String.Empty;
            // The period text is the year, an underscore and the month padded to two digits, so
            // month 3 becomes "03". The loaders match file paths on this text.
            string periode = jaar.ToString() + "_" + maand.ToString().PadLeft(2, '0');
            try
            {
                // Only the target path is set here; the new file is not read, so it starts without
                // eliminations.
                consolidatiebestand = new ConsolidatieBestand(DirectoryMgr.VolledigPadVanConsolidatieBestand(consolidatie.ConsolidatieNaam.Trim(), maand, jaar, isBudget));

                ConsolidatiebestandPadLijst pl = new ConsolidatiebestandPadLijst(consolidatie.ConsolidatieNaam);
                // Lists existing consolidation files of the same type. If there are none, the
                // other type is listed instead, so a template can still be found.
                if (isBudget)
                {
                    pl.Inlezen(ConsolidatieBestand.BestandType.BUDGET);
                }
                else
                {
                    pl.Inlezen();
                }
                if (pl.Count == 0)
                {
                    if (!isBudget)
                    {
                        pl.Inlezen(ConsolidatieBestand.BestandType.BUDGET);
                    }
                    else
                    {
                        pl.Inlezen();
                    }
                }
                string periodeNew = maand.ToString() + " - " + jaar.ToString();
                // The new file is added under the key "month - year" so it can be sorted among the
                // existing files and its neighbours located.
                pl.Add(periodeNew, Path.GetFullPath(consolidatiebestand.VolledigPad));

                // Sorted descending by file name, so the new file's position decides which
                // existing files sit directly before and after it.
                var predecessorDictionary = pl.OrderByDescending(b => Path.GetFileName(b.Value));
                var predecessorEnumerator = predecessorDictionary.GetEnumerator();

                string doel = null;
                string succesor = null;
                // Advances until the new entry is current. succesor keeps the last entry seen
                // before it, the file sorting directly above the new one.
                while (predecessorEnumerator.Current.Key != periodeNew && predecessorEnumerator.MoveNext())
                {
                    if (predecessorEnumerator.Current.Key != periodeNew)
                    {
                        succesor = predecessorEnumerator.Current.Value;
                    }
                }
                
                // doel becomes the entry right after the new one, the file sorting directly below
                // it, or stays null when the new file is last.
                if (predecessorEnumerator.MoveNext())
                {
                    doel = predecessorEnumerator.Current.Value;
                }

                string bestandPadPredecessor = null;
                // When only one neighbour exists, that one is used. When both exist, the one whose
                // file name contains the year wins, succesor first, and succesor is also the
                // fallback.
                if (String.IsNullOrEmpty(succesor))
                {
                    bestandPadPredecessor = doel;
                }
                else if (String.IsNullOrEmpty(doel))
                {
                    bestandPadPredecessor = succesor;
                }
                else if (Path.GetFileNameWithoutExtension(succesor).Contains(jaar.ToString()))
                {
                    bestandPadPredecessor = succesor;
                }
                else if (Path.GetFileNameWithoutExtension(doel).Contains(jaar.ToString()))
                {
                    bestandPadPredecessor = doel;
                }
                else
                {
                    bestandPadPredecessor = succesor;
                }

                ConsolidatieBestand predecessor = null;
                // Without a neighbour there is no template, and new nodes keep the default
                // VolledigeEliminatie.
                if (!String.IsNullOrEmpty(bestandPadPredecessor))
                {
                    predecessor = new ConsolidatieBestand(bestandPadPredecessor);
                    predecessor.Inlezen();
                }

                foreach (Klantrelatie dochter in consolidatie.Dochters.Keys)
                {
                    // The current rates of each subsidiary are stored under its trade name,
                    // updating an existing entry or adding one.
                    if (consolidatiebestand.Koersen == null)
                    {
                        consolidatiebestand.Koersen = new BelvaRix.LDictionary<string, ConsolidatieBestand.Koers>();
                    }

                    if (consolidatiebestand.Koersen.ContainsKey(dochter.Handelsnaam))
                    {
                        consolidatiebestand.Koersen[dochter.Handelsnaam].Balanskoers = dochter.BalansKoers;
                        consolidatiebestand.Koersen[dochter.Handelsnaam].Resultaatkoers = dochter.ResultaatKoers;
                    }
                    else
                    {
                        ConsolidatieBestand.Koers koers = new ConsolidatieBestand.Koers();
                        koers.Balanskoers = dochter.BalansKoers;
                        koers.Resultaatkoers = dochter.ResultaatKoers;
                        consolidatiebestand.Koersen.Add(dochter.Handelsnaam, koers);
                    }

                    decimal percentage = consolidatie.Dochters[dochter];
                    // Only the subsidiary whose trade name matches OvernemenOmschrVanKlant,
                    // ignoring case, overwrites the descriptions of existing nodes.
                    bool isEigenConsolidatie = dochter.Handelsnaam.Equals(consolidatie.OvernemenOmschrVanKlant, StringComparison.CurrentCultureIgnoreCase);
                    LeesDochterIn(consolidatiebestand, dochter, periode, percentage, isEigenConsolidatie, predecessor, klantrelatielijst, consolidatielijst, isBudget);
                }
            }
            catch (Exception ex)
            {
                Logger.Write(ex);
                foutmelding = Taalmodule.GetInstance().Foutmelding(NaamKlasse,"Aanmaken_FoutBijInlezen");
                return null;
            }

            return consolidatiebestand;
        }

        /// <summary>
        /// Methode die een consolidatiebestand wijzigt
        /// </summary>
        /// <param name="consolidatie">De consolidatie behorende bij het te wijzigen consolidatiebestand.</param>
        /// <param name="consolidatiebestand">Het te wijzigen consolidatiebestand.</param>
        /// <param name="maand">De maand.</param>
        /// <param name="jaar">Het jaar.</param>
        public string Wijzigen(Consolidatie consolidatie, ConsolidatieBestand consolidatiebestand, int maand, int jaar, bool isBudget = false)
        {
            if (klantrelatielijst == null)
            {
                klantrelatielijst = DataUtilities.Klantrelatielijst;
            }

            if (consolidatielijst == null)
            {
                 consolidatielijst = DataUtilities.Consolidatielijst;
            }

            string foutmelding = String.Empty;
            string periode = jaar.ToString() + "_" + maand.ToString().PadLeft(2,'0');
            try
            {
                // Eerst worden alle bedragen vanaf vorige eliminaties eraf gehaald omdat er nu opnieuw wordt ingelezen
                if (consolidatiebestand.Eliminaties != null)
                {
                    // Old per-subsidiary amounts must go first because the booking code adds onto
                    // existing totals; rereading without this would double them.
                    VerwijderDochters(consolidatiebestand.Eliminaties.Values);
                }

                foreach (Klantrelatie dochter in consolidatie.Dochters.Keys)
                {
                    if (consolidatiebestand.Koersen == null)
                    {
                        consolidatiebestand.Koersen = new BelvaRix.LDictionary<string, ConsolidatieBestand.Koers>();
                    }

                    if (consolidatiebestand.Koersen.ContainsKey(dochter.Handelsnaam))
                    {
                        consolidatiebestand.Koersen[dochter.Handelsnaam].Balanskoers = dochter.BalansKoers;
                        consolidatiebestand.Koersen[dochter.Handelsnaam].Resultaatkoers = dochter.ResultaatKoers;
                    }
                    else
                    {
                        ConsolidatieBestand.Koers koers = new ConsolidatieBestand.Koers();
                        koers.Balanskoers = dochter.BalansKoers;
                        koers.Resultaatkoers = dochter.ResultaatKoers;
                        consolidatiebestand.Koersen.Add(dochter.Handelsnaam, koers);
                    }

                    decimal percentage = consolidatie.Dochters[dochter];
                    bool isEigenConsolidatie = dochter.Handelsnaam.Equals(consolidatie.OvernemenOmschrVanKlant, StringComparison.CurrentCultureIgnoreCase);
                    // No template is passed, so existing nodes keep their VolledigeEliminatie and
                    // only new nodes get the default.
                    LeesDochterIn(consolidatiebestand, dochter, periode, percentage, isEigenConsolidatie, null, klantrelatielijst, consolidatielijst, isBudget);
                }

            }
            catch (Exception ex)
            {
                // Unlike Aanmaken, this reports failure only through the returned message; an
                // empty string means every subsidiary was read.
                Logger.Write(ex);
                foutmelding = Taalmodule.GetInstance().Foutmelding(NaamKlasse,"Aanmaken_FoutBijInlezen");
            }
            return foutmelding;
        }
        #endregion

        /// <summary>
        /// Privé constructor; zet het aantal referenties op nul.
        /// </summary>
        private ConsolidatiebestandFactory()
        {
            // Runs only from GetInstance on first creation, before the counter is incremented for
            // that call.
            aantalReferenties = 0;
        }
    }
}
