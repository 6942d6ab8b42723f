namespace ObriZa
{
    /// <summary>
    /// Kostenplaatscode van een klantrelatie met het volgnummer dat achter het rekeningnummer komt.
    /// </summary>
    public class KostenplaatsItem
    {
        public int Nr { get; set; }
        public string Code { get; set; }
    }

    /// <summary>
    /// Subgroep van een klantrelatie met het volgnummer dat achter het rekeningnummer komt.
    /// </summary>
    public class ConversieItem
    {
        public int Nr { get; set; }
        public string Code { get; set; }
    }

    /// <summary>
    /// Instelling (code en waarde) van een klantrelatie.
    /// </summary>
    public class KlantrelatieInstelling
    {
        public string Code { get; set; }
        public string Waarde { get; set; }
    }
}
