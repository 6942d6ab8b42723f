/*
 * Holds plain data classes for XML serialization with System.Xml.Serialization: a tree of Element
 * nodes with their choices, dimensions and calculations, plus message, status, settings and
 * registration records. Members marked XmlIgnore exist only in memory and come back at their
 * default values after a round trip through XML. The classes carry no logic beyond lazy id
 * creation in Element and constructors that start their lists empty.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ServiceModel.Channels;
using System.ServiceModel;
using ValbeVel;
using System.Xml;
using Lanlerix;
using System.Xml.Serialization;

namespace TorroNia
{
    /// <summary>
    /// A node in a tree: Elementen holds the children and Parent the optional back-link, while
    /// Keuzes, Dimensies and Berekeningen hang off each node.
    /// </summary>
    public class Element
    {

        [System.Xml.Serialization.XmlIgnore]
        private string uid;

        /// <summary>
        /// Created lazily on first read as a new GUID string and then reused, so each instance
        /// keeps one id for its lifetime. It is read-only and XmlIgnore'd, so it is never written
        /// to XML, and a deserialized copy gets a fresh id.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public string UId
        {
            get
            {
                if (String.IsNullOrEmpty(uid))
                {
                    uid = Guid.NewGuid().ToString();
                }
                return uid;
            }
        }

        public string Id { get; set; }

        public string Omschrijving { get; set; }

        public string Beschrijving { get; set; }

        public string Type { get; set; }

        public string DC { get; set; }

        public string PeriodType { get; set; }

        public int MinLengte { get; set; }

        public int MaxLengte { get; set; }

        public string Opmaak { get; set; }

        public bool Verplicht { get; set; }

        public bool Tuple { get; set; }

        public List<Keuze> Keuzes { get; set; }

        public List<Dimensie> Dimensies { get; set; }

        public List<Berekening> Berekeningen { get; set; }

        public bool Invoer { get; set; }

        public bool VergCijfers { get; set; }

        public List<Element> Elementen { get; set; }

        public string AantalTyped { get; set; }

        public bool Budget { get; set; }

        public int Prognose { get; set; }

        /// <summary>
        /// Excluded from XML because Elementen already stores the tree downward. Serializing the
        /// back-link as well would make the object graph circular, which XmlSerializer cannot
        /// write.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public Element Parent { get; set; }

        #region ExportData

        /// <summary>
        /// The values in this region are runtime-only and XmlIgnore'd, so they have to be set again
        /// after loading from XML.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public int Sortering { get; set; }

        [System.Xml.Serialization.XmlIgnore]
        public int RegelNr { get; set; }

        [System.Xml.Serialization.XmlIgnore]
        public bool Consolidatie { get; set; }

        [System.Xml.Serialization.XmlIgnore]
        public bool TypedDimensie { get; set; }

        #endregion

        /// <summary>
        /// Starts every list empty rather than null, so code can call Add or iterate on a newly
        /// built Element without a null check.
        /// </summary>
        public Element()
        {
            Keuzes = new List<Keuze>();
            Dimensies = new List<Dimensie>();
            Berekeningen = new List<Berekening>();
            Elementen = new List<Element>();
        }
    }

    public class Dimensie
    {
        public string Id { get; set; }
        public string Omschrijving { get; set; }
        public bool Typed { get; set; }
        public List<Keuze> Keuzes { get; set; }
        public string Waarde { get; set; }

        /// <summary>
        /// XmlIgnore'd, so this flag is lost on save and reads false after loading.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public bool Gegenereerd { get; set; }

        /// <summary>
        /// Starts Keuzes empty rather than null.
        /// </summary>
        public Dimensie()
        {
            Keuzes = new List<Keuze>();
        }
    }

    public class Keuze
    {
        public string Id { get; set; }
        public string Omschrijving { get; set; }

    }

    public class Berekening
    {
        public Operatie Operatie { get; set; }
        public string RubriekId { get; set; }

    }

    public class Blok
    {
        public string Jaar { get; set; }
        public int Bloknr { get; set; }
        public int Groep { get; set; }
        public string ElementIdentifier { get; set; }
        public bool Verplicht { get; set; }
        public string Kenmerken { get; set; }
        public string Opties { get; set; }

    }

    public class Gegeven
    {
        public string AccountCode { get; set; }
        public string AccountValue { get; set; }
        public string ElementIdentifier { get; set; }

        /// <summary>
        /// Unlike Element.Parent this reference has no XmlIgnore. Serializing a Gegeven therefore
        /// writes the whole referenced Element, including its nested Elementen, next to the
        /// ElementIdentifier string.
        /// </summary>
        public Element Element { get; set; }

        public bool InstantInv { get; set; }
        public string Instant { get; set; }
    }

    public class StandaardBerekening
    {
        public bool Consolidatie { get; set; }
        public string ElementId { get; set; }
        public string RubriekId { get; set; }

    }

    public class SBRInloggegevens
    {
        public string SBREMail { get; set; }
        public string SBRWachtwoord { get; set; }
        public bool SBRIntermediair { get; set; }
        public string EMail { get; set; }
        public string SBRKVKNummer { get; set; }
    }

    public class SBRSettings
    {
        public string Rapportagejaar { get; set; }
        public string DataMap { get; set; }
        public string Gegevensperiode { get; set; }
        public string WerkTaxonomieCode { get; set; }
        public bool Intermediair { get; set; }
        public string EMail { get; set; }
    }

    public class ExcelNumberStyle
    {
        /// <summary>
        /// Unsigned, so negative ids cannot be stored.
        /// </summary>
        public UInt32 Id { get; set; }
        public string Format { get; set; }
    }

    #region Berichtgevens

    public class BerichtStatus
    {
        public string StatusCode { get; set; }
        public string StatusOmschrijving { get; set; }
        public string FoutCode { get; set; }
        public string FoutOmschrijving { get; set; }
        public DateTime StatusDatum { get; set; }
    }

    public class Berichtgegevens
    {
        public string Gegevensperiode { get; set; }
        public string WerkTaxonomieCode { get; set; }
        public string WerkTaxonomieURL { get; set; }
        public string Kenmerk { get; set; }
        /// <summary>
        /// Nullable, so null can mean no delivery date has been recorded yet.
        /// </summary>
        public Nullable<DateTime> Aanleverdatum { get; set; }
        public string StatusCode { get; set; }

        public List<BerichtStatus> BerichtStatussen { get; set; }

        /// <summary>
        /// Starts the status list empty rather than null.
        /// </summary>
        public Berichtgegevens()
        {
            BerichtStatussen = new List<BerichtStatus>();
        }

    }

    #endregion

    /// <summary>
    /// Type, Gebruikersnaam, Wachtwoord and RegWachtwoord are XmlIgnore'd. XML written from a
    /// Registratie holds only the company and contact fields, and reading it back leaves those four
    /// at their defaults.
    /// </summary>
    public class Registratie
    {
        [System.Xml.Serialization.XmlIgnore]
        public RegistratieType Type { get; set; }
        [System.Xml.Serialization.XmlIgnore]
        public String Gebruikersnaam { get; set; }
        [System.Xml.Serialization.XmlIgnore]
        public String Wachtwoord { get; set; }
        public String Bedrijfsnaam { get; set; }
        public String Adres { get; set; }
        public String Postcode { get; set; }
        public String Plaats { get; set; }
        public String KVKNummer { get; set; }
        public String Achternaam { get; set; }
        public String Voornaam { get; set; }
        public String EMail { get; set; }
        public Boolean Intermediair { get; set; }
        [System.Xml.Serialization.XmlIgnore]
        public String RegWachtwoord { get; set; }
    }
}
