/*
 * Root of the finanData XML document, holding the header, the timeLines list and the accounts
 * list, written in the sequence fixed by the Order values.
 */
namespace TorroNia.Finan
{
    using System.Collections.Generic;
    using System.Xml.Serialization;
    
    [XmlRoot(ElementName = "finanData")]
    public class FinanData
    {
        /// <summary>
        /// XmlSerializer requires Order on every serialized member or on none, so any new member
        /// here needs an Order too.
        /// </summary>
        [XmlElement(ElementName = "header", Order = 0)]
        public Header Header { get; set; }

        [XmlArray(ElementName = "timeLines", Order = 1)]
        [XmlArrayItem(ElementName = "timeLine")]
        public List<TimeLine> Timelines { get; set; }

        [XmlArray(ElementName = "accounts", Order = 2)]
        [XmlArrayItem(ElementName = "account")]
        public List<Account> Accounts { get; set; }
    }
}
