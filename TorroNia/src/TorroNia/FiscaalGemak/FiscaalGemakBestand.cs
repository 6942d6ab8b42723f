/*
 * XML model for the FiscaalGemak export: a "Root" element holding one Header, with the Record
 * elements placed directly beneath it because the list has no wrapper element.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace TorroNia.FiscaalGemak
{
    [XmlRootAttribute(ElementName = "Root")]
    public class FiscaalGemakBestand
    {
        public Header Header { get; set; }

        [XmlElement(ElementName = "Record")]
        public List<Record> Records { get; set; }
    }
    public class Header
    {
        public string Jaar { get; set; }
        public string Bedrijf { get; set; }

        public string FiscaalNummer { get; set; }
    }

    public class Record
    {
        public string Code { get; set; }

        public string Omschrijving { get; set; }

        public decimal Bedrag { get; set; }

        /// <summary>
        /// FiscaalGemakXml.Export never sets this property, so it is written as 0.
        /// </summary>
        [XmlElement(ElementName = "Bedrag_VJ")]
        public int BedragVorigJaar { get; set; }
    }
}
