namespace ObriZa
{
    /// <summary>
    /// Het aantal perioden in een boekjaar van een klantrelatie (KlantRelatie.AantalPeriodes.Key) waarvoor een
    /// koppeling de periodedatums anders berekent dan per maand.
    /// </summary>
    public enum AantalPeriodes
    {
        Kwartalen = 4,
        Periodes13 = 13,
        Weken = 54
    }
}
