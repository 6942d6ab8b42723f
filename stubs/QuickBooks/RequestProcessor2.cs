// Plain stand-in for the QuickBooks request processor COM library QBXMLRP2Lib, the Windows COM server that the
// QuickBooks desktop program installs: only the members the connector of ObriZa calls. No COM server is registered
// here, so creating the processor fails as it does on a machine without QuickBooks.
using System;
using System.Runtime.InteropServices;

namespace Interop.QBXMLRP2Lib
{
    public class RequestProcessor2
    {
        public RequestProcessor2()
        {
            throw new COMException("The QuickBooks request processor (QBXMLRP2Lib) is not registered on this machine.", unchecked((int)0x80040154));
        }

        public void OpenConnection2(string appID, string appName, QBXMLRPConnectionType connPref) { }

        public string BeginSession(string qbFileName, QBFileMode reqFileMode) { return null; }

        public string ProcessRequest(string ticket, string inputRequest) { return null; }

        public void EndSession(string ticket) { }

        public void CloseConnection() { }
    }
}
