using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;

using BelvaRix;

using Lanlerix.SQLData;
using Lanlerix.SQLData.Models;
using System.Data.Entity;

using System.Data.SqlClient;
using System.Data;

using System.Xml.Serialization;

using System.Xml.Schema;


namespace ValbeVel
{
    /// <summary>
    /// Lists the periods and fiscal years for which one client has source data, from SQL or from
    /// XML files, and can merge budget periods into those lists. Files are grouped per fiscal year,
    /// and years and periods are sorted newest first.
    /// </summary>
    public class BronbestandPadLijst : LanlerixBestandPadLijst
    {
        /// <summary>
        /// Keyed by fiscal year, after the shift by StartPeriode. Reads append to it, and nothing
        /// in this class clears it.
        /// </summary>
        private Dictionary<int, List<string>> bestandenBijBoekjaar = new Dictionary<int, List<string>>();

        private Dictionary<string, string> lijstMetBeschikbarePeriodes = new Dictionary<string, string>();
        private string[] jarenMetBeschikbareBronbestanden = new string[] { };

        private KlantrelatieLijst klantrelatielijst;
        private string naamKlantrelatie;

        public Klantrelatie Klantrelatie { get; private set; }
        public int AantalPeriodes
        {
            get
            {
                // Falls back to the general months-per-year value when no client relation was
                // found.
                if (Klantrelatie == null)
                {
                    // Nog niets was ingesteld, omdat geen gegevens beschikbaar waren. Nu worden de algemene standaardinstellingen dan maar gebruikt.
                    return DataUtilities.MAANDEN_PER_JAAR;
                }
                else
                {
                    return Klantrelatie.AantalPeriodes.Key;
                }
            }
        }
        public string NaamKlantrelatie { get { return naamKlantrelatie; } set { naamKlantrelatie = value; } }

        public BronbestandPadLijst(string naamKlantrelatie)
        {
            this.naamKlantrelatie = naamKlantrelatie;
            klantrelatielijst = DataUtilities.Klantrelatielijst;
            Klantrelatie = klantrelatielijst.ZoekKlantrelatieOpNaam(naamKlantrelatie);
        }
        public BronbestandPadLijst(Klantrelatie klant)
        {
            this.naamKlantrelatie = klant.Handelsnaam;
            Klantrelatie = klant;
        }

        public override Dictionary<int, List<string>> BestandenBijBoekjaar
        {
            get { return bestandenBijBoekjaar; }
        }
        public override Dictionary<string, string> LijstMetBeschikbarePeriodes
        {
            get { return lijstMetBeschikbarePeriodes; }
        }
        public override string[] JarenMetBeschikbareBronbestanden
        {
            get { return jarenMetBeschikbareBronbestanden; }
        }

        public override bool Inlezen()
        {
            if (ConfigMgr.LanlerixSQL)
            {
                // Als we in de SQL databases werken, dan gebruiken we de LINQ-classes om de gegevens te lezen.
                return Inlezen_SQL();
            }
            else
            {
                return Inlezen_XML();
            }
        }
        /// <summary>
        /// Reads periods from the database. An empty client name or no matching administration
        /// returns true with nothing loaded.
        /// </summary>
        public bool Inlezen_SQL()
        {
            bool resultaat = true;
            Dictionary<string, string> lijstMetBeschikbarePeriodes = new Dictionary<string, string>();

            if (string.IsNullOrEmpty(naamKlantrelatie) || Klantrelatie == null)
            {
                return resultaat;
            }

            AdministrationDataContext dbAdmin = new AdministrationDataContext();
            string naam = string.Empty;

            string volledigBestandspad;
            List<string> jarenMetBronbestanden = new List<string>();

            string bestandspadPrefix = "";

            // Afhankelijk van of er een vestigings-relatie is ingegeven, baseren we het pad op de Administratiedirectory (vestiging) of op de Consolidatiedirectory (moeder)
            Administratie administratie = null;
            // Without a parent ID the client's own administration and source-file folder are used.
            // With one, the parent's administration and the cost-centre folder are used.
            if (String.IsNullOrEmpty(Klantrelatie.Moederbedrijf_ID))
            {
                // Geen moederbedrijf-ID, dus we zijn in de Consolidatiedirectory en moeten de administratie baseren op de Klantrelatie
                administratie = dbAdmin.Db_Administraties.Include("Consolidaties").Where(x => x.Handelsnaam == Klantrelatie.Handelsnaam).FirstOrDefault();
                bestandspadPrefix = Path.Combine(DirectoryMgr.VolledigPadDirectoryMetBronbestanden(naamKlantrelatie), "Bronbestand_");
            }
            else
            {
                // Wel een moederbedrijf-ID, dus we gebruiken de moeder-relatie voor het bestandspad
                administratie = dbAdmin.Db_Administraties.Include("Consolidaties").Where(x => x.Handelsnaam == Klantrelatie.Moederbedrijf_ID).FirstOrDefault();
                bestandspadPrefix = Path.Combine(DirectoryMgr.VolledigPadDirectoryMetKostenplaatsbestanden(Klantrelatie), "Kostenplaats_");
            }

            if (administratie == null)
            {
                // Niets te laden
                return resultaat;
            }

            // Rows with a BudgetScenario are excluded, so only actual source data is listed. Rows
            // are ordered by year and then by period.
            var bronbestanden = dbAdmin.Db_Bronbestanden.Where(x => x.Periode.AdministratieId == administratie.AdministratieId && x.BudgetScenario == null)
                .OrderBy(x => new { Jaar = x.Periode.Jaar, Periodenr = x.Periode.Periodenr }).Include("Periode").Include("Periode.Administratie");

            foreach (var bronbestand in bronbestanden.ToList())
            {
                int jaar = 0, periode = 0;

                DataUtilities.BepaalJaarEnMaandUitPeriode(bronbestand.Periode, out jaar, out periode);

                if (Klantrelatie.AantalPeriodes.Key == 4)
                {
                    // For quarterly clients, only months that close a quarter relative to
                    // StartPeriode are kept. With StartPeriode 3, period 6 gives 3 and is kept,
                    // period 5 gives 2 and is skipped, and period 12 gives 9 and is kept.
                    int kwartaal = periode - Klantrelatie.StartPeriode;
                    if (kwartaal == 0)
                    {
                        kwartaal = DataUtilities.MAANDEN_PER_JAAR; // bij het laatste kwartaal tel je terug naar [0] in plaats van [12], dus pas [12] toe
                    }

                    if (kwartaal % 3 != 0)
                    {
                        // Alleen de afsluitingen van een kwartaal worden meegenomen
                        continue;
                    }
                }

                // The path is built from the year and a two-digit period. It is not checked on
                // disk here.
                volledigBestandspad = bestandspadPrefix + jaar.ToString() + "_" + periode.ToString("00") + ".xml";

                int eindejaar = jaar;
                // A period at or before StartPeriode belongs to the fiscal year that started the
                // calendar year before. With StartPeriode 6, period 3 of 2024 is grouped under
                // 2023, and period 7 of 2024 stays under 2024.
                if (periode <= Klantrelatie.StartPeriode)
                {
                    // Het bronbestand valt in het vroegere jaar, gelet op het beginpunt van het boekjaar. Daarom krijgt het een groep meegegeven met een jaar - 1
                    eindejaar--;
                }
                if (!jarenMetBronbestanden.Exists(j => j == eindejaar.ToString()))
                {
                    // Lees de groepen uit alle bestanden zodat deze later beschikbaar kunnen worden gemaakt in het formulier
                    jarenMetBronbestanden.Add(eindejaar.ToString());
                }

                // Maak een Dictionary aan per boekjaar en voeg daarin het pad aan de bestanden toe. Dan kan dat toegepast worden als de gebruiker een nieuw boekjaar kiest.
                List<string> bestanden;
                if (bestandenBijBoekjaar.ContainsKey(eindejaar))
                {
                    bestanden = bestandenBijBoekjaar[eindejaar];
                }
                else
                {
                    bestanden = new List<string>();
                    bestandenBijBoekjaar.Add(eindejaar, bestanden);
                }
                bestanden.Add(volledigBestandspad);

                // Monthly and quarterly clients get a month name. For 54 periods the caption is
                // the week caption, otherwise the period caption, with a two-digit number, so
                // period 7 shows as "07".
                naam = AantalPeriodes == DataUtilities.MAANDEN_PER_JAAR || AantalPeriodes == DataUtilities.KWARTALEN_PER_JAAR ? Taalmodule.GetInstance().NaamMaand(periode) : String.Format("{0} {1:D2} -", Taalmodule.GetInstance().Algemeen(AantalPeriodes == 54 ? "cap_week" : "cap_periode"), periode);
                string waarde = naam + " " + jaar.ToString(); // Periodenummer     + " " + jaarnummer

                // Add throws on a duplicate label. The read then reports false but goes on with
                // the remaining files.
                try
                {
                    DirectoryInfo map = new DirectoryInfo(DirectoryMgr.VolledigPadLanlerixKlantdata(Klantrelatie.Handelsnaam));

                    // Eerst toevoegen aan LanlerixBestandPadLijstWinForms. Dit zorgt er ook voor dat item in de cmbCollection wordt opgenomen
                    this.Add(waarde, volledigBestandspad);

                    // Toevoegen aan lijst met bestanden, per jaar
                    lijstMetBeschikbarePeriodes.Add(waarde, jaar.ToString() + '_' + periode.ToString("00"));
                }
                catch (Exception)
                {
                    resultaat = false;
                }
            }

            // Years are sorted as strings, which gives the right order for four-digit years.
            if (jarenMetBronbestanden.Count > 0)
            {
                // Vervolgens de lijst met beschikbare bronbestanden per jaar bepalen. De sortering is nodig omdat die niet klopt als de groepsnaam niet netjes opgebouwd is.
                var jarenAfgedaald = jarenMetBronbestanden.OrderByDescending(jaar => jaar);

                // Zet ergens apart van de nieuwere en ouder jaren, vanwege de sortering en omdat in de Dictionary geen equivalent van .RemoveAt() bestaat.
                jarenMetBeschikbareBronbestanden = jarenAfgedaald.ToArray();
            }

            // Values have the form year_period. Sorting them as strings gives newest first only
            // while periods are zero padded, for example "2024_10" after "2024_09". In the SQL
            // read the padding comes from ToString("00"). In the XML reads it comes from the file
            // name as it stands.
            if (lijstMetBeschikbarePeriodes.Count > 0)
            {
                // Sorteer de periodes van nieuw naar oud (aflopend)
                var periodesAfgedaald = lijstMetBeschikbarePeriodes.OrderByDescending(periode => periode.Value).Select(periode => periode.Key);
                foreach (string periodenaam in periodesAfgedaald)
                {
                    // The local dictionary shadows the field. Only names not yet in the field are
                    // added, in descending order. Nothing in this method clears the field, so
                    // entries from an earlier read stay.
                    if (!this.lijstMetBeschikbarePeriodes.ContainsKey(periodenaam))
                    {
                        this.lijstMetBeschikbarePeriodes.Add(periodenaam, lijstMetBeschikbarePeriodes[periodenaam]);
                    }
                }
            }

            return resultaat;
        }
        /// <summary>
        /// Reads periods from the XML files in the client's folder. An empty name or a missing
        /// folder returns true with nothing loaded.
        /// </summary>
        public bool Inlezen_XML()
        {
            bool resultaat = true;

            Dictionary<string, string> lijstMetBeschikbarePeriodes = new Dictionary<string, string>();

            if (string.IsNullOrEmpty(naamKlantrelatie) || Klantrelatie == null)
            {
                return resultaat;
            }

            string naam = string.Empty;

            // Lees alle Bronbestanden in de map in van deze administratie.
            string[] bestandsnaamOnderdelen;
            string volledigBestandspad;
            List<string> jarenMetBronbestanden = new List<string>();

            // Afhankelijk van of er een vestigings-relatie is ingegeven, baseren we het pad op de Administratiedirectory (vestiging) of op de Consolidatiedirectory (moeder)
            string pad = null;
            if (String.IsNullOrEmpty(Klantrelatie.Moederbedrijf_ID))
            {
                // Geen moederbedrijf-ID, dus we zijn in de Consolidatiedirectory en moeten de administratie baseren op de Klantrelatie
                pad = DirectoryMgr.VolledigPadDirectoryMetBronbestanden(naamKlantrelatie);
            }
            else
            {
                // Wel een moederbedrijf-ID, dus we gebruiken de moeder-relatie voor het bestandspad
                pad = DirectoryMgr.VolledigPadDirectoryMetKostenplaatsbestanden(Klantrelatie);
            }

            if (!Directory.Exists(pad))
            {
                return resultaat;
            }

            DirectoryInfo map = new DirectoryInfo(pad);
            var bestanden = map.GetFiles("*.xml").OrderBy(bronbestand => bronbestand.Name);
            foreach (FileInfo bestand in bestanden)
            {
                bestandsnaamOnderdelen = Path.GetFileNameWithoutExtension(bestand.FullName).Split('_');
                // Only names with exactly three underscore-separated parts are used. The
                // Convert.ToInt32 calls below sit outside the try, so a part that is not a number
                // throws out of the whole read.
                if (bestandsnaamOnderdelen.Length == 3)
                {
                    int periode = Convert.ToInt32(bestandsnaamOnderdelen[2]);

                    // Turns the month from the file name into a quarter number. With StartPeriode
                    // 3, month 12 gives 9 and then quarter 3. Month 2 gives -1, then 11, which is
                    // not a multiple of 3, so it becomes 5 and is dropped by the check on
                    // AantalPeriodes below.
                    if (AantalPeriodes == 4)
                    {
                        // Rechtvaardiging van de laatste periode van het boekjaar, tot in de 12 maanden
                        periode = periode - Klantrelatie.StartPeriode;
                        if (periode < 1)
                        {
                            periode += DataUtilities.MAANDEN_PER_JAAR; // van '-1' naar '11'
                        }
                        // Die periode-nrs worden nu omgezet naar kwartalen (1..4). En anders krijgen ze 5.
                        if (periode % 3 == 0)
                        {
                            periode = periode / 3; // van 9 naar 3
                        }
                        else
                        {
                            periode = AantalPeriodes + 1; // KwartaalRapportages krijgen een periode-nr van 5  
                        }
                    }

                    // This takes the period part of the file name, not a year. It is compared with
                    // StartPeriode below to decide whether the file belongs to the previous fiscal
                    // year.
                    int eindejaar = Convert.ToInt32(bestandsnaamOnderdelen[2]);
                    int jaar = Convert.ToInt32(bestandsnaamOnderdelen[1]); // het XML-bestand kan alleen het 'startjaar' bevatten.

                    // Toon alleen bronbestanden binnen het ingestelde aantal perioden (12 of 4)
                    if (periode <= AantalPeriodes)
                    {
                        if (eindejaar <= Klantrelatie.StartPeriode)
                        {
                            // Het bronbestand valt in het vroegere jaar, gelet op het beginpunt van het boekjaar. Daarom krijgt het een groep meegegeven met een jaar - 1
                            jaar--;
                        }
                        if (!jarenMetBronbestanden.Exists(j => j == jaar.ToString()))
                        {
                            // Lees de groepen uit alle bestanden zodat deze later beschikbaar kunnen worden gemaakt in het formulier
                            jarenMetBronbestanden.Add(jaar.ToString());
                        }

                        // Maak een Dictionary aan per boekjaar en voeg daarin het pad aan de bestanden toe. Dan kan dat toegepast worden als de gebruiker een nieuw boekjaar kiest.
                        List<string> bestandenInJaar;
                        if (bestandenBijBoekjaar.ContainsKey(jaar))
                        {
                            bestandenInJaar = bestandenBijBoekjaar[jaar];
                        }
                        else
                        {
                            bestandenInJaar = new List<string>();
                            bestandenBijBoekjaar.Add(jaar, bestandenInJaar);
                        }
                        bestandenInJaar.Add(bestand.FullName);

                        naam = AantalPeriodes == DataUtilities.MAANDEN_PER_JAAR || AantalPeriodes == DataUtilities.KWARTALEN_PER_JAAR ? Taalmodule.GetInstance().NaamMaand(Convert.ToInt32(bestandsnaamOnderdelen[2])) : String.Format("{0} {1:D2} -", Taalmodule.GetInstance().Algemeen(AantalPeriodes == 54 ? "cap_week" : "cap_periode"), Convert.ToInt32(bestandsnaamOnderdelen[2]));
                        string waarde = naam + " " + bestandsnaamOnderdelen[1]; // Periodenummer     + " " + jaarnummer

                        try
                        {
                            // Eerst toevoegen aan LanlerixBestandPadLijstWinForms. Dit zorgt er ook voor dat item in de cmbCollection wordt opgenomen
                            this.Add(waarde, bestand.FullName);

                            // Toevoegen aan lijst met bestanden, per jaar
                            lijstMetBeschikbarePeriodes.Add(waarde, bestandsnaamOnderdelen[1] + '_' + bestandsnaamOnderdelen[2]);
                        }
                        catch (Exception)
                        {
                            resultaat = false;
                        }
                    }
                }
            }

            if (jarenMetBronbestanden.Count > 0)
            {
                // Vervolgens de lijst met beschikbare bronbestanden per jaar bepalen. De sortering is nodig omdat die niet klopt als de groepsnaam niet netjes opgebouwd is.
                var jarenAfgedaald = jarenMetBronbestanden.OrderByDescending(jaar => jaar);

                // Zet ergens apart van de nieuwere en ouder jaren, vanwege de sortering en omdat in de Dictionary geen equivalent van .RemoveAt() bestaat.
                jarenMetBeschikbareBronbestanden = jarenAfgedaald.ToArray();
            }

            if (lijstMetBeschikbarePeriodes.Count > 0)
            {
                // Sorteer de periodes van nieuw naar oud (aflopend)
                var periodesAfgedaald = lijstMetBeschikbarePeriodes.OrderByDescending(periode => periode.Value).Select(periode => periode.Key);
                foreach (string periodenaam in periodesAfgedaald)
                {
                    if (!this.lijstMetBeschikbarePeriodes.ContainsKey(periodenaam))
                    {
                        this.lijstMetBeschikbarePeriodes.Add(periodenaam, lijstMetBeschikbarePeriodes[periodenaam]);
                    }
                }
            }

            return resultaat;
        }
        public bool Inlezen(bool budget, ScenarioItem scenario)
        {
            if (ConfigMgr.LanlerixSQL)
            {
                // Als we in de SQL databases werken, dan gebruiken we de LINQ-classes om de gegevens te lezen.
                return Inlezen_SQL(budget, scenario);
            }
            else
            {
                return Inlezen_XML(budget, scenario);
            }
        }

        public bool Inlezen_SQL(bool budget, ScenarioItem scenario)
        {
            // The regular sources are read first, and a failure there skips the budgets entirely.
            // A failing budget read only clears the result.
            bool resultaat = Inlezen();
            if (resultaat == false)
            {
                return false;
            }

            BudgetbestandPadLijst budgetlezer = new BudgetbestandPadLijst(naamKlantrelatie);
            resultaat &= budgetlezer.Inlezen(scenario);

            // Budget years are merged without duplicates, then the whole list is sorted again in
            // descending order.
            List<string> jarenMetBeschikbareBronbestanden_en_Budgetten = this.jarenMetBeschikbareBronbestanden.ToList();
            foreach (string jaarWaarInBudgetentweeMaalVoorkomt in budgetlezer.JarenMetBeschikbareBronbestanden)
            {
                if (!jarenMetBeschikbareBronbestanden_en_Budgetten.Contains(jaarWaarInBudgetentweeMaalVoorkomt))
                {
                    jarenMetBeschikbareBronbestanden_en_Budgetten.Add(jaarWaarInBudgetentweeMaalVoorkomt);
                }
            }
            this.jarenMetBeschikbareBronbestanden = jarenMetBeschikbareBronbestanden_en_Budgetten.OrderByDescending(x => x).ToArray();

            foreach (KeyValuePair<string, string> budgetbestand in budgetlezer.LijstMetBeschikbarePeriodes)
            {
                // A period label already present from source data keeps its source value, so
                // source data takes priority over budget data.
                if (!this.lijstMetBeschikbarePeriodes.ContainsKey(budgetbestand.Key))
                {
                    this.lijstMetBeschikbarePeriodes.Add(budgetbestand.Key, budgetbestand.Value);
                }
            }
            // Rebuilds the dictionary so that its entries are in descending value order after the
            // merge.
            this.lijstMetBeschikbarePeriodes = this.lijstMetBeschikbarePeriodes.OrderByDescending(x => x.Value).ToDictionary(x => x.Key, x => x.Value);
            return resultaat;
        }

        public bool Inlezen_XML(bool budget, ScenarioItem scenario)
        {
            bool resultaat = this.Inlezen(); // even kijken in de 'reguliere' bronbestanden.
            // This is the same dictionary as the field, not a copy, so additions below go straight
            // into the field until it is replaced further down.
            Dictionary<string, string> lijstMetBeschikbarePeriodes = this.lijstMetBeschikbarePeriodes;
            if (resultaat == false)
            {
                return resultaat;
            }

            if (string.IsNullOrEmpty(naamKlantrelatie))
            {
                return resultaat;
            }

            // Lees Budgettbestanden in de map in van deze administratie.
            string naam = string.Empty;
            string[] bestandsnaamOnderdelen;
            List<string> jarenMetBronbestanden = jarenMetBeschikbareBronbestanden.ToList();

            string pad = DirectoryMgr.VolledigPadDirectoryMetBudgetbestanden(naamKlantrelatie, scenario);
            if (!Directory.Exists(pad))
            {
                return resultaat;
            }

            DirectoryInfo map = new DirectoryInfo(pad);
            var budgetbestanden = map.GetFiles("*.xml").OrderBy(budgetbestand => budgetbestand.Name);
            foreach (FileInfo budgetbestand in budgetbestanden)
            {
                bestandsnaamOnderdelen = Path.GetFileNameWithoutExtension(budgetbestand.FullName).Split('_');
                if (bestandsnaamOnderdelen.Length == 3)
                {
                    int periode = Convert.ToInt32(bestandsnaamOnderdelen[2]);

                    if (AantalPeriodes == 4)
                    {
                        // Rechtvaardiging van de laatste periode van het boekjaar, tot in de 12 maanden
                        periode = periode - Klantrelatie.StartPeriode;
                        if (periode < 1)
                        {
                            periode += DataUtilities.MAANDEN_PER_JAAR; // van '-1' naar '11'
                        }
                        // Die periode-nrs worden nu omgezet naar kwartalen (1..4). En anders krijgen ze 5.
                        if (periode % 3 == 0)
                        {
                            periode = periode / 3; // van 9 naar 3
                        }
                        else
                        {
                            periode = AantalPeriodes + 1; // KwartaalRapportages krijgen een periode-nr van 5  
                        }
                    }

                    int eindejaar = Convert.ToInt32(bestandsnaamOnderdelen[2]);
                    // The file name carries only the start year. The shift to the fiscal year
                    // happens below.
                    int jaar = Convert.ToInt32(bestandsnaamOnderdelen[1]); // het XML-bestand kan alleen het 'startjaar' bevatten.

                    if (periode <= AantalPeriodes)
                    {
                        if (eindejaar <= Klantrelatie.StartPeriode)
                        {
                            // Het budgetbestand valt in het vroegere jaar, gelet op het beginpunt van het boekjaar. Daarom krijgt het een groep meegegeven met een jaar - 1
                            jaar--;
                        }

                        naam = AantalPeriodes == DataUtilities.MAANDEN_PER_JAAR || AantalPeriodes == DataUtilities.KWARTALEN_PER_JAAR ? Taalmodule.GetInstance().NaamMaand(Convert.ToInt32(bestandsnaamOnderdelen[2])) : String.Format("{0} {1:D2} -", Taalmodule.GetInstance().Algemeen(AantalPeriodes == 54 ? "cap_week" : "cap_periode"), Convert.ToInt32(bestandsnaamOnderdelen[2]));
                        string waarde = naam + " " + bestandsnaamOnderdelen[1]; // Periodenummer   + " " + jaarnummer

                        try
                        {
                            // Checks the labels added by the regular read through this.Add, so a
                            // budget file never replaces a period that already has a source file.
                            if (!ContainsKey(waarde))
                            {
                                // Voeg de budgetbestand toe aan de lijst, tenzij een bronbestand hiervoor wordt gebruikt (heeft prioriteit!)
                                lijstMetBeschikbarePeriodes.Add(waarde, bestandsnaamOnderdelen[1] + '_' + bestandsnaamOnderdelen[2]);
                            }
                        }
                        catch (Exception)
                        {
                            resultaat = false;
                        }
                    }

                    // The year is added even when the period was filtered out above. It uses the
                    // start year from the file name, without the StartPeriode shift.
                    if (!jarenMetBronbestanden.Exists(j => j == bestandsnaamOnderdelen[1]))
                    {
                        // Lees de groepen uit alle bestanden zodat deze later beschikbaar kunnen worden gemaakt in het formulier
                        jarenMetBronbestanden.Add(bestandsnaamOnderdelen[1]);
                    }
                }
            }

            if (jarenMetBronbestanden.Count > 0)
            {
                // Vervolgens de lijst met beschikbare bronbestanden per jaar bepalen. De sortering is nodig omdat die niet klopt als de groepsnaam niet netjes opgebouwd is.
                var jarenAfgedaald = jarenMetBronbestanden.OrderByDescending(jaar => jaar);

                // Zet ergens apart van de nieuwere en ouder jaren, vanwege de sortering en omdat in de Dictionary geen equivalent van .RemoveAt() bestaat.
                jarenMetBeschikbareBronbestanden = jarenAfgedaald.ToArray();
            }

            if (lijstMetBeschikbarePeriodes.Count > 0)
            {
                // Sorteer de periodes van nieuw naar oud (aflopend)
                var periodesAfgedaald = lijstMetBeschikbarePeriodes.OrderByDescending(periode => periode.Value).Select(periode => periode.Key);
                // The field is replaced by a new dictionary. The rebuild reads from the old one,
                // which the local variable still holds, so the entries come out in descending
                // order.
                this.lijstMetBeschikbarePeriodes = new Dictionary<string, string>();
                foreach (string periodenaam in periodesAfgedaald)
                {
                    if (!this.lijstMetBeschikbarePeriodes.ContainsKey(periodenaam))
                    {
                        this.lijstMetBeschikbarePeriodes.Add(periodenaam, lijstMetBeschikbarePeriodes[periodenaam]);
                    }
                }
            }

            return resultaat;
        }
    }
}
