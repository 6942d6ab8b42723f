/*
 * XmlSerializer mapping for one column of a timeline: an id attribute plus title, start and end
 * dates, currency and scale elements.
 */
namespace TorroNia.Finan
{
    using System;
    using System.Xml.Serialization;

    [XmlRoot(ElementName = "column")]
    public class Column
    {
        [XmlAttribute(AttributeName = "id")]
        public string Id { get; set; }

        [XmlElement(ElementName = "title")]
        public string Title { get; set; }

        /// <summary>
        /// DataType date writes this as xs:date, so only the date part is written and any time of
        /// day is lost.
        /// </summary>
        [XmlElement(ElementName = "startDate", DataType = "date")]
        public DateTime StartDate { get; set; }

        [XmlElement(ElementName = "endDate", DataType = "date")]
        public DateTime EndDate { get; set; }

        [XmlElement(ElementName = "currency")]
        public string Currency { get; set; }

        [XmlElement(ElementName = "scale")]
        public decimal Scale { get; set; }
    }
}
