/*
 * Queries a Reeleezee .xlsx export directly through the ACE provider, reading from whichever sheet
 * the provider lists first. Sql depends on SheetName, so the first read of Sql opens a connection
 * on Bestand to find that name and cache it.
 */
using System;
using System.Collections.Generic;
using JetOleDb;

namespace MireRen
{
  // ReSharper disable once InconsistentNaming
  // ReSharper disable once IdentifierTypo
  public class Reeleezee_xlsx : PreConverter
  {
    /// <summary>
    /// Cached sheet name; null until SheetName finds one.
    /// </summary>
    private string _sheetName;
    public override string ConnectionString => "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=@@;Extended Properties=\"Excel 12.0 Xml;hdr=No;\";Persist Security Info=False";

    public override bool ExportbestandIsDataSource => true;

    public override string FinancieelPakketEnType => "Reeleezee (.xlsx)";

    public override string IdFinancieelPakket => "Reeleezee_xlsx";

    public override string Schema => string.Empty;

    /// <summary>
    /// A '€' in F7 or F8 is cut off together with everything before it; € 1.234,56 yields '
    /// 1.234,56' with its leading space, and values without '€' pass through unchanged.
    /// </summary>
    public override string Sql => "(SELECT "
      + "  Trim( B.F1 ) AS GrootboekNr "
      + ", Trim( B.F2 ) As Omschrijving "
      + ", IIF( Instr( UCASE( B.F7 ), '€' ) > 0, MID( B.F7, INSTR( B.F7, '€' )+1, LEN( B.F7 ) ), B.F7 ) AS Debet "
      + ", IIF( Instr( UCASE( B.F8 ), '€' ) > 0, MID( B.F8, INSTR( B.F8, '€' )+1, LEN( B.F8 ) ), B.F8 ) AS Credit "
      + "FROM [" + SheetName + "] B "
      + "WHERE NOT B.F1 IS NULL "
      + "ORDER BY B.F1)";

    private string SheetName
    {
      get
      {
        // Returns the cached name without opening a connection, or null when Bestand is empty and
        // nothing is cached yet.
        if (!string.IsNullOrEmpty(_sheetName) || string.IsNullOrEmpty(Bestand))
          return _sheetName;

        using (var c = new OleDbConnection(ConnectionString.Replace("@@", Bestand)))
        {
          c.Open();
          var dt = c.GetOleDbSchemaTable(OleDbSchemaGuid.Tables, null);

          // If the provider lists no tables, the cache stays null and the next access opens the
          // file again.
          if (dt != null && dt.Rows.Count > 0)
          {
            _sheetName = dt.Rows[0]["TABLE_NAME"].ToString();
          }
        }

        return _sheetName;
      }
    }

    /// <summary>
    /// Nothing to convert; the export is queried as it is.
    /// </summary>
    public override void ConverteerExportBestand(string volledigPadExportbestand, string tijdelijkeDirectory)
    {
    }

    public Reeleezee_xlsx()
    {
      KolommenOverTeSlaan = new List<string>();
    }
  }
}
