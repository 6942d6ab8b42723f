// Part of the plain stand-in for the QuickBooks QBXMLRP2Lib COM library (see RequestProcessor2.cs): the type
// library's enums, moved here from ObriZa/src/Interop/ where they stood as embedded interop types.
namespace Interop.QBXMLRP2Lib
{
    using System;
    using System.Runtime.InteropServices;

    [Guid("1BF2FE55-3BE7-44F7-AEC4-157814B73ADB")]
    public enum QBFileMode
    {
        /// <summary>
        /// Values are fixed by the COM type library; 0 is single user and 2 lets the file open in
        /// either mode.
        /// </summary>
        qbFileOpenDoNotCare = 2,
        qbFileOpenMultiUser = 1,
        qbFileOpenSingleUser = 0
    }

    public enum QBXMLRPConnectionType
    {
        /// <summary>
        /// Numbering does not follow declaration order; 0 means unknown.
        /// </summary>
        localQBD = 1,
        localQBDLaunchUI = 3,
        remoteQBD = 2,
        remoteQBOE = 4,
        unknown = 0
    }
}
