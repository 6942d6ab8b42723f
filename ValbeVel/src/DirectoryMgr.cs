using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Reflection;
using BelvaRix;
using BelvaRix.Extensions;

namespace ValbeVel
{
   /// <summary>
   /// Directory manager.
   /// </summary>
   public static class DirectoryMgr
   {
      /// <summary>
      /// Onderliggende map van administratiebestanden.
      /// </summary>
      private const string SUBDIR_ADMINISTRATIEBESTANDEN = "Administratie en Config Bestanden";
      /// <summary>
      /// Onderliggende map met taalbestanden.
      /// </summary>
      private const string SUBDIR_TAALBESTANDEN = "Taal";
      /// <summary>
      /// Onderliggende map met conversiefilters.
      /// </summary>
      private const string SUBDIR_CONVERSIEFILTERS = "Conversie";
      /// <summary>
      /// Subdirectory rapport templates.
      /// </summary>
      private const string SUBDIR_RAPP_TEMPLATES = "Rapportagetemplates";
      /// <summary>
      /// Onderliggende map releasenotes.
      /// </summary>
      private const string SUBDIR_RELEASENOTES = "Mededelingen";
      /// <summary>
      /// Subdirectory rapport templates consolidaties.
      /// </summary>
      private const string SUBDIR_RAPP_TEMPLATES_CONSOLIDATIE = "Consolidaties";
      /// <summary>
      /// Subdirectory rapport templates kostenplaatsen.
      /// </summary>
      private const string SUBDIR_RAPP_TEMPLATES_KOSTENPLAATS = "Kostenplaatsen";
      /// <summary>
      /// Subdirectory rapport templates financiële analyse.
      /// </summary>
      private const string SUBDIR_RAPP_TEMPLATES_FINANALYSE = "Analyse";
      /// <summary>
      /// Subdirectory rapport templates verenigingen.
      /// </summary>
      private const string SUBDIR_RAPP_TEMPLATES_VERENIGING = "Verenigingen";
      /// <summary>
      /// Administratiebestanden.
      /// </summary>
      private const string SUBDIR_ADMINISTRATIE = "Administratie";
      /// <summary>
      /// Bronbestanden
      /// </summary>
      private const string SUBDIR_BRONBESTANDEN = "Bronbestanden";
      /// <summary>
      /// Budgetbestanden
      /// </summary>
      private const string SUBDIR_BUDGETBESTANDEN = "Budgetbestanden";
      /// <summary>
      /// Consolidaties
      /// </summary>
      private const string SUBDIR_CONSOLIDATIEBESTANDEN = "Consolidaties";
      /// <summary>
      /// Help
      /// </summary>
      private const string SUBDIR_HELPBESTANDEN = "Help";
      /// <summary>
      /// Rapportages
      /// </summary>
      private const string SUBDIR_RAPPORTAGES = "Rapportages";
      /// <summary>
      /// Tijdelijk
      /// </summary>
      private const string SUBDIR_TIJDELIJKE_BESTANDEN = "Tijdelijk";
      /// <summary>
      /// Bestanden aangeleverd bij versievernieuwing
      /// </summary>
      private const string SUBDIR_NIEUWE_BESTANDEN = "Nieuw";
      /// <summary>
      /// Onderliggende map waarin de xbrl rapporten worden aangemaakt en worden gebruikt bij de xbrl conversie.
      /// </summary>      
      private const string SUBDIR_XBRL_BESTANDEN = "XBRLBestanden";
      /// <summary>
      /// Subdirectory kostenplaatsen.
      /// </summary>
      private const string SUBDIR_KOSTENPLAATSEN = "Kostenplaatsen";
      /// <summary>
      /// Bestandsnaam van het klantrelatiebestand.
      /// </summary>
      private const string BESTANDSNAAM_KLANTRELATIES = "Klantrelaties.xml";
      /// <summary>
      /// Bestandsnaam van het consolidatiebestand.
      /// </summary>
      private const string BESTANDSNAAM_CONSOLIDATIES = "Consolidaties.xml";
      /// <summary>
      /// Standaard bestandsnaam template datacontainer.
      /// </summary>
      private const string BESTANDSNAAM_TEMPL_DATACONTAINERS = "BronbestandContainerTemplate.xml";
      /// <summary>
      /// Bestandsnaam bronbestanden.
      /// </summary>
      private const string BESTANDSNAAM_BRONBESTAND = "Bronbestand.xml";
      /// <summary>
      /// Bestandsnaam kostenplaatsbestanden.
      /// </summary>
      private const string BESTANDSNAAM_KOSTENPLAATS = "Kostenplaats.xml";
      /// <summary>
      /// Bestandsnaam consolidatiebestanden.
      /// </summary>
      private const string BESTANDSNAAM_CONSOLIDATIEBESTAND = "Consolidatie.xml";
      /// <summary>
      /// Bestandsnaam budgetbestanden
      /// </summary>
      private const string BESTANDSNAAM_BUDGETBESTAND = "Budget.xml";
      /// <summary>
      /// Bestandsnaam conversiefilters.
      /// </summary>
      private const string BESTANDSNAAM_CONVERSIEFILTERS = "MireRen.dll";
      /// <summary>
      /// Bestandsnaam databasekoppeling.
      /// </summary>
      private const string BESTANDSNAAM_DATABASEKOPPELINGEN = "ObriZa.dll";
      /// <summary>
      /// Bestandsnaam samenvatting
      /// </summary>
      private const string BESTANDSNAAM_SAMENVATTING = "Samenvatting.csv";
      /// <summary>
      /// Bestandsnaam help.
      /// </summary>
      private const string BESTANDSNAAM_HELPBESTAND = "Lanlerix helpfile.pdf";
      /// <summary>
      /// Subdirectory met afbeeldingen.
      /// </summary>
      private const string SUBDIR_PLAATJES = @"Images";
      /// <summary>
      /// Naam van het logo dat bij het opstarten van de applicatie gebruikt moet worden.
      /// </summary>
      private const string NAAM_LOGO_STARTSCHERM = "logowit.psd";
      /// <summary>
      /// Splash logos per language and per brand. The language variants are only used when the file
      /// is present in Images.
      /// </summary>
      private const string NAAM_LOGO_STARTSCHERM_ENGLISH = "logowit_english.psd";
      private const string NAAM_LOGO_STARTSCHERM_DEUTSCH = "logowit_deutsch.psd";
      private const string NAAM_LOGO_STARTSCHERM_MELSALIX = "SplashMelsalix.psd";
      private const string NAAM_LOGO_STARTSCHERM_CYNETO = "SplashCyneto.psd";
      /// <summary>
      /// Naam van het logo dat bij het opstarten van de verenigingsversie gebruikt moet worden.
      /// </summary>
      private const string NAAM_LOGO_VERENGINGS_STARTSCHERM = "logowitver.psd";
      /// <summary>
      /// Naam van het logo boven het linkermenu.
      /// </summary>
      private const string NAAM_LOGO_LINKERMENU = "logolinkermenu.png";
      /// <summary>
      /// Bestandsnaam exportkoppelingen.
      /// </summary>
      private const string BESTANDSNAAM_EXPORTKOPPELINGEN = "TorroNia.dll";
      /// <summary>
      /// Subdirectory rapport templates projecten.
      /// </summary>
      private const string SUBDIR_RAPP_TEMPLATES_PROJECTEN = "Projecten";
      /// <summary>
      /// Subdirectory met voorbeelden van rapportages, onder de map met de templates.
      /// </summary>
      private const string SUBDIR_VOORBEELDEN = "Voorbeelden";
      /// <summary>
      /// Subdirectory met budgetbestanden van een consolidatie, onder de map met consolidatiebestanden.
      /// </summary>
      private const string SUBDIR_BUDGETCONSOLIDATIEBESTANDEN = "Budgetbestanden";
      /// <summary>
      /// Backups van verplaatste bestanden.
      /// </summary>
      private const string SUBDIR_BACKUP = "Backup";
      /// <summary>
      /// SBR-gegevens van een administratie of consolidatie.
      /// </summary>
      private const string SUBDIR_SBR = "SBR";
      /// <summary>
      /// Taxonomieen.
      /// </summary>
      private const string SUBDIR_TAXONOMIEEN = "Taxonomie";
      /// <summary>
      /// Gebruikersgegevens onder de ApplicationData map.
      /// </summary>
      private const string SUBDIR_GEBRUIKER = "Lanlerix";
      /// <summary>
      /// Map van een kostenplaats zonder kostenplaatscode.
      /// </summary>
      private const string SUBDIR_KOSTENPLAATS_LEEG = "_LEEG_";
      /// <summary>
      /// These files are spread over different maps. Taakplanner sits under Administratie,
      /// Inloggegevens and Layoutgegevens under the user's ApplicationData, RGSMapping among the
      /// language files, and WerkTaxonomies under Taxonomie.
      /// </summary>
      private const string BESTANDSNAAM_TAAKPLANNER = "Taakplanner.xml";
      private const string BESTANDSNAAM_INLOGGEGEVENS = "Inloggegevens.xml";
      private const string BESTANDSNAAM_LAYOUTGEGEVENS = "Layoutgegevens.xml";
      private const string BESTANDSNAAM_RGSMAPPING = "RGSMapping.xml";
      private const string BESTANDSNAAM_WERKTAXONOMIES = "WerkTaxonomies.xml";

      /// <summary>
      /// Klassenaam.
      /// </summary>
      public static string Klassenaam
      {
         get
         {
            // Passed to Taalmodule.Foutmelding as the class key, so changing this string changes
            // which message is looked up.
            return "DirectoryMgr";
         }
      }

      /// <summary>
      /// Geeft een string terug met daarin het volledige pad van het bestand waarin de geselecteerde taal is opgeslagen.
      /// </summary>
      /// <returns>Het volledige pad van het bestand waarin de geselecteerde taal is opgeslagen.</returns>
      public static string VolledigPadBestandGeselecteerdeTaal()
      {
         // The file is named after the selected language. For example, GeselecteerdeTaal "English"
         // gives Taal\English.xml.
         return Path.Combine(DirectoryMgr.VolledigPadDirectoryMetTaalbestanden(), ConfigMgr.GeselecteerdeTaal + ".xml");
      }

      /// <summary>
      /// Geeft een string terug met daarin het volledige pad van de map waarin de data van Lanlerix is opgeslagen.
      /// </summary>
      /// <returns>Het volledige pad van de map waarin de data van Lanlerix is opgeslagen.</returns>
      public static string VolledigPadValbeVel()
      {
         String szDocAppPath = ConfigMgr.VolledigPadValbeVel;
         // An unset or empty configured map falls back to the data delivered beside the program,
         // so every path built on this is never empty.
         if (String.IsNullOrEmpty(szDocAppPath)) {
            szDocAppPath = DirectoryMgr.VolledigPadLanlerixUitgeleverdeData();
         }
         return szDocAppPath;
      }

      /// <summary>
      /// Geeft een string terug met daarin het volledige pad van de map waarin de administratiebestanden van Lanlerix zijn opgeslagen.
      /// </summary>
      /// <returns>Het volledige pad van de map waarin de administratiebestanden van Lanlerix zijn opgeslagen.</returns>
      public static string VolledigPadDirectoryMetAdministratiebestanden()
      {
         return Path.Combine(DirectoryMgr.VolledigPadValbeVel(), SUBDIR_ADMINISTRATIE);
      }

      /// <summary>
      /// Geeft een string terug met daarin het volledige pad van de map met nieuwe bestanden
      /// </summary>
      /// <returns>Het volledige pad van de map met nieuwe bestanden</returns>
      public static string VolledigPadDirectoryMetNieuweBestanden()
      {
         String szDocAppPath = DirectoryMgr.VolledigPadValbeVel(); 
         // LokaleInstallatie staat alleen in de appSettings (BelvaRix.ConfigMgr kent hem niet).
         if (bool.TryParse(ConfigurationManager.AppSettings["LokaleInstallatie"], out bool lokaleInstallatie) && lokaleInstallatie) {
            szDocAppPath = DirectoryMgr.VolledigPadLanlerixUitgeleverdeData();
         }

         return Path.Combine(szDocAppPath, SUBDIR_NIEUWE_BESTANDEN);
      }

      /// <summary>
      /// Geeft een string terug met daarin het lokale pad van de map met nieuwe bestanden
      /// </summary>
      /// <returns>Het lokale pad van de map met nieuwe bestanden</returns>
      public static string LokaalPadDirectoryMetNieuweBestanden()
      {
         // Always the delivered data, whatever data map is configured.
         string szDocAppPath = DirectoryMgr.VolledigPadLanlerixUitgeleverdeData();
         return Path.Combine(szDocAppPath, SUBDIR_NIEUWE_BESTANDEN); 
      }

      /// <summary>
      /// Geeft een string terug met daarin het volledige pad van de map waarin de taalbestanden van Lanlerix voor nieuwe bestanden zijn opgeslagen.
      /// </summary>
      /// <returns>Het volledige pad van de map waarin de taalbestanden van Lanlerix voor nieuwe bestanden zijn opgeslagen.</returns>
      public static string VolledigPadDirectoryMetNieuweTaalbestanden()
      {
         return Path.Combine(DirectoryMgr.VolledigPadDirectoryMetNieuweBestanden(), SUBDIR_TAALBESTANDEN);
      }

      /// <summary>
      /// Geeft een string terug met daarin het volledige pad van de map waarin de conversiefilters voor nieuwe bestanden zijn opgeslagen.
      /// </summary>
      /// <returns>Het volledige pad van de map waarin de conversiefilters voor nieuwe bestanden zijn opgeslagen.</returns>
      public static string VolledigPadDirectoryMetNieuweConversiefilters()
      {
         return Path.Combine(DirectoryMgr.VolledigPadDirectoryMetNieuweBestanden(), SUBDIR_CONVERSIEFILTERS);
      }

      /// <summary>
      /// Geeft een string terug met daarin het lokale pad van de map met nieuwe conversiefilters.
      /// </summary>
      /// <returns>Het lokale pad van de map met nieuwe conversiefilters.</returns>
      public static string LokaalPadDirectoryMetNieuweConversiefilters()
      {
         return Path.Combine(DirectoryMgr.LokaalPadDirectoryMetNieuweBestanden(), SUBDIR_CONVERSIEFILTERS);
      }

      /// <summary>
      /// Geeft een string terug met daarin het volledige pad van de map met nieuwe rapportage templates.
      /// </summary>
      /// <returns>Het volledige pad van de map met nieuwe rapportage templates</returns>
      public static string VolledigPadDirectoryMetNieuweRapportageTemplates()
      {
         return Path.Combine(DirectoryMgr.VolledigPadDirectoryMetNieuweBestanden(), SUBDIR_RAPP_TEMPLATES);
      }

      /// <summary>
      /// Geeft een string terug met daarin het volledige pad van de map waarin de taalbestanden van Lanlerix zijn opgeslagen.
      /// </summary>
      /// <returns>Het volledige pad van de map waarin de taalbestanden van Lanlerix zijn opgeslagen.</returns>
      public static string VolledigPadDirectoryMetTaalbestanden()
      {
         return Path.Combine(DirectoryMgr.VolledigPadValbeVel(), SUBDIR_TAALBESTANDEN);
      }

      /// <summary>
      /// Geeft een string terug met daarin het volledige pad waarin de conversiefilters van Lanlerix zijn opgeslagen.
      /// </summary>
      /// <returns>Het volledige pad van de map waarin de conversiefilters van Lanlerix zijn opgeslagen.</returns>
      public static string VolledigPadDirectoryMetConversiefilters()
      {
         // Conversion filters and the other loadable libraries sit beside the entry assembly, not
         // under the data map.
         return Path.GetDirectoryName(Assembly.GetEntryAssembly().Location);
      }

      /// <summary>
      /// Geeft een string terug met daarin het volledige pad van de map waarin de rapportage templates van Lanlerix zijn opgeslagen.
      /// </summary>
      /// <returns>Het volledige pad van de map waarin de rapportage templates van Lanlerix zijn opgeslagen.</returns>
      public static string VolledigPadDirectoryMetRapportageTemplates()
      {
         return Path.Combine(DirectoryMgr.VolledigPadValbeVel(), SUBDIR_RAPP_TEMPLATES);
      }

      /// <summary>
      /// Geeft een string terug met daarin het volledige pad van de map waarin de rapportage templates voor consolidaties van Lanlerix zijn opgeslagen.
      /// </summary>
      /// <returns>Het volledige pad van de map waarin de rapportage templates voor consolidaties van Lanlerix zijn opgeslagen.</returns>
      public static string VolledigPadDirectoryMetConsolidatieRapportageTemplates()
      {
         return Path.Combine(DirectoryMgr.VolledigPadDirectoryMetRapportageTemplates(), SUBDIR_RAPP_TEMPLATES_CONSOLIDATIE);
      }

      /// <summary>
      /// Geeft een string terug met daarin het volledige pad van de map waarin de rapportage templates voor verenigingen van Lanlerix zijn opgeslagen.
      /// </summary>
      /// <returns>Het volledige pad van de map waarin de rapportage templates voor verenigingen van Lanlerix zijn opgeslagen.</returns>
      public static string VolledigPadDirectoryMetVereningingRapportageTemplates()
      {
         return Path.Combine(DirectoryMgr.VolledigPadDirectoryMetRapportageTemplates(), SUBDIR_RAPP_TEMPLATES_VERENIGING);
      }

      /// <summary>
      /// Geeft een string terug met daarin het volledige pad van de map waarin de rapportage templates voor kostenplaatsen van Lanlerix zijn opgeslagen.
      /// </summary>
      /// <returns>Het volledige pad van de map waarin de rapportage templates voor kostenplaatsen van Lanlerix zijn opgeslagen.</returns>
      public static string VolledigPadDirectoryMetKostenplaatsRapportageTemplates()
      {
         return Path.Combine(DirectoryMgr.VolledigPadDirectoryMetRapportageTemplates(), SUBDIR_RAPP_TEMPLATES_KOSTENPLAATS);
      }

      /// <summary>
      /// Geeft een string terug met daarin het volledige pad van de map waarin de rapportage templates voor financiële analyse van Lanlerix zijn opgeslagen.
      /// </summary>
      /// <returns>Het volledige pad van de map waarin de rapportage templates voor financiële analyse van Lanlerix zijn opgeslagen.</returns>
      public static string VolledigPadDirectoryMetFinancieleAnalyseTemplates()
      {
         return Path.Combine(DirectoryMgr.VolledigPadDirectoryMetRapportageTemplates(), SUBDIR_RAPP_TEMPLATES_FINANALYSE);
      }

      /// <summary>
      /// Geeft een string terug met daarin het volledige pad van de map waarin de tijdelijke bestanden van Lanlerix zijn opgeslagen.
      /// </summary>
      /// <returns>Het volledige pad van de map waarin de tijdelijke bestanden van Lanlerix zijn opgeslagen; de map wordt zo nodig aangemaakt.</returns>
      public static string VolledigPadDirectoryMetTijdelijkeBestanden()
      {
         // CreateDirectory does nothing when the map already exists, so the map is always there
         // when this returns. FullName gives the absolute path.
         return Directory.CreateDirectory(Path.Combine(DirectoryMgr.VolledigPadValbeVel(), SUBDIR_TIJDELIJKE_BESTANDEN)).FullName;
      }

      /// <summary>
      /// Voltooi het volledige pad van de help bestanden van de applicatie.
      /// </summary>
      /// <returns>Volledige pad van de help bestanden van de applicatie</returns>
      public static string VolledigPadDirectoryMetHelpbestanden()
      {
         return Path.Combine(DirectoryMgr.VolledigPadValbeVel(), SUBDIR_HELPBESTANDEN);
      }

      /// <summary>
      /// Geeft een string terug met daarin het volledige pad van de map waarin de nieuwe administratiebestanden van Lanlerix zijn opgeslagen
      /// </summary>
      /// <returns>Het volledige pad van de map waarin de nieuwe administratiebestanden van Lanlerix zijn opgeslagen</returns>
      public static string VolledigPadDirectoryMetNieuweAdministratiebestanden()
      {
         return Path.Combine(DirectoryMgr.VolledigPadDirectoryMetNieuweBestanden(), SUBDIR_ADMINISTRATIE);
      }

      /// <summary>
      /// Voltooi het volledige pad van de releasenote bestanden van de applicatie.
      /// </summary>
      /// <returns>Volledige pad van de releasenote bestanden van de applicatie</returns>
      public static string VolledigPadDirectoryMetReleasenotes()
      {
         return Path.Combine(DirectoryMgr.VolledigPadValbeVel(), SUBDIR_RELEASENOTES);
      }

      /// <summary>
      /// Geeft een string terug met daarin het volledige pad van de map waarin de afbeeldingen zijn opgeslagen.
      /// </summary>
      /// <returns>Het volledige pad van de map waarin de afbeeldingen zijn opgeslagen.</returns>
      public static string VolledigPadDirectoryMetImages()
      {
         // This uses the assembly that contains this class, while the conversion filters use the
         // entry assembly. The two maps differ when this class is loaded from another folder.
         return Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), SUBDIR_PLAATJES);
      }

      /// <summary>
      /// Geeft een string terug met daarin het volledige pad van het logo dat bij het opstarten moet worden getoond.
      /// </summary>
      /// <returns>Het volledige pad van het logo dat bij het opstarten moet worden getoond.</returns>
      public static string VolledigPadLogoStartscherm()
      {
         string directoryMetImages = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), SUBDIR_PLAATJES);
         string logo = Path.Combine(directoryMetImages, NAAM_LOGO_STARTSCHERM);

         // The language check and the file check must both hold. Otherwise the default logo is
         // kept, even if that file does not exist either.
         if ((ConfigMgr.GeselecteerdeTaal == ConfigMgr.Taal.English.ToString()) &&
             File.Exists(Path.Combine(directoryMetImages, NAAM_LOGO_STARTSCHERM_ENGLISH)))
         {
            logo = Path.Combine(directoryMetImages, NAAM_LOGO_STARTSCHERM_ENGLISH);
         }

         // GeselecteerdeTaal can match only one language, so at most one of these two branches
         // replaces the default.
         if ((ConfigMgr.GeselecteerdeTaal == ConfigMgr.Taal.Deutsch.ToString()) &&
             File.Exists(Path.Combine(directoryMetImages, NAAM_LOGO_STARTSCHERM_DEUTSCH)))
         {
            logo = Path.Combine(directoryMetImages, NAAM_LOGO_STARTSCHERM_DEUTSCH);
         }

         return logo;
      }

      /// <summary>
      /// Geeft het logo voor cyneto terug
      /// </summary>
      /// <returns>Loggo voor Cyneto</returns>
      public static string VolledigPadLogoStartschermCyneto()
      {
         // Returned without checking that the file exists.
         string directoryMetImages = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), SUBDIR_PLAATJES);
         string logo = Path.Combine(directoryMetImages, NAAM_LOGO_STARTSCHERM_CYNETO);

         return logo;
      }

      /// <summary>
      /// Geeft het logo voor melsalix terug
      /// </summary>
      /// <returns>Logo voor Melsalix</returns>
      public static string VolledigPadLogoStartschermMelsalix()
      {
         string directoryMetImages = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), SUBDIR_PLAATJES);
         string logo = Path.Combine(directoryMetImages, NAAM_LOGO_STARTSCHERM_MELSALIX);

         return logo;
      }

      /// <summary>
      /// Geeft een string terug met daarin het volledige pad van het verenigings-logo dat bij het opstarten moet worden getoond.
      /// </summary>
      /// <returns>Het volledige pad van het verenigings-logo dat bij het opstarten moet worden getoond.</returns>
      public static string VolledigPadLogoVerenigingStartscherm()
      {
         string directoryMetImages = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), SUBDIR_PLAATJES);
         return Path.Combine(directoryMetImages, NAAM_LOGO_VERENGINGS_STARTSCHERM);
      }

      /// <summary>
      /// Naam van een periodebestand: de standaard bestandsnaam met jaar en periode, bijvoorbeeld Bronbestand_2024_03.xml.
      /// </summary>
      private static string PeriodeBestandsnaam(string bestandsnaam, int maand, int jaar)
      {
         // PeriodeBestandsnaam("Bronbestand.xml", 3, 2024) gives "Bronbestand_2024_03.xml". The
         // month is padded to two digits, so four-digit years sort chronologically as text.
         // Neither value is range-checked, so month 0 gives "_00".
         return Path.GetFileNameWithoutExtension(bestandsnaam) + "_" + jaar.ToString() + "_" + maand.ToString("00") + Path.GetExtension(bestandsnaam);
      }

      /// <summary>
      /// Mapnaam van een consolidatie: tekens die niet in een bestandsnaam mogen weggelaten, punten aan het eind weg.
      /// </summary>
      private static string MapnaamConsolidatie(string naamConsolidatie)
      {
         // "Groep: Noord..." becomes "Groep Noord". Trailing dots go because Windows drops them
         // from folder names. Null gives "", which is the Administratie map itself. Names that
         // differ only in removed characters share one map.
         return string.Join("", (naamConsolidatie ?? "").Split(Path.GetInvalidFileNameChars())).TrimEnd('.');
      }

      /// <summary>
      /// De bestanden met een van de extensies in een map; een lege lijst als de map niet bestaat.
      /// </summary>
      private static List<string> BepaalLijstMetBestanden(string directory, params string[] patronen)
      {
         // A missing map yields an empty list instead of the exception GetFiles would throw.
         if (!Directory.Exists(directory)) {
            return new List<string>();
         }
         // Distinct is needed because patterns can overlap. On Windows "*.xls" also matches .xlsx
         // and .xlsm files. Sorting by full path makes the order independent of the file system.
         return patronen.SelectMany(patroon => Directory.GetFiles(directory, patroon)).Distinct().OrderBy(bestand => bestand).ToList();
      }

      /// <summary>
      /// Language file names are the Taal enum names, the same values GeselecteerdeTaal is compared
      /// with.
      /// </summary>
      public static string VolledigPadBestandNederlandseTaal()
      {
         return Path.Combine(DirectoryMgr.VolledigPadDirectoryMetTaalbestanden(), ConfigMgr.Taal.Dutch.ToString() + ".xml");
      }

      public static string VolledigPadBestandEngelseTaal()
      {
         return Path.Combine(DirectoryMgr.VolledigPadDirectoryMetTaalbestanden(), ConfigMgr.Taal.English.ToString() + ".xml");
      }

      public static string VolledigPadBestandDuitseTaal()
      {
         return Path.Combine(DirectoryMgr.VolledigPadDirectoryMetTaalbestanden(), ConfigMgr.Taal.Deutsch.ToString() + ".xml");
      }

      public static List<string> BepaalLijstMetVolledigePadenTaalbestanden()
      {
         // RGSMapping.xml lives in the same map, so it appears in this list too.
         return BepaalLijstMetBestanden(DirectoryMgr.VolledigPadDirectoryMetTaalbestanden(), "*.xml");
      }

      /// <summary>
      /// De koppeling tussen RGS-codes en rubrieken; staat tussen de taalbestanden.
      /// </summary>
      public static string VolledigPadRGSMappingBestand()
      {
         return Path.Combine(DirectoryMgr.VolledigPadDirectoryMetTaalbestanden(), BESTANDSNAAM_RGSMAPPING);
      }

      /// <summary>
      /// Het bestand met de conversiefilters; het programma laadt dit met Assembly.Load uit dezelfde map.
      /// </summary>
      public static string VolledigPadConversiefilters()
      {
         return Path.Combine(DirectoryMgr.VolledigPadDirectoryMetConversiefilters(), BESTANDSNAAM_CONVERSIEFILTERS);
      }

      /// <summary>
      /// Het bestand met de databasekoppelingen; het programma laadt dit met Assembly.Load uit dezelfde map.
      /// </summary>
      public static string VolledigPadDatabaseKoppelingen()
      {
         return Path.Combine(DirectoryMgr.VolledigPadDirectoryMetConversiefilters(), BESTANDSNAAM_DATABASEKOPPELINGEN);
      }

      /// <summary>
      /// Het bestand met de exportkoppelingen; het programma laadt dit met Assembly.Load uit dezelfde map.
      /// </summary>
      public static string VolledigPadExportKoppelingen()
      {
         return Path.Combine(DirectoryMgr.VolledigPadDirectoryMetConversiefilters(), BESTANDSNAAM_EXPORTKOPPELINGEN);
      }

      /// <summary>
      /// Directly under the data map, not under Administratie.
      /// </summary>
      public static string VolledigPadBronbestandContainerTemplate()
      {
         return Path.Combine(DirectoryMgr.VolledigPadValbeVel(), BESTANDSNAAM_TEMPL_DATACONTAINERS);
      }

      public static string VolledigPadVanBestandMetKlantrelaties()
      {
         return Path.Combine(DirectoryMgr.VolledigPadDirectoryMetAdministratiebestanden(), BESTANDSNAAM_KLANTRELATIES);
      }

      public static string VolledigPadVanBestandMetConsolidaties()
      {
         return Path.Combine(DirectoryMgr.VolledigPadDirectoryMetAdministratiebestanden(), BESTANDSNAAM_CONSOLIDATIES);
      }

      public static string VolledigPadVanBestandTaakplanner()
      {
         return Path.Combine(DirectoryMgr.VolledigPadDirectoryMetAdministratiebestanden(), BESTANDSNAAM_TAAKPLANNER);
      }

      /// <summary>
      /// De map met alle gegevens van een administratie (of consolidatie): Administratie\&lt;naam&gt;.
      /// </summary>
      public static string VolledigPadLanlerixKlantdata(string naam)
      {
         return Path.Combine(DirectoryMgr.VolledigPadDirectoryMetAdministratiebestanden(), naam);
      }

      /// <summary>
      /// Het pad onder de map Administratie in kleine letters, met "\" als scheidingsteken ook waar het systeem "/"
      /// gebruikt (Mono), bijvoorbeeld "bakkerij\bronbestanden\bronbestand_2024_03.xml".
      /// </summary>
      public static string PadOnderAdministratie(string volledigPad)
      {
         // The prefix is removed by lowercase text replacement, so the literal "administratie" has
         // to match SUBDIR_ADMINISTRATIE in lowercase. A path outside Administratie comes back
         // lowercased but otherwise whole. Null throws on ToLower.
         return volledigPad.ToLower().Replace('/', '\\').Replace(Path.Combine(DirectoryMgr.VolledigPadValbeVel().ToLower(), "administratie").Replace('/', '\\') + "\\", "");
      }

      /// <summary>
      /// Een tabel van een administratie, bijvoorbeeld GekoppeldeContainers: Administratie\&lt;handelsnaam&gt;\&lt;naam&gt;.xml.
      /// </summary>
      public static string VolledigPadAdministratietabelKlantrelatie(string naam, Klantrelatie klantrelatie)
      {
         // A name without an extension gets ".xml", so "GekoppeldeContainers" becomes
         // "GekoppeldeContainers.xml" and "Export.csv" stays as it is. Handelsnaam is used as the
         // map name unchanged.
         return Path.Combine(DirectoryMgr.VolledigPadLanlerixKlantdata(klantrelatie.Handelsnaam), Path.HasExtension(naam) ? naam : naam + ".xml");
      }

      /// <summary>
      /// Een tabel van een consolidatie: Administratie\&lt;consolidatienaam&gt;\&lt;naam&gt;.xml.
      /// </summary>
      public static string VolledigPadAdministratietabelConsolidatie(string naam, Consolidatie consolidatie)
      {
         // Goes through MapnaamConsolidatie, so it lands in the same map as the consolidation
         // files and SBR data.
         return Path.Combine(DirectoryMgr.VolledigPadLanlerixKlantdata(MapnaamConsolidatie(consolidatie.ConsolidatieNaam)), Path.HasExtension(naam) ? naam : naam + ".xml");
      }

      public static string VolledigPadRGSCodesBestand(Klantrelatie klantrelatie)
      {
         return DirectoryMgr.VolledigPadAdministratietabelKlantrelatie("RGSCodes", klantrelatie);
      }

      public static string VolledigPadDirectoryMetBronbestanden(string naamKlantrelatie)
      {
         return Path.Combine(DirectoryMgr.VolledigPadLanlerixKlantdata(naamKlantrelatie), SUBDIR_BRONBESTANDEN);
      }

      public static string VolledigPadVanBronbestand(string naamKlantrelatie, int maand, int jaar)
      {
         return Path.Combine(DirectoryMgr.VolledigPadDirectoryMetBronbestanden(naamKlantrelatie), PeriodeBestandsnaam(BESTANDSNAAM_BRONBESTAND, maand, jaar));
      }

      public static bool BronbestandRapportageBestaat(string naamKlantrelatie, int maand, int jaar)
      {
         return File.Exists(DirectoryMgr.VolledigPadVanBronbestand(naamKlantrelatie, maand, jaar));
      }

      /// <summary>
      /// Het bronbestand van de laatste periode van een administratie; leeg als er nog geen is.
      /// </summary>
      public static string VolledigPadLaatsteBronbestand(string naamKlantrelatie)
      {
         BronbestandPadLijst padlijst = new BronbestandPadLijst(naamKlantrelatie);
         // When the list holds no Klantrelatie for this name, nothing is read and the result is
         // empty.
         if (padlijst.Klantrelatie == null) {
            return string.Empty;
         }
         padlijst.Inlezen();
         // The key of the entry with the highest Value is taken. The indexer then turns that key
         // into a path.
         string laatste = padlijst.LijstMetBeschikbarePeriodes.OrderByDescending(periode => periode.Value).Select(periode => periode.Key).FirstOrDefault();
         return laatste == null ? string.Empty : padlijst[laatste];
      }

      /// <summary>
      /// Het bronbestand dat als voorbeeld dient bij het inlezen van een periode: dat van de laatste periode
      /// tot en met de gegeven periode, anders het laatste; leeg als de administratie nog geen bronbestanden heeft.
      /// </summary>
      public static string VolledigPadVoorbeeldBronbestand(Klantrelatie klantrelatie, int maand, int jaar)
      {
         BronbestandPadLijst padlijst = new BronbestandPadLijst(klantrelatie);
         padlijst.Inlezen();
         // Same "2024_03" form as PeriodeBestandsnaam, because Value is compared with it as text.
         string periode = jaar.ToString() + "_" + maand.ToString("00");
         var perioden = padlijst.LijstMetBeschikbarePeriodes.OrderByDescending(p => p.Value).ToList();
         // With periods 2024_05, 2024_02 and 2023_12, a request for 2024_03 gives 2024_02. A
         // request for 2023_01 matches none, so Concat falls back to the newest, 2024_05. No
         // periods at all gives null.
         var voorbeeld = perioden.Where(p => string.Compare(p.Value, periode) <= 0).Concat(perioden).Select(p => p.Key).FirstOrDefault();
         return voorbeeld == null ? string.Empty : padlijst[voorbeeld];
      }

      /// <summary>
      /// De map met kostenplaatsbestanden: Administratie\&lt;moederbedrijf&gt;\Kostenplaatsen\&lt;kostenplaatscode&gt;;
      /// voor een administratie zonder moederbedrijf de map Kostenplaatsen van die administratie zelf.
      /// </summary>
      public static string VolledigPadDirectoryMetKostenplaatsbestanden(Klantrelatie kostenplaats)
      {
         // Without a parent company, the files sit in the Kostenplaatsen map of the administration
         // itself. With one, Moederbedrijf_ID is used as the map name under Administratie.
         if (String.IsNullOrEmpty(kostenplaats.Moederbedrijf_ID)) {
            return Path.Combine(DirectoryMgr.VolledigPadLanlerixKlantdata(kostenplaats.Handelsnaam), SUBDIR_KOSTENPLAATSEN);
         }
         // Invalid file name characters are stripped from the code.
         string kostenplaatscode = string.Join("", (kostenplaats.Kostenplaatscode ?? "").Split(Path.GetInvalidFileNameChars()));
         // The emptiness test is on the original code. A code made only of invalid characters
         // therefore strips to "", and Path.Combine then stops at the Kostenplaatsen map.
         return Path.Combine(DirectoryMgr.VolledigPadLanlerixKlantdata(kostenplaats.Moederbedrijf_ID), SUBDIR_KOSTENPLAATSEN, 
            String.IsNullOrEmpty(kostenplaats.Kostenplaatscode) ? SUBDIR_KOSTENPLAATS_LEEG : kostenplaatscode);
      }

      public static string VolledigPadVanKostenplaatsenbestand(Klantrelatie kostenplaats, int maand, int jaar)
      {
         return Path.Combine(DirectoryMgr.VolledigPadDirectoryMetKostenplaatsbestanden(kostenplaats), PeriodeBestandsnaam(BESTANDSNAAM_KOSTENPLAATS, maand, jaar));
      }

      /// <summary>
      /// De map met budgetbestanden van een scenario: Administratie\&lt;handelsnaam&gt;\Budgetbestanden\&lt;scenariocode&gt;;
      /// een "/" in de code geeft een submap, een lege code de map Budgetbestanden zelf.
      /// </summary>
      public static string VolledigPadDirectoryMetBudgetbestanden(string naamKlantrelatie, ScenarioItem scenario)
      {
         string map = Path.Combine(DirectoryMgr.VolledigPadLanlerixKlantdata(naamKlantrelatie), SUBDIR_BUDGETBESTANDEN);
         string code = scenario == null ? null : scenario.Code;
         // Code "2024/Optimistisch" gives Budgetbestanden\2024\Optimistisch. A null scenario
         // counts as an empty code. Empty segments from "//" are skipped by Path.Combine. The code
         // is not stripped of other characters.
         return String.IsNullOrEmpty(code) ? map : Path.Combine(new[] { map }.Concat(code.Split('/')).ToArray());
      }

      public static string VolledigPadVanBudgetBestand(string naamKlantrelatie, int maand, int jaar, ScenarioItem scenario)
      {
         return Path.Combine(DirectoryMgr.VolledigPadDirectoryMetBudgetbestanden(naamKlantrelatie, scenario), PeriodeBestandsnaam(BESTANDSNAAM_BUDGETBESTAND, maand, jaar));
      }

      /// <summary>
      /// Het budgetbronbestand (budget per grootboekrekening) van een periode: in de submap Bronbestanden van de map van
      /// het scenario, naast het budgetbestand; de lijsten van budgetbestanden lezen alleen de map zelf.
      /// </summary>
      public static string VolledigPadVanBudgetBronbestand(string naamKlantrelatie, int maand, int jaar, ScenarioItem scenario)
      {
         return Path.Combine(DirectoryMgr.VolledigPadDirectoryMetBudgetbestanden(naamKlantrelatie, scenario), SUBDIR_BRONBESTANDEN, PeriodeBestandsnaam(BESTANDSNAAM_BUDGETBESTAND, maand, jaar));
      }

      /// <summary>
      /// De map met consolidatiebestanden: Administratie\&lt;consolidatienaam&gt;\Consolidaties.
      /// </summary>
      public static string VolledigPadDirectorymetConsolidatieBestanden(string naamConsolidatie)
      {
         // The map name is cleaned the same way as in VolledigPadAdministratietabelConsolidatie,
         // so both resolve to one map.
         return Path.Combine(DirectoryMgr.VolledigPadLanlerixKlantdata(MapnaamConsolidatie(naamConsolidatie)), SUBDIR_CONSOLIDATIEBESTANDEN);
      }

      public static string VolledigPadDirectorymetBudgetConsolidatieBestanden(string naamConsolidatie)
      {
         // Budget consolidations sit one level deeper, in Consolidaties\Budgetbestanden.
         return Path.Combine(DirectoryMgr.VolledigPadDirectorymetConsolidatieBestanden(naamConsolidatie), SUBDIR_BUDGETCONSOLIDATIEBESTANDEN);
      }

      public static string VolledigPadVanConsolidatieBestand(string naamConsolidatie, int maand, int jaar, bool budget)
      {
         string map = budget ? DirectoryMgr.VolledigPadDirectorymetBudgetConsolidatieBestanden(naamConsolidatie) : DirectoryMgr.VolledigPadDirectorymetConsolidatieBestanden(naamConsolidatie);
         // The file name is the same, Consolidatie_yyyy_mm.xml, for budget and actual figures.
         // Only the map differs.
         return Path.Combine(map, PeriodeBestandsnaam(BESTANDSNAAM_CONSOLIDATIEBESTAND, maand, jaar));
      }

      public static bool ConsolidatieBestandBestaat(string naamConsolidatie, int maand, int jaar, bool budget)
      {
         return File.Exists(DirectoryMgr.VolledigPadVanConsolidatieBestand(naamConsolidatie, maand, jaar, budget));
      }

      public static string VolledigPadDirectoryMetRapportages(string naam)
      {
         return Path.Combine(DirectoryMgr.VolledigPadLanlerixKlantdata(naam), SUBDIR_RAPPORTAGES);
      }

      public static string MaakBestandsnaamExcelRapportage(string naam, string bestandsnaam)
      {
         return Path.Combine(DirectoryMgr.VolledigPadDirectoryMetRapportages(naam), bestandsnaam);
      }

      public static string VolledigPadBackupBestanden(string naam)
      {
         // One Backup map for the whole data map, not one per administration.
         return Path.Combine(DirectoryMgr.VolledigPadValbeVel(), SUBDIR_BACKUP, naam);
      }

      public static string VolledigPadSBRdata(bool enkelvoudig, Klantrelatie klantrelatie, Consolidatie consolidatie)
      {
         // Only the argument chosen by enkelvoudig is read, so the other may be null.
         string naam = enkelvoudig ? klantrelatie.Handelsnaam : MapnaamConsolidatie(consolidatie.ConsolidatieNaam);
         return Path.Combine(DirectoryMgr.VolledigPadLanlerixKlantdata(naam), SUBDIR_SBR);
      }

      public static string VolledigPadWerkTaxonomiesBestand()
      {
         return Path.Combine(DirectoryMgr.VolledigPadValbeVel(), SUBDIR_TAXONOMIEEN, BESTANDSNAAM_WERKTAXONOMIES);
      }

      public static string VolledigPadTaxonomieBestand(string naam)
      {
         // ".xml" is always appended, even when naam already has an extension.
         return Path.Combine(DirectoryMgr.VolledigPadValbeVel(), SUBDIR_TAXONOMIEEN, naam + ".xml");
      }

      /// <summary>
      /// De inloggegevens zijn per gebruiker en staan onder de ApplicationData map.
      /// </summary>
      public static string VolledigPadInloggegevens()
      {
         // Per user, and independent of the configured data map.
         return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), SUBDIR_GEBRUIKER, BESTANDSNAAM_INLOGGEGEVENS);
      }

      /// <summary>
      /// De layout is per gebruiker en staat onder de ApplicationData map.
      /// </summary>
      public static string VolledigPadLayoutgegevens()
      {
         return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), SUBDIR_GEBRUIKER, BESTANDSNAAM_LAYOUTGEGEVENS);
      }

      public static string VolledigPadHelpbestand()
      {
         return Path.Combine(DirectoryMgr.VolledigPadDirectoryMetHelpbestanden(), BESTANDSNAAM_HELPBESTAND);
      }

      public static string VolledigPadLogoLinkerMenu()
      {
         return Path.Combine(DirectoryMgr.VolledigPadDirectoryMetImages(), NAAM_LOGO_LINKERMENU);
      }

      public static string VolledigPadDirectoryMetRapportageVoorbeelden()
      {
         // Each Voorbeelden getter creates its map on the way, like the temporary files map.
         return Directory.CreateDirectory(Path.Combine(DirectoryMgr.VolledigPadDirectoryMetRapportageTemplates(), SUBDIR_VOORBEELDEN)).FullName;
      }

      public static string VolledigPadDirectoryMetConsolidatieRapportageVoorbeelden()
      {
         return Directory.CreateDirectory(Path.Combine(DirectoryMgr.VolledigPadDirectoryMetConsolidatieRapportageTemplates(), SUBDIR_VOORBEELDEN)).FullName;
      }

      public static string VolledigPadDirectoryMetKostenplaatsRapportageVoorbeelden()
      {
         return Directory.CreateDirectory(Path.Combine(DirectoryMgr.VolledigPadDirectoryMetKostenplaatsRapportageTemplates(), SUBDIR_VOORBEELDEN)).FullName;
      }

      public static string VolledigPadDirectoryMetFinancieleAnalyseVoorbeelden()
      {
         return Directory.CreateDirectory(Path.Combine(DirectoryMgr.VolledigPadDirectoryMetFinancieleAnalyseTemplates(), SUBDIR_VOORBEELDEN)).FullName;
      }

      public static string VolledigPadDirectoryMetProjectRapportageTemplates()
      {
         return Path.Combine(DirectoryMgr.VolledigPadDirectoryMetRapportageTemplates(), SUBDIR_RAPP_TEMPLATES_PROJECTEN);
      }

      public static string VolledigPadDirectoryMetProjectenVoorbeelden()
      {
         return Directory.CreateDirectory(Path.Combine(DirectoryMgr.VolledigPadDirectoryMetProjectRapportageTemplates(), SUBDIR_VOORBEELDEN)).FullName;
      }

      public static List<string> BepaalLijstMetVolledigePadenRapportagetemplates()
      {
         // The three patterns overlap on Windows, and BepaalLijstMetBestanden removes the
         // duplicates.
         return BepaalLijstMetBestanden(DirectoryMgr.VolledigPadDirectoryMetRapportageTemplates(), "*.xls", "*.xlsx", "*.xlsm");
      }

      public static List<string> BepaalLijstMetVolledigePadenConsolidatieRapportagetemplates()
      {
         return BepaalLijstMetBestanden(DirectoryMgr.VolledigPadDirectoryMetConsolidatieRapportageTemplates(), "*.xls", "*.xlsx", "*.xlsm");
      }

      public static List<string> BepaalLijstMetVolledigePadenKostenplaatsRapportagetemplates()
      {
         return BepaalLijstMetBestanden(DirectoryMgr.VolledigPadDirectoryMetKostenplaatsRapportageTemplates(), "*.xls", "*.xlsx", "*.xlsm");
      }

      public static List<string> BepaalLijstMetVolledigePadenFinancieleAnalyseRapportagetemplates()
      {
         return BepaalLijstMetBestanden(DirectoryMgr.VolledigPadDirectoryMetFinancieleAnalyseTemplates(), "*.xls", "*.xlsx", "*.xlsm");
      }

      public static List<string> BepaalLijstMetVolledigePadenProjectRapportagetemplates()
      {
         return BepaalLijstMetBestanden(DirectoryMgr.VolledigPadDirectoryMetProjectRapportageTemplates(), "*.xls", "*.xlsx", "*.xlsm");
      }

      /// <summary>
      /// De gegevens die met de installatie zijn meegeleverd, naast het programma.
      /// </summary>
      public static string VolledigPadLanlerixUitgeleverdeData()
      {
         // The same program folder as the conversion filters, with the delivered data subfolder
         // added.
         return Path.Combine(new FileInfo(Assembly.GetEntryAssembly().Location).DirectoryName, SUBDIR_ADMINISTRATIEBESTANDEN);
      }

      /// <summary>
      /// Stelt een andere map in voor de gegevens van Lanlerix; de map wordt aangemaakt als hij nog niet bestaat.
      /// </summary>
      /// <returns>Een foutmelding, of leeg als de map is ingesteld.</returns>
      public static string AanpassenVolledigPadValbeVel(string volledigPad)
      {
         // The setting is only changed after the map exists. CreateDirectory accepts an existing
         // map, and invalid, empty or null paths end in the catch.
         try {
            Directory.CreateDirectory(volledigPad);
         }
         catch (Exception ex) {
            // Errors are reported as text, not thrown, and the configured path stays as it was.
            return ex.Message;
         }
         ConfigMgr.VolledigPadValbeVel = volledigPad;
         return string.Empty;
      }

      /// <summary>
      /// Kopieert alle bestanden en mappen van de oude naar de nieuwe map met gegevens; bestaande bestanden blijven staan.
      /// </summary>
      public static void KopieerBestanden(string vanDirectory, string naarDirectory)
      {
         new DirectoryInfo(vanDirectory).DirectoryCopy(naarDirectory, true, false);
      }

      /// <summary>
      /// Controleert of de ingestelde map gegevens van Lanlerix bevat.
      /// </summary>
      /// <returns>Een foutmelding, of leeg als de map bruikbaar is.</returns>
      public static string ControleerLanlerixDirectory()
      {
         // Checked in this order, and only the first missing item is reported.
         string ontbreekt = !File.Exists(DirectoryMgr.VolledigPadBestandGeselecteerdeTaal()) ? DirectoryMgr.VolledigPadBestandGeselecteerdeTaal() :
            !Directory.Exists(DirectoryMgr.VolledigPadDirectoryMetAdministratiebestanden()) ? DirectoryMgr.VolledigPadDirectoryMetAdministratiebestanden() : null;
         // The message template contains "@@", which is replaced with the missing path.
         return ontbreekt == null ? string.Empty : Taalmodule.GetInstance().Foutmelding(Klassenaam, "ControleerLanlerixDirectory", "@@").Replace("@@", ontbreekt);
      }

      /// <summary>
      /// Neemt de meegeleverde bestanden over in de map met gegevens: nieuwe bestanden worden toegevoegd, nieuwere overschrijven oudere.
      /// </summary>
      /// <returns>De bestanden die niet konden worden overgenomen, of leeg.</returns>
      public static string SynchroniseeerValbevel(string vanDirectory, string naarDirectory)
      {
         string resultaat = string.Empty;
         // Zonder ingestelde map staan de gegevens al in de meegeleverde map.
         if (!Directory.Exists(vanDirectory) || String.IsNullOrEmpty(naarDirectory) || new DirectoryInfo(vanDirectory).IsZelfdeDirectory(new DirectoryInfo(naarDirectory))) {
            return resultaat;
         }
         foreach (string bestand in Directory.GetFiles(vanDirectory, "*", SearchOption.AllDirectories)) {
            // The source root and the leading separator are stripped.
            // "C:\App\Data\Taal\English.xml" under "C:\App\Data" gives "Taal\English.xml". Without
            // TrimStart, "\Taal\English.xml" would be rooted and Path.Combine would drop the
            // target map.
            string doel = Path.Combine(naarDirectory, bestand.Substring(vanDirectory.Length).TrimStart(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar));
            try {
               // A file is copied only when it is missing or the source is strictly newer. Equal
               // times are skipped, and a newer target file is never overwritten. UTC keeps
               // daylight saving changes out of the comparison.
               if (!File.Exists(doel) || File.GetLastWriteTimeUtc(bestand) > File.GetLastWriteTimeUtc(doel)) {
                  // Nested source files need their parent maps created in the target first.
                  Directory.CreateDirectory(Path.GetDirectoryName(doel));
                  File.Copy(bestand, doel, true);
               }
            }
            catch (Exception ex) {
               // One failing file does not stop the rest. Each failure adds one line to the
               // result.
               resultaat += ex.Message + Environment.NewLine;
            }
         }
         return resultaat;
      }
   }
}
