/*
 * Plain data holders for a nested structure: a database holds consolidations, and each
 * consolidation holds organisations with a number and description.
 */
using System.Windows.Forms;
using System.Xml.XPath;
using DotNetOpenAuth.OAuth2;
using System.Collections.Generic;
using System.Web;

namespace ObriZa
{
    public class ExsionDatabase
    {
        public string Database { get; set; }
        public List<ExsionConsolidatie> Consolidaties { get; set; }

        /// <summary>
        /// The list starts empty so callers can add consolidations without a null check.
        /// </summary>
        public ExsionDatabase()
        {
            Consolidaties = new List<ExsionConsolidatie>();
        }
    }

    public class ExsionConsolidatie
    {
        public string Nummer { get; set; }
        public string Omschrijving { get; set; }
        public List<ExsionOrganisatie>Organisaties { get; set; }

        /// <summary>
        /// The list starts empty so callers can add organisations without a null check.
        /// </summary>
        public ExsionConsolidatie()
        {
            Organisaties = new List<ExsionOrganisatie>();
        }

    }

    public class ExsionOrganisatie
    {
        public string Nummer { get; set; }
        public string Omschrijving { get; set; }
    }
}
