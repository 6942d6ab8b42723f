using System;
using System.IO;
using System.Reflection;

namespace TalleTec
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
      private const string NAAM_LOGO_STARTSCHERM_ENGLISH = "logowit_english.psd";
      private const string NAAM_LOGO_STARTSCHERM_DEUTSCH = "logowit_deutsch.psd";
      private const string NAAM_LOGO_STARTSCHERM_MELSALIX = "SplashMelsalix.psd";
      private const string NAAM_LOGO_STARTSCHERM_CYNETO = "SplashCyneto.psd";
      /// <summary>
      /// Naam van het logo dat bij het opstarten van de verenigingsversie gebruikt moet worden.
      /// </summary>
      private const string NAAM_LOGO_VERENGINGS_STARTSCHERM = "logowitver.psd";

      /// <summary>
      /// Klassenaam.
      /// </summary>
      public static string Klassenaam
      {
         get
         {
            return "DirectoryMgr";
         }
      }

      /// <summary>
      /// Geeft een string terug met daarin het volledige pad van het bestand waarin de geselecteerde taal is opgeslagen.
      /// </summary>
      /// <returns>Het volledige pad van het bestand waarin de geselecteerde taal is opgeslagen.</returns>
      public static string VolledigPadBestandGeselecteerdeTaal()
      {
         return Path.Combine(DirectoryMgr.VolledigPadDirectoryMetTaalbestanden(), ConfigMgr.GeselecteerdeTaal + ".xml");
      }

      /// <summary>
      /// Geeft een string terug met daarin het volledige pad van de map waarin de data van Lanlerix is opgeslagen.
      /// </summary>
      /// <returns>Het volledige pad van de map waarin de data van Lanlerix is opgeslagen.</returns>
      public static string VolledigPadValbeVel()
      {
         String szDocAppPath = ConfigMgr.VolledigPadValbeVel;
         if (String.IsNullOrEmpty(szDocAppPath)) {
            szDocAppPath = Path.Combine(new FileInfo(Assembly.GetEntryAssembly().Location).DirectoryName, SUBDIR_ADMINISTRATIEBESTANDEN);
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
         if (ConfigMgr.LokaleInstallatie) {
            szDocAppPath = Path.Combine(new FileInfo(Assembly.GetEntryAssembly().Location).DirectoryName, SUBDIR_ADMINISTRATIEBESTANDEN);
         }

         return Path.Combine(szDocAppPath, SUBDIR_NIEUWE_BESTANDEN);
      }

      /// <summary>
      /// Geeft een string terug met daarin het lokale pad van de map met nieuwe bestanden
      /// </summary>
      /// <returns>Het lokale pad van de map met nieuwe bestanden</returns>
      public static string LokaalPadDirectoryMetNieuweBestanden()
      {
         string szDocAppPath = Path.Combine(new FileInfo(Assembly.GetEntryAssembly().Location).DirectoryName, SUBDIR_ADMINISTRATIEBESTANDEN);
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
      /// <returns>Het volledige pad van de map waarin de tijdelijke bestanden van Lanlerix zijn opgeslagen.</returns>
      public static string VolledigPadDirectoryMetTijdelijkeBestanden()
      {
         return Path.Combine(DirectoryMgr.VolledigPadValbeVel(), SUBDIR_TIJDELIJKE_BESTANDEN);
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

         if ((ConfigMgr.GeselecteerdeTaal == ConfigMgr.Taal.English.ToString()) &&
             File.Exists(Path.Combine(directoryMetImages, NAAM_LOGO_STARTSCHERM_ENGLISH)))
         {
            logo = Path.Combine(directoryMetImages, NAAM_LOGO_STARTSCHERM_ENGLISH);
         }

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
   }
}
