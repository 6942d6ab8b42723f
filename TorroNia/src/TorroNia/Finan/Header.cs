/*
 * XmlSerializer mapping for the header element that describes the finanData document: company,
 * document description and code, code list and its version, build date and user, and creator with
 * its version.
 */
namespace TorroNia.Finan
{
    using System;
    using System.Xml.Serialization;

    public class Header
    {
        [XmlElement(ElementName = "companyName")]
        public string CompanyName { get; set; }

        [XmlElement(ElementName = "documentDescription")]
        public string DocumentDescription { get; set; }

        [XmlElement(ElementName = "documentCode")]
        public string DocumentCode { get; set; }

        [XmlElement(ElementName = "codeList")]
        public string CodeList { get; set; }

        [XmlElement(ElementName = "codeListVersion")]
        public string CodeListVersion { get; set; }

        /// <summary>
        /// Serialized as xs:date, so only the date part is written and read back.
        /// </summary>
        [XmlElement(ElementName = "buildDate", DataType = "date")]
        public DateTime BuildDate { get; set; }

        [XmlElement(ElementName = "buildUser")]
        public string BuildUser { get; set; }

        [XmlElement(ElementName = "creator")]
        public string Creator { get; set; }

        [XmlElement(ElementName = "creatorVersion")]
        public string CreatorVersion { get; set; }
    }
}
