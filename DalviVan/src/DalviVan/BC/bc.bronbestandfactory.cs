/*
 * Builds and saves Bronbestand objects for one client and period from an export file or a database
 * koppeling, and budget files per scenario. Each build picks a template Bronbestand, has a
 * converter turn the raw records into a new Bronbestand, and can round amounts to whole numbers,
 * booking their sum on a balancing record under key 9999999999. It then fills an empty container
 * layout from a template, runs the RGS classification and saves. AanmakenPeriodes prepares one
 * koppeling and calls the koppeling overload of Aanmaken once per month in a range.
 * RubriceringBijwerken copies the placement of import records over containers from one Bronbestand
 * onto another, and GetInstance hands out one shared instance while counting calls.
 */
using Microsoft.Practices.EnterpriseLibrary.Logging;

using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;

using MireRen;

using ValbeVel;

using TorroNia;

using ObriZa;

using BelvaRix;

namespace DalviVan.BC
{
    /// <summary>
    /// There are no instance fields, so all state sits in the two static fields and is shared by
    /// every caller of GetInstance.
    /// </summary>
    public class BronbestandFactory
    {
        #region Fields

        /// <summary>
        /// Created on the first GetInstance call and returned by every later call.
        /// </summary>
        private static BronbestandFactory instance;

        /// <summary>
        /// Counts GetInstance calls and is read through Referentie; nothing in this class lowers
        /// it.
        /// </summary>
        private static int aantalReferenties;

        #endregion Fields

        #region Constructors

        /// <summary>
        /// Private, so the only instance comes from GetInstance. It runs once, before the first
        /// increment, so the first GetInstance call leaves the counter at 1.
        /// </summary>
        private BronbestandFactory()
        {
            aantalReferenties = 0;
        }

        #endregion Constructors

        #region Other

        /// <summary>
        /// Geeft het aantal referenties terug dat op dit moment is aangemaakt
        /// </summary>
        public static int Referentie
        {
            get { return aantalReferenties; }
        }

        /// <summary>
        /// Haal de naam van de klasse op waarin we ons actief bevinden
        /// </summary>
        private static string NaamKlasse
        {
            // Frame 0 of a fresh StackTrace is this getter itself, so ReflectedType is
            // BronbestandFactory and its name is returned; it is the section key passed to
            // Taalmodule for messages.
            get { return new System.Diagnostics.StackTrace().GetFrame(0).GetMethod().ReflectedType.Name; }
        }

        /// <summary>
        /// Geeft een instantie terug van deze class. Als er nog geem is gemaakt dan wordt dat automatisch gedaan.
        /// In alle gevallen wordt het verwijzingen tellertje opgehoogd
        /// 
        /// </summary>
        /// <returns>Een class instantie van BronbestandFactory</returns>
        public static BronbestandFactory GetInstance()
        {
            // Lazy creation: the instance is built on the first call only.
            if (instance == null)
            {
                instance = new BronbestandFactory();
            }

            // Incremented on every call, the first included, so Referentie equals the number of
            // GetInstance calls.
            aantalReferenties++;
            return instance;
        }

        /// <summary>
        /// Inlezen van de gegevens uit een exportbestand, conversie naar bruikbare data en aanmaken van het bronbestand.
        /// </summary>
        /// <param name="converterOmschrijving">Omschrijving van de converter</param>
        /// <param name="volledigPadExportbestand">Volledig pad met bestandsnaam en extensie van het exportbestand</param>
        /// <param name="klantrelatie">Informatie aangaande de klantrelatie</param>
        /// <param name="maand">Maand van de te converteren administratie</param>
        /// <param name="jaar">Jaar van de te converteren administratie</param>
        /// <param name="foutmelding">Eventuele foutmelding</param>
        /// <param name="nulRegelsNietInlezen">True om regels met bedrag van nul niet in te lezen</param>
        /// <param name="getallenAfronden">True om getallen af te ronden tot gehele waarden</param>
        /// <returns>Bronbestand of null</returns>
        public Bronbestand Aanmaken(String converterOmschrijving, String volledigPadExportbestand, Klantrelatie klantrelatie, Klantrelatie opBasisVanKlant, Int32 maand, Int32 jaar, out String foutmelding, Boolean nulRegelsNietInlezen, Boolean getallenAfronden, Boolean operationeleGegevens)
        {
            // foutmelding is empty on success; callers recognise failure by a null result together
            // with this text.
            foutmelding = String.Empty;
            Bronbestand nieuwBronbestand = null;

            try
            {
                // Looks the converter up by its description in the shared factory's dictionary. A
                // null entry leads to the ConverterNietBeschikbaar message and a null result.
                AdministratieConverter converter = AdministratieConverterFactory.GetInstance().ConvertersEnTypeOmschrijvingen[converterOmschrijving];
                if (converter == null)
                {
                    foutmelding = Taalmodule.GetInstance().Melding(NaamKlasse, "Aanmaken_ConverterNietBeschikbaar");
                    return null;
                }
                Bronbestand voorbeeldbronbestand = null;
                // Template choice, in order. With opBasisVanKlant, that client's sample file for
                // the period is used, or none for the RGS client. Otherwise an existing
                // Bronbestand of this client for the period is used, and failing that this
                // client's sample file. An empty path from DirectoryMgr means no template.
                if (opBasisVanKlant != null)
                {
                    // For the RGS client no template file is read; opBasisVanKlant still reaches
                    // RubricerenAlsRGS further down.
                    if (opBasisVanKlant.Handelsnaam != DataUtilities.RGS_Handelsnaam)
                    {
                        voorbeeldbronbestand = (String.IsNullOrEmpty(DirectoryMgr.VolledigPadVoorbeeldBronbestand(opBasisVanKlant, maand, jaar)) ? null : new Bronbestand(DirectoryMgr.VolledigPadVoorbeeldBronbestand(opBasisVanKlant, maand, jaar)));
                    }
                }
                else
                {
                    if (DataUtilities.BestaatBronbestand(klantrelatie, DirectoryMgr.VolledigPadVanBronbestand(klantrelatie.Handelsnaam, maand, jaar)))
                    {
                        voorbeeldbronbestand = (String.IsNullOrEmpty(DirectoryMgr.VolledigPadLaatsteBronbestand(klantrelatie.Handelsnaam)) ? null : new Bronbestand(DirectoryMgr.VolledigPadVanBronbestand(klantrelatie.Handelsnaam, maand, jaar)));
                    }
                    else
                    {
                        voorbeeldbronbestand = (String.IsNullOrEmpty(DirectoryMgr.VolledigPadVoorbeeldBronbestand(klantrelatie, maand, jaar)) ? null : new Bronbestand(DirectoryMgr.VolledigPadVoorbeeldBronbestand(klantrelatie, maand, jaar)));
                    }
                }
                if (voorbeeldbronbestand != null)
                {
                    // The template is read and given the operational flag and export path before
                    // it is handed to the converter.
                    voorbeeldbronbestand.Inlezen();
                    voorbeeldbronbestand.OperationeleGegevens = operationeleGegevens;
                    voorbeeldbronbestand.VolledigPadExportbestandBalansOperationeel = volledigPadExportbestand;
                }

                // The converter builds the new Bronbestand from the export file, the optional
                // template, the client and the period. opBasisVanKlant is passed along as well.
                nieuwBronbestand = converter.Converteren(volledigPadExportbestand, voorbeeldbronbestand, klantrelatie, maand, jaar, nulRegelsNietInlezen, operationeleGegevens, opBasisVanKlant);

                // Rounding pass. Math.Round on a decimal with no mode rounds halves to even, so
                // 2.5 becomes 2 and 3.5 becomes 4. Every loose import record except the balancing
                // key 9999999999 is rounded on both sides, and its Bedrag after rounding is added
                // to afrondingsVerschil.
                if (getallenAfronden)
                {
                    Decimal afrondingsVerschil = 0;
                    foreach (ImportRecord record in nieuwBronbestand.ImportRecords.Values)
                    {
                        if (record.GrootboekNr != "9999999999")
                        {
                            record.Debet = Math.Round(record.Debet, 0);
                            record.Credit = Math.Round(record.Credit, 0);

                            afrondingsVerschil += record.Bedrag;
                        }
                    }

                    // Records placed in containers whose Id starts with 0. or 1. are rounded too.
                    // Each is fetched from the container's Rubricering by its import record key.
                    // Records in other containers keep their decimals and add nothing to the sum.
                    foreach (KeyValuePair<String, DataContainer> dcRecord in nieuwBronbestand.LijstVanImportRecIdEnDataContainerComb)
                    {
                        if (dcRecord.Key != "9999999999")
                        {
                            if ((dcRecord.Value.Id.StartsWith("0.")) || (dcRecord.Value.Id.StartsWith("1.")))
                            {
                                ImportRecord dcImportRecord = dcRecord.Value.Rubricering[dcRecord.Key];
                                dcImportRecord.Debet = Math.Round(dcImportRecord.Debet, 0);
                                dcImportRecord.Credit = Math.Round(dcImportRecord.Credit, 0);

                                afrondingsVerschil += dcImportRecord.Bedrag;
                            }
                        }
                    }

                    // The sum is booked on one balancing record. A positive sum goes to Credit and
                    // a zero or negative sum to Debet, both as absolute values. Example: sum 3
                    // gives Debet 0, Credit 3; sum -2 gives Debet 2, Credit 0. An existing loose
                    // record with the key is reused first, then one inside a container; otherwise
                    // a new loose record is added.
                    String verschilKey = "9999999999";
                    if (nieuwBronbestand.ImportRecords.ContainsKey(verschilKey))
                    {
                        ImportRecord afrondingsVerschilRecord = nieuwBronbestand.ImportRecords[verschilKey];
                        afrondingsVerschilRecord.Debet = (afrondingsVerschil > 0M) ? 0M : Math.Abs(afrondingsVerschil);
                        afrondingsVerschilRecord.Credit = (afrondingsVerschil > 0M) ? Math.Abs(afrondingsVerschil) : 0M;
                    }
                    else if (nieuwBronbestand.LijstVanImportRecIdEnDataContainerComb.ContainsKey(verschilKey))
                    {
                        ImportRecord afrondingsVerschilRecord = nieuwBronbestand.LijstVanImportRecIdEnDataContainerComb[verschilKey].Rubricering[verschilKey];
                        afrondingsVerschilRecord.Debet = (afrondingsVerschil > 0M) ? 0M : Math.Abs(afrondingsVerschil);
                        afrondingsVerschilRecord.Credit = (afrondingsVerschil > 0M) ? Math.Abs(afrondingsVerschil) : 0M;
                    }
                    else
                    {
                        ImportRecord afrondingsVerschilRecord = new ImportRecord { GrootboekNr = verschilKey, Omschrijving = "Afrondingsverschil door afronden tot gehele getallen" };
                        afrondingsVerschilRecord.Debet = (afrondingsVerschil > 0M) ? 0M : Math.Abs(afrondingsVerschil);
                        afrondingsVerschilRecord.Credit = (afrondingsVerschil > 0M) ? Math.Abs(afrondingsVerschil) : 0M;

                        nieuwBronbestand.ImportRecords.Add(verschilKey, afrondingsVerschilRecord);
                    }
                }

                // Opslaan
                if (nieuwBronbestand.Datacontainers.Count == 0)
                {
                    // evt. standaard indeling laden
                    LDictionary<string, DataContainer> datacontainers = null;

                    // With no containers from the converter, the standard layout is loaded from
                    // the template path. Outside SQL mode the XML file content is deserialized
                    // directly; in SQL mode the file is read as a Bronbestand and its containers
                    // are taken over.
                    if (!ConfigMgr.LanlerixSQL)
                    {
                        var bestand = new XMLBestand(DirectoryMgr.VolledigPadBronbestandContainerTemplate());
                        bestand.Inlezen();
                        datacontainers = ObjectSerializer.DeserializeObject<LDictionary<string, DataContainer>>(bestand.Inhoud.ToString());
                    }
                    else
                    {
                        var bestand = new Bronbestand(DirectoryMgr.VolledigPadBronbestandContainerTemplate());
                        bestand.Inlezen();
                        datacontainers = bestand.Datacontainers;
                    }

                    // Each top-level container gets the new Bronbestand as owner.
                    // ZetParentDatacontainers is then called with a null parent on the newly
                    // assigned dictionary.
                    foreach (var datacontainer in datacontainers)
                    {
                        datacontainer.Value.Bronbestand = nieuwBronbestand;
                    }

                    nieuwBronbestand.Datacontainers = datacontainers;
                    nieuwBronbestand.ZetParentDatacontainers(null, nieuwBronbestand.Datacontainers);

                    // In this overload, period, client, operational flag, package and export path
                    // are set only when the layout was loaded here. Otherwise the values the
                    // converter produced are kept.
                    nieuwBronbestand.Jaar = jaar;
                    nieuwBronbestand.Maand = maand;
                    nieuwBronbestand.Klantrelatie = klantrelatie;
                    nieuwBronbestand.OperationeleGegevens = operationeleGegevens;
                    nieuwBronbestand.FinancieelPakketBalansOperationeel = converter.FinancieelPakketEnType;
                    nieuwBronbestand.VolledigPadExportbestandBalansOperationeel = volledigPadExportbestand;

                }

                // The RGS classification runs before Opslaan, so the saved file holds its result.
                DataUtilities.RubricerenAlsRGS(opBasisVanKlant, nieuwBronbestand);
                nieuwBronbestand.Opslaan();
            }
            catch (Exception eBroninlezen)
            {
                // Any exception from the steps above is logged and turned into the FoutBijInlezen
                // message with a null result.
                Logger.Write(eBroninlezen);
                foutmelding = Taalmodule.GetInstance().Foutmelding(NaamKlasse, "Aanmaken_FoutBijInlezen");
                return null;
            }

            return nieuwBronbestand;
        }

        /// <summary>
        /// Reads a range of months through a database koppeling for the named package. It calls the
        /// koppeling overload of Aanmaken once per month from maandstart/jaarstart through
        /// maandtm/jaartm and reports progress on the optional form. It returns the last
        /// Bronbestand that was built, or null when none was or when setup fails; foutmelding
        /// carries the reason.
        /// </summary>
        public Bronbestand AanmakenPeriodes(String administratiepakket, String administratie,
                                             FrmProgress progress, KlantrelatieLijst klantrelatielijst,
                                             Klantrelatie klantrelatie, Klantrelatie koppelenals,
                                             Int32 maandstart, Int32 jaarstart, Int32 maandtm,
                                             Int32 jaartm, Boolean nulregelsnietinlezen, Boolean getallenafronden,
                                             String naamformulier, out String foutmelding, Boolean automatisering, Boolean operationeleGegevens)
        {
            String voortgangimporteren = Taalmodule.GetInstance().ControlTekst("FrmInlezenAdministratie", "VoortgangInlezenData", "Inlezen gegevens");
            String foutmeldingen = "";

            foutmelding = "";
            Bronbestand koppeldBronbestand = null;

            // Periods are built as yyyyMM strings with the month padded to two digits, so a plain
            // string compare orders them. Example: 2024/3 against 2023/12 gives 202403 > 202312,
            // so the start lies after the end and the method stops.
            String importstartperiode = jaarstart.ToString() + maandstart.ToString("00");
            String importeindperiode = jaartm.ToString() + maandtm.ToString("00");

            if (String.Compare(importstartperiode, importeindperiode) > 0)
            {
                // When Melding returns an empty text, a fixed message is used instead.
                foutmelding = Taalmodule.GetInstance().Melding(naamformulier, "DBKoppelingEindVoorStart");
                if (String.IsNullOrEmpty(foutmelding))
                {
                    foutmelding = "De door u opgegeven startperiode ligt voor de eindperiode.";
                }
                return null;
            }

            PakketKoppelingMainBase koppeling = null;
            // Kostenplaatsadministraties use their own koppeling dictionary; the package name is
            // the key in both.
            if (klantrelatie.Kostenplaatsadministratie)
            {
                if (AdministratieConverterFactory.GetInstance().DatabasePakketKoppelingenVoorKostenplaatsen.ContainsKey(administratiepakket))
                {
                    koppeling = AdministratieConverterFactory.GetInstance().DatabasePakketKoppelingenVoorKostenplaatsen[administratiepakket];
                }
            }
            else
            {
                if (AdministratieConverterFactory.GetInstance().DatabasePakketKoppelingen.ContainsKey(administratiepakket))
                {
                    koppeling = AdministratieConverterFactory.GetInstance().DatabasePakketKoppelingen[administratiepakket];
                }
            }

            // The fixed text is also used when the returned text contains 'Melding niet
            // gevonden:'.
            if (koppeling == null)
            {
                foutmelding = Taalmodule.GetInstance().Melding(naamformulier, "DBKoppelingPakketNietGevonden");
                if ((String.IsNullOrEmpty(foutmelding)) || (foutmelding.Contains("Melding niet gevonden:")))
                {
                    foutmelding = "Opgegeven pakket niet gevonden.";
                }
                return null;
            }

            koppeling.Administratie = administratie;

            koppeling.KlantRelatie = (klantrelatie);

            // With automatisering, the stored login data are put into the koppeling's form and
            // SettingChanged is called on it. Interactively, the form's current entries are stored
            // instead. Either way this happens before Validate.
            if (automatisering)
            {
                DataUtilities.Opvragen_Inloggegevens(klantrelatie, koppeling.Formulier, operationeleGegevens);
                ((ObriZa.Forms.BaseFormDatabase)koppeling.Formulier).SettingChanged();
            }
            else
            {
                DataUtilities.Opslaan_Inloggegevens(klantrelatie, koppeling.Formulier, operationeleGegevens);
            }

            // Validate returns a message key, empty when valid. The key is translated under the
            // package ID.
            String failedvalidation = koppeling.Validate();
            if (!String.IsNullOrEmpty(failedvalidation))
            {
                foutmelding = Taalmodule.GetInstance().Melding(koppeling.PakketID, failedvalidation);
                return null;
            }

            // Months per year for the walk below. A quarterly client (Key 4) still walks all
            // twelve months; the koppeling overload of Aanmaken skips months that do not close a
            // quarter.
            Int32 maandenperjaar = klantrelatie.AantalPeriodes.Key;
            if (klantrelatie.AantalPeriodes.Key == 4)
            {
                maandenperjaar = 12;
            }
            // Both preparation calls run once for the whole range, the parameterless one first,
            // before any period is read.
            koppeling.VoorbereidenInlezen();
            koppeling.VoorbereidenInlezen(maandstart, jaarstart, maandtm, jaartm);
            if (progress != null)
            {
                koppeling.Progress = progress;
            }

            // The first walk only counts periods for the progress percentage. Example with 12
            // months per year: 11/2023 to 2/2024 visits 11, 12, 1 and 2, so maxperiodes is 4. The
            // start check above ensures at least one pass.
            Double maxperiodes = 0;
            Int32 doorlooppeljaar = jaarstart;
            Int32 doorlooppelmaand = maandstart;
            while ((doorlooppeljaar < jaartm) || ((doorlooppelmaand <= maandtm) && (doorlooppeljaar <= jaartm)))
            {
                maxperiodes++;

                doorlooppelmaand++;
                if (doorlooppelmaand > maandenperjaar)
                {
                    doorlooppelmaand = 1;
                    doorlooppeljaar++;
                }
            }

            Double teller = 0;
            doorlooppeljaar = jaarstart;
            doorlooppelmaand = maandstart;
            // The second walk uses the same stepping and reads each period in turn.
            while ((doorlooppeljaar < jaartm) || ((doorlooppelmaand <= maandtm) && (doorlooppeljaar <= jaartm)))
            {
                // No preconverter and no file path are given, so the koppeling supplies the
                // records. koppelenals goes in as opBasisVanKlant.
                var nieuwbronbestand = Aanmaken((PreConverterDbMain)null, "", koppeling, klantrelatielijst, klantrelatie,
                                                koppelenals, doorlooppelmaand, doorlooppeljaar, out foutmelding, nulregelsnietinlezen, getallenafronden, operationeleGegevens);
                // A null result without a message is skipped, and the last file built is kept.
                // This happens for a quarterly client's non-closing month or a period with no
                // rows.
                if (nieuwbronbestand != null)
                {
                    koppeldBronbestand = nieuwbronbestand;
                }
                if (!String.IsNullOrEmpty(foutmelding))
                {
                    // Interactive runs stop at the first failing period with a generic message.
                    // Automated runs continue and keep only the most recent message.
                    if (!automatisering)
                    {
                        foutmelding = Taalmodule.GetInstance().Foutmelding(naamformulier, "DBKoppelingInlezenError");
                        return null;
                    }
                    foutmeldingen = foutmelding;
                }

                teller++;
                // Fraction of periods done. The label truncates it to a whole percent; for
                // example, 2 of 3 gives 66%.
                Double percentage = teller / maxperiodes;
                if (progress != null)
                {
                    progress.ToonProgressie(percentage, $"{(Int32)(percentage * 100.0)}%", voortgangimporteren);
                }

                doorlooppelmaand++;
                if (doorlooppelmaand > maandenperjaar)
                {
                    doorlooppelmaand = 1;
                    doorlooppeljaar++;
                }
            }
            // Automated runs return the most recent failure message, or an empty text when no
            // period failed.
            if (automatisering)
            {
                foutmelding = foutmeldingen;
            }
            return koppeldBronbestand;
        }

        /// <summary>
        /// Inlezen van de gegevens uit een exportbestand, conversie naar bruikbare data en aanmaken van het bronbestand.
        /// </summary>
        /// <param name="administratieConverter">Administratie converter op basis van een preconfigureerd financieel pakket</param>
        /// <param name="volledigPadExportbestand">Volledig pad met bestandsnaam en extensie van het exportbestand</param>
        /// <param name="klantrelatielijst">Lijst met klantrelaties. Benodigd voor evt. kostenplaatsadministraties.</param>
        /// <param name="klantrelatie">Informatie aangaande de klantrelatie</param>
        /// <param name="opBasisVanKlant">Als de ingelezen administratie op basis van deze klant wordt aangemaakt dan als template gebruiken</param> 
        /// <param name="maand">Maand van de te converteren administratie</param>
        /// <param name="jaar">Jaar van de te converteren administratie</param>
        /// <param name="foutmelding">Eventuele foutmelding</param>
        /// <param name="nulRegelsNietInlezen">True om regels met bedrag van nul niet in te lezen</param>
        /// <param name="getallenAfronden">True om getallen af te ronden tot gehele waarden</param>
        /// <returns>Bronbestand of null</returns>
        public Bronbestand Aanmaken(PreConverterDbMain administratieConverter, String volledigPadExportbestand, PakketKoppelingMainBase koppeling, KlantrelatieLijst klantrelatielijst, Klantrelatie klantrelatie, Klantrelatie opBasisVanKlant, Int32 maand, Int32 jaar, out String foutmelding, Boolean nulRegelsNietInlezen, Boolean getallenAfronden, Boolean operationeleGegevens)
        {
            foutmelding = String.Empty;
            Bronbestand nieuwBronbestand = null;

            try
            {
                // Converts the calendar month into a period of the client's book year for the
                // koppeling. For 12 or 4 periods the start period is subtracted, and a result
                // below 1 wraps into the previous book year. Example: StartPeriode 3 with maand 2
                // gives -1, so period 11 of jaar - 1; maand 5 gives period 2 of jaar.
                Int32 lInarbeidsMaand = maand;
                Int32 inarbeidsJaar = jaar;
                if ((klantrelatie.AantalPeriodes.Key == 12) || (klantrelatie.AantalPeriodes.Key == 4))
                {                     // KL nog in arbeidsBoekjaar en ingelezen maand wordt met starperiode verminderd
                    lInarbeidsMaand -= klantrelatie.StartPeriode;
                    if (lInarbeidsMaand < 1) // Ingelezen maand < stertperiode, dus periode ligt in vorig Boekjaar
                    {
                        lInarbeidsMaand += 12; //inlezenmaand is altijd op 12 gebaseerd
                        inarbeidsJaar -= 1;
                    }
                }
                // For a quarterly client only book-year months that are a multiple of 3 are read,
                // and they become a quarter number. The others return null with an empty
                // foutmelding. Example: StartPeriode 0 with maand 6 gives quarter 2; maand 5 is
                // skipped.
                if (klantrelatie.AantalPeriodes.Key == 4) // Indien KL met kwartalen, moet de ingelezen maand  via nr(0-3) worden bepaald.
                {
                    if ((lInarbeidsMaand % 3) == 0)
                    {
                        lInarbeidsMaand = lInarbeidsMaand / 3;
                    }
                    else
                    {
                        return nieuwBronbestand;
                    }
                }

                // Rows come from the koppeling when one is given, else from the preconverter's
                // export file. The shifted period goes only to the koppeling; every later step
                // uses the calendar maand and jaar.
                DataTable records;
                if (koppeling != null)
                {
                    records = koppeling.Inlezen(lInarbeidsMaand, inarbeidsJaar);
                }
                else
                {
                    records = administratieConverter.ConverteerExportBestand(volledigPadExportbestand);
                }
                // An empty read returns null before any kostenplaats data is removed.
                if (records.Rows.Count == 0)
                {
                    return nieuwBronbestand;
                }

                if (!ConfigMgr.LanlerixSQL)
                {
                    // Wis hier eerst alle kostenplaatsadministraties
                    if (klantrelatie.Kostenplaatsadministratie)
                    {
                        // Every client whose Moederbedrijf_ID equals this client's Handelsnaam
                        // loses its kostenplaats file for the calendar period. This happens before
                        // the conversion runs.
                        foreach (var kp in klantrelatielijst.Where(x => x.Moederbedrijf_ID == klantrelatie.Handelsnaam).ToList())
                        {
                            if (File.Exists(DirectoryMgr.VolledigPadVanKostenplaatsenbestand(kp, maand, jaar)))
                            {
                                File.Delete(DirectoryMgr.VolledigPadVanKostenplaatsenbestand(kp, maand, jaar));
                            }
                        }
                    }
                }
                else
                {
                    if (klantrelatie.Kostenplaatsadministratie)
                    {
                        // In SQL mode, the client's stored source data for the period are removed
                        // through DataUtilities instead, for the BronSoort of the koppeling or the
                        // preconverter.
                        DataUtilities.VerwijderBrongegevensPeriode(klantrelatie, maand, jaar, koppeling != null ? koppeling.BronSoort : administratieConverter.BronSoort);
                    }
                }
                if (records != null)
                {
                    // The template is chosen in the same order as in the export-file overload.
                    Bronbestand voorbeeldbronbestand = null;
                    if (opBasisVanKlant != null)
                    {
                        if (opBasisVanKlant.Handelsnaam != DataUtilities.RGS_Handelsnaam)
                        {
                            voorbeeldbronbestand = (String.IsNullOrEmpty(DirectoryMgr.VolledigPadVoorbeeldBronbestand(opBasisVanKlant, maand, jaar)) ? null : new Bronbestand(DirectoryMgr.VolledigPadVoorbeeldBronbestand(opBasisVanKlant, maand, jaar)));
                        }
                    }
                    else
                    {
                        if (DataUtilities.BestaatBronbestand(klantrelatie, DirectoryMgr.VolledigPadVanBronbestand(klantrelatie.Handelsnaam, maand, jaar)))
                        {
                            voorbeeldbronbestand = (String.IsNullOrEmpty(DirectoryMgr.VolledigPadLaatsteBronbestand(klantrelatie.Handelsnaam)) ? null : new Bronbestand(DirectoryMgr.VolledigPadVanBronbestand(klantrelatie.Handelsnaam, maand, jaar)));
                        }
                        else
                        {
                            voorbeeldbronbestand = (String.IsNullOrEmpty(DirectoryMgr.VolledigPadVoorbeeldBronbestand(klantrelatie, maand, jaar)) ? null : new Bronbestand(DirectoryMgr.VolledigPadVoorbeeldBronbestand(klantrelatie, maand, jaar)));
                        }
                    }
                    if (voorbeeldbronbestand != null)
                    {
                        // Unlike the export-file overload, the template also gets this client and
                        // an empty export path.
                        voorbeeldbronbestand.Inlezen();
                        voorbeeldbronbestand.Klantrelatie = klantrelatie;
                        voorbeeldbronbestand.OperationeleGegevens = operationeleGegevens;
                        voorbeeldbronbestand.VolledigPadExportbestandBalansOperationeel = "";

                        // With a template from another client, the journal amounts of all its
                        // containers are set to zero on both sides, so the new file does not start
                        // with them.
                        if (opBasisVanKlant != null)
                        {
                            foreach (var specDc in voorbeeldbronbestand.DataContainersAlsPlatteLijst.Values)
                            {
                                specDc.BedragJournaliseringCredit = 0;
                                specDc.BedragJournaliseringDebet = 0;
                            }
                        }
                    }

                    // Both branches call the static ConverterenDBKoppeling. They differ only in
                    // where the package ID and BronSoort come from.
                    if (koppeling != null)
                    {
                        nieuwBronbestand = AdministratieConverter.ConverterenDBKoppeling(records, voorbeeldbronbestand, klantrelatielijst, klantrelatie, maand, jaar, koppeling.PakketID, nulRegelsNietInlezen, koppeling.BronSoort, opBasisVanKlant);
                    }
                    else
                    {
                        nieuwBronbestand = AdministratieConverter.ConverterenDBKoppeling(records, voorbeeldbronbestand, klantrelatielijst, klantrelatie, maand, jaar, administratieConverter.IdFinancieelPakket, nulRegelsNietInlezen, administratieConverter.BronSoort, opBasisVanKlant);
                    }

                    // Rounding and balancing work as in the export-file overload: loose records
                    // and records in containers whose Id starts with 0. or 1. are rounded and
                    // summed onto key 9999999999.
                    if (getallenAfronden)
                    {
                        Decimal afrondingsVerschil = 0;
                        foreach (ImportRecord record in nieuwBronbestand.ImportRecords.Values)
                        {
                            if (record.GrootboekNr != "9999999999")
                            {
                                record.Debet = Math.Round(record.Debet, 0);
                                record.Credit = Math.Round(record.Credit, 0);

                                afrondingsVerschil += record.Bedrag;
                            }
                        }

                        foreach (KeyValuePair<String, DataContainer> dcRecord in nieuwBronbestand.LijstVanImportRecIdEnDataContainerComb)
                        {
                            if (dcRecord.Key != "9999999999")
                            {
                                if ((dcRecord.Value.Id.StartsWith("0.")) || (dcRecord.Value.Id.StartsWith("1.")))
                                {
                                    ImportRecord dcImportRecord = dcRecord.Value.Rubricering[dcRecord.Key];
                                    dcImportRecord.Debet = Math.Round(dcImportRecord.Debet, 0);
                                    dcImportRecord.Credit = Math.Round(dcImportRecord.Credit, 0);

                                    afrondingsVerschil += dcImportRecord.Bedrag;
                                }
                            }
                        }

                        String verschilKey = "9999999999";
                        if (nieuwBronbestand.ImportRecords.ContainsKey(verschilKey))
                        {
                            ImportRecord afrondingsVerschilRecord = nieuwBronbestand.ImportRecords[verschilKey];
                            afrondingsVerschilRecord.Debet = (afrondingsVerschil > 0M) ? 0M : Math.Abs(afrondingsVerschil);
                            afrondingsVerschilRecord.Credit = (afrondingsVerschil > 0M) ? Math.Abs(afrondingsVerschil) : 0M;
                        }
                        else if (nieuwBronbestand.LijstVanImportRecIdEnDataContainerComb.ContainsKey(verschilKey))
                        {
                            ImportRecord afrondingsVerschilRecord = nieuwBronbestand.LijstVanImportRecIdEnDataContainerComb[verschilKey].Rubricering[verschilKey];
                            afrondingsVerschilRecord.Debet = (afrondingsVerschil > 0M) ? 0M : Math.Abs(afrondingsVerschil);
                            afrondingsVerschilRecord.Credit = (afrondingsVerschil > 0M) ? Math.Abs(afrondingsVerschil) : 0M;
                        }
                        else
                        {
                            ImportRecord afrondingsVerschilRecord = new ImportRecord { GrootboekNr = verschilKey, Omschrijving = "Afrondingsverschil door afronden tot gehele getallen" };
                            afrondingsVerschilRecord.Debet = (afrondingsVerschil > 0M) ? 0M : Math.Abs(afrondingsVerschil);
                            afrondingsVerschilRecord.Credit = (afrondingsVerschil > 0M) ? Math.Abs(afrondingsVerschil) : 0M;

                            nieuwBronbestand.ImportRecords.Add(verschilKey, afrondingsVerschilRecord);
                        }
                    }
                    else
                    {
                        // Without rounding, every record under the balancing key is removed, both
                        // the loose ones and those in every container of the flat list, so no
                        // balancing entry remains.
                        nieuwBronbestand.ImportRecords.RemoveAll(x => x.Key == "9999999999");
                        foreach (var dc in nieuwBronbestand.DataContainersAlsPlatteLijst)
                        {
                            dc.Value.Rubricering.RemoveAll(x => x.Key == "9999999999");
                        }
                    }

                    // Opslaan
                    if (nieuwBronbestand.Datacontainers.Count == 0)
                    {
                        // evt. standaard indeling laden
                        LDictionary<string, DataContainer> datacontainers = null;

                        // The standard layout is loaded the same way as in the export-file
                        // overload, by XML deserialization outside SQL mode or through a
                        // Bronbestand in SQL mode.
                        if (!ConfigMgr.LanlerixSQL)
                        {
                            var bestand = new XMLBestand(DirectoryMgr.VolledigPadBronbestandContainerTemplate());
                            bestand.Inlezen();
                            datacontainers = ObjectSerializer.DeserializeObject<LDictionary<string, DataContainer>>(bestand.Inhoud.ToString());
                        }
                        else
                        {
                            var bestand = new Bronbestand(DirectoryMgr.VolledigPadBronbestandContainerTemplate());
                            bestand.Inlezen();
                            datacontainers = bestand.Datacontainers;
                        }

                        foreach (var datacontainer in datacontainers)
                        {
                            datacontainer.Value.Bronbestand = nieuwBronbestand;
                        }

                        nieuwBronbestand.Datacontainers = datacontainers;
                        nieuwBronbestand.ZetParentDatacontainers(null, nieuwBronbestand.Datacontainers);
                    }

                    // Unlike the export-file overload, period and client are set whether or not
                    // the layout was loaded here.
                    nieuwBronbestand.Jaar = jaar;
                    nieuwBronbestand.Maand = maand;
                    nieuwBronbestand.Klantrelatie = klantrelatie;
                    // From a koppeling, the administration name is the koppeling's Administratie,
                    // replaced by its import file path when that is set, and the export path stays
                    // empty. From a preconverter, the export path is kept.
                    if (koppeling != null)
                    {
                        nieuwBronbestand.OperationeleGegevens = operationeleGegevens;
                        nieuwBronbestand.FinancieelPakketBalansOperationeel = koppeling.FinancieelPakket;
                        nieuwBronbestand.VolledigPadExportbestandBalansOperationeel = "";
                        nieuwBronbestand.Administratienaam = koppeling.Administratie;
                        if (!String.IsNullOrEmpty(koppeling.VolledigPadImportbestand))
                        {
                            nieuwBronbestand.Administratienaam = koppeling.VolledigPadImportbestand;
                        }
                    }
                    else
                    {
                        nieuwBronbestand.OperationeleGegevens = operationeleGegevens;
                        nieuwBronbestand.FinancieelPakketBalansOperationeel = administratieConverter.FinancieelPakketEnType;
                        nieuwBronbestand.VolledigPadExportbestandBalansOperationeel = volledigPadExportbestand;
                    }

                    // The RGS classification runs before Opslaan, as in the other overload.
                    DataUtilities.RubricerenAlsRGS(opBasisVanKlant, nieuwBronbestand);
                    nieuwBronbestand.Opslaan();
                }
            }
            catch (DBException edb)
            {
                // A DBException carries its own message key, which is translated here. This catch
                // does not return, so whatever nieuwBronbestand holds at that point is returned
                // together with the message.
                Logger.Write(edb);
                Logger.Write(new { Melding = "Error bij inlezen van databasekoppeling", Periode = maand.ToString().PadLeft(2, '0') + " - " + jaar.ToString() });
                foutmelding = Taalmodule.GetInstance().Foutmelding(NaamKlasse, edb.ErrorKey);
            }
            catch (Exception eBroninlezen)
            {
                // Other failures are logged with the period written as MM - yyyy, for example 03 -
                // 2024, and give a null result.
                Logger.Write(eBroninlezen);
                Logger.Write(new { Melding = "Error bij inlezen van databasekoppeling", Periode = maand.ToString().PadLeft(2, '0') + " - " + jaar.ToString() });
                foutmelding = Taalmodule.GetInstance().Foutmelding(NaamKlasse, "Aanmaken_FoutBijInlezen");
                return null;
            }

            return nieuwBronbestand;
        }

        /// <summary>
        /// Inlezen van de gegevens uit een exportbestand, conversie naar bruikbare data en aanmaken van het budgetbestand.
        /// </summary>
        /// <param name="administratieConverter">Administratie converter op basis van een preconfigureerd financieel pakket</param>
        /// <param name="volledigPadExportbestand">Volledig pad met bestandsnaam en extensie van het exportbestand</param>
        /// <param name="koppeling">Een koppeling</param>
        /// <param name="klantrelatielijst">Lijst met klantrelaties. Benodigd voor evt. kostenplaatsadministraties.</param>
        /// <param name="klantrelatie">Informatie aangaande de klantrelatie</param>
        /// <param name="maand">Maand van de te converteren administratie</param>
        /// <param name="jaar">Jaar van de te converteren administratie</param>
        /// <param name="foutmelding">Eventuele foutmelding</param>
        /// <returns>Het laatste bronbestand van de klantrelatie of null</returns>
        public Bronbestand AanmakenBudget(PreConverterBudget administratieConverter, String volledigPadExportbestand, PakketKoppelingMainBase koppeling, KlantrelatieLijst klantrelatielijst, Klantrelatie klantrelatie, Int32 maand, Int32 jaar, out String foutmelding, ScenarioItem scenarioitem, Boolean operationeleGegevens, Boolean getallenAfronden = false)
        {
            // Stores the scenario and reads one period's budget rows from a koppeling or a budget
            // preconverter. It then removes that period's existing budget files, converts the rows
            // into a BudgetBestand and saves it. The return value is the template Bronbestand, the
            // client's latest file, not the budget file, and foutmelding tells the outcome.
            foutmelding = String.Empty;

            // Upserts the scenario by Code: an existing entry gets the passed description,
            // otherwise a new entry is added. The list is saved before any reading, so it stays
            // stored even when a later step fails.
            List<ScenarioItem> scenarios = DataUtilities.Opvragen_Scenariogegevens(klantrelatie);
            var currentScenarioItem = scenarios.Where(x => x.Code == scenarioitem.Code).FirstOrDefault();
            if (currentScenarioItem == null)
            {
                currentScenarioItem = new ScenarioItem();
                scenarios.Add(currentScenarioItem);
            }
            currentScenarioItem.Code = scenarioitem.Code;
            currentScenarioItem.Omschrijving = scenarioitem.Omschrijving;
            DataUtilities.Opslaan_Scenariogegevens(klantrelatie, scenarios);

            // The template is the last path in the last book-year group of the client's
            // Bronbestand paths. It is read in full before the try block, so the handlers below do
            // not cover these steps.
            BronbestandPadLijst pl = new BronbestandPadLijst(klantrelatie);
            pl.Inlezen();
            Bronbestand voorbeeldbronbestand = new Bronbestand(pl.BestandenBijBoekjaar.Last().Value.Last());
            voorbeeldbronbestand.Inlezen();

            BudgetBestand nieuwBudgetbestand = null;
            try
            {
                DataTable exportRecords = null;
                // Same book-year shift and quarter filter as in Aanmaken. A skipped month returns
                // null with an empty foutmelding, after the scenario was already saved.
                Int32 lInarbeidsMaand = maand;
                Int32 inarbeidsJaar = jaar;
                if ((klantrelatie.AantalPeriodes.Key == 12) || (klantrelatie.AantalPeriodes.Key == 4))
                {                     // KL nog in arbeidsBoekjaar en ingelezen maand wordt met starperiode verminderd
                    lInarbeidsMaand -= klantrelatie.StartPeriode;
                    if (lInarbeidsMaand < 1) // Ingelezen maand < stertperiode, dus periode ligt in vorig Boekjaar
                    {
                        lInarbeidsMaand += 12; //inlezenmaand is altijd op 12 gebaseerd
                        inarbeidsJaar -= 1;
                    }
                }
                if (klantrelatie.AantalPeriodes.Key == 4) // Indien KL met kwartalen, moet de ingelezen maand  via nr(0-3) worden bepaald.
                {
                    if ((lInarbeidsMaand % 3) == 0)
                    {
                        lInarbeidsMaand = lInarbeidsMaand / 3;
                    }
                    else
                    {
                        return null;
                    }
                }

                // Basisbestand is only the starting value; the BronSoort of the koppeling or
                // preconverter replaces it.
                BronSoort bronsoort = BronSoort.Basisbestand;
                // A read failure is caught and logged here, and the method returns null before
                // anything is deleted.
                try
                {
                    if (koppeling != null)
                    {
                        bronsoort = koppeling.BronSoort;
                        exportRecords = koppeling.Inlezen(lInarbeidsMaand, inarbeidsJaar);
                    }
                    else
                    {
                        bronsoort = administratieConverter.BronSoort;
                        exportRecords = administratieConverter.ConverteerExportBestand(volledigPadExportbestand);
                    }
                }
                catch (Exception ex)
                {
                    Logger.Write(ex);
                    foutmelding = Taalmodule.GetInstance().Foutmelding(NaamKlasse, "Aanmaken_FoutBijInlezen");
                    return null;
                }

                // Removal happens only after a successful read. Outside SQL mode it removes the
                // client's budget file for the period, keyed by the stored scenario item, and each
                // kostenplaats client's file, keyed by the passed scenarioitem. In SQL mode the
                // kostenplaats budget data are removed through DataUtilities.
                if (!ConfigMgr.LanlerixSQL)
                {
                    // Wis hier eerst de betreffende periode
                    if (File.Exists(DirectoryMgr.VolledigPadVanBudgetBestand(klantrelatie.Handelsnaam, maand, jaar, currentScenarioItem)))
                    {
                        File.Delete(DirectoryMgr.VolledigPadVanBudgetBestand(klantrelatie.Handelsnaam, maand, jaar, currentScenarioItem));
                    }
                    // Wis hier eerst alle kostenplaatsadministraties
                    if (klantrelatie.Kostenplaatsadministratie)
                    {
                        foreach (var kp in klantrelatielijst.Where(x => x.Moederbedrijf_ID == klantrelatie.Handelsnaam).ToList())
                        {
                            if (File.Exists(DirectoryMgr.VolledigPadVanBudgetBestand(kp.Handelsnaam, maand, jaar, scenarioitem)))
                            {
                                File.Delete(DirectoryMgr.VolledigPadVanBudgetBestand(kp.Handelsnaam, maand, jaar, scenarioitem));
                            }
                        }
                    }
                }
                else
                {
                    if (klantrelatie.Kostenplaatsadministratie)
                    {
                        DataUtilities.VerwijderBudgetgegevensPeriode(klantrelatie, maand, jaar, scenarioitem, koppeling != null ? koppeling.BronSoort : administratieConverter.BronSoort);
                    }
                }

                // When ConfigMgr.BudgetBronbestand is set, the budget Bronbestand file for the
                // period and scenario is removed too, in either mode.
                if (ConfigMgr.BudgetBronbestand)
                {
                    string pad = DirectoryMgr.VolledigPadVanBudgetBronbestand(klantrelatie.Handelsnaam, maand, jaar, scenarioitem);
                    if (File.Exists(pad))
                    {
                        File.Delete(pad);
                    }
                }

                // Only a non-empty read is converted. With no rows the old files are already gone,
                // and nieuwBudgetbestand stays null.
                if (exportRecords != null && exportRecords.Rows.Count > 0)
                {
                    nieuwBudgetbestand = AdministratieConverter.ConverterenDBKoppelingBudget(exportRecords, voorbeeldbronbestand, klantrelatielijst, klantrelatie, maand, jaar, scenarioitem, bronsoort, getallenAfronden);
                }
            }
            catch (DBException edb)
            {
                // This catch does not return, so control reaches the check on nieuwBudgetbestand
                // below. If nieuwBudgetbestand is still null there, the message key set in the
                // else branch replaces this message.
                Logger.Write(edb);
                Logger.Write(new { Melding = "Error bij inlezen van databasekoppeling", Periode = maand.ToString().PadLeft(2, '0') + " - " + jaar.ToString() });
                foutmelding = Taalmodule.GetInstance().Foutmelding(NaamKlasse, edb.ErrorKey);
            }
            catch (Exception eBroninlezen)
            {
                Logger.Write(eBroninlezen);
                Logger.Write(new { Melding = "Error bij inlezen van databasekoppeling", Periode = maand.ToString().PadLeft(2, '0') + " - " + jaar.ToString() });
                foutmelding = Taalmodule.GetInstance().Foutmelding(NaamKlasse, "Aanmaken_FoutBijInlezen");
                return null;
            }

            // Period, package and export path are set on the budget file before Opslaan.
            // OperationeleGegevens and the administration name are set only for a koppeling.
            if (nieuwBudgetbestand != null)
            {
                nieuwBudgetbestand.Jaar = jaar;
                nieuwBudgetbestand.Maand = maand;
                if (koppeling != null)
                {
                    nieuwBudgetbestand.OperationeleGegevens = operationeleGegevens;
                    nieuwBudgetbestand.FinancieelPakketBalansOperationeel = koppeling.FinancieelPakket;
                    nieuwBudgetbestand.VolledigPadExportbestandBalansOperationeel = "";
                    nieuwBudgetbestand.Administratienaam = koppeling.Administratie;
                }
                else
                {
                    nieuwBudgetbestand.FinancieelPakketBalansOperationeel = administratieConverter.FinancieelPakketEnType;
                    nieuwBudgetbestand.VolledigPadExportbestandBalansOperationeel = volledigPadExportbestand;
                }

                nieuwBudgetbestand.Opslaan();
            }
            else
            {
                // This is a message key, not display text.
                foutmelding = "GeenBudgetgegevensGevonden";
            }

            // The caller receives the template Bronbestand whether or not a budget file was
            // written.
            return voorbeeldbronbestand;
        }

        #endregion Other

        /// <summary>
        /// Kopieert de op- en afhaalposten van koppelenAls naar bijwerken.
        /// </summary>
        /// <param name="koppelenAls">Bronbestand dat als template dient</param>
        /// <param name="bijwerken">Bronbestand dat bijgewerkt moet worden</param>
        public void RubriceringBijwerken(Bronbestand koppelenAls, Bronbestand bijwerken)
        {
            // Niet nodig om bestand met zichzelf te kopieren
            if (koppelenAls.Equals(bijwerken))
            {
                // Equal inputs leave bijwerken unchanged and unsaved.
                return;
            }

            // Both maps go from import record key to the container holding that record. The
            // template's map drives both passes below.
            Dictionary<String, DataContainer> teWijzigenRecords = bijwerken.LijstVanImportRecIdEnDataContainerComb;
            Dictionary<String, DataContainer> dcRecords = koppelenAls.LijstVanImportRecIdEnDataContainerComb;

            // Pass 1 handles keys placed in the template but not in bijwerken. A loose record of
            // bijwerken with that key is moved into a container. Otherwise a copy of the
            // template's record is made with Debet and Credit set to zero, so only the placement
            // comes from the template.
            IEnumerable<KeyValuePair<String, DataContainer>> nieuweRecords = dcRecords.Where(record => !teWijzigenRecords.ContainsKey(record.Key));
            foreach (var record in nieuweRecords)
            {
                // The record's position in the template container is reused as the insert
                // position. Example: the template holds A, B, C and bijwerken's container holds A,
                // C. B gets index 1, Count 2 > 1, so it is inserted to give A, B, C; had the
                // container held only A, B would be appended.
                int index = dcRecords[record.Key].Rubricering.FindIndex(IR => IR.Key.Equals(record.Key));

                ImportRecord importrecord;
                if (bijwerken.ImportRecords.ContainsKey(record.Key))
                {
                    importrecord = bijwerken.ImportRecords[record.Key];
                    bijwerken.ImportRecords.Remove(record.Key);
                }
                else
                {
                    importrecord = new ImportRecord(record.Value.Rubricering[record.Key]);
                    importrecord.Debet = 0;
                    importrecord.Credit = 0;
                }

                // The target is bijwerken's container with the same Id as the template's
                // container.
                DataContainer dc = bijwerken.ZoekDataContainer(record.Value.Id);
                if ((index >= 0) && (dc.Rubricering.Count > index))
                {
                    dc.Rubricering.Insert(index, new KeyValueComb<string, ImportRecord>(record.Key, importrecord));
                }
                else
                {
                    dc.Rubricering.Add(record.Key, importrecord);
                }
            }

            // Pass 2 handles keys placed in both files. Each is moved to the container with the
            // template's Id at the template's position, keeping bijwerken's own record and
            // amounts.
            var wijzigendeRecords = dcRecords.Where(record => teWijzigenRecords.ContainsKey(record.Key));
            foreach (var record in wijzigendeRecords)
            {
                string dcKey = record.Key;
                DataContainer currentDc = teWijzigenRecords[dcKey];
                ImportRecord importrecord = currentDc.Rubricering[dcKey];

                int index = dcRecords[record.Key].Rubricering.FindIndex(IR => IR.Key.Equals(record.Key));

                // The record is removed before the target is looked up and the insert made. A
                // record staying in the same container is then not held twice, and the index
                // applies to the list without it.
                currentDc.Rubricering.Remove(dcKey);
                DataContainer dc = bijwerken.ZoekDataContainer(record.Value.Id);
                if ((index >= 0) && (dc.Rubricering.Count > index))
                {
                    dc.Rubricering.Insert(index, new KeyValueComb<string, ImportRecord>(dcKey, importrecord));
                }
                else
                {
                    dc.Rubricering.Add(dcKey, importrecord);
                }
            }

            // Containers are paired by key. Naming settings are copied where the manual name
            // differs, or where bijwerken's container holds records and the flag for naming after
            // the first import record differs.
            var datacontainers = from dcKoppelAls in koppelenAls.DataContainersAlsPlatteLijst
                                 join dcBijwerken in bijwerken.DataContainersAlsPlatteLijst on dcKoppelAls.Key equals dcBijwerken.Key
                                  select new { dcKoppelAls, dcBijwerken } into b
                                  where ((! b.dcKoppelAls.Value.HandmatigToegewezenNaam.Equals(b.dcBijwerken.Value.HandmatigToegewezenNaam)) || ((b.dcBijwerken.Value.Rubricering.Count > 0) && (b.dcBijwerken.Value.GebruikNaamEersteImportRecordTreeNode != b.dcKoppelAls.Value.GebruikNaamEersteImportRecordTreeNode)))
                                  select b.dcKoppelAls;
            foreach (var dc in datacontainers)
            {
                bijwerken.DataContainersAlsPlatteLijst[dc.Key].GebruikNaamEersteImportRecordTreeNode = dc.Value.GebruikNaamEersteImportRecordTreeNode;
                bijwerken.DataContainersAlsPlatteLijst[dc.Key].HandmatigToegewezenNaam = dc.Value.HandmatigToegewezenNaam;
            }
            // Marked as classified and saved right after the changes.
            bijwerken.IsGerubriceerd = true;
            bijwerken.Opslaan();
        }
    }
}
