/*
 * A named sheet holding an ordered list of rows.
 */
using System.Collections.Generic;

namespace ObriZa.ExcelHelpers
{
    public class ExcelSheet
    {
        public string Name { get; set; }
        public List<ExcelSheetRow> Rows { get; set; }

        public ExcelSheet(string name)
        {
            this.Name = name;
            // The list starts empty, and the name is stored exactly as passed, even if null.
            this.Rows = new List<ExcelSheetRow>();
        }
    }
}
