namespace ValbeVel
{
    /// <summary>
    /// Met deze definities kan bepaald worden hoe de import verloopt. Deze worden als parameters
    /// aan de aanroepende functies meegegeven. Het komt dus niet voor dat een import verschillend
    /// verloopt binnen één batch. Wel zijn veel combinaties mogelijk.
    /// </summary>
    public enum BronType
    {
        /// <summary>
        /// Passed as a parameter to the import, so one batch always uses a single source type.
        /// </summary>
        Enkelvoudig,
        Consolidatie,
        Kostenplaatsen
    }
}
