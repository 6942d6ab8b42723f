/*
 * Sheet visibility states. xlSheetHidden follows -1 implicitly, so its value is 0, while
 * xlSheetVeryHidden is set explicitly to 2.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Excel
{
	[TypeIdentifier("00020813-0000-0000-c000-000000000046", "Microsoft.Office.Interop.Excel.XlSheetVisibility")]
	[CompilerGenerated]
	public enum XlSheetVisibility
	{
		xlSheetVisible = -1,
		xlSheetHidden,
		xlSheetVeryHidden = 2
	}
}
