/*
 * Turns an XML audit file (.xaf) into a semicolon-separated import.txt and a schema.ini, so that
 * the Jet text driver can read it with Sql. ConverteerExportBestand checks the path and extension,
 * then calls Converteer. Converteer reads every ledgerAccount node and, for each one, totals the
 * debit and credit amounts of the journal transaction lines booked on its accountID. It writes one
 * line per account in code page 1252. Because ColNameHeader=True, the header line that Converteer
 * writes supplies the column names, so it must keep the same four names as Schema.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using System.Xml.Linq;
using BelvaRix;

namespace MireRen
{
	public class AaRiverside_xaf : PreConverter
	{
		private const string KOLOM_SCHEIDER = ";";

		public override string ConnectionString { get { return "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=@@;Extended Properties=TEXT;Persist Security Info=False"; } }

		public override bool ExportbestandIsDataSource { get { return false; } }

		public override string FinancieelPakketEnType { get { return "AaRiverside (.xaf)"; } }

		public override string IdFinancieelPakket { get { return "AaRiverside_xaf"; } }

		/// <summary>
		/// Describes import.txt to the Jet text driver. The section name must match the file name,
		/// and the ';' delimiter matches KOLOM_SCHEIDER. All four columns are read as TEXT.
		/// </summary>
		public override string Schema {
			get {
				var sb = new StringBuilder();
				sb.AppendLine( "[IMPORT.TXT]" );
				sb.AppendLine( "ColNameHeader=True" );
				sb.AppendLine( "CharacterSet=1252" );
				sb.AppendLine( "DecimalSymbol=," );
				sb.AppendLine( "Format=DELIMITED(;)" );
				sb.AppendLine( "DateTimeFormat=yyyy-mm-dd hh:nn" );

				sb.AppendLine( "Col1=GrootboekNr TEXT" );
				sb.AppendLine( "Col2=Omschrijving TEXT" );
				sb.AppendLine( "Col3=Debet TEXT" );
				sb.AppendLine( "Col4=Credit TEXT" );
				return sb.ToString();
			}
		}

		/// <summary>
		/// Rows without a ledger number are dropped, and the rest are sorted as text. That text
		/// sort is why Converteer pads ledger numbers to equal length. [IMPORT#TXT] names
		/// import.txt, with the dot written as '#'.
		/// </summary>
		public override string Sql { get { return "SELECT   Trim( GrootboekNr ) As GrootboekNr , Trim( Omschrijving ) As Omschrijving , Trim( Debet ) As Debet , Trim( Credit ) As Credit FROM [IMPORT#TXT] WHERE NOT GrootboekNr IS NULL ORDER BY GrootboekNr"; } }

		public AaRiverside_xaf()
		{
			KolommenOverTeSlaan = new System.Collections.Generic.List<string>();
		}
		/// <summary>
		/// The XML is first loaded with the encoding it declares. If that throws an XmlException,
		/// the file is read again as code page 1252.
		/// </summary>
		private void Converteer( string volledigpadTeConvBestand , string volledigPadTijdelijkBestand )
		{
			XDocument doc = null;
			try
			{
				doc = XDocument.Load( volledigpadTeConvBestand );
			}
			catch ( XmlException )
			{
				var sr = new StreamReader( volledigpadTeConvBestand , Encoding.GetEncoding( 1252 ) );
				doc = XDocument.Load( sr );
			}

			// Each account keeps its accountID and accountDesc elements and the length of the ID,
			// which is 0 when accountID is missing. The query is lazy, so it runs once for Max and
			// again for the loop.
			var ledgerAccounts = doc.Descendants( "ledgerAccount" ).Select( ledgerAccountNode => { return new { GrootboekNr = ledgerAccountNode.Element( "accountID" ) , Omschrijving = ledgerAccountNode.Element( "accountDesc" ) , LengteGrootboekNr = ledgerAccountNode.Element( "accountID" ) == null ? 0 : ledgerAccountNode.Element( "accountID" ).Value.Length }; } );
			// The longest accountID length, e.g. 4 for the IDs "12" and "1000". With no
			// ledgerAccount nodes at all, Max throws InvalidOperationException.
			var maxlengthgrootboeknr = ledgerAccounts.Max( la => la.LengteGrootboekNr );

			var sb = new StringBuilder();
			var sbRegel = string.Empty;

			// This header line gives the column names, because Schema sets ColNameHeader=True.
			sb.AppendLine( "GrootboekNr" + KOLOM_SCHEIDER + "Omschrijving" + KOLOM_SCHEIDER + "Debet" + KOLOM_SCHEIDER + "Credit" );

			foreach ( var ledgeraccount in ledgerAccounts )
			{
				// Ledger numbers are padded with leading zeros to the longest one, so with a
				// longest of 4, "12" becomes "0012" and the text sort in the SQL matches numeric
				// order. The description is quoted, so a ';' in it does not start a new column.
				sbRegel = ledgeraccount.GrootboekNr.Value.PadLeft( maxlengthgrootboeknr , '0' ) + KOLOM_SCHEIDER + "\"" + ledgeraccount.Omschrijving.Value.Replace( "\"" , "\"\"" ) + "\"";

				// Matches journal lines by the unpadded accountID text, so a line booked on "12"
				// matches account "12" but not "0012".
				System.Func<XElement , bool> filter = journaalregelNode => journaalregelNode.Element( "accountID" ).Value == ledgeraccount.GrootboekNr.Value;
				
				// Each matching line yields its debitAmount and creditAmount elements, either of
				// which may be missing.
				var openingBalancePosts =  doc.Descendants( "journal" ).Descendants( "transaction" ).Descendants( "line" ).Where( filter ).Select( journaalregelNode => { return new { debet = journaalregelNode.Element( "debitAmount" ) , credit = journaalregelNode.Element( "creditAmount" ) }; } );
				
				// A missing debitAmount counts as 0. For example, lines with debits of 100 and 50
				// give 150. Amounts are parsed by TypeHelper.TekstNaarBedrag.
				sbRegel += KOLOM_SCHEIDER + openingBalancePosts.Sum( post => post.debet == null ? 0 : TypeHelper.TekstNaarBedrag(post.debet.Value) );
				sbRegel += KOLOM_SCHEIDER + openingBalancePosts.Sum( post => post.credit == null ? 0 : TypeHelper.TekstNaarBedrag(post.credit.Value) );
				sb.AppendLine( sbRegel );
			}

			// Code page 1252 matches CharacterSet=1252 in Schema.
			File.WriteAllText( volledigPadTijdelijkBestand , sb.ToString() , Encoding.GetEncoding( 1252 ) );
		}

		/// <summary>
		/// Throws if the path is empty, the file does not exist, or the extension is not .xaf (in
		/// any case). Both import.txt and schema.ini are written into tijdelijkeDirectory.
		/// </summary>
		public override void ConverteerExportBestand( string volledigPadExportbestand , string tijdelijkeDirectory )
		{
			if ( string.IsNullOrEmpty( volledigPadExportbestand ) )
				throw new Exception( "volledigPadExportbestand niet gezet." );
			if ( !File.Exists( volledigPadExportbestand ) )
				throw new Exception( "Bestand " + volledigPadExportbestand + " bestaat niet." );
			if ( !Path.GetExtension( volledigPadExportbestand ).Equals( ".xaf" , StringComparison.CurrentCultureIgnoreCase ) )
				throw new Exception( "Bestand is niet van het correcte type" );

			string tmpfname = Path.Combine( tijdelijkeDirectory , "import.txt" );
			Converteer( volledigPadExportbestand , tmpfname );

			File.WriteAllText( Path.Combine( tijdelijkeDirectory , "schema.ini" ) , Schema );
		}
	}
}
