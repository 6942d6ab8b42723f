/*
 * XmlSerializer mapping for an account: an id attribute, a bookingSign element and a cells wrapper
 * that holds one cell element per Cell.
 */
namespace TorroNia.Finan
{
    using System.Collections.Generic;
    using System.Xml.Serialization;

    public class Account
    {
        [XmlAttribute(AttributeName = "id")]
        public string Id { get; set; }

        [XmlElement(ElementName = "bookingSign")]
        public string BookingSign { get; set; }


        [XmlArray(ElementName = "cells")]
        [XmlArrayItem(ElementName = "cell")]
        public List<Cell> Cells { get; set; }
    }

    public class Cell
    {
        [XmlAttribute(AttributeName = "columnId")]
        public string Column { get; set; }

        [XmlAttribute(AttributeName = "isEntered")]
        public bool Entered { get; set; }

        /// <summary>
        /// The decimal becomes the text content of the cell element.
        /// </summary>
        [XmlText]
        public decimal Value { get; set; }

        /// <summary>
        /// XmlIgnore keeps this out of the serialized XML, so its value exists only in memory.
        /// </summary>
        [XmlIgnore]
        public decimal ValueInDataContainer { get; set; }
    }
}
