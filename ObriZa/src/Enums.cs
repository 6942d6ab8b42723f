namespace ObriZa
{
    public enum ExactGlobeDatum
    {
        /// <summary>
        /// The order of members sets their values; 0 is the default when a setting is not chosen.
        /// </summary>
        Datum = 0,
        Rapportagedatum = 1
    }

    public enum SnelstartDatasource
    {
        /// <summary>
        /// Zero makes SQLServer the default source.
        /// </summary>
        SQLServer = 0,
        Access = 1
    }

    public enum VarialDatum
    {
        Datum = 0,
        Rapportagedatum = 1
    }

    /// <summary>
    /// The numbers of periods in a financial year (Klantrelatie.AantalPeriodes.Key) that set the length of a period.
    /// </summary>
    public enum PeriodeTypes
    {
        KWARTAAL = 4,
        MAND = 12,
        PER_4WEKEN = 13
    }
}
