/*
 * Shared static helpers for an administration (Klantrelatie): filling display templates with
 * account, cost-centre and cost-unit values, turning codes into digit strings, working out the
 * current period, and loading scenario lists from SQL or XML. Opslaan_Periodegegevens writes a
 * relation's period calendar as XML, and Opvragen_Periodegegevens reads it back for
 * BepaalPeriodeVanuitHuidigeDatum. Opslaan_Inloggegevens stores a form's control values in one XML
 * file, encrypted and keyed by relation, form name and operationeel, and Opvragen_Inloggegevens
 * restores them onto the form. Both go through the static RijndaelEncryptor.PassPhrase, so each
 * sets it just before use. ConfigMgr flags decide which fields are filled and which storage
 * backend and empty-value form are used.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Json;
using System.Security.Cryptography;
using System.Security.Principal;
using System.Text;
using System.Windows.Forms;
using System.Xml.Serialization;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using Newtonsoft.Json;
using BelvaRix;
using Lanlerix.SQLData.Models;
using Lanlerix.SQLData;
using System.Data.Entity.SqlServer;
using System.Data.Entity;
using System.Data;
using System.Linq.Expressions;
using System.Reflection;

namespace ValbeVel
{
    public static partial class DataUtilities
    {
        /// <summary>
        /// Months per year. Any administration with at most this many periods takes the
        /// calendar-month branch of BepaalPeriodeVanuitHuidigeDatum, and periods there wrap by this
        /// number.
        /// </summary>
        public const int MAANDEN_PER_JAAR = 12;
        /// <summary>
        /// An administration with exactly this many periods is treated as quarterly, and its period
        /// is reported as the last month of the quarter: 3, 6, 9 or 12.
        /// </summary>
        public const int KWARTALEN_PER_JAAR = 4;
        const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public
                                    | BindingFlags.GetProperty | BindingFlags.SetProperty;

        private static DateTime? KlantrelatielijstLaatstGelezen;
        private static DateTime? ConsolidatielijstLaatstGelezen;

        public static string OnthoudenConsolidatienaam;

        /// <summary>
        /// Binds the six values to placeholder codes a to f, so "[a] [b]" becomes account number
        /// and description, and passes them to BepaalWaardeViaOpmaakExtra.
        /// </summary>
        public static string BepaalWaardeViaOpmaak(string opmaak, string rekeningnummer, string rekeningomschrijving, string kostenplaatscode, string kostenplaatsomschrijving, string kostendragercode, string kostendrageromschrijvng)
        {
            List<Opmaakgegeven> opmaakgegevens = new List<Opmaakgegeven>();
            opmaakgegevens.Add(new Opmaakgegeven { Code = "a", Waarde = rekeningnummer });
            opmaakgegevens.Add(new Opmaakgegeven { Code = "b", Waarde = rekeningomschrijving });
            opmaakgegevens.Add(new Opmaakgegeven { Code = "c", Waarde = kostenplaatscode });
            opmaakgegevens.Add(new Opmaakgegeven { Code = "d", Waarde = kostenplaatsomschrijving });
            opmaakgegevens.Add(new Opmaakgegeven { Code = "e", Waarde = kostendragercode });
            opmaakgegevens.Add(new Opmaakgegeven { Code = "f", Waarde = kostendrageromschrijvng });
            return BepaalWaardeViaOpmaakExtra(opmaak, opmaakgegevens);
        }

        public static String BepaalWaardeViaOpmaakExtra(string opmaak, List<Opmaakgegeven> opmaakgegevens)
        {
            string opmaakreturn = opmaak;
            // After splitting on '[', each piece that follows a '[' starts with a placeholder name
            // ending at ']'. Text before the first '[' normally has no ']' and is skipped.
            string[] velden = opmaakreturn.Split(new char[] { '[' });
            foreach (var veld in velden)
            {
                if (veld.IndexOf(']') >= 0)
                {
                    // The name runs up to the first ']'. For example, the piece "c]-x" gives "c".
                    var veldnaam = veld.Substring(0, veld.IndexOf(']'));
                    string veldwaarde = "";
                    string veldnaamLower = veldnaam.ToLower();
                    // Codes are matched case-insensitively and the first match wins. An unknown
                    // name keeps "" and so is removed from the output.
                    if (opmaakgegevens.Any(x => x.Code.ToLower() == veldnaamLower))
                    {
                        veldwaarde = opmaakgegevens.Where(x => x.Code.ToLower() == veldnaamLower).First().Waarde;
                    }
                    // Without the cost-centre module, only a and b keep their values. This also
                    // blanks any extra codes passed in by other callers.
                    if (!ConfigMgr.KostenplaatsenModule)
                    {
                        if (veldnaamLower != "a" && veldnaamLower != "b")
                        {
                            veldwaarde = "";
                        }
                    }
                    if (!ConfigMgr.KostendragerModule)
                    {
                        if (veldnaamLower == "e" || veldnaamLower == "f")
                        {
                            veldwaarde = "";
                        }
                    }
                    // Replace uses the name exactly as written, case-sensitive, and replaces every
                    // occurrence. For example, "[a] - [b]" with 8000 and Omzet gives "8000 -
                    // Omzet".
                    opmaakreturn = opmaakreturn.Replace("[" + veldnaam + "]", veldwaarde);
                }
            }
            return opmaakreturn;
        }

        /// <summary>
        /// Builds a digit string from the upper-cased input. Digits are kept, each mapped character
        /// adds a two-digit code, and all other characters are dropped.
        /// </summary>
        public static string ConvertLettersToNumbers(string str)
        {
            StringBuilder sb = new StringBuilder();

            str = str.ToUpper();

            for (int i = 0; i < str.Length; i++)
            {
                char c = str[i];

                if (c >= '0' && c <= '9')
                {
                    sb.Append(c);
                }
                else
                {
                    // '.' gets 30, which sits between '-' (29) and '/' (31) from the range below.
                    if (c == '.')
                    {
                        int code = 30;
                        sb.Append(code.ToString().PadLeft(2, '0'));
                    }
                    else
                        if (c >= 'A' && c <= 'Z')
                    {
                        // Letters map to two digits, from A=00 to Z=25.
                        int code = (c - 'A');
                        sb.Append(code.ToString().PadLeft(2, '0'));
                    }
                    else
                        if (c >= ',' && c < '0')
                    {
                        int code = (c - ',' + 28);
                        sb.Append(code.ToString());
                    }
                    else
                        if (c >= ':' && c < ';')
                    {
                        int code = (c - ':' + 32);
                        sb.Append(code.ToString());
                    }
                    else
                        if (c == '\\')
                    {
                        int code = 34;
                        sb.Append(code.ToString());
                    }
                    else
                        if (c == '_')
                    {
                        int code = 35;
                        sb.Append(code.ToString());
                    }
                    else
                        if (c == '|')
                    {
                        int code = 36;
                        sb.Append(code.ToString());
                    }
                    else
                        if (c == '~')
                    {
                        int code = 37;
                        sb.Append(code.ToString());
                    }
                }
            }
            // For example, "b2" becomes "B2" and then "012". A result that parses to zero or does
            // not parse, such as "A" giving "00", becomes "0" in SQL mode and "" otherwise.
            string strreturn = sb.ToString();
            double dblreturn = 0;
            double.TryParse(strreturn, out dblreturn);
            if (dblreturn == 0)
            {
                strreturn = (ConfigMgr.LanlerixSQL)? "0" : "";
            }
            return strreturn;
        }

        /// <summary>
        /// Reads the relation's period calendar XML. If the file is missing, it returns an empty
        /// list.
        /// </summary>
        public static List<KalenderItem> Opvragen_Periodegegevens(Klantrelatie klantrelatie)
        {
            List<KalenderItem> lijskalenderitems = new List<KalenderItem>();

            XmlSerializer serializer = null;
            if (File.Exists(DirectoryMgr.VolledigPadAdministratietabelKlantrelatie("PeriodeKalender", klantrelatie)))
            {
                serializer = new XmlSerializer(typeof(List<KalenderItem>));
                using (StreamReader reader = new StreamReader(DirectoryMgr.VolledigPadAdministratietabelKlantrelatie("PeriodeKalender", klantrelatie)))
                {
                    lijskalenderitems = (List<KalenderItem>)serializer.Deserialize(reader);
                }
            }
            return lijskalenderitems;
        }

        public static void Opslaan_Periodegegevens(Klantrelatie klantrelatie, List<KalenderItem> periodekalenderdata)
        {
            if (!string.IsNullOrEmpty(klantrelatie.Moederbedrijf_ID))
            {
                return; //Kan niet worden opgeslagen als deze relatie een deeladministratie is
            }

            // Makes sure a folder named after the trading name exists in the administration-files
            // directory. Serialize then overwrites the calendar file with the full list.
            if (!Directory.Exists(Path.Combine(DirectoryMgr.VolledigPadDirectoryMetAdministratiebestanden(), klantrelatie.Handelsnaam)))
            {
                Directory.CreateDirectory(Path.Combine(DirectoryMgr.VolledigPadDirectoryMetAdministratiebestanden(), klantrelatie.Handelsnaam));
            }

            XmlSerializer serializer = new XmlSerializer(typeof(List<KalenderItem>));
            using (StreamWriter writer = new StreamWriter(DirectoryMgr.VolledigPadAdministratietabelKlantrelatie("PeriodeKalender", klantrelatie)))
            {
                serializer.Serialize(writer, periodekalenderdata);
            }
        }

        /// <summary>
        /// Returns "" on success, or a message, and passes the results out through ref periode and
        /// jaar. Because of the decrement below, correctie 1 means the current period, 0 the
        /// previous one and 2 the next one.
        /// </summary>
        public static String BepaalPeriodeVanuitHuidigeDatum(Klantrelatie klantrelatie, int correctie, ref int periode, ref int jaar)
        {
            try
            {
                if (klantrelatie == null)
                {
                    return "Geen administratie gevuld";
                }
                DateTime vandaag = DateTime.Now;
                List<KalenderItem> periodekalenderdata = Opvragen_Periodegegevens(klantrelatie);
                KalenderItem kalenderitem = null;
                correctie = correctie - 1;

                // Calendar-month administrations take this branch, including quarterly ones and
                // those with a StartPeriode offset.
                if (klantrelatie.AantalPeriodes.Key <= MAANDEN_PER_JAAR)
                {
                    jaar = vandaag.Year;
                    // Worked example for March with correctie 1 (0 after the decrement) and
                    // StartPeriode 3: 2 - 3 = -1. The loop then makes it 11 in the previous year,
                    // and the +1 gives period 12.
                    periode = vandaag.Month - 1 + correctie;
                    periode -= klantrelatie.StartPeriode;
                    while (periode < 0)
                    {
                        jaar -= 1;
                        periode += MAANDEN_PER_JAAR;
                    }
                    while (periode >= MAANDEN_PER_JAAR)
                    {
                        jaar += 1;
                        periode -= MAANDEN_PER_JAAR;
                    }
                    periode += 1; //periode is nul-gebaseerd aan het einde van bovenstaande, vandaar hier het plus-1.
                    // Maps a month to the end of its quarter. For month 5, (5-1)/3 = 1, so the
                    // period becomes (1+1)*3 = 6.
                    if (klantrelatie.AantalPeriodes.Key == KWARTALEN_PER_JAAR)
                    {
                        int kwartaalperiode = (periode - 1) / 3; //-1 voor kwartaalperiodes voor maanden januari-février-maart, deze moeten worden omgezet naar (0-)kwartaalperiode.
                        periode = (kwartaalperiode + 1) * 3;
                    }
                }
                else
                {
                    // The last calendar entry decides the calendar type. If there are no entries,
                    // the period table is assumed.
                    kalenderitem = periodekalenderdata.LastOrDefault();
                    if (kalenderitem == null)
                    {
                        kalenderitem = new KalenderItem { Kalendertype = Kalendertype.PERIODETABEL.ToString() };
                    }
                    string kalenderType = kalenderitem.Kalendertype;
                    if (kalenderType == Kalendertype.PERIODETABEL.ToString())
                    {
                        DateTime datum = DateTime.Now.Date;

                        List<PeriodeItem> lijstPeriodes = Opvragen_Periodes(klantrelatie);

                        // Finds the first period whose From and To dates both include today. If
                        // none matches, a message is returned.
                        var periodeItem = lijstPeriodes.FirstOrDefault(x => datum >= x.Vanaf && datum <= x.TM);
                        if (periodeItem == null)
                        {
                            return "Kan geen jaar/periode bepalen, omdat deze niet in de periodetabel van de administratie staat.";
                        }
                        else
                        {
                            jaar = periodeItem.Jaar;
                            periode = periodeItem.Periode;

                            periode = periode + correctie;
                            // Wraps by the number of periods. With 13 periods, period 1 and caller
                            // correctie 0 give 0, which becomes period 13 of the previous year.
                            while (periode <= 0)
                            {
                                jaar = jaar - 1;
                                periode = periode + klantrelatie.AantalPeriodes.Key;
                            }
                            while (periode > klantrelatie.AantalPeriodes.Key)
                            {
                                jaar = jaar + 1;
                                periode = periode - klantrelatie.AantalPeriodes.Key;
                            }
                        }
                        return "";
                    }
                    else if (kalenderType == Kalendertype.VANAFPERIODE1.ToString())
                    {
                        // Periods are 28 days long, or 7 days when the administration has 54
                        // periods.
                        int dagenPerPeriode = 28;
                        if (klantrelatie.AantalPeriodes.Key == 54)
                        {
                            dagenPerPeriode = 7;
                        }
                        int hulpjaar = vandaag.Year - 1;
                        // Checks calendar years from two years ago up to this year. A match in a
                        // later year overwrites an earlier one, so the latest matching year wins.
                        for (int j = hulpjaar - 1; j <= hulpjaar + 1; j++)
                        {
                            kalenderitem = periodekalenderdata.Where(item => item.Kalenderjaar == j).FirstOrDefault();
                            if (kalenderitem != null)
                            {
                                DateTime hulpdate;
                                // An unparsable start leaves DateTime.MinValue. No period offset
                                // then passes today, so that year sets nothing.
                                DateTime.TryParse(kalenderitem.StartPeriode1, out hulpdate);
                                kalenderType = kalenderitem.Kalendertype;
                                for (int i = 0; i <= klantrelatie.AantalPeriodes.Key; i++)
                                {
                                    // i is the 1-based period containing now, since period i ends
                                    // at start + i*days. For example, start 1 Jan, today 20 Jan
                                    // and 28 days give i=1. A start later than today gives 0,
                                    // which the wrap below moves into the previous year.
                                    if (hulpdate.AddDays(i * dagenPerPeriode) > vandaag)
                                    {
                                        jaar = j;
                                        periode = i;
                                        break;
                                    }
                                }
                            }
                        }

                        // If no year matched, the caller's incoming periode and jaar are the base
                        // for the correction.
                        periode = periode + correctie;
                        while (periode <= 0)
                        {
                            jaar = jaar - 1;
                            periode = periode + klantrelatie.AantalPeriodes.Key;
                        }
                        while (periode > klantrelatie.AantalPeriodes.Key)
                        {
                            jaar = jaar + 1;
                            periode = periode - klantrelatie.AantalPeriodes.Key;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception, including file or deserialization errors, is returned as its
                // message instead of being thrown.
                return ex.Message;
            }
            return ""; //Geen fouten
        }

        /// <summary>
        /// Does nothing if the relation is null, if remembering is off and altijd is false, or if
        /// the credentials file is missing.
        /// </summary>
        public static void Opvragen_Inloggegevens(Klantrelatie klantrelatie, Form form, bool operationeel, bool altijd = false)
        {
            if (klantrelatie == null || (!altijd && !klantrelatie.InloggegevensOnthouden))
            {
                return;
            }
            if (!File.Exists(DirectoryMgr.VolledigPadInloggegevens()))
            {
                return;
            }

            List<Inloggegeven> lijstInloggegevens = null;
            XmlSerializer serializer = new XmlSerializer(typeof(List<Inloggegeven>));
            using (StreamReader reader = new StreamReader(DirectoryMgr.VolledigPadInloggegevens()))
            {
                lijstInloggegevens = (List<Inloggegeven>)serializer.Deserialize(reader);
            }
            // Prefers the entry saved with the same operationeel flag. If there is none, it falls
            // back to any entry for this relation and form.
            Inloggegeven ig = lijstInloggegevens.Where(x => x.Klantrelatie_Id == klantrelatie.Id && x.NaamFormulier == form.Name && x.Operationeel == operationeel).FirstOrDefault();
            if (ig == null)
            {
                ig = lijstInloggegevens.Where(x => x.Klantrelatie_Id == klantrelatie.Id && x.NaamFormulier == form.Name).FirstOrDefault();
            }
            if (ig == null)
            {
                return;
            }
            OAuthInstelling oai = null;
            // For Exact Online forms, the package name combines "ExactOnline" with the country,
            // read from txtLand or defaulting to Nederland. The matching OAuth setting is then
            // found through the RemoteUserId stored under that package name.
            if (form.Name.StartsWith("FrmExactOnline"))
            {
                List<OAuthInstelling> oaiLijst = Opvragen_OAuthInstellingen();
                string land = "Nederland";
                if (form.Controls.ContainsKey("txtLand"))
                {
                    land = form.Controls["txtLand"].Text;
                }
                string pakket = "ExactOnline" + land;
                Inloggegeven igExact = lijstInloggegevens.Where(x => x.Klantrelatie_Id == klantrelatie.Id && x.NaamFormulier == pakket).FirstOrDefault();
                if (igExact != null)
                {
                    if (igExact.ControlGegevens.ContainsKey("RemoteUserId"))
                    {
                        string remoteUserIdEncrypted = igExact.ControlGegevens["RemoteUserId"];
                        // RemoteUserId is compared in its stored, still-encrypted form on both
                        // sides.
                        oai = oaiLijst.Where(x => x.Pakket == pakket && x.RemoteUserId == remoteUserIdEncrypted).FirstOrDefault();
                    }
                }
            }
            bool checkBoxValue = false;
            // Only direct children of the form are visited, in tab order. Controls tagged "[DB]"
            // are skipped, and so is txtLand on Exact forms, which keeps the country used above.
            foreach (Control item in form.Controls.Cast<Control>().OrderBy(x => x.TabIndex))
            {
                if (ig.ControlGegevens != null && ig.ControlGegevens.ContainsKey(item.Name))
                {
                    if (!(item.Tag as string ?? "").Contains("[DB]"))
                    {
                        if (form.Name.StartsWith("FrmExactOnline"))
                        {
                            if (item.Name == "txtLand")
                            {
                                continue;
                            }
                        }
                        string waardeControlneutraal = ig.ControlGegevens[item.Name];

                        try
                        {
                            // The passphrase is static and shared, and the OAuth branch below
                            // replaces it. It is therefore set again for every control. A
                            // decryption failure leaves the value empty.
                            RijndaelEncryptor.PassPhrase = WindowsIdentity.GetCurrent().GebruikerSid();
                            waardeControlneutraal = (!string.IsNullOrEmpty(waardeControlneutraal)) ? RijndaelEncryptor.Decrypt(waardeControlneutraal) : "";
                        }
                        catch (Exception)
                        {
                            waardeControlneutraal = "";
                        }
                        string waardenogEncrypted = "";
                        if (oai != null) //Voor niet-Exact-gegevens komen eerst andere gegevens uit het bestand hierboven (want een onderneming kan meerdere OAuthInstellingen hebben).
                        {
                            switch (item.Name)
                            {
                                case "txtAccessToken":
                                    waardenogEncrypted = oai.AccessToken; break;
                                case "txtRefreshToken":
                                    waardenogEncrypted = oai.RefreshToken; break;
                                case "txtAccessTokenExpire":
                                    waardenogEncrypted = oai.AccessTokenExpire; break;
                                default:
                                    break;
                            }
                            // Only the three token text boxes are overridden, and only when the
                            // OAuth setting holds a non-empty value. That value is decrypted with
                            // a different passphrase.
                            if (!string.IsNullOrEmpty(waardenogEncrypted))
                            {
                                RijndaelEncryptor.PassPhrase = OAuthInstellingenEncryptie;
                                try
                                {
                                    waardeControlneutraal = RijndaelEncryptor.Decrypt(waardenogEncrypted);
                                }
                                catch (Exception)
                                {
                                    waardeControlneutraal = "";
                                }
                            }
                        }
                        if (item is TextBox)
                        {
                            item.Text = waardeControlneutraal;
                        }
                        if (item is CheckBox)
                        {
                            // TryParse sets false on unparsable text, so a corrupt or empty value
                            // unchecks the control.
                            Boolean.TryParse(waardeControlneutraal, out checkBoxValue);
                            (item as CheckBox).Checked = checkBoxValue;
                        }
                        if (item is RadioButton)
                        {
                            Boolean.TryParse(waardeControlneutraal, out checkBoxValue);
                            (item as RadioButton).Checked = checkBoxValue;
                        }
                        if (item is ComboBox)
                        {
                            Boolean.TryParse(waardeControlneutraal, out checkBoxValue);
                            (item as ComboBox).Text = waardeControlneutraal;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Uses the same guard as the reader, but creates the list, directory and entry when they
        /// are missing.
        /// </summary>
        public static void Opslaan_Inloggegevens(Klantrelatie klantrelatie, Form form, bool operationeel, bool altijd = false)
        {
            if (klantrelatie == null || (!altijd && !klantrelatie.InloggegevensOnthouden))
            {
                return;
            }

            XmlSerializer serializer = new XmlSerializer(typeof(List<Inloggegeven>));
            List<Inloggegeven> lijstInloggegevens = null;
            if (File.Exists(DirectoryMgr.VolledigPadInloggegevens()))
            {
                using (StreamReader reader = new StreamReader(DirectoryMgr.VolledigPadInloggegevens()))
                {
                    lijstInloggegevens = (List<Inloggegeven>)serializer.Deserialize(reader);
                }
            }
            else
            {
                lijstInloggegevens = new List<Inloggegeven>();
            }

            // Only an exact match on relation, form and operationeel is updated. Otherwise a new
            // entry is added, which the reader will prefer for that mode.
            Inloggegeven ig = lijstInloggegevens.Where(x => x.Klantrelatie_Id == klantrelatie.Id && x.NaamFormulier == form.Name && x.Operationeel == operationeel).FirstOrDefault();
            if (ig == null)
            {
                ig = new Inloggegeven { Klantrelatie_Id = klantrelatie.Id, NaamFormulier = form.Name, Operationeel = operationeel,  ControlGegevens = new LDictionary<string, string>() };
                lijstInloggegevens.Add(ig);
            }
            // Every direct TextBox, CheckBox, RadioButton and ComboBox is stored by control name,
            // without the "[DB]" tag filter the reader applies.
            foreach (Control item in form.Controls)
            {
                string waarde = "";
                bool verwerk = false;
                if (item is TextBox)
                {
                    verwerk = true;
                    waarde = item.Text;
                }
                if (item is CheckBox)
                {
                    verwerk = true;
                    Boolean waardebool = (item as CheckBox).Checked;
                    waarde = waardebool.ToString();
                }
                if (item is RadioButton)
                {
                    verwerk = true;
                    waarde = (item as RadioButton).Checked.ToString();
                }
                if (item is ComboBox)
                {
                    verwerk = true;
                    waarde = (item as ComboBox).Text;
                }

                if (verwerk)
                {
                    try
                    {
                        // Values are encrypted with the current Windows user's SID as the
                        // passphrase, so only that user's session can decrypt them. An encryption
                        // failure stores "".
                        RijndaelEncryptor.PassPhrase = WindowsIdentity.GetCurrent().GebruikerSid();
                        waarde = RijndaelEncryptor.Encrypt(waarde ?? "");
                    }
                    catch (Exception)
                    {
                        waarde = "";
                    }
                    // Updates an existing key or adds a new one, so a control name holds at most
                    // one value per entry.
                    if (ig.ControlGegevens.ContainsKey(item.Name))
                    {
                        ig.ControlGegevens[item.Name] = waarde;
                    }
                    else
                    {
                        ig.ControlGegevens.Add(item.Name, waarde);
                    }
                }
            }
            if (!Directory.Exists(Path.GetDirectoryName(DirectoryMgr.VolledigPadInloggegevens())))
            {
                Directory.CreateDirectory(Path.GetDirectoryName(DirectoryMgr.VolledigPadInloggegevens()));
            }
            // The whole list, including entries for other relations and forms, is rewritten in one
            // pass.
            using (StreamWriter writer = new StreamWriter(DirectoryMgr.VolledigPadInloggegevens()))
            {
                serializer.Serialize(writer, lijstInloggegevens);
            }
        }

        public static List<ScenarioItem> Opvragen_Scenariogegevens(Klantrelatie pklantrelatie)
        {
            //Kan naar de moederonderneming verwijzen (deze wordt te eerste bepaald voordat de scenariogegevens worden bepaald)
            Klantrelatie klantrelatie = pklantrelatie;
            // The parent is looked up by trading name equal to Moederbedrijf_ID. If it is not
            // found, the relation's own scenarios are used.
            if (!string.IsNullOrEmpty(pklantrelatie.Moederbedrijf_ID))
            {
                klantrelatie = DataUtilities.Klantrelatielijst.Where(x => x.Handelsnaam == pklantrelatie.Moederbedrijf_ID).FirstOrDefault();
            }
            if (klantrelatie == null)
            {
                klantrelatie = pklantrelatie;
            }

            List<ScenarioItem> lijstScenarioItem = new List<ScenarioItem>();
            if (ConfigMgr.LanlerixSQL)
            {
                lijstScenarioItem = Opvragen_Scenariogegevens_SQL(klantrelatie);
            }
            else
            {
                lijstScenarioItem = Opvragen_Scenariogegevens_XML(klantrelatie);
            }
            // A scenario that has lapsed is never left as the default.
            foreach (ScenarioItem item in lijstScenarioItem)
            {
                if (item.Vervallen)
                {
                    item.Standaard = false;
                }
            }
            return lijstScenarioItem;
        }
        /// <summary>
        /// Loads budget scenarios for the administration with the same trading name from a new data
        /// context.
        /// </summary>
        public static List<ScenarioItem> Opvragen_Scenariogegevens_SQL(Klantrelatie klantrelatie)
        {
            AdministrationDataContext ctx = new AdministrationDataContext();
            Administratie administratie = ctx.Db_Administraties.Include("Moederbedrijf").Where(x => x.Handelsnaam == klantrelatie.Handelsnaam).FirstOrDefault();
            List<ScenarioItem> lijstScenarioItem = new List<ScenarioItem>();
            foreach (BudgetScenario bs in ctx.Db_BudgetScenarios.Where(x => x.AdministratieId == administratie.AdministratieId).ToList())
            {
                ScenarioItem item = new ScenarioItem { BudgetScenarioId = bs.BudgetScenarioId.ToString(), Code = bs.Code };
                lijstScenarioItem.Add(item);
                item.Omschrijving = bs.Omschrijving;
                item.Standaard = bs.Standaard;
                item.Vervallen = bs.Vervallen;
            }
            // If there are no scenarios, one default "Budget" with an empty code is added. It is
            // marked standard and has no BudgetScenarioId.
            if (lijstScenarioItem.Count == 0)
            {
                var scenarioItem = new ScenarioItem();
                scenarioItem.Code = "";
                scenarioItem.Omschrijving = "Budget";
                scenarioItem.Standaard = true;
                scenarioItem.Vervallen = false;
                lijstScenarioItem.Add(scenarioItem);
            }
            if (lijstScenarioItem.Count != 0)
            {
                // If every scenario has lapsed, the first one is revived so that at least one
                // stays usable.
                if (lijstScenarioItem.Where(x => !x.Vervallen).Count() == 0)
                {
                    lijstScenarioItem.First().Vervallen = false;
                }
            }

            return lijstScenarioItem;
        }
    }
}
