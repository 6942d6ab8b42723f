/*
 * Data holders for the project mutation export. Detail holds one row read from the
 * Lanlerix_Projecten_en_mutaties connector. Project holds a total per name and project code,
 * grouped from Detail rows. Both are serialized to XML files.
 */
using System;
using System.Xml.Serialization;

namespace ObriZa
{
	public partial class BBC_AfasOnlineNew
	{
    public class Detail
    {
      public string Jaar { get; set; }
      public string Periode { get; set; }
      public string Projectcode { get; set; }
      public string Projectnaam { get; set; }
      public string Projectleider { get; set; }
      public string Projectleidernaam { get; set; }
      public string Type { get; set; }
      public string Medewerker { get; set; }
      public string Medewerkernaam { get; set; }
      public bool Gefactureerd { get; set; }
      public decimal Aantal { get; set; }
      public decimal Bedrag { get; set; }
    }
    public class Project
    {
      public string Medewerkernaam { get; set; }
      public string Projectcode { get; set; }
      public decimal Aantal { get; set; }
      public decimal Bedrag { get; set; }
    }
	}
}
