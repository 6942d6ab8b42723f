/*
 * A row holding an ordered list of cells.
 */
using System.Collections.Generic;

namespace ObriZa.ExcelHelpers
{
    public class ExcelSheetRow
    {
        public List<ExcelSheetCell> Cells { get; set; }

        public ExcelSheetRow()
        {
            // The list starts empty, so cells can be added at once.
            this.Cells = new List<ExcelSheetCell>();
        }
    }
}
