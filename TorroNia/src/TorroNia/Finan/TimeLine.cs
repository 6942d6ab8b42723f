/*
 * XmlSerializer mapping for one timeLine element: an id attribute, a title, the formulaSet text
 * and a columns wrapper of column elements.
 */
namespace TorroNia.Finan
{
    using System.Collections.Generic;
    using System.Xml.Serialization;

    public class TimeLine
    {
        [XmlAttribute(AttributeName = "id")]
        public string Id { get; set; }

        [XmlElement(ElementName = "title")]
        public string Title { get; set; }

        [XmlElement(ElementName = "formulaSet")]
        public string FormulaSet { get; set; }

        /// <summary>
        /// The item name given here, not the XmlRoot on Column, sets the element name used inside
        /// columns.
        /// </summary>
        [XmlArray(ElementName = "columns")]
        [XmlArrayItem(ElementName = "column")]
        public List<Column> Columns { get; set; }
    }
}
