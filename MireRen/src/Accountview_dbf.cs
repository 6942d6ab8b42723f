/*
 * Reads a dBASE table (.dbf) byte by byte and writes its records as semicolon-separated lines to
 * import.txt, plus a schema.ini, so the Jet text driver can run Sql over them. Converteer maps the
 * table header and each field descriptor onto packed structs, then walks the records and skips
 * those marked deleted. Each field is formatted by its type: dates as yyyy-mm-dd, numbers cut to
 * two decimals, and other text quoted when it holds a ';'. The text has no header line, so Schema
 * names the columns by position. Sql then removes the first dot from account numbers and drops the
 * text up to a '-' in the credit column.
 */
using System;
using System.Collections;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;

namespace MireRen
{
	public class Accountview_dbf :PreConverter
	{
		private const string KOLOM_SCHEIDER = ";";
		private const int AANTAL_KOLOMMEN = 5;

		public override string ConnectionString { get { return "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=@@;Extended Properties=TEXT;Persist Security Info=False"; } }

		public override bool ExportbestandIsDataSource { get { return false; } }

		public override string FinancieelPakketEnType { get { return "Accountview (.dbf)"; } }

		public override string IdFinancieelPakket { get { return "Accountview_dbf"; } }

		/// <summary>
		/// ColNameHeader=False makes the first line data. Col1 to Col10 are assigned by position,
		/// so they must follow the field order of the .dbf.
		/// </summary>
		public override string Schema {
			get {
				var sb = new StringBuilder();
				sb.AppendLine( "[IMPORT.TXT]" );
				sb.AppendLine( "ColNameHeader=False" );
				sb.AppendLine( "CharacterSet=1252" );
				sb.AppendLine( "DecimalSymbol=," );
				sb.AppendLine( "Format=DELIMITED(;)" );
				sb.AppendLine( "DateTimeFormat=yyyy-mm-dd hh:nn" );

				sb.AppendLine( "Col1=acct_nr Text" );
				sb.AppendLine( "Col2=acct_name TEXT" );
				sb.AppendLine( "Col3=acct_type TEXT" );
				sb.AppendLine( "Col4=pa_code TEXT" );
				sb.AppendLine( "Col5=rng_code Text" );
				sb.AppendLine( "Col6=acct_bal Text" );
				sb.AppendLine( "Col7=dr_amt Text" );
				sb.AppendLine( "Col8=cr_amt Text" );
				sb.AppendLine( "Col9=bd_bal Text" );
				sb.AppendLine( "Col10=id_bal Text" );

				return sb.ToString();
			}
		}

		/// <summary>
		/// An account number with a dot loses its first dot, e.g. "12.34" becomes "1234". In the
		/// credit, everything up to and including the first '-' is dropped, so "-50,00" becomes
		/// "50,00". Rows are sorted by the unaltered acct_nr.
		/// </summary>
		public override string Sql { get { return "SELECT Trim( IIF( Instr(acct_nr,'.')>0, MID(acct_nr, 1, Instr(acct_nr,'.')-1 ) + MID(acct_nr, Instr(acct_nr,'.') + 1, LEN(acct_nr) - Instr(acct_nr,'.')), acct_nr ) ) AS GrootboekNr , Trim( acct_name ) As Omschrijving , Trim( dr_amt ) AS Debet , IIF( Instr( UCASE( cr_amt ), '-' ) > 0, MID( cr_amt, Instr( UCASE( cr_amt ), '-' ) + 1 ), cr_amt ) AS Credit FROM [IMPORT#TXT] ORDER BY acct_nr"; } }

		public Accountview_dbf()
		{
			KolommenOverTeSlaan = new System.Collections.Generic.List<string>();
		}

		/// <summary>
		/// Pack=1 keeps the fields free of padding, so the struct's marshaled size equals the
		/// number of header bytes Converteer reads from the file.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, Pack=1)]
		struct DBFHeader
		{
			public byte version ;			   /* 0x03 for FoxBASE+/dBASE III+, no memo */
			public byte updateYear;			   /* date of last update; year    - 1900 */
			public byte updateMonth;			  /*							month */
			public byte updateDay;			   /*							day */
			public int numRecords;			 /* # of records in table */
			public short headerLen;			  /* # of bytes in header */
			public short recordLen;			  /* # of bytes in record */
			public short reserved1;		  
			public byte incompleteTrans;		 /* dBASE IV transaction status */
			public byte encryptionFlag;		  /* dBASE IV encryption flag */
			public int   reserved2;		  
			public long  reserved3;		  
			public byte MDX;					 /* dBASE IV MDX flag */
			public byte language;		  
			public short reserved4;		  
		}

		/// <summary>
		/// Uses the same packed layout for one field descriptor. fieldName is taken from 11 bytes,
		/// and fieldLen gives how many bytes the field takes in each record.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, Pack=1)]
		struct FieldDescriptor
		{
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst=11)]
			public string fieldName;			 /* field name in ASCII, zero-filled */
			public char fieldType;			   /* field type in ASCII (C, D, L, M, or N) */ 
			public int   address;			/* field data address */
			public byte fieldLen;			/* field length in binary */
			public byte count;			   /* field decimal count in binary */
			public short reserved1;		  
			public byte workArea;				/* dBASE IV work area ID */
			public short reserved2;		  
			public byte flag;				/* bit 0 - SET FIELDS flag; bit 7 - field indexed flag */
			[MarshalAs(UnmanagedType.ByValArray,SizeConst=7)]
			public byte[] reserved3;
			public byte indexFlag;			   /* dBASE IV index field flag */
		}

		/// <summary>
		/// Reads the header, then the field descriptors up to the terminator, then every record.
		/// The output has one line per record that is not deleted, and a ';' follows every field,
		/// the last one included.
		/// </summary>
		private void Converteer( string volledigpadTeConvBestand , string volledigPadTijdelijkBestand )
		{
			var sb = new StringBuilder();
			var tb = new BinaryReader( File.OpenRead( volledigpadTeConvBestand ) );

			// The header bytes are pinned so that Marshal.PtrToStructure can copy them into a
			// DBFHeader. The handle is freed right after the copy.
			byte[] tableheader = tb.ReadBytes( Marshal.SizeOf( typeof( DBFHeader ) ) );
			GCHandle handle = GCHandle.Alloc( tableheader , GCHandleType.Pinned );
			DBFHeader dbfheader = (DBFHeader)Marshal.PtrToStructure( handle.AddrOfPinnedObject() , typeof( DBFHeader ) );
			handle.Free();

			ArrayList fieldlist = new ArrayList();
			// Descriptors are read one after another until the next byte is 13, the terminator
			// that ends the descriptor list.
			while ( 13 != tb.PeekChar() )
			{
				byte[] flddescriptor = tb.ReadBytes( Marshal.SizeOf( typeof( FieldDescriptor ) ) );
				GCHandle flheader = GCHandle.Alloc( flddescriptor , GCHandleType.Pinned );
				FieldDescriptor dbfflddec = (FieldDescriptor)Marshal.PtrToStructure( flheader.AddrOfPinnedObject() , typeof( FieldDescriptor ) );
				fieldlist.Add( dbfflddec );
				flheader.Free();
			}

			// Skips the terminator byte.
			tb.ReadBytes( 1 );

			// Reads numRecords records of recordLen bytes each. With 0 records, nothing is written
			// except an empty file.
			for ( int i = 0 ; i <= dbfheader.numRecords - 1 ; i++ )
			{
				byte[] Record = tb.ReadBytes( dbfheader.recordLen );
				// A first byte of 0x2A ('*') is the dBASE mark for a deleted record, so that
				// record is skipped.
				if ( Record.Length > 0 && Record[0] == 0x2A )
					continue;
				BinaryReader rb = new BinaryReader( new MemoryStream( Record ) );
				// Skips the deletion-flag byte, so that field reads start at the first field.
				rb.ReadByte();

				foreach ( FieldDescriptor field in fieldlist )
				{
					// Fields are read in descriptor order, and each case must consume exactly that
					// field's bytes so the next field starts in the right place. A date always
					// takes 4+2+2 bytes, as YYYYMMDD.
					switch ( field.fieldType )
					{
						// Date
						case 'D':
							var strDatum = Encoding.ASCII.GetString( rb.ReadBytes( 4 ) );
							var strMaand = Encoding.ASCII.GetString( rb.ReadBytes( 2 ) );
							var strDag = Encoding.ASCII.GetString( rb.ReadBytes( 2 ) );
							try
							{
								// A year that does not parse, such as a blank date, throws and
								// becomes an empty column through the catch.
								if ( int.Parse( strDatum ) > 1900 )
									sb.AppendFormat( "{0}-{1}-{2}{3}" , strDatum , strMaand , strDag , KOLOM_SCHEIDER );
							}
							catch
							{ sb.Append( KOLOM_SCHEIDER ); }
							break;
						case 'N':
							var tmp = Encoding.ASCII.GetString( rb.ReadBytes( Convert.ToInt32( field.fieldLen ) ) ).Trim();
							// Keeps at most two digits after the dot: "12.3456" becomes "12.34",
							// while "12.3" stays as it is.
							if ( (tmp.IndexOf( '.' ) >= 0) && (tmp.Length > (tmp.IndexOf( '.' ) + 3)) )
							{
								tmp = tmp.Remove( tmp.LastIndexOf( '.' ) + 3 );
								sb.AppendFormat( "{0}{1}" , tmp , KOLOM_SCHEIDER );
							}
							else
								sb.AppendFormat( "{0}{1}" , tmp , KOLOM_SCHEIDER );
							break;
						default:
							// A field that holds a ';' is put in quotes so it stays one column.
							var tmp1 = Encoding.ASCII.GetString( rb.ReadBytes( Convert.ToInt32( field.fieldLen ) ) ).Trim();
							// Inner double quotes are doubled, so a;"b is written as "a;""b".
							sb.AppendFormat( "{0}{1}" , tmp1.Contains( KOLOM_SCHEIDER ) ? "\"" + tmp1.Replace( "\"" , "\"\"" ) + "\"" : tmp1 , KOLOM_SCHEIDER );
							break;
					}
				}
				// Ends the record's line.
				sb.AppendLine();

				rb.Close();
			}

			tb.Close();

			File.WriteAllText( volledigPadTijdelijkBestand , sb.ToString() );
		}

		/// <summary>
		/// Throws if the path is empty, the file does not exist, or the extension is not .dbf in
		/// any case. Converteer writes import.txt before schema.ini is written next to it.
		/// </summary>
		public override void ConverteerExportBestand( string volledigPadExportbestand , string tijdelijkeDirectory )
		{
			if ( string.IsNullOrEmpty( volledigPadExportbestand ) )
				throw new Exception( "volledigPadExportbestand niet gezet." );
			if ( !File.Exists( volledigPadExportbestand ) )
				throw new Exception( "Bestand " + volledigPadExportbestand + " bestaat niet." );
			if ( !Path.GetExtension( volledigPadExportbestand ).Equals( ".dbf" , StringComparison.CurrentCultureIgnoreCase ) )
				throw new Exception( "Bestand is niet van het correcte type" );

			string tmpfname = Path.Combine( tijdelijkeDirectory , "import.txt" );
			Converteer( volledigPadExportbestand , tmpfname );

			File.WriteAllText( Path.Combine( tijdelijkeDirectory , "schema.ini" ) , Schema );
		}
	}
}
