namespace Interop.QBXMLRP2Lib
{
    using System;
    using System.Runtime.InteropServices;

    [Guid("1BF2FE55-3BE7-44F7-AEC4-157814B73ADB"), TypeIdentifier("4351618F-9059-4A79-B638-DCB8B97B3262", "Interop.QBXMLRP2Lib.QBFileMode")]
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

    [TypeIdentifier("4351618F-9059-4A79-B638-DCB8B97B3262", "Interop.QBXMLRP2Lib.QBXMLRPConnectionType")]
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
