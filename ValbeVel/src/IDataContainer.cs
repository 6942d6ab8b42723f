using System.Collections.Generic;

using BelvaRix;

namespace ValbeVel
{
    /// <summary>
    /// Interface container
    /// </summary>
    public interface IDataContainer
    {
        /// <summary>
        /// Het parent container
        /// </summary>
        IDataContainer Parent { get; }

        /// <summary>
        /// Hashtable met aan deze subcontainers gekoppelde subcontainers
        /// </summary>
        LDictionary<string, IDataContainer> SubContainers { get; }

        /// <summary>
        /// Unieke identificatie van dit type grootboekrekening.
        /// st: standaard
        /// cl: client
        /// Id wordt gebruikt om in betreffende container de data op te slaan die vanuit die container wordt geïmporteerd.
        /// </summary>
        string Id { get; }

        /// <summary>
        /// De naam die dient als bron data.
        /// </summary>
        string Naam { get; }

        /// <summary>
        /// De naam die de vertaling is van de naam die dient als bron data.
        /// </summary>
        string NaamVertaald { get; }

        /// <summary>
        /// Toegewezen naam op basis van rubrieken mapping.
        /// </summary>
        string HandmatigToegewezenNaam { get; }

        /// <summary>
        /// Toegewezen naam op basis van rubrieken mapping.
        /// </summary>
        string ToegewezenNaam { get; }

        /// <summary>
        /// Het minteken bepaalt de richting / het debet.
        /// </summary>
        bool IsDebet { get; set; }

        // Het opgeteld bedrag bij getypte rubrieken mappings en custom veldbedragen
        /// <summary>
        /// Het opgeteld bedrag bij getypte rubrieken mappings en custom veldbedragen
        /// </summary>
        decimal BedragNaCorrectie { get; }

        // Toegewezen naam van de toegekende rubriek. Wordt gebruikt bij richting minteken.
        /// <summary>
        /// Toegewezen naam van de toegekende rubriek. 
        /// Wordt gebruikt bij richting minteken.
        /// </summary>
        string WeergaveNaam { get; }

        /// <summary>
        /// Mag gekoppeld worden met rubrieken / stemt overeen met niveau.
        /// </summary>
        bool MagKoppelen { get; }

        /// <summary>
        /// Hashtable met de rubriekdata.
        /// </summary>
        LDictionary<string, ImportRecord> Rubricering { get; }

        /// <summary>
        /// Het container op welk niveau dit container zit in de hiëarrchie.
        /// </summary>
        int Niveau { get; }

        /// <summary>
        /// De mapping is aangepast en afwijkend van het Excel bestand.
        /// </summary>
        bool Maatwerk { get; }

        /// <summary>
        /// Het container moet verborgen worden.
        /// </summary>
        bool Verbergen { get; }

        /// <summary>
        /// Dit is het sorteer nummer.
        /// </summary>
        long Sortering { get; }

        /// <summary>
        /// Als deze boolean op true wordt gezet dan overschrijft hij de wijzigingen voor deze
        /// grootboekrekening in alle volgende bestanden tot volgende wordt aangepast.
        /// </summary>
        bool MaakStandaard { get; set; }

        /// <summary>
        /// De gerapporteerde periode drukt het jaar uit, de opvolgende 12 bedragen zijn voor de maanden.
        /// </summary>
        List<decimal> BedragNaCorrectiePeriodes { get; }
    }
}
