/*
 * A single cell holding a column name and a string value.
 */
namespace ObriZa.ExcelHelpers
{
    public class ExcelSheetCell
    {
        public string ColumnName { get; set; }
        public string Value { get; set; }
    }
}
