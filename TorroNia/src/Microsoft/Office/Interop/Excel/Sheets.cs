/*
 * COM view of an Excel sheet collection that exposes only enumeration, so callers can foreach over
 * the worksheets.
 */
using System;
using System.Collections;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Excel
{
	[CompilerGenerated]
	[Guid("000208D7-0000-0000-C000-000000000046")]
	[TypeIdentifier]
	[ComImport]
	[DefaultMember("_Default")]
	public interface Sheets : IEnumerable
	{
		/// <summary>
		/// DispId -4 is the standard COM enumerator id. The custom marshaler wraps the returned
		/// IEnumVARIANT as a .NET IEnumerator.
		/// </summary>
		[DispId(-4)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		new IEnumerator GetEnumerator();
	}
}
