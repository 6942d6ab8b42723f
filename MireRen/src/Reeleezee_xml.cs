/*
 * Makes a Reeleezee XML export readable by the ACE provider by having Excel open it and save it
 * again as import.xlsx. ConverteerExportBestand checks the input, points the connection string at
 * import.xlsx and calls Converteer, which renames the first sheet to LANLERIX so Sql can address
 * it as [LANLERIX$]. Sql takes Debet from F11 unless F11 formats as zero with either decimal
 * separator, in which case it uses F13. Credit does the same with F12 and F14.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Threading;
using Excel = Microsoft.Office.Interop.Excel;

namespace MireRen
{
  public class Reeleezee_xml : PreConverter
  {
    private const string KOLOM_SCHEIDER = ";";
    /// <summary>
    /// Kept in a field because ConverteerExportBestand replaces @@ in it. Replace works on the
    /// field itself, so a later call on the same instance finds no @@ and keeps the first path.
    /// </summary>
    private string connectionstring = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=@@;Extended Properties=\"Excel 12.0 Xml;hdr=No;IMEX=1\";Persist Security Info=False";

    public override string ConnectionString => connectionstring;

    public override bool ExportbestandIsDataSource => true;

    public override string FinancieelPakketEnType => "Reeleezee (vjp) (.xml)";

    public override string IdFinancieelPakket => "Reeleezee_vjp_xml";

    public override string Schema => string.Empty;

// ReSharper disable once InconsistentNaming
    public override string Sql => "(SELECT "
      + "  Trim( B.F1 ) AS GrootboekNr "
      + ", Trim( B.F2 ) As Omschrijving "
      + ", IIF (Format (B.F11, \"0.00\") = \"0,00\" OR Format (B.F11, \"0.00\") = \"0.00\", B.F13, B.F11) AS Debet "
      + ", IIF (Format (B.F12, \"0.00\") = \"0,00\" OR Format (B.F12, \"0.00\") = \"0.00\", B.F14, B.F12) AS Credit "
      + "FROM [LANLERIX$] B "
      + "WHERE NOT B.F1 IS NULL "
      + "ORDER BY B.F1)";

    private void Converteer( string volledigpadTeConvBestand, string volledigPadTijdelijkBestand )
    {
      Excel.Application ExcelWb = null;
      Excel.Workbook wb = null;
      Excel.Worksheet ws = null;
      CultureInfo currentCulture = Thread.CurrentThread.CurrentCulture;

      try
      {
        // Excel runs under the en-US culture during the conversion; the finally block restores the
        // thread's earlier culture even when Excel throws.
        Thread.CurrentThread.CurrentCulture = new CultureInfo( "en-US" );
        ExcelWb = new Excel.Application { Visible = false, ScreenUpdating = false, DisplayAlerts = false };
        wb = ExcelWb.Workbooks.Open( volledigpadTeConvBestand );
        // Only the first worksheet is renamed; its new name must match [LANLERIX$] in Sql.
        ws = (Excel.Worksheet) wb.Worksheets[1];
        ws.Name = "LANLERIX";
        // Saved in the xlsx format that the Excel 12.0 Xml connection expects.
        wb.SaveAs( volledigPadTijdelijkBestand, Excel.XlFileFormat.xlOpenXMLWorkbook );
      }
      catch( Exception e )
      {
        throw e;
      }
      finally
      {
        // Closes without saving again, because SaveAs already wrote import.xlsx, then quits Excel
        // so no instance stays open.
        if( wb != null ) wb.Close( false );
        wb = null;
        if( ExcelWb != null ) ExcelWb.Quit();
        ExcelWb = null;
        Thread.CurrentThread.CurrentCulture = currentCulture;
      }
    }

    public override void ConverteerExportBestand( string volledigPadExportbestand, string tijdelijkeDirectory )
    {
      if( string.IsNullOrEmpty( volledigPadExportbestand ) )
        throw new Exception( "volledigPadExportbestand niet gezet." );

      if( !File.Exists( volledigPadExportbestand ) )
        throw new Exception( "Bestand " + volledigPadExportbestand + " bestaat niet." );

      if( !Path.GetExtension( volledigPadExportbestand ).Equals( ".xml", StringComparison.CurrentCultureIgnoreCase ) )
        throw new Exception( "Bestand is niet van het correcte type" );

      // This path must be the one put into the connection string and the one Converteer saves to.
      string volledigPadTijdelijkBestand = tijdelijkeDirectory + Path.DirectorySeparatorChar + "import.xlsx";
      connectionstring = connectionstring.Replace( "@@", volledigPadTijdelijkBestand );
      Converteer( volledigPadExportbestand, volledigPadTijdelijkBestand );
    }

    public Reeleezee_xml()
    {
      // Starts with an empty KolommenOverTeSlaan list.
      KolommenOverTeSlaan = new List<string>();
    }

  }
}
