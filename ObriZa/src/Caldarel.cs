using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data.Odbc;
using BelvaRix;
using ValbeVel;

namespace ObriZa
{
    /// <summary>
    /// Plain data holder for sales order details. Every property is a string, including the dates,
    /// the statuses and the flag for a combined order, so any parsing or format checks are left to
    /// the code that uses it.
    /// </summary>
    public class Caldarel
    {
        /// <summary>
        /// Debiteurnummer
        /// </summary>
        public string Debiteurnummer { get; set; }
        /// <summary>
        /// Debiteur
        /// </summary>
        public string Debiteur { get; set; }
        /// <summary>
        /// Land Destination country
        /// </summary>
        public string Land { get; set; }
        /// <summary>
        /// (Klant)ordernummer
        /// </summary>
        public string Ordernummer { get; set; }
        /// <summary>
        /// Purchase order number
        /// </summary>
        public string Bestelnummer { get; set; }
        /// <summary>
        /// Eigen referentie
        /// </summary>
        public string Referentie { get; set; }
        /// <summary>
        /// Vestiging/Producent/Owner plant
        /// </summary>
        public string Producent { get; set; }
        /// <summary>
        /// Ontvangstdatum
        /// </summary>
        public string Ontvangstdatum { get; set; }
        /// <summary>
        /// Leverdatum
        /// </summary>
        public string Leverdatum { get; set; }
        /// <summary>
        /// Betalingscondities code
        /// </summary>
        public string BetalingsconditieCode { get; set; }
        /// <summary>
        /// Betalingsconditie omschrijving
        /// </summary>
        public string BetalingsconditieOmschrijving { get; set; }
        /// <summary>
        /// Leveringsconditie code
        /// </summary>
        public string LeveringsconditieCode { get; set; }
        /// <summary>
        /// Leveringsconditie omschrijving
        /// </summary>
        public string LeveringsconditieOmschrijving { get; set; }
        /// <summary>
        /// Stofstatus
        /// </summary>
        public string Stofstatus { get; set; }
        /// <summary>
        /// Geaccepteerde en betaalde vooruitbetaling
        /// </summary>
        public string Vooruitbetaalstatus { get; set; }
        /// <summary>
        /// Booleaanse waarde die aangeeft dat het om een verzamelbestelling van meerdere orders gaat
        /// </summary>
        public string Verzamelbestelling { get; set; }
        /// <summary>
        /// Eventueel ordernummer dat gebruikt kan worden ter referentie voor de verzamelbestelling
        /// </summary>
        public string Verzamelorder { get; set; }
        /// <summary>
        /// Bevestigingsstatus
        /// </summary>
        public string Bevestigingstatus { get; set; }
    }
}
