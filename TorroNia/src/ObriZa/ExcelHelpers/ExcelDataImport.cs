/*
 * Top-level container holding a list of named sheets.
 */
using System.Collections.Generic;

namespace ObriZa.ExcelHelpers
{
    public class ExcelDataImport
    {
        public List<ExcelSheet> Sheets { get; set; }

        public ExcelDataImport()
        {
            // The list starts empty, so callers can add sheets without a null check.
            Sheets = new List<ExcelSheet>();
        }
    }
}
