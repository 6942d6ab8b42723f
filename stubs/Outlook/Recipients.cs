// Part of the plain stand-in for Microsoft.Office.Interop.Outlook: the interop declaration of Recipients that
// BatchMgr's EMAIL= path uses.
namespace Microsoft.Office.Interop.Outlook
{
    using System.Collections;
    using System.Reflection;
    using System.Runtime.InteropServices;

    [ComImport, Guid("0006303B-0000-0000-C000-000000000046"), DefaultMember("Item")]
    public interface Recipients : IEnumerable
    {
        /// <summary>
        /// Add only creates the recipient from a name.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x6f)]
        Microsoft.Office.Interop.Outlook.Recipient Add([In, MarshalAs(UnmanagedType.BStr)] string Name);
        /// <summary>
        /// Returns false when any recipient name cannot be resolved to an address.
        /// </summary>
        [DispId(0x7e)]
        bool ResolveAll();
    }
}
