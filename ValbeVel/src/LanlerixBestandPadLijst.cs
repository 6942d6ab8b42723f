/*
 * Turns period keys of the form "month name + space + year" into dates and into the previous
 * period's "year_MM" id, and builds those keys back from data files or underscore-separated period
 * ids. Month names come from Taalmodule.GetInstance().NaamMaand, so building a key and parsing it
 * only agree while that lookup stays the same. Counts of 12 and 4 use month-name keys. Any other
 * count uses "label period year" keys, which MaakSleutelAanVoorLijst(string) produces and the
 * default branch of SleutelVoorgaandePeriode reads back.
 */
using System;
using System.Collections.Generic;


using System.Windows.Forms;

using BelvaRix;

namespace ValbeVel
{
    /// <summary>
    /// Abstract string-to-string dictionary that also exposes per-year file lists and available
    /// periods; derived classes supply these and override Inlezen to load the data.
    /// </summary>
    public abstract class LanlerixBestandPadLijst : Dictionary<string, string>
    {
        #region Properties
        /// <summary>
        /// Index positions matching those MaakSleutelAanVoorLijst reads from an id split on '_':
        /// name at 0, year at 1, month at 2.
        /// </summary>
        protected const int NAAM_INDEX = 0;
        //CONSTANTEN
        protected const int JAAR_INDEX = 1;
        protected const int MAAND_INDEX = 2;
        public const char SCHEIDINGSTEKEN = '_';

        //Sleutel die opgemaakt is doormiddel van heen functie SleutelNaarDatum
        //key => Naam
        public abstract Dictionary<int, List<string>> BestandenBijBoekjaar { get; }
        public abstract Dictionary<string, string> LijstMetBeschikbarePeriodes { get; }
        public abstract string[] JarenMetBeschikbareBronbestanden { get;  }
        #endregion

        #region Serialisatie en deserialisatie
        /// <summary>
        /// Returns an empty string for a null or empty key, or when the month key does not parse.
        /// For example, if "Januari 2020" matches month 1, it gives "2019_12" with 12 periods and
        /// "2019_10" with 4.
        /// </summary>
        public static string SleutelVoorgaandePeriode(string sleutel, int aantalPeriodes = 12)
        {
            String voorgaandePeriode = string.Empty;

            DateTime? date;

            if (string.IsNullOrEmpty(sleutel))
            { return voorgaandePeriode; }

            switch (aantalPeriodes)
            {
                case 4:
                    date = SleutelNaarDatum(sleutel);
                    if (date.HasValue)
                    {
                        DateTime dateVorigePeriode = date.Value.AddMonths(-3);
                        voorgaandePeriode = dateVorigePeriode.Year + "_" + dateVorigePeriode.Month.ToString().PadLeft(2, '0');
                    }
                    break;
                case 12:
                    date = SleutelNaarDatum(sleutel);
                    if (date.HasValue)
                    {
                        DateTime dateVorigePeriode = date.Value.AddMonths(-1);
                        voorgaandePeriode = dateVorigePeriode.Year + "_" + dateVorigePeriode.Month.ToString().PadLeft(2, '0');
                    }
                    break;
                // Custom counts expect the period as the second word and the year as the last word,
                // e.g. "label period year"; fewer words throw an index exception here.
                default:
                    var splits = sleutel.Split(' ');
                    int newJaar = 0;
                    int newPeriode = 0;
                    if (int.TryParse(splits[1], out newPeriode) && int.TryParse(splits[splits.Length - 1], out newJaar))
                    {
                        // Stepping back from period 1 wraps to the last period of the previous
                        // year. For "x 1 2021" with 13 periods, the result is "2020_13".
                        newPeriode--;
                        if (newPeriode <= 0)
                        {
                            newPeriode += aantalPeriodes;
                            newJaar--;
                        }
                        voorgaandePeriode = newJaar + "_" + newPeriode.ToString().PadLeft(2, '0');
                    }
                    break;
            }
            return voorgaandePeriode;
        }

        public static DateTime? SleutelNaarDatum(string sleutel)
        {
            if (string.IsNullOrEmpty(sleutel))
            { return null; }
            String[] splittedItem = sleutel.Split(' ');

            // Any other word count, for example a three-word custom-period key, yields null rather
            // than a date.
            if (splittedItem.Length != 2)
            {
                return null;
            }

            String maandString = splittedItem[0];
            String jaarString = splittedItem[1];

            DateTime? datum = null;
            // The month-name comparison ignores case. The loop runs through all twelve months, so
            // a later match overwrites an earlier one. A non-numeric year throws from
            // Convert.ToInt32 only once a month name has matched.
            for (int maand = 1; maand <= 12; maand++)
            {
                if (maandString.ToUpper().Equals(Taalmodule.GetInstance().NaamMaand(maand).ToUpper()))
                {
                    datum = new DateTime(Convert.ToInt32(jaarString), maand, 1);
                }
            }
            return datum;
        }
        // Zet de sleutel die direct geplaatst kan worden in het ScenarioItem
        // De sleutel representeert de maand en het jaar in het formaat {Naam maand| Jaar}
        public static string MaakSleutelAanVoorLijst(IDataBestand bestand)
        {

            // Produces exactly the two-word shape that SleutelNaarDatum parses back.
            String maand = Taalmodule.GetInstance().NaamMaand(Convert.ToInt32(bestand.Maand));

            return maand + " " + bestand.Jaar;
        }
        /// <summary>
        /// For example, "x_2020_03" gives the name of month 3 followed by " 2020". Ids with fewer
        /// than three parts give an empty string.
        /// </summary>
        public static string MaakSleutelAanVoorLijst(string periodeId, int aantalPeriodes = 12)
        {
            if (string.IsNullOrEmpty(periodeId))
            { return string.Empty; }

            var periodeArray = periodeId.Split('_');

            if (periodeArray == null)
            { return string.Empty; }

            if (periodeArray.Length < 3)
            {
                return string.Empty;
            }

            if (aantalPeriodes == 12 || aantalPeriodes == 4)
            {
                String maand = Taalmodule.GetInstance().NaamMaand(Convert.ToInt32(periodeArray[2]));
                return maand + " " + periodeArray[1];
            }
            else
            {
                // Yields "label 03 2020", the word order the default branch of
                // SleutelVoorgaandePeriode expects.
                return string.Format("{0} {1} {2}", Taalmodule.GetInstance().Algemeen("cap_periode"), periodeArray[2], periodeArray[1]);
            }
        }

        #endregion

        #region Bestaande functies
        /// <summary>
        /// The base version loads nothing and reports failure, so derived classes must override
        /// both overloads to read data.
        /// </summary>
        public virtual bool Inlezen()
        {
            return false;
        }

        public virtual bool Inlezen(ScenarioItem scenarioitem)
        {
            return false;
        }
        #endregion
    }
}
