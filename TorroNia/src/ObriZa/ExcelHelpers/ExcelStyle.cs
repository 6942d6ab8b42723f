/*
 * Gives spreadsheet cell styles fixed integer values from 0 to 12, with None as 0.
 */
using System.Data.SqlClient;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;

namespace ObriZa.ExcelHelpers
{
    public enum ExcelStyle
    {
        None = 0,
        HeaderCellFormat = 1,
        /// <summary>
        /// Level numbers run backwards: plain level n is 7 - n (level 5 is 2), amount level n is 12
        /// - n.
        /// </summary>
        Niveau5CellFormat = 2,
        Niveau4CellFormat = 3,
        Niveau3CellFormat = 4,
        Niveau2CellFormat = 5,
        Niveau1CellFormat = 6,
        Niveau5BedragCellFormat = 7,
        Niveau4BedragCellFormat = 8,
        Niveau3BedragCellFormat = 9,
        Niveau2BedragCellFormat = 10,
        Niveau1BedragCellFormat = 11,
        DatumHeaderFormat = 12
    }
}
