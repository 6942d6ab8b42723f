/*
 * Export formats. xlTypePDF is 0 and xlTypeXPS is 1; these numbers cross the COM boundary.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Excel
{
	[TypeIdentifier("00020813-0000-0000-c000-000000000046", "Microsoft.Office.Interop.Excel.XlFixedFormatType")]
	[CompilerGenerated]
	public enum XlFixedFormatType
	{
		xlTypePDF,
		xlTypeXPS
	}
}
