// Plain stand-in for the Pervasive DTO (Distributed Tuning Objects) COM library DTOLib2, a Windows COM server of
// the Pervasive engine: only the members the connectors of ObriZa call. No COM server is registered here, so
// creating a session fails as it does on a machine without the engine.
using System;
using System.Runtime.InteropServices;

namespace DTOLib2
{
    public class DtoSession : IDtoSession
    {
        public DtoSession()
        {
            throw new COMException("The Pervasive DTO session (DTOLib2) is not registered on this machine.", unchecked((int)0x80040154));
        }

        public dtoResult Connect(string ServerName, string UserName, string Password) { return dtoResult.Dto_errFailed; }

        public dtoResult Disconnect() { return dtoResult.Dto_Success; }

        public DtoDatabases Databases { get; } = new DtoDatabases();
    }

    public class DtoDatabases
    {
        public int Count { get { return 0; } }
        public DtoDatabase this[int index] { get { throw new IndexOutOfRangeException(); } }
    }

    public class DtoDatabase
    {
        public string Name { get; set; }
    }
}
