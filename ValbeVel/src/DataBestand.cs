using System.Collections.Generic;
using BelvaRix;

namespace ValbeVel
{
    /// <summary>
    /// Interface DataBestand
    /// </summary>
    public interface IDataBestand
    {
        /// <summary>
        /// Hashtable containers
        /// </summary>
        LDictionary<string, IDataContainer> Containers { get; }

        /// <summary>
        /// Lijstje met Container die in dit huidige databestand zitten
        /// </summary>
        Dictionary<string, IDataContainer> DataContainersAlsPlatteLijst { get; }

        /// <summary>
        /// De naam van het databestand.
        /// </summary>
        string Naam { get; }

        /// <summary>
        /// Het jaar is gekoppeld aan het bron bestand wat ingelezen wordt.
        /// </summary>
        int Jaar { get; set; }

        /// <summary>
        /// De maand is gekoppeld aan een bron bestand wat wordt ingelezen.
        /// </summary>
        int Maand { get; set; }

        /// <summary>
        /// Het volledige pad van dit databestand.
        /// </summary>
        string VolledigPad { get; }

        /// <summary>
        /// Leest het bestand in van schijf.
        /// </summary>
        void Inlezen();

        /// <summary>
        /// Schrijft het databestand weg op schijf.
        /// </summary>
        void Opslaan();
    }
}
