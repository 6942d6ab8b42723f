/*
 * Defines the XML-serialised work taxonomy record and the in-memory taxonomy model used by the SBR
 * routines. WerkTaxonomie fills in defaults when read. Only the URL and Elementen of Taxonomie are
 * persisted, and all other properties are run-time state that is marked to be ignored.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Xml.Schema;

namespace TorroNia
{
    public class WerkTaxonomie
    {
        private string code = "";
        /// <summary>
        /// A missing code is replaced by a new GUID on first read and kept, so a record without a
        /// code gets a stable identity for the rest of its life in memory.
        /// </summary>
        public string Code
        {
            get
            {
                if (string.IsNullOrEmpty(code))
                {
                    code = Guid.NewGuid().ToString();
                }
                return code;
            }
            set { code = value; }
        }
        public string Naam { get; set; }
        public string TaxonomieNaam { get; set; }
        public string TaxonomieURL { get; set; }
        private string taal = "";
        /// <summary>
        /// An empty or null language reads as "nl" without storing it, so XmlSerializer, which
        /// reads through the getter, writes "nl" as well.
        /// </summary>
        public string Taal
        {
            get
            {
                if (string.IsNullOrEmpty(taal))
                {
                    return "nl";
                }
                return taal;
            }
            set { taal = value; }
        }
        public string DataMap { get; set; }
    }

    public class Taal
    {
        public string Code { get; set; }
        public string Omschrijving { get; set; }
    }

    /// <summary>
    /// Only URL and Elementen are serialised. The other properties are set while working and are
    /// lost on save.
    /// </summary>
    public class Taxonomie
    {
        public string URL { get; set; }
        public List<Element> Elementen { get; set; }

        [XmlIgnore]
        public WerkTaxonomie WerkTaxonomie { get; set; }

        [XmlIgnore]
        public List<Blok> Blokken { get; set; }

        [XmlIgnore]
        public string Foutmelding { get; set; }

        [XmlIgnore]
        public Element Element { get; set; }

        [XmlIgnore]
        public List<Element> PlatteLijst { get; set; }

        [XmlIgnore]
        public List<Gegeven> Gegevens { get; set; }

        [XmlIgnore]
        public List<Dimensie> Dimensies { get; set; }

        [XmlIgnore]
        public ValbeVel.IDataBestand Bronbestand { get; set; }

        [XmlIgnore]
        public ValbeVel.IDataBestand DCBronbestand { get; set; }

        [XmlIgnore]
        public Dictionary<string, Controle> Controle { get; set; }

        [XmlIgnore]
        public bool Enkelvoudig { get; set; }

        [XmlIgnore]
        public ValbeVel.Klantrelatie Klantrelatie { get; set; }

        [XmlIgnore]
        public ValbeVel.Consolidatie Consolidatie { get; set; }

        [XmlIgnore]
        public string Datamap { get; set; }

        [XmlIgnore]
        public string Rapportagejaar { get; set; }

        [XmlIgnore]
        public SBRSettings Settings { get; set; }

        [XmlIgnore]
        public Berichtgegevens Berichtgegevens { get; set; }

        /// <summary>
        /// The lists and the dictionary start empty, so they are not null on a new instance.
        /// Element, the settings, the source files and the owners start as null.
        /// </summary>
        public Taxonomie()
        {
            Elementen = new List<Element>();
            PlatteLijst = new List<Element>();
            Gegevens = new List<Gegeven>();
            Dimensies = new List<Dimensie>();
            Blokken = new List<Blok>();
            Controle = new Dictionary<string, Controle>();
        }
    }

    public class BeschikbareTaxonomie
    {
        public string Naam { get; set; }
        public string URL { get; set; }
    }

    /// <summary>
    /// Pairs a picture box on a form with an approval flag, kept per key in Taxonomie.Controle.
    /// </summary>
    public class Controle
    {
        public System.Windows.Forms.PictureBox PictureBox { get; set; }
        public bool Akkoord { get; set; }
    }
}
