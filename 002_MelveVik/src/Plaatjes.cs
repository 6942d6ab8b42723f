namespace MelveVik
{
    /// <summary>
    /// Every member has an explicit number, so screens can store or compare these values and a
    /// member can be reordered or added without shifting the others. Numbers must stay unique.
    /// </summary>
    public enum Plaatjes
    {
        nonactive1      = 1,
        nonactive2      = 2,
        nonactive3      = 3,
        nonactive4      = 4,
        nonactive5      = 5,
        rollover1       = 6,
        rollover2       = 7,
        rollover3       = 8,
        rollover4       = 9,
        rollover5       = 10,
        activer1        = 11,
        activer2        = 12,
        activer3        = 13,
        /// <summary>
        /// This member is numbered out of sequence, between 13 and 14, while 19 is unused. Its
        /// value is what counts, not its position in the list.
        /// </summary>
        geenlicentie3   = 31,
        activer4        = 14,
        geenlicentie4   = 15,
        activer5        = 16,
        geenlicentie5   = 17,
        oranjebutton    = 18,
        Symbol_Error = 20,
        Symbol_Check = 21,
        Symbol_Help = 22,
        grijsbutton = 23,
        Symbol_Information = 24,
        OpenDir = 25,
        Verwijderen = 26,
        Symbol_Delete = 27,
        Symbol_Add = 28,
        Symbol_Restricted = 29,
        Symbol_Refresh = 30,
        geenlicentiebutton = 32,
        remoteSupport = 33,
        
        /// <summary>
        /// Members are grouped by number range: 1-33 for states and symbols, 100-124 for images,
        /// 200-201 for icons and 210-241 for toolbar pictures.
        /// </summary>
        image_warning_stripes=100,
        image_administratie = 101,
        image_afsluiten = 102,
        image_asterisk = 103,
        image_browse_files = 104,
        image_consolideren = 105,
        image_delete = 106,
        image_help = 107,
        image_ingeklapt = 108,
        image_instellingen = 109,
        image_journaliseren = 110,
        image_menu = 111,
        image_menuopenen = 112,
        image_menusluiten = 113,
        image_rapport = 114,
        image_rubriceren = 115,
        image_uitgeklapt = 116,
        image_internet = 117,
        image_modify = 118,
        image_browse_images = 119,
        image_up = 120,
        image_down = 121,
        image_left_arrow = 122,
        image_budget = 123,
        image_phone = 124,

        icon_modify = 200,
        icon_uitgeklapt = 201,

        /// <summary>
        /// Blue and white variants come in pairs: blue on the even number, white on the next odd
        /// one.
        /// </summary>
        administraties_blauw = 210,
        administraties_wit = 211,
        afsluiten_blauw = 212,
        afsluiten_wit = 213,
        budget_blauw = 214,
        budget_wit = 215,
        consolidatie_blauw = 216,
        consolidatie_wit = 217,
        handleiding_blauw = 218,
        handleiding_wit = 219,
        hulpopafstand_blauw = 220,
        hulpopafstand_wit = 221,
        instellingen_blauw = 222,
        instellingen_wit = 223,
        journaalposten_blauw = 224,
        journaalposten_wit = 225,
        rapportage_blauw = 226,
        rapportage_wit = 227,
        rubricering_blauw = 228,
        rubricering_wit = 229,
        telefoon_blauw = 230,
        telefoon_wit = 231,

        loep = 232,
        dakjeomhoog = 233,
        modify = 234,
        delete = 235,
        verkenner = 236,
        min = 237,
        check = 238,
        error = 239,
        terug_blauw = 240,
        terug_wit = 241
    }
}
