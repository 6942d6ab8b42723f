// Part of the plain stand-in for Microsoft.Office.Interop.Outlook: the interop declaration of Attachments that
// BatchMgr's EMAIL= path uses.
namespace Microsoft.Office.Interop.Outlook
{
    using System.Collections;
    using System.Reflection;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Only Add is declared; the dispatch id and interface GUID bind it to Outlook's own member, so
    /// they must stay unchanged.
    /// </summary>
    [DefaultMember("Item"), Guid("0006303C-0000-0000-C000-000000000046"), ComImport]
    public interface Attachments : IEnumerable
    {
        /// <summary>
        /// Type, Position and DisplayName may be omitted; COM then applies Outlook's defaults.
        /// </summary>
        [DispId(0x65)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Microsoft.Office.Interop.Outlook.Attachment Add([In, MarshalAs(UnmanagedType.Struct)] object Source, [In, MarshalAs(UnmanagedType.Struct), Optional] object Type, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Position, [In, Optional, MarshalAs(UnmanagedType.Struct)] object DisplayName);
    }
}
