// BelvaRix's own ObjectSerializer, written from its callers: XmlSerializer to and from a UTF-8 XML string.
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace BelvaRix
{
    /// <summary>
    /// Turns an object into indented XML text with XmlSerializer and back again; text written by
    /// SerializeObject for a type T is read back by DeserializeObject with the same T.
    /// </summary>
    public static class ObjectSerializer
    {
        public static string SerializeObject<T>(T obj)
        {
            using (MemoryStream stream = new MemoryStream())
            {
                // UTF8Encoding(false) writes no byte order mark, so the returned string begins
                // with the XML declaration and carries no leading BOM character.
                using (XmlWriter writer = XmlWriter.Create(stream, new XmlWriterSettings { Encoding = new UTF8Encoding(false), Indent = true }))
                    new XmlSerializer(typeof(T)).Serialize(writer, obj);
                // The writer is disposed on the line above, which flushes it, so the stream holds
                // the whole document by the time it is read here.
                return new UTF8Encoding(false).GetString(stream.ToArray());
            }
        }

        public static T DeserializeObject<T>(string xml)
        {
            // XmlSerializer throws InvalidOperationException when the text is not valid XML for T.
            using (StringReader reader = new StringReader(xml))
                return (T)new XmlSerializer(typeof(T)).Deserialize(reader);
        }

        public static byte[] StringToUTF8ByteArray(string tekst)
        {
            return Encoding.UTF8.GetBytes(tekst);
        }
    }
}
