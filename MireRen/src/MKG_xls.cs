/*
 * Lets the MKG Excel export be queried directly through the ACE OLE DB provider, with no
 * conversion step; Sql does the work by splitting one signed amount column into Debet and Credit.
 */
using System.Collections.Generic;

namespace MireRen
{
  // ReSharper disable once InconsistentNaming
  public class MKG_xls : PreConverter
  {
    /// <summary>
    /// hdr=No makes the provider name the columns F1, F2 and so on, as Sql uses them.
    /// </summary>
    public override string ConnectionString => "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=@@;Extended Properties=\"Excel 12.0 Xml;hdr=No;IMEX=1\";Persist Security Info=False";

    public override bool ExportbestandIsDataSource => true;

    public override string FinancieelPakketEnType => "MKG (.xls)";

    public override string IdFinancieelPakket => "MKG_xls";

    public override string Schema => string.Empty;

    /// <summary>
    /// F12 holds both sides. Without a '-' it becomes Debet and Credit is 0. With a '-', Debet is 0
    /// and Credit is the text after the minus (-150,00 gives 150,00), or the text before it when
    /// the minus comes last (150,00- gives 150,00).
    /// </summary>
    public override string Sql => "(SELECT "
      + "  Trim( B.F1 ) AS GrootboekNr "
      + ", Trim( B.F3 ) As Omschrijving "
      + ",  IIF( Instr( UCASE( B.F12 ), '-' ) > 0, 0, B.F12 ) AS Debet "
      + ", IIF( Instr( UCASE( TRIM( B.F12 ) ), '-' ) > 0 AND LEN( TRIM( B.F12 ) ) > Instr( UCASE( TRIM(B.F12) ), '-' ) , TRIM( MID( B.F12, INSTR( B.F12, '-' ) + 1, LEN(B.F12) )) , IIF( Instr( UCASE( B.F12 ), '-' ) > 0, MID( B.F12, 1, INSTR( B.F12, '-' )-1), 0 ) ) AS Credit "
      + "FROM [Sheet1$] B "
      + "WHERE NOT B.F1 IS NULL "
      + "ORDER BY B.F1)";
    /// <summary>
    /// Left empty because the export itself is the data source.
    /// </summary>
    public override void ConverteerExportBestand(string volledigPadExportbestand, string tijdelijkeDirectory)
    {
    }

    public MKG_xls()
    {
      KolommenOverTeSlaan = new List<string>();
    }
  }
}
