/*
 * Plain data holders with only auto-properties and no logic or validation: a paged company search
 * result, whose entries each carry a nested address with a domestic and a foreign variant, a list
 * of detailed address records, a record of token strings, and small pairs of a code with a day
 * count or with a date and a decimal rate.
 */
using System;
using System.Collections.Generic;
using BelvaRix;

namespace ValbeVel
{
    /// <summary>
    /// Pagina, ResultatenPerPagina and Totaal are independent ints that nothing here ties together,
    /// and Resultaten stays null until a caller or deserializer sets it.
    /// </summary>
    public class KVKSearch
    {
        public int Pagina { get; set; }
        public int ResultatenPerPagina { get; set; }
        public int Totaal { get; set; }
        public List<KVKSearchResultaat> Resultaten { get; set; }
    }

    public class KVKSearchResultaat
    {
        public string KvKNummer { get; set; }
        public string Vestigingsnummer { get; set; }
        public string Naam { get; set; }
        public Adres Adres { get; set; }
        public string Type { get; set; }
    }

    /// <summary>
    /// Both variants are separate properties and nothing enforces that only one is filled, so
    /// readers must check each of them for null.
    /// </summary>
    public class Adres
    {
        public Binnenlandsadres BinnenlandsAdres { get; set; }
        public Buitenlandsadres BuitenlandsAdres { get; set; }
    }

    public class Binnenlandsadres
    {
        public string Type { get; set; }
        public string Straatnaam { get; set; }
        public string Plaats { get; set; }
    }

    public class Buitenlandsadres
    {
        public string Type { get; set; }
        public string PostcodeWoonplaats { get; set; }
        public string Land { get; set; }
    }

    public class KVKBranche
    {
        public List<KVKAdres> Adressen { get; set; }

    }

    public class KVKAdres
    {
        public string Type { get; set; }
        public string IndicatieAfgeschermd { get; set; }
        public string VolledigAdres { get; set; }
        public string Straatnaam { get; set; }
        /// <summary>
        /// Huisnummer is an int while the other address parts are strings, so an absent value reads
        /// as 0, not null.
        /// </summary>
        public int Huisnummer { get; set; }
        public string Postcode { get; set; }
        public string Plaats { get; set; }
        public string StraatHuisnummer { get; set; }
        public string PostcodeWoonplaats { get; set; }
        public string Land { get; set; }
    }

    public class OAuthInstelling
    {
        public string Pakket { get; set; }
        public string RemoteUserId { get; set; }
        public string AccessToken { get; set; }
        public string RefreshToken { get; set; }
        /// <summary>
        /// The expiry is kept as a string, so any comparison with a time needs parsing by the
        /// caller.
        /// </summary>
        public string AccessTokenExpire { get; set; }
    }

    public class MW_Valuta
    {
        public string Code { get; set; }
        public int Dagen { get; set; }
    }

    public class MW_Koers
    {
        public string Code { get; set; }
        public DateTime Datum { get; set; }
        public decimal Koers { get; set; }
    }


    
}
