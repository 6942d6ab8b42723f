using System;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Spreadsheet;

namespace ObriZa.ExcelHelpers
{
    /// <summary>
    /// Helper for Excel used for simplyfing column indexing and letters. Instead of specifying them in memory, this class will be used to translate the cell.
    /// </summary>
    public static class OXMLHelper
    {
        /// <summary>
        /// Indidces in Excel sheets starts at 1, while openxml starts at the first index. Therefore the index cannot be used for indexing. 
        /// </summary>
        /// <param name="kolomIndex">The cell as column index. Start at 1</param>
        /// <param name="regel">The cell as row index. There is no need to start with 1, worksheets will awlays start atrow 1</param>
        /// <returns></returns>
        public static string IndexToCellReference(this Int64 kolomIndex, uint regel)
        {
            // Converts the one-based column to the zero-based index that the letter calculation
            // expects, e.g. 1 gives "A" and 28 gives "AB".
            string retVal = GetExcelKolomLetter(kolomIndex - 1);

            retVal += regel.ToString();
            return retVal;
        }

        /// <summary>
        /// Calculates the column letters for a column index starting at 0
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public static string GetExcelKolomLetter(Int64 index)
        {
            Int64 base26Len = index / 26;
            if (base26Len > 0)
            {
                // Bijective base 26: index 26 gives "A" then "A", making "AA"; index 701 gives
                // "ZZ".
                return GetExcelKolomLetter(base26Len - 1) + ((char)(index % 26 + 65)).ToString();
            }
            else
            {
                return ((char)(index % 26 + 65)).ToString();
            }
        }

        /// <summary>
        /// The actual cell is displayed that consists of a column letter and a row number.
        /// </summary>
        /// <param name="reference">The cell as column and row letter</param>
        /// <returns></returns>
        public static string GetExcelColumnLetters(string reference)
        {
            string retval = "";
            foreach (var ch in reference)
            {
                // Keeps only letters, e.g. "AB12" gives "AB"; a "$" in absolute references is
                // dropped too.
                if (Char.IsLetter(ch)) retval += ch;
            }
            return retval;
        }
    }

}
