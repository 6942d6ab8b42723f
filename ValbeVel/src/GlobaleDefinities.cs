namespace ValbeVel
{
    /// <summary>
    /// Met deze definities kan bepaald worden hoe de import verloopt. Deze worden als parameters
    /// aan de aanroepende functies meegegeven. Het komt dus niet voor dat een import verschillend
    /// verloopt binnen één batch. Wel zijn veel combinaties mogelijk.
    /// </summary>
    public enum Kalendertype
    {
        /// <summary>
        /// Both calendar types apply to a whole import batch, as the summary above describes. They
        /// are never mixed within one run.
        /// </summary>
        PERIODETABEL,
        VANAFPERIODE1,
        _SNELSTART
    };

    public enum CynetoAktieType
    {
        Actuals_Exporteren,
        Budget_Exporteren,
        /// <summary>
        /// Keep these names as they are, misspelling included. Renaming a member changes its
        /// ToString and parsed text, which breaks any stored or compared value.
        /// </summary>
        Actuals_Verwijdern,
        Budget_Verwijderen
    }

    public enum SBRType
    {
        Databridge, DatabridgeMerge, Mapping, LogRapport, Bericht
    };

    public enum TaakInterval
    {
        Dagelijks, Wekelijks, Maandelijks
    }

    public enum TaakType
    {
        Inlezen,
        Consolideren,
        Rapporteren
    }

    public enum ExportType
    {
        JaarRapport,
        MaandRapport,
        Dashboard,
        Cyneto,
        Lanlerix
    }
}
