/*
 * Reads account balances per cost centre from a King administration over ODBC and returns them as
 * a six-column table, with the first four columns shaped by the customer's format settings. The
 * administrations offered are ODBC data source names from the current-user and local-machine
 * registry whose driver text contains "King", with user entries first. The settings form is
 * created lazily through Formulier, and Inlezen reads the credentials and the
 * provisional/definitive choice from it, so Formulier must have been read before Inlezen runs.
 * Disposing the form clears the field, so the next read of Formulier builds a fresh one.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Odbc;
using System.Linq;
using Microsoft.Win32;
using System.Windows.Forms;
using ValbeVel;
using BelvaRix;
using ObriZa.Forms;

namespace ObriZa
{
   public class King_Kostenplaatsen : PakketKoppelingBaseKostenplaatsen
   {
      private FrmKing formulier;

      /// <summary>
      /// This is a format template that Inlezen fills with Administratie as {0}, the user name as
      /// {1} and the password as {2}. Without a user name only {0} is used, and string.Format
      /// ignores the extra arguments.
      /// </summary>
      private string ConnectionString
      {
         get
         {
            if (string.IsNullOrEmpty(formulier.Gebruikersnaam))
               return "DSN={0}";
            else
               return "DSN={0};UID={1};Pwd={2};";
         }
      }

      private string SysteemDatabase { get { return string.Empty; } }

      #region Properties alleen voor dit pakket
      public override bool? RequieresLogin
      {
         get { return true; }
      }

      /// <summary>
      /// The form is built on first access. Its Disposed handler nulls the field so a closed form
      /// is never reused, and its settings event triggers a refresh of the administration list.
      /// </summary>
      public override Form Formulier
      {
         get
         {
            if (formulier == null) 
            {
               formulier = new FrmKing();
               formulier.Disposed += new EventHandler(formulier_Disposed);
               formulier.OnSettingsChanged += new EventHandler(formulier_settingsChanged);
            }
            return formulier;
         }
      }

      private void formulier_settingsChanged(object sender, EventArgs e)
      {
         AdministratiesChanged();
      }

      void formulier_Disposed(object sender, EventArgs e)
      {
         formulier = null;
      }

      public override List<string> Administraties
      {
         get { return GetAdministraties(); }
      }

      /// <summary>
      /// The registry is scanned again on every read of Administraties. The user list is kept in
      /// order and system names are appended only when the exact same string is not already
      /// present. For example, user [A, B] and system [B, C] give [A, B, C]. The comparison is
      /// case-sensitive, so "a" and "A" would both be kept.
      /// </summary>
      private List<string> GetAdministraties()
      {
         List<string> lijst = GetUserDataSourceNames();
         List<string> lists = GetSystemDataSourceNames();

         for (int i = 0; i < lists.Count; i++)
         {
            string pakket = lists[i];
            if (!lijst.Contains(pakket)) { lijst.Add(pakket); }
         }

         // This has a side effect: when no administration is chosen yet and at least one exists,
         // the first name becomes the selection.
         if (lijst.Count > 0 && string.IsNullOrEmpty(Administratie))
         {
            Administratie = lijst.First();
         }

         return lijst;
      }

      public override string FinancieelPakket
      {
         get { return "King"; }
      }

      public override string PakketID
      {
         get { return "King_db"; }
      }

      public override bool Beschikbaar
      {
         get
         {
            // The package is offered only when the licence list holds the King-specific licence or
            // the all-packages licence.
            return SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.DBKING || t == SettingsDBKoppeling.LicentieType.DBALLES);
         }
      }
      #endregion

      #region Abstracte methoden die wel of niet overruled kunnen worden
      public override DataTable Inlezen(int periode, int jaar)
      {
         // aanmaken tabel voor te tonen waardes.
         DataTable result = new DataTable();
         // All six columns are strings, so the amounts are stored as text produced by
         // decimal.ToString in the current culture.
         result.Columns.AddRange(new DataColumn[] { new DataColumn("GrootboekNr", typeof(String)), new DataColumn("Omschrijving", typeof(String)), new DataColumn("Kostenplaatscode", typeof(String)), new DataColumn("Kostenplaatsomschrijving", typeof(String)), new DataColumn("Debet", typeof(String)), new DataColumn("Credit", typeof(String)) });

         string kostenplaats = "";
         string kostenplaatsNaam = "";
         // The query sums nothing; it returns one row per balance record for periods 0 up to and
         // including periode. For example, periode 3 selects periods 0, 1, 2 and 3. The year is
         // matched as a prefix of the year code through LIKE. The LEFT JOIN keeps accounts without
         // a cost centre, whose code and name then read as empty strings. Rows arrive ordered by
         // account number and then cost centre code.
         string strSQL = string.Format("SELECT tabRekeningSchema.RksNummer AS GrootboekNr, tabRekeningSchema.RksNaam AS Omschrijving, tabKostenPlaats.KstpCode as Kostenplaatscode, tabKostenPlaats.KstpNaam as Kostenplaatsomschrijving, tabRekeningSaldo.SaldoDebetBasisVoorlopig AS Debet, tabRekeningSaldo.SaldoDebetBasisDefinitief AS DebetDefinitief, tabRekeningSaldo.SaldoCreditBasisVoorlopig AS Credit, tabRekeningSaldo.SaldoCreditBasisDefinitief AS CreditDefinitief FROM KingSystem.tabBoekjaar tabBoekjaar JOIN KingSystem.tabRekeningSaldo tabRekeningSaldo ON tabBoekjaar.BjGID = tabRekeningSaldo.RekSaldoBjGID JOIN KingSystem.tabRekeningSchema tabRekeningSchema ON tabRekeningSaldo.RekSaldoRksGID = tabRekeningSchema.RksGID LEFT JOIN KingSystem.tabKostenPlaats tabKostenPlaats ON tabRekeningSchema.RksKstpGid = tabKostenPlaats.KstpGid WHERE ((tabRekeningSaldo.RekSaldoPerNr Between 0 And {0}) AND (tabBoekjaar.Code like '{1}%')) ORDER BY tabRekeningSchema.RksNummer, tabKostenPlaats.KstpCode", periode, jaar);

         OdbcConnection conn;
         // The using block closes the connection when reading ends, including when Open or the
         // query throws.
         using (conn = new OdbcConnection(string.Format(ConnectionString, Administratie, formulier.Gebruikersnaam, formulier.Wachtwoord)))
         {
            conn.Open();
            OdbcCommand objCommand = new OdbcCommand(strSQL, conn);
            OdbcDataReader objDataReader = objCommand.ExecuteReader();


            while (objDataReader.Read())
            {
               string grootboek = objDataReader["GrootboekNr"].ToString();
               string naam = objDataReader["Omschrijving"].ToString();
               kostenplaats = objDataReader["Kostenplaatscode"].ToString();
               kostenplaatsNaam = objDataReader["Kostenplaatsomschrijving"].ToString();
               decimal debet = 0.0m;
               decimal credit = 0.0m;
               
               // Naam opschonen, referentie weghalen.
               if (naam.IndexOf('/') > 0) 
                  naam = naam.Substring(0, naam.IndexOf('/'));

               // Both flags can be set, and then their amounts add up. For example, a provisional
               // debit of 100 and a definitive debit of 250 give 350. With neither flag set, both
               // amounts stay 0.
               if (formulier.VoorlopigeGegevens) 
               {
                  debet += TypeHelper.TekstNaarBedrag(objDataReader["Debet"].ToString());
                  credit += TypeHelper.TekstNaarBedrag(objDataReader["Credit"].ToString());
               }
               if (formulier.DefinitieveGegevens) 
               {
                  debet += TypeHelper.TekstNaarBedrag(objDataReader["DebetDefinitief"].ToString());
                  credit += TypeHelper.TekstNaarBedrag(objDataReader["CreditDefinitief"].ToString());
               }
               // Each output column applies its own customer format to the same account and cost
               // centre values. The two trailing empty strings fill the remaining format inputs.
               string veldGrootboekNummer = DataUtilities.BepaalWaardeViaOpmaak(KlantRelatie.OpmaakRekeningnummer, grootboek, naam, kostenplaats, kostenplaatsNaam, "", "");
               string veldGrootboekOmschrijving = DataUtilities.BepaalWaardeViaOpmaak(KlantRelatie.OpmaakRekeningomschrijving, grootboek, naam, kostenplaats, kostenplaatsNaam, "", "");
               string veldKostenplaats = DataUtilities.BepaalWaardeViaOpmaak(KlantRelatie.OpmaakKostenplaatscode, grootboek, naam, kostenplaats, kostenplaatsNaam, "", "");
               string veldKostenplaatsOmschrijving = DataUtilities.BepaalWaardeViaOpmaak(KlantRelatie.OpmaakKostenplaatsomschrijving, grootboek, naam, kostenplaats, kostenplaatsNaam, "", "");
               result.Rows.Add(new object[] { veldGrootboekNummer, veldGrootboekOmschrijving, veldKostenplaats, veldKostenplaatsOmschrijving, debet.ToString(), credit.ToString() });
            }
         }
         return result;
      }

      public override string Validate()
      {
         return null;
      }
      #endregion

      #region Methoden om settings op te halen uit de registry van het systeem
      /// <summary>
      /// The method reads local-machine ODBC data sources. Under ODBC Data Sources, each value name
      /// is a DSN and its data is the driver description. A DSN is kept only when that description
      /// contains "King", compared case-sensitively.
      /// </summary>
      public static List<string> GetSystemDataSourceNames()
      {
         var result = new List<string>();
         RegistryKey regKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("Software");

         if (regKey != null)
         {
            regKey = regKey.OpenSubKey("ODBC");

            if (regKey != null)
            {
               regKey = regKey.OpenSubKey("ODBC.INI");

               if (regKey != null)
               {
                  regKey = regKey.OpenSubKey("ODBC Data Sources");

                  if (regKey != null)
                  {
                     
                     // get all values of key
                     string[] names = regKey.GetValueNames();

                     foreach (string name in names)
                     {
                        // GetValue is read twice. A missing value becomes empty and is then
                        // skipped by the check below.
                        string value = regKey.GetValue(name) != null ? regKey.GetValue(name).ToString() : string.Empty;
                        if (!string.IsNullOrEmpty(value) && value.Contains("King"))
                        {
                           result.Add(name);   
                        }
                     }
                  }

                  try
                  {
                     regKey.Close();
                  }
                  catch
                  {
                  }
               }
            }
         }

         // The driver manager lookup is a fallback used only when the registry path yields no King
         // source. It uses the same "King" filter on the driver text, with true here and false in
         // the user variant.
         if (result.Count == 0) result.AddRange(ODBCUtil.DriverManagerDSN(true).Where(d => d.Value.Contains("King")).Select(d => d.Key));
         return result;
      }

      /// <summary>
      /// This mirrors the system version but reads the current-user hive and passes false to the
      /// fallback lookup.
      /// </summary>
      public static List<string> GetUserDataSourceNames()
      {
         var result = new List<string>();
         RegistryKey regKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("Software");

         if (regKey != null)
         {
            regKey = regKey.OpenSubKey("ODBC");

            if (regKey != null)
            {
               regKey = regKey.OpenSubKey("ODBC.INI");

               if (regKey != null)
               {
                  regKey = regKey.OpenSubKey("ODBC Data Sources");

                  if (regKey != null)
                  {
                     // get all values of key
                     string[] names = regKey.GetValueNames();

                     foreach (string name in names)
                     {
                        string value = regKey.GetValue(name) != null ? regKey.GetValue(name).ToString() : string.Empty;
                        if (!string.IsNullOrEmpty(value) && value.Contains("King"))
                        {
                           result.Add(name);
                        }
                     }
                  }

                  try
                  {
                     regKey.Close();
                  }
                  catch
                  {
                  }
               }
            }
         }
         if (result.Count == 0) result.AddRange(ODBCUtil.DriverManagerDSN(false).Where(d => d.Value.Contains("King")).Select(d => d.Key));
         return result;
      }
      #endregion
   }
}
