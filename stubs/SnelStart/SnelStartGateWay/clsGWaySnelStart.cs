// Plain stand-in for the SnelStart GateWay COM library (SnelStartGateWay), the Windows COM server that the SnelStart
// program installs: only the members the connectors of ObriZa call. No COM server is registered here, so creating
// the gateway fails as it does on a machine without SnelStart.
using System;
using System.Runtime.InteropServices;

namespace Interop.SnelStartGateWay
{
    public interface LoginResult : _LoginResult { }

    public interface clsGWayLoginSettings : _clsGWayLoginSettings { }

    public interface _clsGWaySnelStart
    {
        LoginResult Login(string userName, string password, bool logOutOtherDevices);
        clsGWayLoginSettings prpGWayLoginSettingsGet { get; }
        void LogOut();
    }

    public class clsGWaySnelStart : _clsGWaySnelStart
    {
        public clsGWaySnelStart()
        {
            throw new COMException("The SnelStart GateWay (SnelStartGateWay) is not registered on this machine.", unchecked((int)0x80040154));
        }

        public LoginResult Login(string userName, string password, bool logOutOtherDevices) { return null; }

        public clsGWayLoginSettings prpGWayLoginSettingsGet { get { return null; } }

        public void LogOut() { }
    }
}
