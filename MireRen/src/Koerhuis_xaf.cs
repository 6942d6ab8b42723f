using System.Linq;
using System.Xml.Linq;

namespace MireRen
{
	/// <summary>
	/// Biedt de mogelijkheid om aan te geven hoe een export bestand van, in dit geval, Koerhuis Automatisering kan worden geconverteerd
	/// </summary>
	public class Koerhuis_xaf : PreConverter
	{
		const string KOLOM_SCHEIDER = ";";

		/// <summary>
		/// Geeft de connection string terug.
		/// </summary>
		public override string ConnectionString
		{
			get
			{
				return "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=@@;Extended Properties=TEXT;Persist Security Info=False";
			}
		}

		/// <summary>
		/// Geeft aan of het exportbestand als datasource kan worden gebruikt
		/// </summary>
		public override bool ExportbestandIsDataSource
		{
			get { return false;  }
		}

		/// <summary>
		/// Geeft de naam van het finaciële pakket terug
		/// </summary>
		public override string FinancieelPakketEnType
		{
			get { return "Koerhuis Automatisering (.xml)"; }
		}

		/// <summary>
		/// Geeft de id terug, Te gebruiken in de webconfig
		/// </summary>
		public override string IdFinancieelPakket
		{
			get { return "Koerhuis_xaf"; }
		}

		/// <summary>
		/// Geeft de schemafile terug die gebruikt wordt bij de datasource
		/// </summary>
		public override string Schema
		{
			get
			{
				System.Text.StringBuilder tekst = new System.Text.StringBuilder();
				tekst.AppendLine("[IMPORT.TXT]");
				// ColNameHeader=True goes with the header line that Converteer writes first, so
				// the names here have to match that line.
				tekst.AppendLine("ColNameHeader=True");
				tekst.AppendLine("CharacterSet=1252");
				tekst.AppendLine("DecimalSymbol=,");
				tekst.AppendLine("Format=DELIMITED(" + KOLOM_SCHEIDER + ")");
				tekst.AppendLine("DateTimeFormat=yyyy-mm-dd hh:nn");
				tekst.AppendLine("Col1=GrootboekNr TEXT");
				tekst.AppendLine("Col2=Omschrijving TEXT");
				tekst.AppendLine("Col3=Debet TEXT");
				tekst.AppendLine("Col4=Credit TEXT");
				return tekst.ToString();
			}
		}

		/// <summary>
		/// Geeft de SQL statements om het geconverteerde export bestand uit te lezen.
		/// </summary>
		public override string Sql
		{
			get
			{
				// Rows where Debet + Credit is 0 are left out, so accounts without any postings
				// never get imported.
				return
					"SELECT   " +
					"Trim( GrootboekNr ) As GrootboekNr , " +
					"Trim( Omschrijving ) As Omschrijving , " +
					"Trim( Debet ) As Debet , " +
					"Trim( Credit ) As Credit " +
					"FROM [IMPORT#TXT] " +
					"WHERE NOT GrootboekNr IS NULL AND Debet + Credit <> 0 " +
					"ORDER BY GrootboekNr";
			}
		}

		/// <summary>
		/// Converteert het export bestand.
		/// </summary>
		/// <param name="volledigPadExportbestand">Het export bestand dat geconverteerd moet worden</param>
		/// <param name="tijdelijkeDirectory">Directory waar de relevante data in kan worden opgeslagen</param>
		public override void ConverteerExportBestand(string volledigPadExportbestand, string tijdelijkeDirectory)
		{
			if (string.IsNullOrEmpty(volledigPadExportbestand)) throw new System.Exception("volledigPadExportbestand niet gezet.");
			if (!System.IO.File.Exists(volledigPadExportbestand)) throw new System.Exception("Bestand " + volledigPadExportbestand + " bestaat niet.");
			if (!System.IO.Path.GetExtension(volledigPadExportbestand).Equals(".xml", System.StringComparison.CurrentCultureIgnoreCase)) throw new System.Exception("Bestand is niet van het correcte type");

			string tekstbestand = System.IO.Path.Combine(tijdelijkeDirectory, "import.txt");
			Converteer(volledigPadExportbestand, tekstbestand);

			// zet schema file
			System.IO.File.WriteAllText(System.IO.Path.Combine(tijdelijkeDirectory, "schema.ini"), Schema);

		}
		private void Converteer(string volledigpadTeConvBestand, string volledigPadTijdelijkBestand)
		{
			System.Xml.Linq.XDocument document = null;
			System.Xml.XmlException te = null;
			try
			{
				document = System.Xml.Linq.XDocument.Load(volledigpadTeConvBestand);
			}
			catch (System.Xml.XmlException x)
			{
				te = x;
			}

			// A second attempt reads the file as Windows-1252; if that also fails, the
			// XmlException from this call is thrown.
			if (te != null)
			{
				// waarschijnlijk ee een probleem met de encoding.
				using (System.IO.StreamReader rr = new System.IO.StreamReader(volledigpadTeConvBestand, System.Text.Encoding.GetEncoding(1252)))
				{
					document = System.Xml.Linq.XDocument.Load(rr);
				}
			}

			System.Xml.Linq.XNamespace ns = document.Root.Name.Namespace;
			// The ledgerAccount, journal, transaction and trLine elements are looked up in the
			// namespace of the root element.
			System.Xml.Linq.XNamespace nsSys = ns.ToString();
			var ledgerAccounts = document.Descendants(nsSys + "ledgerAccount").Select(x => new
			{
				GrootboekNr = x.Element(nsSys + "accID"),
				Omschrijving = x.Element(nsSys + "accDesc"),
				LengteGrootboekNr = x.Element(nsSys + "accID") == null ? 0 : x.Element(nsSys + "accID").Value.Length
			});
			// Max throws on a file with no ledgerAccount elements. Every account number is padded
			// on the left with zeros up to this length, for example "45" with a longest length of
			// 4 gives "0045", so the text ORDER BY sorts them in number order.
			int lengte = ledgerAccounts.Max(la => la.LengteGrootboekNr);
			var nieuweInhoudTekstbestand = new System.Text.StringBuilder();
			string regel = string.Empty;
			nieuweInhoudTekstbestand.AppendLine("GrootboekNr;Omschrijving;Debet;Credit");
			foreach (var ledgerAccount in ledgerAccounts)
			{
				// An account without accID or accDesc causes a NullReferenceException here.
				regel = ledgerAccount.GrootboekNr.Value.PadLeft(lengte, '0') + KOLOM_SCHEIDER + "\"" + ledgerAccount.Omschrijving.Value.Replace("\"", "\"\"") + "\"";
				// Every account searches all trLine elements again, so the time taken grows with
				// accounts times journal lines. The accID lookup on each line is not checked for
				// null.
				var posten = document.Descendants(nsSys + "journal").Descendants(nsSys + "transaction").Descendants(nsSys + "trLine")
					.Where(journaalregelNode => journaalregelNode.Element(nsSys + "accID").Value == ledgerAccount.GrootboekNr.Value)
					.Select(journaalregelNode => new
					{
						bedrag = journaalregelNode.Element(nsSys + "amnt"),
						dc = journaalregelNode.Element(nsSys + "amntTp")
					});

				// Any amntTp other than "D" counts as credit. The net total goes to one column
				// only: a total of -250 gives Debet 0 and Credit 250.
				var totaal = posten.Sum(post => BelvaRix.TypeHelper.TekstNaarBedrag(post.bedrag.Value)  * (post.dc.Value == "D" ? 1 : -1));
				regel = regel + KOLOM_SCHEIDER + (totaal > 0 ? totaal : 0)+ KOLOM_SCHEIDER + (totaal < 0 ? System.Math.Abs(totaal) : 0);
				nieuweInhoudTekstbestand.AppendLine(regel);
			}

			System.IO.File.WriteAllText(volledigPadTijdelijkBestand, nieuweInhoudTekstbestand.ToString(), System.Text.Encoding.GetEncoding(1252));
		}

		/// <summary>
		/// Maakt een instantie van de class aan.
		/// </summary>
		public Koerhuis_xaf()
		{
			KolommenOverTeSlaan = new System.Collections.Generic.List<string>();
		}
	}
}
