/*
 * Loads and saves a segment list as XML in OracleEBSSegmenten.xml, inside the directory that
 * DirectoryMgr returns. Loading gives the segments sorted by Naam, and saving overwrites the file
 * with the given list in its given order.
 */
using System.Collections.Generic;
using System.Linq;
using ValbeVel;
using System.IO;
using System.Xml.Serialization;


namespace ObriZa.Oracle
{
    public static class OracleEBSRoutines
    {
        public static List<OracleEBSSegment> Opvragen_Segmenten()
        {
            List<OracleEBSSegment> ret = new List<OracleEBSSegment>();

            string file = Path.Combine(DirectoryMgr.VolledigPadDirectoryMetAdministratiebestanden(), "OracleEBSSegmenten.xml");
            XmlSerializer serializer = null;

            // A missing file yields an empty list rather than an exception.
            if (File.Exists(file))
            {
                serializer = new XmlSerializer(typeof(List<OracleEBSSegment>));
                using (StreamReader sr = new StreamReader(file))
                {
                    ret = (List<OracleEBSSegment>)serializer.Deserialize(sr);
                }
            }

            // Because every load sorts the list, callers never depend on the order in which it was
            // saved.
            return ret.OrderBy(x => x.Naam).ToList();
        }

        public static void Opslaan_Segmenten(List<OracleEBSSegment> segmenten)
        {
            string file = Path.Combine(DirectoryMgr.VolledigPadDirectoryMetAdministratiebestanden(), "OracleEBSSegmenten.xml");
            XmlSerializer serializer = new XmlSerializer(typeof(List<OracleEBSSegment>));
            using (StreamWriter sw = new StreamWriter(file))
            {
                serializer.Serialize(sw, segmenten);
            }
        }
    }
}
